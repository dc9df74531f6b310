/*
 * Paints a centred banner: a large main title, a smaller subtitle beneath it, and on each side a
 * diamond marker and a 120-pixel gradient line. setTitle and setTimeStr replace the text and
 * invalidate. TimeTitle_Paint recomputes the whole layout from the control width and the measured
 * title on every paint, with getTitleWidth fixing the width of the middle slot and drawBox drawing
 * each diamond.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class TimeTitle : UserControl
    {
        #region 全局变量
        private string title = "欢迎来到100档口";
        private string timestr = "2020年xx月xx日 23时06分15秒";
        #endregion
        public TimeTitle()
        {
            InitializeComponent();
            // Double buffering avoids flicker on the repaint that follows each text change.
            this.DoubleBuffered = true;//设置本窗体
        }

        /// <summary>
        /// 设置副标题
        /// </summary>
        /// <param name="txt"></param>
        public void setTimeStr(String txt)
        {
            this.timestr = txt;
            this.Invalidate();
        }
        /// <summary>
        /// 设置主标题
        /// </summary>
        /// <param name="txt"></param>
        public void setTitle(String txt)
        {
            this.title = txt;
            this.Invalidate();
        }
        /// <summary>
        /// 重绘函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimeTitle_Paint(object sender, PaintEventArgs e)
        {
            Font f2 = new Font("微软雅黑", 19, FontStyle.Bold, GraphicsUnit.Point, 224);
            float width2 = e.Graphics.MeasureString(title, f2).Width;
            float height2 = e.Graphics.MeasureString(title, f2).Height;

            // The banner spans roughly 290 pixels plus the title slot, and left centres that span.
            // With Width 571 and a title narrower than 180, titlewidth is 230 and left is (571 -
            // 290 - 230) / 2 = 25.
            int titlewidth = getTitleWidth(e, title) + 50;
            int left = (Width - 290 - titlewidth) / 2;

            //画左
            Brush bb = new LinearGradientBrush(new Point(left, 0), new Point(left + 120, 0), Color.White, Color.FromArgb(24, 144, 255));
            Pen pp = new Pen(bb, 1.8f);
            // The line sits at y 40, the vertical centre of the diamonds that drawBox draws.
            e.Graphics.DrawLine(pp, new Point(left, 40), new Point(left + 120, 40));

            Color color1 = Color.FromArgb(24, 144, 255);
            drawBox(e, left + 100);
            // The title slot starts 150 pixels after left, and the 19-point text is centred in
            // titlewidth by its own measured width.
            e.Graphics.DrawString(title, f2, new SolidBrush(color1), new PointF(left + 120 + 30 + (titlewidth - width2) / 2, 10));

            Font f1 = new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Point, 224);
            float width1 = e.Graphics.MeasureString(timestr, f1).Width;
            // The subtitle starts 15 pixels below the top plus the title's height.
            e.Graphics.DrawString(timestr, f1, new SolidBrush(Color.FromArgb(102, 102, 102)), new PointF(left + 120 + 30 + (titlewidth - width1) / 2, 15 + height2));

            drawBox(e, left + 140 + titlewidth);
            //画右
            int lineendpos = 140 + titlewidth + 32;
            // The right line starts 172 pixels past left plus titlewidth, at the right vertex of
            // the right diamond, mirroring the left line.
            Brush bbr = new LinearGradientBrush(new Point(left + lineendpos, 0), new Point(left + lineendpos + 120, 0), Color.FromArgb(24, 144, 255), Color.White);
            Pen ppr = new Pen(bbr, 1.8f);
            e.Graphics.DrawLine(ppr, new Point(left + lineendpos, 40), new Point(left + lineendpos + 120, 40));
        }

        /// <summary>
        /// 根据标题长度确定 线至,文字breadth
        /// </summary>
        /// <param name="e"></param>
        /// <param name="_title"></param>
        /// <returns></returns>
        private int getTitleWidth(PaintEventArgs e, string _title)
        {
            Font f = new Font("微软雅黑", 16, FontStyle.Bold, GraphicsUnit.Point, 224);
            // Any title narrower than 180 pixels at 16 points gets a fixed 180-pixel slot, so the
            // side lines stay at the same distance for short titles.
            float width = e.Graphics.MeasureString(_title, f).Width;
            //判断 左线 后面要显示的文字是否太长
            if (width < 180)
            {
                return 180;
            }
            return (int)width;
        }
        /// <summary>
        /// 绘制小箭头
        /// </summary>
        /// <param name="e"></param>
        /// <param name="x"></param>
        private void drawBox(PaintEventArgs e, int x)
        {
            int leftloc = x;
            int height = 30;
            int numheight = 7;
            int rightpos = 20;
            int topdis = 3;
            Pen pp = new Pen(Color.FromArgb(24, 144, 255), 1.55f);
            // The five points trace a closed diamond 14 pixels wide and high, from x + 20 to x +
            // 34 and from y 33 to 47, centred on y 40 like the lines. The last point repeats the
            // first to close the shape.
            var pointslist = new PointF[5];
            pointslist[0] = new PointF(rightpos + leftloc, topdis + numheight + height);
            pointslist[1] = new PointF(rightpos + numheight + leftloc, topdis + height);
            pointslist[2] = new PointF(rightpos + (numheight * 2) + leftloc, topdis + numheight + height);
            pointslist[3] = new PointF(rightpos + numheight + leftloc, topdis + (numheight * 2) + height);
            pointslist[4] = new PointF(rightpos + leftloc, topdis + numheight + height);
            e.Graphics.DrawLines(pp, pointslist);
        }
    }
}

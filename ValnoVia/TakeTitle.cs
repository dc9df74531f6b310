/*
 * Paints the ten column headings for TakeList, using the same width fractions and centring
 * arithmetic as its rows so that each heading lines up with its column. do_Paint resets the shared
 * x_begin offset and calls drawtitle once per heading. Each call draws at the current offset and
 * then advances it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class TakeTitle : UserControl
    {
        public TakeTitle()
        {
            InitializeComponent();
        }

        #region 全局变量
        float x_begin = 0.0f;

        #endregion

        private void drawtitle(PaintEventArgs e, float widthp, string txt,int isline)
        {
            Color dc = Color.FromArgb(195, 196, 198);
            Color tc = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(dc, 0.3f);
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, 224);
            float width = e.Graphics.MeasureString(txt, f).Width;

            int allWidth = this.Width - 10;
            int _width = (int)(allWidth * widthp);
            int cha = _width - (int)width;

            // Headings are centred in their columns with the same formula TakeList uses, all at a
            // fixed y of 7 pixels.
            e.Graphics.DrawString(txt, f, new SolidBrush(tc), new PointF((cha / 2) + x_begin*allWidth, 7));
            x_begin += widthp;
        }
        private void do_Paint(object sender, PaintEventArgs e)
        {
            Color dc = Color.FromArgb(195, 196, 198);
            Color tc = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(dc, 0.3f);
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, 224);

            int height = this.Height;
            int width = this.Width;
            // Without this reset, each repaint would start where the previous one ended and drift
            // off to the right.
            x_begin = 0.0f;
            drawtitle(e, 0.07f, "序号", 1);
            drawtitle(e, 0.15f, "时间日期", 1);
            drawtitle(e, 0.08f, "交班人", 1);
            drawtitle(e, 0.08f, "接班人", 1);
            drawtitle(e, 0.09f, "现金金额", 1);
            drawtitle(e, 0.08f, "销售单数", 1);
            drawtitle(e, 0.08f, "借款单数", 1);
            drawtitle(e, 0.08f, "还款单数", 1);
            drawtitle(e, 0.20f, "备注", 1);
            drawtitle(e, 0.08f, "交班状态", 1);
        }

        /// <summary>
        /// 改变面板尺寸时同样重绘坐标系
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}

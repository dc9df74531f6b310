/*
 * Paints the two header labels "名称" and "金额", each centred in half the width at y 7, to match
 * BaseBoxList's columns. drawtitle advances the shared x_begin, which do_Paint resets first.
 * Resize repaints so the centring follows the width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class BaseBoxTitle : UserControl
    {
        public BaseBoxTitle()
        {
            InitializeComponent();
        }
        #region 绘制文字
        float x_begin = 0.0f;
        /// <summary>
        /// For example, Width 150 and widthp 0.5 give a 75-pixel column. Text 30 wide gives offset
        /// 45, and integer halving makes x = 22 + x_begin*150.
        /// </summary>
        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline)
        {
            Color fontline = Color.FromArgb(195, 196, 198);
            Color fonttxt = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(fontline, 0.3f);

            Font font = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float with = e.Graphics.MeasureString(txt, font).Width;

            int totalWidth = this.Width;
            int widthlen = (int)(totalWidth * widthp);
            int x_offset = widthlen - (int)with;
            e.Graphics.DrawString(txt, font, new SolidBrush(fonttxt), new PointF(x_offset / 2 + x_begin * totalWidth, 7));
            x_begin = x_begin + widthp;

        }

        #endregion 

        //绘图
        private void do_Paint(object sender, PaintEventArgs e)
        {
            Color fontline = Color.FromArgb(195, 196, 198);
            Color fonttxt = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(fontline, 0.3f);

            Font font = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));


            int Height = this.Height;
            int totalWidth = this.Width;
            // Reset so that the first header starts at 0 and the second at 0.5.
            x_begin = 0.0f;
            drawtitle(e, 0.5f, "名称", 1);
            drawtitle(e, 0.5f, "金额", 1);
        }

        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }



    }
}

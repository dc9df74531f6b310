/*
 * Paints a fixed row of eight bold column headings. Each heading is centred in a slice whose width
 * is a fraction of the control width less 10 pixels. The paint handler resets x_begin and then
 * calls drawtitle once per column, from left to right.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class BuyTitle : UserControl
    {
        /// <summary>
        /// Left edge of the next column, as a fraction of the usable width. drawtitle advances it,
        /// so do_Paint must reset it before each pass.
        /// </summary>
        float x_begin = 0;
        public BuyTitle()
        {
            InitializeComponent();
        }

        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline)
        {
            Color txtcolor = Color.FromArgb(57, 67, 83);
            Font font_t = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float wchar = e.Graphics.MeasureString(txt, font_t).Width;
            int _width = this.Width-10;
            // Worked case: a width of 702 gives _width 692, and a slice of 0.15 gives wtxt 103.
            // Text 40 px wide leaves leftx 63, so it is drawn at 31 px (integer halving) plus
            // x_begin × 692.
            int wtxt = (int)((float)_width * widthp);
            int leftx = wtxt - (int)wchar;
            e.Graphics.DrawString(txt, font_t, new SolidBrush(txtcolor), new PointF(leftx / 2 + x_begin * _width, 7));
            x_begin = x_begin + widthp;
        }

        private void do_Paint(object sender, PaintEventArgs e)
        {
            x_begin = 0;
            drawtitle(e, 0.07f, "序号", 1);
            drawtitle(e, 0.15f, "单号", 1);
            drawtitle(e, 0.16f, "进货日期", 1);
            drawtitle(e, 0.18f, "供应商", 1);
            drawtitle(e, 0.09f, "件数", 1);
            drawtitle(e, 0.09f, "重量", 1);
            drawtitle(e, 0.09f, "金额", 1);
            drawtitle(e, 0.15f, "操作", 1);
        }

        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}

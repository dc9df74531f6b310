/*
 * Paints seven bold column headings for a price list. Each heading is centred in its slice of the
 * control width less 10 pixels. The Resize handler repaints, so the headings follow a new width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class PriceTitle : UserControl
    {
        /// <summary>
        /// Fraction of the usable width already used by earlier headings. It is reset at the start
        /// of do_Paint.
        /// </summary>
        float x_begin = 0;
        public PriceTitle()
        {
            InitializeComponent();
        }

        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline)
        {
            Color txtcolor = Color.FromArgb(57, 67, 83);
            Font font_t = new Font("微软雅黑", 9, FontStyle.Bold,GraphicsUnit.Point,((byte)(224) )); 
            float wchar = e.Graphics.MeasureString(txt, font_t).Width;
            int _width = this.Width-10;
            int wtxt = (int)((float)_width * widthp);
            int leftx = wtxt - (int)wchar;
            // Worked case: a width of 620 gives _width 610. The first 0.1 slice is 61 px, so a
            // 30-px heading starts at 31 / 2 = 15.
            e.Graphics.DrawString(txt, font_t, new SolidBrush(txtcolor), new PointF(leftx / 2 + x_begin * _width, 7));
            x_begin = x_begin + widthp;
        }
        private void do_Paint(object sender, PaintEventArgs e)
        {
            // Slices total 1.0 (0.1 plus six of 0.15), so the last heading is centred in the final
            // 15 percent of the usable width.
            x_begin = 0;
            drawtitle(e,0.1F,"序号",1);
            drawtitle(e,0.15F,"商品名称",1);
            drawtitle(e,0.15F,"供应商",1);
            drawtitle(e,0.15F,"昨天价格",1);
            drawtitle(e,0.15F,"今天价格",1);
            drawtitle(e,0.15F,"涨跌",1);
            drawtitle(e,0.15F,"操作", 1);
        }

        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}

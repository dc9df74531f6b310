/*
 * Paints a single-row header of eight column titles across the control's width. drawTxt places
 * each title using a shared x_begin cursor that every call advances by its column fraction. The
 * paint handler resets the cursor and draws the titles left to right, and a resize only repaints,
 * so the positions always follow the current Width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class UnPayHead : UserControl
    {
 
        private float x_begin = 0;
        public UnPayHead()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Centres txt in a width-relative cell at y 7 + _index * 34, using a 10.5 pt font for row
        /// 0 and 9 pt otherwise, then advances x_begin.
        /// </summary>
        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline,int _index)
        {

            Color linecolor = Color.FromArgb(195, 196, 198);
            Color txtcolor = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(linecolor, 0.3f);
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            if (_index == 0)
            {
                f = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            }
            float size = e.Graphics.MeasureString(txt, f).Width;

            int _max = this.Width;
            int itemwidth = (int)(_max * widthp);
            int _pianyi = itemwidth - (int)size;
            e.Graphics.DrawString(txt, f, new SolidBrush(txtcolor), new PointF(_pianyi / 2 + x_begin * _max, 7 + _index * 34));
            x_begin += widthp;

        }

        /// <param name="zside">0.中上，-1.左上 1右上1</param>
        private void drawTxt(PaintEventArgs e, int _index, float widthp, string txt, int isline, int zside)
        {

            // Places txt in the cell that starts at x_begin: zside 0 centres it, -1 puts it at the
            // left edge and 1 ends it at the right edge. Lines are drawn only for isline 1 (a full
            // box) or 2 (a right-hand separator).
            Color linecolor = Color.FromArgb(0, 0, 0);
            Color txtcolor = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(linecolor, 0.3f);
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float size = e.Graphics.MeasureString(txt, f).Width;
            float height = e.Graphics.MeasureString(txt, f).Height;
            int _max = this.Width;
            if (zside == 0)
            {
                int itemwidth = (int)(_max * widthp);
                int _pianyi = itemwidth - (int)size;

                e.Graphics.DrawString(txt, f, new SolidBrush(txtcolor), new PointF(_pianyi / 2 + x_begin * _max,  7 + _index * 34));
            }
            if (zside == -1)
            {
                e.Graphics.DrawString(txt, f, new SolidBrush(txtcolor), new PointF(0 + x_begin * _max,  7 + _index * 34));
            }
            if (zside == 1)
            {
                // Example: with Width 641, x_begin 0.13 and widthp 0.13, the right edge is at 0.26
                // x 641 = 166.66, and the text starts its measured width to the left of that.
                e.Graphics.DrawString(txt, f, new SolidBrush(txtcolor), new PointF((x_begin + widthp) * _max - size, 7 + _index * 34));
            }
            x_begin += widthp;
            if (isline == 1)
            {
                e.Graphics.DrawLine(p, 0, (_index + 1) * 34, this.Width, (_index + 1) * 34);
                e.Graphics.DrawLine(p, 0, (_index ) * 34, 0, (_index + 1) * 34);
                e.Graphics.DrawLine(p, this.Width - 1, (_index) * 34, this.Width - 1, (_index + 1) * 34);
            }
            if (isline == 2)
            {

                e.Graphics.DrawLine(p, this.Width * x_begin, _index * 34, this.Width * x_begin, (_index + 1) * 34);
            }


        }
 
        private void SaleTitle_Paint(object sender, PaintEventArgs e)
        {
            Color linecolor = Color.FromArgb(195, 196, 198);
            Color txtcolor = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(linecolor, 0.3f);
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            int w = this.Height;
            int h = this.Width;
            x_begin = 0;
            // The fractions sum to 0.97. The first title is left-aligned and the rest are
            // right-aligned, and isline 0 keeps the header free of lines.
            this.drawTxt(e, 0, 0.13f, "客户名称", 0, -1);
            this.drawTxt(e, 0, 0.13f, "前欠金额", 0, 1);
            this.drawTxt(e, 0, 0.13f, "本欠金额", 0, 1);
            this.drawTxt(e, 0, 0.12f, "总欠金额", 0, 1);
            this.drawTxt(e, 0, 0.10f, "尾数", 0, 1);
            this.drawTxt(e, 0, 0.10f, "实收金额", 0, 1);
            this.drawTxt(e, 0, 0.12f, "单数", 0, 1);
            this.drawTxt(e, 0, 0.14f, "交易时间", 0, 1);
        }

        private void SaleTitle_Resize(object sender, EventArgs e)
        {
            // Repaints so the cell fractions are recomputed against the new Width.
            this.Invalidate();
        }

    }
}

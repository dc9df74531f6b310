/*
 * Paints the header labels for the goods table, with the same width fractions and centring as
 * SaleGoodsList so each heading sits over its column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class SaleGoodsTitle : UserControl
    {
        public SaleGoodsTitle()
        {
            InitializeComponent();
        }
        float x_begin = 0.0f;
        private void drawtitle(PaintEventArgs e, float widthp, string txt,int isline)
        {
            Color oColor2 = Color.FromArgb(57, 67, 83);
            Font subryFont = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float len = e.Graphics.MeasureString(txt, subryFont).Width;
            int width = this.Width - 10;
            int _width = (int)((float)width * widthp);
            // The label is centred in a cell of widthp times (Width - 10), at a fixed top of 7
            // pixels.
            int lastwidth = _width - (int)len;

            e.Graphics.DrawString(txt, subryFont, new SolidBrush(oColor2), new PointF(lastwidth/2 + x_begin * width, 7));
            x_begin += widthp;
        }
        private void SaleTitle_Paint(object sender, PaintEventArgs e)
        {
            // x_begin must restart at 0 on every paint, or the headings would drift right by the
            // previous pass's total.
            x_begin = 0;
            drawtitle(e, 0.06f, "序号", 1);
            drawtitle(e, 0.18f, "商品名称", 1);
            drawtitle(e, 0.08f, "件数", 1);
            drawtitle(e, 0.08f, "重量", 1);
            drawtitle(e, 0.08f, "单价", 1);
            drawtitle(e, 0.08f, "单位", 1);
            drawtitle(e, 0.1f, "包装费", 1);
            drawtitle(e, 0.1f, "过磅费", 1);
            drawtitle(e, 0.14f, "供应商", 1);
            drawtitle(e, 0.08f, "合计", 1);

        }

        /// <summary>
        /// Positions depend on Width, so a resize forces a full repaint.
        /// </summary>
        private void SaleTitle_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}

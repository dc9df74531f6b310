/*
 * Draws the ten column headers of the transfer list at y 7. It uses the same width fractions, in
 * the same order, as SupplierTranList, so each label centres over its column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ValnoVia
{
    public partial class SupplierTranTitle : UserControl
    {
        float x_begin = 0;
        public SupplierTranTitle()
        {
           
            InitializeComponent();
          
        }

        /// <summary>
        /// Centres txt in a column widthp × (Width - 10) wide starting at x_begin, then advances
        /// x_begin, so callers must reset x_begin before the first label.
        /// </summary>
        private void drawtitle(PaintEventArgs e,  float widthp, string txt,int isline)
        {
            Color c = Color.FromArgb(195, 196, 198);
            Color cr = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(c, 0.3f);
          
            Font nf = new Font("微软雅黑", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));

            float twidth = e.Graphics.MeasureString(txt, nf).Width;

            int fullWidth = this.Width - 10;

            int width = (int)(fullWidth * widthp);


            int txtlen = width - (int)twidth;

             e.Graphics.DrawString(txt, nf, new SolidBrush(cr), new PointF(txtlen / 2 + x_begin * fullWidth, 7));

            x_begin += widthp;
        }

        private void do_Paint(object sender, PaintEventArgs e)
        {
            Color c = Color.FromArgb(195, 196, 198);
            Color cr = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(c, 0.3f);

            Font nf = new Font("微软雅黑", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            int height = this.Height;
            int width = this.Width;

            // Resetting here makes every paint start the first header at the left edge.
            x_begin = 0;


            drawtitle(e, 0.12f, "供应商名称", 1);
            drawtitle(e, 0.12f, "付款周期", 1);

            drawtitle(e, 0.1f, "实存金额", 1);
            drawtitle(e, 0.12f, "转账时间", 1);
            drawtitle(e, 0.1f, "申请转账金额", 1);
            drawtitle(e, 0.1f, "实际转账金额", 1);
            drawtitle(e, 0.1f, "实存结余", 1);
            drawtitle(e, 0.08f, "付款方式", 1);
            drawtitle(e, 0.08f, "状态", 1);
            drawtitle(e, 0.08f, "操作", 1);
                
        }

        /// <summary>
        /// Invalidate makes the next paint recompute header positions from the current Width.
        /// </summary>
        private void GoodsTitle_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}

/*
 * Draws the column headings for the sales-order list: ten bold labels, each centered in a fraction
 * of Width-10. It uses the same fractions in the same order as SaleOrderList's rows, so the
 * headings line up with the cells when both controls have the same width.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValnoVia
{
    /// <summary>
    /// 销售单标题
    /// </summary>
    public partial  class SaleOrderTitle : UserControl
    {
        float x_begin = 0;

        /// <summary>
        /// 构造
        /// </summary>
        public SaleOrderTitle()
        {
            
            InitializeComponent();
        }

     
        /// <summary>
        /// 打印标题
        /// </summary>
        private void drawtitle(PaintEventArgs e, float widthp, string txt,int isline)
        {

            Color labelColor = Color.FromArgb(57, 67, 83);
            Font f = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));

            float contentWidth = e.Graphics.MeasureString(txt, f).Width;
            int allWidth = this.Width - 10;
            int itemWidth = (int)(allWidth * widthp);
            // Example: Width 641 gives allWidth 631; a 0.06 column is 37 pixels, and a label 29
            // wide gives nextWidth 8 and a 4-pixel offset.
            int nextWidth = itemWidth - (int)contentWidth;

            
            e.Graphics.DrawString(txt, f, new SolidBrush(labelColor), 
                new PointF(nextWidth / 2 + x_begin * allWidth,7));
            x_begin += widthp;

        }

        private void SaleTitle_Paint(object sender, PaintEventArgs e)
        {
            // Must be reset before each paint; otherwise the headings shift further right on each
            // repaint.
            x_begin = 0F;
            drawtitle(e, 0.06f, "序号",1);//序号
            drawtitle(e, 0.18f, "单号",1);//报单
            drawtitle(e, 0.16f, "客户名称",1);//名称
            drawtitle(e, 0.08f, "件数",1);//件数
            drawtitle(e, 0.1f, "重量",1);//重量
            drawtitle(e, 0.08f, "单价", 1);//单价
            drawtitle(e, 0.08f, "单位", 1);//单位
            drawtitle(e, 0.08f, "包装费", 1);//包装费
            drawtitle(e, 0.08f, "过磅费", 1);//过磅费
            drawtitle(e, 0.08f, "合计", 1);//合计
            

        }

        /// <summary>
        /// resize
        /// </summary>
        private void SaleTitle_Resize(object sender, EventArgs e)
        {
            // Label positions scale with Width, so a resize triggers a repaint.
            this.Invalidate();
        }
    }
}

/*
 * Draws a rate table with no header: one 34-pixel row per DataTable row, holding a sequence number
 * and four text columns, each centered in a fraction of Width-10. setData sizes the control to the
 * rows plus 26 pixels and repaints. do_Paint resets the running x_begin before each row, so
 * drawTxt can place the columns left to right.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValnoVia
{
    /// <summary>
    /// 票据集合 
    /// </summary>
    public partial  class RateList: UserControl
    {
        System.Data.DataTable _datatable = null;
        float x_begin = 0;

        /// <summary>
        /// Row whose light-blue band is painted; it starts at 0 and nothing in this class changes
        /// it, so the band sits behind the first row.
        /// </summary>
        int _index = 0;
        int itemheight = 34;

        /// <summary>
        /// 构造
        /// </summary>
        public RateList()
        {
            
            InitializeComponent();
        }

        public void setData(System.Data.DataTable _data)
        {
            _datatable = _data;
            if (_data == null)
            {
               
                this.Invalidate();
            }
            else
            {
                // Example: 3 rows give 3 × 34 + 26 = 128 pixels.
                this.Height = _data.Rows.Count * itemheight + 26;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 打印标题
        /// </summary>
        private void drawTxt(PaintEventArgs e, int _index, float widthp, string txt)
        {
            Color borderColor = Color.FromArgb(237, 239, 242);
            Color labelColor = Color.FromArgb(57, 67, 83);
            Pen borderPen = new Pen(borderColor, 0.3F);
            Font f = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            
            float contentWidth = e.Graphics.MeasureString(txt, f).Width;
            float contentHeight = e.Graphics.MeasureString(txt, f).Height;

            // Centering example with Width 611: allWidth is 601, and a 0.07 column is 42 pixels
            // wide. A text 8.5 wide gives nextWidth 34 and a 17-pixel offset (integer division).
            // Text wider than its column gives a negative offset and spills left.
            int allWidth = this.Width - 10;
            int itemWidth = (int)(allWidth * widthp);
            int nextWidth = itemWidth - (int)contentWidth;
            e.Graphics.DrawString(txt, f, new SolidBrush(labelColor), new PointF(nextWidth / 2 + x_begin * allWidth,
                itemheight * _index + (itemheight - contentHeight) / 2));

            x_begin += widthp;
            //画底部横线
            e.Graphics.DrawLine(borderPen, 0, (_index + 1) * itemheight, this.Width, (_index + 1) * itemheight);

        }

        /// <summary>
        /// 打印标题:红色文字
        /// </summary>
        private void drawTxt_R(PaintEventArgs e, int _index, float widthp, string txt)
        {
            // Same layout as drawTxt, but the text is red.
            Color borderColor = Color.FromArgb(237, 239, 242);
            Color labelColor = Color.Red;
            Pen borderPen = new Pen(borderColor, 0.3F);
            Font f = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));

            float contentWidth = e.Graphics.MeasureString(txt, f).Width;
            float contentHeight = e.Graphics.MeasureString(txt, f).Height;

            int allWidth = this.Width - 10;
            int itemWidth = (int)(allWidth * widthp);
            int nextWidth = itemWidth - (int)contentWidth;
            e.Graphics.DrawString(txt, f, new SolidBrush(labelColor), new PointF(nextWidth / 2 + x_begin * allWidth,
                this.itemheight * _index + (itemheight - contentHeight) / 2));

            x_begin += widthp;
            //画底部横线
            e.Graphics.DrawLine(borderPen, 0, (_index + 1) * itemheight, this.Width, (_index + 1) * itemheight);

        }
        
        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;
            Color _color = Color.FromArgb(243, 249, 255);
            Brush _brush = new SolidBrush(_color);

            // The band is painted before the null check, so it shows even without data.
            e.Graphics.FillRectangle(_brush, new RectangleF(new PointF(0, _index * itemheight), new SizeF(this.Width, itemheight)));
            if (_datatable == null) return;

            int _i = 0;
            foreach (System.Data.DataRow _dr in _datatable.Rows)
            {
                x_begin = 0F;
                // The five fractions sum to 0.83, so the right part of the usable width stays
                // blank.
                drawTxt(e, _i, 0.07F, (_i + 1).ToString()); //序号
                drawTxt(e, _i, 0.15f, _dr["goodsname"].ToString());
                drawTxt(e, _i, 0.16f, _dr["unitstr"].ToString());
                drawTxt(e, _i, 0.18f, _dr["ratetypestr"].ToString());
                drawTxt(e, _i, 0.27f, _dr["remarkstr"].ToString());
                _i++;
    
            }
        }

    

        /// <summary>
        /// resize
        /// </summary>
        private void do_Resize(object sender, EventArgs e)
        {
            // Column positions depend on Width, so a repaint lays them out again.
            this.Invalidate();
        }
     
    }
}

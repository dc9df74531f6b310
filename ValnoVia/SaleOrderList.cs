/*
 * Draws a list of sales orders by hand: one 34-pixel row per DataTable row with ten centered
 * columns, plus a highlight band on the row under the mouse. The column fractions match those
 * SaleOrderTitle uses for its headings. setData sizes the control; mouse moves update _index and
 * repaint, so do_Paint moves the band. A click raises OnItemSelect with the row's saleSn. x_begin
 * is the running column offset, shared by the draw helpers and reset before each row.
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
    public partial  class SaleOrderList : UserControl
    {
        /// <summary>
        /// 委托：列表元素被选中了
        /// </summary>
        /// <param name="ordernumber">单号</param>
        /// <param name="etype">0-默认，1-删除</param>
        /// <param name="billtype">>单据类型（1-入库，2-销售，3-结算，4-现金支付，5入库费用,6 -销售费用）</param>
        public delegate void selectInvoke(string ordernumber,int etype,int billtype);
        /// <summary>
        /// 事件：选择票改变了
        /// </summary>
        public event selectInvoke OnItemSelect;

        System.Data.DataTable _datatable = null;
        float x_begin = 0;

        /// <summary>
        /// Hovered row for the highlight band; -1 puts the band at Y -34, outside the control.
        /// </summary>
        int _index = 0;
        int itemheight = 34;

        /// <summary>
        /// 构造
        /// </summary>
        public SaleOrderList()
        {
            
            InitializeComponent();
        }

        public void setData(System.Data.DataTable _data)
        {
            _datatable = _data;
            if (_data != null)
            {
                // Example: 4 rows give 4 × 34 + 5 = 141 pixels.
                this.Height = _data.Rows.Count * 34+5;
            }
            this.Invalidate();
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

            // The column is centered as nextWidth / 2 past its left edge; integer division drops a
            // half pixel.
            int allWidth = this.Width - 10;
            int itemWidth = (int)(allWidth * widthp);
            int nextWidth = itemWidth - (int)contentWidth;
            e.Graphics.DrawString(txt, f, new SolidBrush(labelColor), new PointF(nextWidth / 2 + x_begin * allWidth,
                34 * _index + (34 - contentHeight) / 2));

            x_begin += widthp;
            //画底部横线
            e.Graphics.DrawLine(borderPen, 0, (_index + 1) * 34, this.Width, (_index + 1) * 34);

        }

        /// <summary>
        /// 打印标题
        /// </summary>
        private void drawTxt_Color(PaintEventArgs e, int _index, float widthp, string txt, Color _color)
        {
            // Same layout as drawTxt, with the caller's text color.
            Color borderColor = Color.FromArgb(237, 239, 242);
            Color labelColor = _color;
            Pen borderPen = new Pen(borderColor, 0.3F);
            Font f = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));

            float contentWidth = e.Graphics.MeasureString(txt, f).Width;
            float contentHeight = e.Graphics.MeasureString(txt, f).Height;

            int allWidth = this.Width - 10;
            int itemWidth = (int)(allWidth * widthp);
            int nextWidth = itemWidth - (int)contentWidth;
            e.Graphics.DrawString(txt, f, new SolidBrush(labelColor), new PointF(nextWidth / 2 + x_begin * allWidth,
                34 * _index + (34 - contentHeight) / 2));

            x_begin += widthp;
            //画底部横线
            e.Graphics.DrawLine(borderPen, 0, (_index + 1) * 34, this.Width, (_index + 1) * 34);

        }

        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;
            Color _color = Color.FromArgb(243, 249, 255);
            Brush _brush = new SolidBrush(_color);

            // The band is drawn before the null check, so hovering highlights even an empty list.
            e.Graphics.FillRectangle(_brush, new RectangleF(new PointF(0, _index * 34), new SizeF(this.Width, 34)));
            if (_datatable == null)
            {
                x_begin = 0F;
                return;
            }

            int _i = 0;
            
            foreach (System.Data.DataRow _dr in _datatable.Rows)
            {
                x_begin = 0F;
                

               // Fractions sum to 0.98; the last column, totalMoney, starts at 0.90.
               drawTxt(e, _i, 0.06F, (_i + 1).ToString()); //序号                
               drawTxt(e, _i, 0.18F, _dr["saleSn"].ToString());
               drawTxt(e, _i, 0.16f, _dr["customerName"].ToString());
               drawTxt(e, _i, 0.08f, _dr["goodsNumber"].ToString());
               drawTxt(e, _i, 0.1f, _dr["goodsWeight"].ToString());

               drawTxt(e, _i, 0.08f, _dr["goodsPrice"].ToString());
               drawTxt(e, _i, 0.08f, _dr["unit"].ToString());
               drawTxt(e, _i, 0.08f, _dr["packRate"].ToString());
               drawTxt(e, _i, 0.08f, _dr["weightRate"].ToString());
               drawTxt(e, _i, 0.08f, _dr["totalMoney"].ToString());
           

                _i++;
            }
        }

        /// <summary>
        /// resize
        /// </summary>
        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// 鼠标移动：移动选择
        /// </summary>
        private void do_MouseMove(object sender, MouseEventArgs e)
        {
            // A Y at or above the top edge clears the highlight.
            if (e.Location.Y <= 0)
            {
                _index = -1;
            }
            else
            {
                // Y / 34 is not checked against the row count, so hovering below the last row
                // moves the band into the blank area.
                _index = e.Location.Y / itemheight;
                // Hand cursor over the last tenth of the usable width, which is the totalMoney
                // column; with Width 717 the threshold is 707 × 0.9 = 636.3.
                if (e.Location.X > (this.Width - 10) * 0.9)//可点击
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
            

            this.Invalidate();
        }
        /// <summary>
        /// 鼠标点击
        /// </summary>
        private void do_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Location.Y <= 0)
            {
                _index = -1;
            }
            else
            {
                _index = e.Location.Y / itemheight;
            }

            // A click anywhere on the row raises the event, not only where the hand cursor shows;
            // etype and billtype are always passed as 0 here.
            if (OnItemSelect != null)
            {
                if (_datatable == null) return;
                // Out-of-range rows return before Invalidate, so no repaint happens for them.
                if (_index < 0 || _index >= _datatable.Rows.Count) return;
                OnItemSelect(_datatable.Rows[_index]["saleSn"].ToString(), 0, 0);
            }           
            this.Invalidate();
        }

    }
}

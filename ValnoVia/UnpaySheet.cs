/*
 * Renders a scrollable list of arrears rows from a DataTable and draws only the rows that fall
 * within the visible height. setData stores the table, sizes the control to its parent and sets
 * XHeight to the total content height, which raises XResize. XLocation is a vertical offset added
 * to every row; setting it raises XLocationChange and repaints. do_Paint works out the visible row
 * range from XLocation and draws each row column by column through drawTxt and drawTxtSmall, which
 * share the x_begin cursor.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D; 

namespace ValnoVia
{
    public partial class UnpaySheet : UserControl
    {
        int xHeight = 0;
        int xLocation = 0;
        /// <summary>
        /// Total content height in pixels. The setter repaints and then passes the new value to
        /// XResize subscribers.
        /// </summary>
        public int XHeight
        {
            get
            {
                return xHeight;
            }
            set
            {
                this.xHeight = value;
                this.Invalidate();
                if (XResize != null)
                {
                    XResize(value);
                }
            }
        }
        /// <summary>
        /// Vertical offset added to every drawn row; a negative value shifts rows up. The setter
        /// notifies XLocationChange before it repaints.
        /// </summary>
        public int XLocation
        {
            get
            {
                return xLocation;
            }
            set
            {
                xLocation = value;
                if (XLocationChange != null)
                {
                    XLocationChange(value);
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// Both events carry one pixel value: the new content height for XResize, or the new offset
        /// for XLocationChange.
        /// </summary>
        public delegate void ResizeInvode(int _xheight);
        public event ResizeInvode XResize;
        public event ResizeInvode XLocationChange;


        DataTable _datatable = null;
        float x_begin = 0;
        /// <summary>
        /// Row index under the pointer from the last mouse event, or -1 at or above the top edge.
        /// </summary>
        int _index = 0;
        /// <summary>
        /// Fixed row height in pixels. Row i occupies i × 34 to (i + 1) × 34 before the offset is
        /// added.
        /// </summary>
        int itemheight = 34;
        public UnpaySheet()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// A null table only repaints and leaves the size and XHeight unchanged. Otherwise the
        /// control takes its parent's height, so a parent must exist. XHeight becomes rows × 34, so
        /// 10 rows give 340.
        /// </summary>
        public void setData(DataTable _data)
        {
            _datatable = _data;
            if (_data == null)
            {
                this.Invalidate();
                return;
            }
            this.Height = this.Parent.Height;
            this.XHeight = (_data.Rows.Count * itemheight);
            this.Invalidate();
        }
        /// <summary>
        /// Draws one cell of row _index and advances x_begin by widthp. zside 0 centres the text in
        /// the slice, -1 aligns it to the slice start, and 1 right-aligns it to the slice end.
        /// isline 1 adds a dashed line under the whole row, isline 2 a vertical line at the cell's
        /// right edge, and other values draw no line.
        /// </summary>
        private void drawTxt(PaintEventArgs e,int _index, float widthp, string txt, int isline, int zside)
        {
            Color bcolor = Color.Black;
            Color txtcolor = Color.FromArgb(57, 67, 83);
            Pen opne = new Pen(bcolor, (float)(0.3));
            Font font_t = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            SolidBrush brush_t = new SolidBrush(txtcolor);
            float wchar = e.Graphics.MeasureString(txt, font_t).Width;
            int _width = this.Width;
            if (zside == 0)
            {
                int wtxt = (int)((float)_width * widthp);
                int leftx = wtxt - (int)wchar;
                e.Graphics.DrawString(txt, font_t, brush_t, new PointF(leftx / 2 + x_begin * _width, 7 + _index * itemheight + xLocation));
            }
            if (zside == -1)
            {
                e.Graphics.DrawString(txt, font_t, brush_t, new PointF(x_begin * _width , 7 + _index * itemheight + xLocation));
            }
            if (zside == 1)
            {
                // Worked case: with width 700, x_begin 0.13 and widthp 0.13, the slice ends at 182
                // px, so 50-px text starts at 132.
                e.Graphics.DrawString(txt, font_t, brush_t, new PointF((x_begin + widthp)* _width-wchar, 7 + _index * itemheight + xLocation));
            }
            x_begin = x_begin + widthp;
            if (isline == 1)
            {
                opne.DashStyle = DashStyle.Dash;
                // Dashed separator at the row's bottom, at y = (index + 1) × 34 + offset.
                e.Graphics.DrawLine(opne, 0, (_index + 1) * itemheight + xLocation, this.Width, (_index + 1) * itemheight + xLocation);
            }
            if (isline == 2)
            {
                // x_begin has already been advanced, so this line marks the right edge of the cell
                // just drawn.
                e.Graphics.DrawLine(opne, this.Width * x_begin, _index * itemheight + xLocation, this.Width * x_begin, (_index + 1) * itemheight + xLocation);
            }
            opne.Dispose();
            font_t.Dispose();
            brush_t.Dispose();
        }
        /// <summary>
        /// Like drawTxt, but with smaller regular text and no lines. Here isline picks a vertical
        /// tier: 0 places aligned text 3 px below the row top and any other value 17 px, so two
        /// values can stack in one cell. Centred text (zside 0) ignores the tier and uses 7 px.
        /// </summary>
        private void drawTxtSmall(PaintEventArgs e, int _index, float widthp, string txt, int isline, int zside)
        {
            Color txtcolor = Color.FromArgb(57, 67, 83);
            Font font_t = new Font("微软雅黑", 8.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(224)));
            SolidBrush brush_t = new SolidBrush(txtcolor);
            float wchar = e.Graphics.MeasureString(txt, font_t).Width;
            int tierHieght=0;
            if(isline==0) tierHieght=3;
            else
                tierHieght = 17;
            int _width = this.Width;
            if (zside == 0)
            {
                int wtxt = (int)((float)_width * widthp);
                int leftx = wtxt - (int)wchar;
                e.Graphics.DrawString(txt, font_t, brush_t, new PointF(leftx / 2 + x_begin * _width, 7 + _index * itemheight + xLocation));
            }
            if (zside == -1)
            {
                e.Graphics.DrawString(txt, font_t, brush_t, new PointF(x_begin * _width, tierHieght + _index * itemheight + xLocation));
            }
            if (zside == 1)
            {
                e.Graphics.DrawString(txt, font_t, brush_t, new PointF((x_begin + widthp) * _width - wchar, tierHieght + _index * itemheight + xLocation));
            }
            x_begin = x_begin + widthp;
            font_t.Dispose();
            brush_t.Dispose();
        }
        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;
            if (_datatable == null)
            {
                x_begin = 0;
            }
            else
            {
                DataTable mydata = _datatable;
                // First visible row. With XLocation -100, 100 / 34 = 2 by integer division, so
                // rows 0 and 1 are skipped.
                int xbegin = (0 - xLocation) / itemheight;
                // Rows that fit in the height, plus two for partly shown rows. A height of 400
                // gives 11 + 2 = 13, so rows 2 to 14 are drawn, capped at the row count.
                int xend = this.Height / itemheight+2;
                xend = xbegin + xend;
                if (mydata.Rows.Count < xend)
                {
                    xend = mydata.Rows.Count;
                }
                
                for (int i = xbegin; i < xend;i++ )
                {
                    x_begin = 0;
                    // A row whose customername equals this exact string gets no vertical cell
                    // lines (isline 0), unlike ordinary rows (isline 2).
                    if (mydata.Rows[i]["customername"].ToString() == "总合计")
	                {
                        drawTxt(e, i, 0.13f, mydata.Rows[i]["customername"].ToString(), 1, -1);
                        drawTxt(e, i, 0.13f, mydata.Rows[i]["prearrears"].ToString(), 0, 1);
                        drawTxt(e, i, 0.13f, mydata.Rows[i]["currentarrears"].ToString(), 0, 1);
                        drawTxt(e, i, 0.12f, mydata.Rows[i]["totalarrears"].ToString(), 0, 1);
                        
                        drawTxt(e, i, 0.1f, mydata.Rows[i]["mantissamoney"].ToString(), 0, 1);
	                }
                    else
                    {
                        drawTxt(e, i, 0.13f, mydata.Rows[i]["customername"].ToString(), 1, -1);
                        drawTxt(e, i, 0.13f, mydata.Rows[i]["prearrears"].ToString(), 2, 1);
                        drawTxt(e, i, 0.13f, mydata.Rows[i]["currentarrears"].ToString(), 2, 1);
                        drawTxt(e, i, 0.12f, mydata.Rows[i]["totalarrears"].ToString(), 2, 1);

                        drawTxt(e, i, 0.1f, mydata.Rows[i]["mantissamoney"].ToString(), 2, 1);
                    }
                    // Columns from here on are drawn the same way for both kinds of row.
                    drawTxt(e, i, 0.1f, mydata.Rows[i]["receiptmoney"].ToString(), 0, 1);
                    drawTxt(e, i, 0.12f, mydata.Rows[i]["arrearsnumber"].ToString(), 0, 1);
                    drawTxtSmall(e, i, 0.14f, mydata.Rows[i]["arrearsbegintime"].ToString(), 0, 1);
                    // Steps back over the slice just used, so the end time shares the begin time's
                    // cell and sits in the lower tier beneath it.
                    x_begin =x_begin-0.14f;
                    drawTxtSmall(e, i, 0.14f, mydata.Rows[i]["arrearsendtime"].ToString(), 1, 1);
                    
                }
            }
        }

        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Maps the click's y to a row by integer division, without applying XLocation. A y of zero
        /// or less gives -1. With no table, or a row past the end, it returns without repainting.
        /// </summary>
        private void SupplierList_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Location.Y > 0)
            {
                _index = e.Location.Y / itemheight;
            }
            else
            {
                _index = -1;
            }

            if (_datatable == null || _index >= _datatable.Rows.Count) return;
            this.Invalidate();
        }

        /// <summary>
        /// Uses the same row mapping as the click handler, but repaints on every move whether or
        /// not a row lies under the pointer.
        /// </summary>
        private void SupplierList_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.Y > 0)
            {
                _index = e.Location.Y / itemheight;
            }
            else
            {
                _index = -1;
            }
            this.Invalidate();
        }
    }
}

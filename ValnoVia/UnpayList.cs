/*
 * Paints DataTable rows as a list with one 34-px row per record. The column fractions are the
 * same, in the same order, as the UnpayTitle header. setData stores the table and resizes the
 * control to fit every row. do_Paint highlights the row at _index and then draws each cell through
 * drawTxt, which shares x_begin across the calls for one row. Moving the mouse moves the
 * highlight, and clicking a data row raises OnItemSelect with that row's customerId.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace ValnoVia
{
    public partial class UnpayList : UserControl
    {
        public delegate void selectInvoke(string id);
        public event selectInvoke OnItemSelect;

        DataTable _datatable = null;
        /// <summary>
        /// Left edge of the next cell as a fraction of (Width − 10); it is reset to 0 at the start
        /// of each row.
        /// </summary>
        float x_begin = 0;
        /// <summary>
        /// Row under the mouse or last clicked; −1 when Y is 0 or less.
        /// </summary>
        int _index = 0;
        /// <summary>
        /// setData, drawTxt and do_Paint also use the literal 34, so this field and those literals
        /// must stay equal.
        /// </summary>
        int itemheight = 34;
        public UnpayList()
        {
            InitializeComponent();
        }

        public void setData(DataTable _data)
        {
            _datatable = _data;
            if (_data == null)
            {
                // A null table gives a 5-px strip, while an empty table gives height 0.
                this.Height = 5;
                this.Invalidate();
            }
            else
            {
                // Example: 12 rows give a height of 408.
                this.Height = _data.Rows.Count * 34;
                this.Invalidate();

            }


        }
        private void drawTxt(PaintEventArgs e, int _index, float widthp, string txt)
        {
            Color lineColor = Color.FromArgb(237, 239, 242);
            Color fontColor = Color.FromArgb(57, 67, 83);
            Pen linePen = new Pen(lineColor, 0.3f);
            Font font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));


            float textwidth = e.Graphics.MeasureString(txt, font).Width;//获取指定字符串宽度
            float txtHeight = e.Graphics.MeasureString(txt, font).Height;//获取指定字符串高度


            int width = this.Width - 10;//控件宽度


            int p_wid = (int)(width * widthp);
            int p_left = p_wid - (int)textwidth;

            using (Brush fontBrush = new SolidBrush(fontColor))
                e.Graphics.DrawString(txt, font, fontBrush, new PointF(p_left / 2 + x_begin * width, itemheight * _index + (34f - txtHeight) / 2));
            x_begin += widthp;
            // Each cell redraws the same separator under its row, so the line appears even when
            // the text is empty.
            e.Graphics.DrawLine(linePen, 0, (_index + 1) * itemheight, this.Width, (_index + 1) * itemheight);
            linePen.Dispose();
            font.Dispose();
        }

        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;

            Color onitemColor = Color.FromArgb(243, 249, 255);
            Brush b = new SolidBrush(onitemColor);
            // The highlight is painted before the null check, so it shows even with no data. When
            // _index is −1, the rectangle lies above the control and nothing is visible.
            e.Graphics.FillRectangle(b, new RectangleF(new PointF(0, _index * itemheight), new SizeF(this.Width, 34)));
            b.Dispose();

            if (_datatable == null)
            {
                x_begin = 0;
                return;
            }

            int i = 0;

            foreach (DataRow dr in _datatable.Rows)
            {

                x_begin = 0;
                // The first column is the 1-based row position, not a value from the table.
                drawTxt(e,i, 0.08f, (i+1).ToString());
                // Each name must be a column of the table; the DataRow indexer throws
                // ArgumentException for a missing column.
                drawTxt(e, i, 0.15f,  dr["customername"].ToString());
                drawTxt(e, i, 0.1f, dr["prearrears"].ToString());
                drawTxt(e, i, 0.1f, dr["currentarrears"].ToString());
                drawTxt(e, i, 0.1f, dr["totalarrears"].ToString());
                drawTxt(e, i, 0.1f, dr["mantissamoney"].ToString());
                drawTxt(e, i, 0.1f, dr["receiptmoney"].ToString());
                drawTxt(e, i, 0.09f, dr["arrearsnumber"].ToString());
                drawTxt(e, i, 0.18f, dr["arrearsbegintime"].ToString() + "/" + dr["arrearsendtime"].ToString());
                i++;
            }
        }

        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void SupplierList_MouseClick(object sender, MouseEventArgs e)
        {
            // Y 70 with rows of 34 gives row 2.
            if (e.Location.Y > 0) _index = e.Location.Y / itemheight; else _index = -1;
            // Clicks below the last row, or when there is no data, return early and raise no
            // event; _index is still changed.
            if (_datatable == null || _index < 0 || _index >= _datatable.Rows.Count) return;
            if (OnItemSelect != null) OnItemSelect(_datatable.Rows[_index]["customerId"].ToString());
            this.Invalidate();
        }

        private void SupplierList_MouseMove(object sender, MouseEventArgs e)
        {
            // Hovering only moves the highlight and never raises OnItemSelect.
            if (e.Location.Y > 0) _index = e.Location.Y / itemheight; else _index = -1;
           
            this.Invalidate();
        }
    }
}

/*
 * Renders a DataTable as a list with one 34-pixel row per DataRow and reports row clicks through
 * OnItemSelect. setData stores the table and sizes the control to fit all its rows. Painting walks
 * the rows and draws ten columns per row with drawTxt, which advances a shared x_begin cursor and
 * draws a separator under the row. Mouse movement tracks the hovered row in _index, which the
 * paint step marks with a pale band drawn beneath the text. Rows must carry every column name read
 * in do_Paint, and bill_type must parse as an integer.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace ValnoVia
{
    public class CustDetailList : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public CustDetailList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Signature of the row-click handler: it receives the row's order_number and its bill_type
        /// parsed as an int.
        /// </summary>
        public delegate void selectInvoke(string ordernumber, int etype);
        public event selectInvoke OnItemSelect;
        private DataTable _datatable = null;
        public void setData(DataTable _data)
        {
            _datatable = _data;
            // Height is rows times 34 plus 5; for example, 3 rows give 107 pixels. An empty table
            // gives 5, and a null table sets the height to 40.
            if (_data != null)
                this.Height = _data.Rows.Count * itemheight + 5;
            else
                this.Height = 40;
            this.Invalidate();
        }
        private float x_begin = 0;
        /// <summary>
        /// Row under the mouse, or -1 when the pointer is at or above the top edge; do_Paint
        /// highlights this row.
        /// </summary>
        private int _index = 0;
        /// <summary>
        /// Row height used by setData, hit testing and the highlight; drawTxt uses a literal 34
        /// instead, so the two have to change together.
        /// </summary>
        private int itemheight = 34;

        private void drawTxt(PaintEventArgs e, int _index, float widthp, string txt)
        {
            Color cline = Color.FromArgb(237, 239, 242);
            Color ctxt = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(cline, 0.3f);
            Font fonttxt = new System.Drawing.Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float pwidth = e.Graphics.MeasureString(txt, fonttxt).Width;
            float pheight = e.Graphics.MeasureString(txt, fonttxt).Height;
            // Columns are laid out over Width minus 10, which leaves a 10-pixel strip at the
            // right.
            int w = this.Width - 10;
            int pw = (int)(w * widthp);
            int padding = pw - (int)pwidth;
            // Text is centred vertically in its 34-pixel row using the measured text height, and
            // horizontally in its column using the halved padding.
            e.Graphics.DrawString(txt, fonttxt, new SolidBrush(ctxt), new PointF(padding / 2 + x_begin * w, 34 * _index + (34 - pheight) / 2));
            this.x_begin += widthp;
            // The separator under row _index sits at y (_index+1)*34 and is redrawn once for each
            // column of the row.
            e.Graphics.DrawLine(p, 0, (_index + 1) * 34, this.Width, (_index + 1) * 34);
        }
        private void drawTxt_Color(PaintEventArgs e, int _index, float widthp, string txt, Color _color)
        {
            Color cline = Color.FromArgb(237, 239, 242);
            Color ctxt = _color;
            Pen p = new Pen(cline, 0.3f);
            Font fonttxt = new System.Drawing.Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float pwidth = e.Graphics.MeasureString(txt, fonttxt).Width;
            float pheight = e.Graphics.MeasureString(txt, fonttxt).Height;
            int w = this.Width - 10;
            int pw = (int)(w * widthp);
            int padding = pw - (int)pwidth;
            e.Graphics.DrawString(txt, fonttxt, new SolidBrush(ctxt), new PointF(padding / 2 + x_begin * w, 34 * _index + (34 - pheight) / 2));
            this.x_begin += widthp;
            e.Graphics.DrawLine(p, 0, (_index + 1) * 34, this.Width, (_index + 1) * 34);
        }
        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;
            Color csel = Color.FromArgb(243, 249, 255);
            SolidBrush bsel = new SolidBrush(csel);
            // The highlight is painted first so text and lines land on top of it; when _index is
            // -1 the band spans y -34 to 0 and falls outside the control.
            e.Graphics.FillRectangle(bsel, new RectangleF(new PointF(0, _index * 34), new SizeF(this.Width, itemheight)));

            if (_datatable == null)
            {
                this.x_begin = 0;
            }
            else
            {

                int _i = 0;
                foreach (DataRow r in _datatable.Rows)
                {
                   // Each row restarts the horizontal cursor at the left edge.
                   this.x_begin = 0;
                   // The first column is a 1-based running number rather than a field from the
                   // row.
                   drawTxt(e, _i, 0.06f, (_i + 1).ToString());
                   drawTxt(e, _i, 0.16f, r["order_number"].ToString());
                   drawTxt(e, _i, 0.16f, r["customer_name"].ToString());
                   // bill_type 1 shows as a loan slip, 2 as a repayment slip, and any other
                   // integer as a sales slip; int.Parse throws if the field is empty or not
                   // numeric.
                   int ttype = int.Parse(r["bill_type"].ToString());
                   string txttype = "销售单";
                   if (ttype == 1)
                   {
                       txttype = "借款单";
                   }
                   else if (ttype == 2)
                   {
                       txttype = "还款单";
                   }
                   drawTxt(e, _i, 0.08f, txttype);
                   // The ten column fractions sum to 0.97 of the working width.
                   drawTxt(e, _i, 0.07f, r["pre_owe_money"].ToString());
                   drawTxt(e, _i, 0.07f, r["owe_money"].ToString());
                   drawTxt(e, _i, 0.07f, r["pay_money"].ToString());
                   drawTxt(e, _i, 0.07f, r["all_owe_money"].ToString());
                   drawTxt(e, _i, 0.15f, r["rtime"].ToString());
                   drawTxt(e, _i, 0.08f, r["opman"].ToString());
                   _i++;
                }
            }
            

        }

        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }
        private void do_MouseMove(object sender, MouseEventArgs e)
        {

            if (e.Location.Y > 0)
            {
                // Integer division by the row height gives the row, so y 70 maps to row 2; the
                // index can go past the last row when the pointer is below the data.
                _index = e.Location.Y / itemheight;
                // The hand cursor shows when the pointer is beyond 0.9 × (Width − 10), the
                // rightmost tenth of the working width.
                if (e.Location.X > (this.Width - 10) * 0.9)
                {
                    this.Cursor = System.Windows.Forms.Cursors.Hand;
                }
                else
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            else
            {
                _index = -1;
            }
            // Repaints on every move so the highlight follows the pointer.
            this.Invalidate();
        }
        private void do_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Location.Y > 0)
            {
                _index = e.Location.Y / itemheight;
            }
            else
            {
                _index = -1;
            }
            // With no subscriber the click only moves the highlight. With no data, or a click
            // outside the rows, the handler returns before the Invalidate below.
            if (OnItemSelect != null)
            {
                if (_datatable == null)
                {
                    return;
                }
                if (_index < 0 || _index >= _datatable.Rows.Count)
                {
                    return;
                }
                int _type = 0;
                if (e.Location.X > (this.Width - 10) * 0.9 && e.Location.X < (this.Width - 10) * 0.93)
                {
                    _type = 1;
                }
                // The event carries the clicked row's order_number and parsed bill_type, whichever
                // column was clicked.
                OnItemSelect(_datatable.Rows[_index]["order_number"].ToString(), int.Parse(_datatable.Rows[_index]["bill_type"].ToString()));
            }
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "SaleReportList";
            this.Size = new System.Drawing.Size(717, 150);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.do_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.do_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.do_MouseMove);
            this.Resize += new System.EventHandler(this.do_Resize);
            this.ResumeLayout(false);
        }
    }
}

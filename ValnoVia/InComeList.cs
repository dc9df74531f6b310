/*
 * Draws a clickable table of expense rows from a DataTable and reports clicks on a row back to the
 * owner. The caller passes the table to setData, which sizes the control to fit every row and asks
 * for a repaint. do_Paint then walks the rows and lays each cell out left to right through drawTxt
 * and drawTxt_Color, which share the x_begin cursor. Mouse moves update _index, the row painted
 * with the highlight band, and a click turns the pointer position into a row and an action code
 * passed through OnItemSelect.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
namespace ValnoVia
{
    public class InComeList : UserControl
    {
        /// <summary>
        /// Rows to draw. While null, a paint fills only the highlight band, and clicks raise
        /// nothing.
        /// </summary>
        private DataTable _datatable = null;
        /// <summary>
        /// Left edge of the next cell, as a fraction of Width. Each draw call adds its own
        /// fraction, so do_Paint must reset it to 0 at the start of every row.
        /// </summary>
        private float x_begin = 0;
        /// <summary>
        /// Row painted with the highlight band. It starts at 0, so the first row is highlighted
        /// before the mouse moves; -1 means the pointer is at or above the top edge.
        /// </summary>
        private int _index = 0;
        /// <summary>
        /// Fixed row height in pixels, used alike for drawing, sizing and hit testing.
        /// </summary>
        private int itemheight = 34;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// id is the row's outlaySn and ntype its expenseType; etype is 1 or 2 for the two action
        /// zones at the right and 0 elsewhere.
        /// </summary>
        public delegate void selectInvoke(string id, string ntype, int etype);
        public event selectInvoke OnItemSelect;
        public InComeList()
        {
            InitializeComponent();
        }
        public void setData(DataTable _data)
        {
            _datatable = _data;
            if (_data != null)
            {
                // Height fits all rows plus 5 pixels, e.g. 3 rows give 3*34+5 = 107. A null table
                // keeps the current height.
                this.Height = _data.Rows.Count * itemheight+5;
            }
            this.Invalidate();
        }
        private void drawTxt(PaintEventArgs e, int _index,float widthp,String txt)
        {
            Color grayColor = Color.FromArgb(237, 239, 242);
            Color blackColor = Color.FromArgb(57, 67, 83); 
            Pen p = new Pen(grayColor, 0.3f);
            Font fd = new Font("微软雅黑", 9.0f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(224)));
            // The measured size centres the text in its cell. With Width 717 and widthp 0.2 the
            // cell is 143 pixels; a 40-pixel text leaves 103, and integer division puts it 51
            // pixels right of the cell edge at x_begin*717.
            float txtwith = e.Graphics.MeasureString(txt, fd).Width;
            float txthei = e.Graphics.MeasureString(txt, fd).Height;

            int width = this.Width;
            int itemwidth = (int)(width * widthp);
            int offsetwidth = itemwidth - (int)txtwith;
            e.Graphics.DrawString(txt, fd, new SolidBrush(blackColor), new PointF(offsetwidth / 2 + x_begin * width, itemheight * _index + (itemheight - txthei) / 2));
            // Advancing here places the next call's cell, so the order of calls is the column
            // order.
            x_begin += (widthp );
            // Separator under the row, drawn again by every cell of that row.
            e.Graphics.DrawLine(p, 0, (_index+1)*itemheight, Width, (_index + 1) * itemheight);
        }
        /// <summary>
        /// Same layout as drawTxt, but with a text colour chosen by the caller; used for the two
        /// action labels.
        /// </summary>
        private void drawTxt_Color(PaintEventArgs e, int _index, float widthp, String txt, Color xcolor)
        {
            Color grayColor = Color.FromArgb(237, 239, 242);
            Color blackColor = xcolor;
            Pen p = new Pen(grayColor, 0.3f);
            Font fd = new Font("微软雅黑", 9.0f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(224)));
            float txtwith = e.Graphics.MeasureString(txt, fd).Width;
            float txthei = e.Graphics.MeasureString(txt, fd).Height;

            int width = this.Width;
            int itemwidth = (int)(width * widthp);
            int offsetwidth = itemwidth - (int)txtwith;
            e.Graphics.DrawString(txt, fd, new SolidBrush(blackColor), new PointF(offsetwidth / 2 + x_begin * width, itemheight * _index + (itemheight - txthei) / 2));
            x_begin += (widthp);
            e.Graphics.DrawLine(p, 0, (_index + 1) * itemheight, Width, (_index + 1) * itemheight);
        }
        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;
            Color blueColor = Color.FromArgb(243, 249, 255);
            Brush mybrush = new SolidBrush(blueColor);
            // The band is filled before any text, so the row's cells draw on top of it.
            e.Graphics.FillRectangle(mybrush, new RectangleF(new PointF(0,_index*itemheight),new SizeF(this.Width,itemheight)));
            if (_datatable == null)
            {
                x_begin = 0;
            
            }
            else
            {
                int _i = 0;
                foreach (DataRow dr in _datatable.Rows)
                {
                    x_begin =0;
                    // The column fractions add up to 0.98 of Width; the two coloured labels take
                    // the last 0.15, starting at 0.83.
                    drawTxt(e, _i, 0.08f, (_i + 1).ToString());
                    drawTxt(e, _i, 0.2f, dr["outlaySn"].ToString());
                    drawTxt(e, _i, 0.2f, dr["expenseName"].ToString());
                    drawTxt(e, _i, 0.1f, dr["expenseTypestr"].ToString());
                    drawTxt(e, _i, 0.1f, dr["outlayMoney"].ToString());
                    drawTxt(e, _i, 0.15f, dr["createTimestr"].ToString());

                    drawTxt_Color(e, _i, 0.05f, "删除", Color.Red);
                    drawTxt_Color(e, _i, 0.10f, "查看", Color.Blue);
                    _i++;
                }
            }
        }

        private void do_Resize(object sender, EventArgs e)
        {
            // Every position is proportional to Width, so a resize needs a full repaint.
            this.Invalidate();
        }

        private void do_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.Y > 0)
            {
                // Y / 34 picks the row, e.g. Y 70 gives row 2.
                _index = e.Location.Y / itemheight;
                // The hand cursor shows past 0.85 of Width minus 10, over the action labels.
                if (e.Location.X > (Width - 10) * 0.85)
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else
            { 
                _index = -1;
            }
            // Repainting on each move makes the band follow the pointer.
            this.Invalidate();
        }

        private void do_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Location.Y > 0)
                _index = e.Location.Y / itemheight;
            else
                _index = -1;

            int xx = e.Location.X;
            int _etype = 0;
            // Zones are measured on Width minus 10. At Width 717, X 601 to 636 gives 1 and X 637
            // to 699 gives 2; any other X keeps 0.
            if ((xx> (Width - 10) * 0.85 ) && (xx < (Width - 10) * 0.9))
            {
                _etype = 1;
            }
            else if ((xx > (Width - 10) * 0.9 )&& (xx < (Width - 10) * 0.99))
            {
                _etype = 2;
            }
            if (OnItemSelect != null)
            {
                // No data or a row out of range ends the handler here, skipping the repaint below.
                if (_datatable == null || _index < 0 || _index >= _datatable.Rows.Count) return;
                // Passes the raw expenseType, not the expenseTypestr text shown in the row.
                OnItemSelect(_datatable.Rows[_index]["outlaySn"].ToString(), _datatable.Rows[_index]["expenseType"].ToString(),_etype);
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

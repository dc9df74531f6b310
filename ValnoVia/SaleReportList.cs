/*
 * Draws a clickable table of sale bills from a DataTable and reports clicks through OnItemSelect.
 * setData stores the table, sizes the control to one 34-pixel row per record plus 5, and repaints.
 * do_Paint draws the highlight band for _index, then for each row lays out ten text columns and
 * two coloured action labels through drawTxt and drawTxt_Color, which advance the shared x_begin
 * cursor. Mouse moves track the row under the pointer and set the cursor, and a click maps the
 * pointer to a row and an action code.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
namespace ValnoVia
{
    public class SaleReportList : UserControl
    {
        private DataTable _datatable = null;
        /// <summary>
        /// Left edge of the next cell, as a fraction of Width minus 10; do_Paint resets it for each
        /// row.
        /// </summary>
        private float x_begin = 0;
        /// <summary>
        /// Highlighted row: 0 at start, and -1 when the pointer is at or above the top edge.
        /// </summary>
        private int _index = 0;
        private int itemheight = 34;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// ordernumber is the row's order_number; etype is 1 for the first action zone and 0
        /// elsewhere; billtype is the parsed bill_type.
        /// </summary>
        public delegate void selectInvoke(string ordernumber,int etype, int billtype);
        public event selectInvoke OnItemSelect;
        public SaleReportList()
        {
            InitializeComponent();
        }
        public void setData(DataTable _data)
        {
            _datatable = _data;
            if (_data != null)
            {
                // For example, 4 rows give 4*34+5 = 141 pixels. A null table keeps the current
                // height.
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
            float txtwith = e.Graphics.MeasureString(txt, fd).Width;
            float txthei = e.Graphics.MeasureString(txt, fd).Height;

            // Cells span Width minus 10, the same base the mouse zones use.
            int width = this.Width-10;
            int itemwidth = (int)(width * widthp);
            int offsetwidth = itemwidth - (int)txtwith;
            e.Graphics.DrawString(txt, fd, new SolidBrush(blackColor), new PointF(offsetwidth / 2 + x_begin * width, itemheight * _index + (itemheight - txthei) / 2));
            x_begin += (widthp );
            // Separator under the row, drawn again by every cell of that row.
            e.Graphics.DrawLine(p, 0, (_index+1)*itemheight, Width, (_index + 1) * itemheight);
        }
        /// <summary>
        /// Same layout as drawTxt, but with a colour chosen by the caller, used for the action
        /// labels.
        /// </summary>
        private void drawTxt_Color(PaintEventArgs e, int _index, float widthp, String txt, Color _color)
        {
            Color grayColor = Color.FromArgb(237, 239, 242);
            Color blackColor = _color;
            Pen p = new Pen(grayColor, 0.3f);
            Font fd = new Font("微软雅黑", 9.0f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(224)));
            float txtwith = e.Graphics.MeasureString(txt, fd).Width;
            float txthei = e.Graphics.MeasureString(txt, fd).Height;

            int width = this.Width-10;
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
            // The band is filled before any text, so the cells draw over it.
            e.Graphics.FillRectangle(mybrush, new RectangleF(new PointF(0, _index * itemheight), new SizeF(this.Width, itemheight)));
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
                    // The fractions add to 0.97. The red label sits from 0.90 to 0.93 of Width
                    // minus 10, and the blue one from 0.93 to 0.97.
                    drawTxt(e, _i, 0.06f, (_i + 1).ToString());
                    drawTxt(e, _i, 0.15f, dr["order_number"].ToString());
                    drawTxt(e, _i, 0.15f, dr["customer_name"].ToString());
                   
                    // int.Parse throws a FormatException if bill_type is not an integer string,
                    // which ends this paint.
                    int _bill_type = int.Parse(dr["bill_type"].ToString());
                    //1 借款2 还款
                    string _billname = "销售单";
                    if (_bill_type == 1)
                    {
                        _billname = "借款单";
                    }
                    else if (_bill_type == 2)
                    {
                        _billname = "还款单";
                    }
                    drawTxt(e, _i, 0.08f, _billname);
                    drawTxt(e, _i, 0.06f, dr["pre_owe_money"].ToString());
                    drawTxt(e, _i, 0.06f, dr["owe_money"].ToString());
                    drawTxt(e, _i, 0.06f, dr["pay_money"].ToString());
                    drawTxt(e, _i, 0.07f, dr["all_owe_money"].ToString());
                    drawTxt(e, _i, 0.14f, dr["rtime"].ToString());
                    drawTxt(e, _i, 0.07f, dr["opman"].ToString());
                    drawTxt_Color(e, _i, 0.03f, "删除",Color.Red);
                    drawTxt_Color(e, _i, 0.04f, "查看",Color.Blue);


                    // The row counter drives both the printed sequence number (_i + 1) and the
                    // row's y position.
                    _i++;
                }
            }
        }

        private void do_Resize(object sender, EventArgs e)
        {
            // Positions scale with Width, so a resize repaints everything.
            this.Invalidate();
        }

        private void do_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.Y > 0)
            {
                // Y / 34 picks the row, e.g. Y 100 gives row 2.
                _index = e.Location.Y / itemheight;
                // The hand cursor shows past 0.9 of Width minus 10, over both action labels.
                if (e.Location.X > (Width - 10) * 0.9)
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

           
            if (OnItemSelect != null)
            {
                // Without data the handler returns before the repaint below.
                if (_datatable == null)
                {
                    return;
                }
                else
                {
                    // A row outside the table, such as the 5-pixel strip under the last row, also
                    // returns without raising the event.
                    if (_index < 0 || _index >= _datatable.Rows.Count) return;
                    int _type_id = 0;
                    // Only the red label's slice counts. At Width 717, X 637 to 657 gives 1; every
                    // other X, the blue label's slice included, gives 0.
                    if ((e.Location.X > (Width - 10) * 0.9) && (e.Location.X < (Width - 10) * 0.93))
                    {
                        _type_id = 1;
                    }
                    else
                    {
                        _type_id = 0;
                    }
                    // bill_type is parsed again here, so a non-integer value also throws on click.
                    OnItemSelect(_datatable.Rows[_index]["order_number"].ToString(), _type_id, int.Parse(_datatable.Rows[_index]["bill_type"].ToString()));
                }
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

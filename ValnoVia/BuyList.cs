/*
 * Owner-drawn list of purchase orders, one 34 px row per DataTable row, with a hover highlight and
 * two clickable action labels at the right end of each row. setData stores the table and resizes
 * the control to fit. do_Paint walks the rows and places each field with drawTxt, which advances
 * the shared x_begin cursor across fixed width fractions. Mouse moves update the hovered row index
 * and repaint it. A click works out the row and a horizontal zone, then reports the row's
 * order_number with a zone code through OnItemSelect.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace ValnoVia
{
    public class BuyList : UserControl
    {
        /// <summary>
        /// The rows to draw. While this is null, do_Paint paints only the hover band.
        /// </summary>
        private DataTable _datatable = null;
        private float x_begin = 0.0f;
        /// <summary>
        /// The hovered or clicked row, counted from the top. It is -1 when the pointer is at or
        /// above the top edge.
        /// </summary>
        private int _index = 0;
        private int itemheight = 34;
        private IContainer components = null;


        public BuyList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// etype is 0 for a click outside both action zones, 1 for the first zone and 2 for the
        /// second; do_MouseClick computes it.
        /// </summary>
        public delegate void selectInvoke(string id, int etype);
        public event selectInvoke OnItemSelect;
        public void setData(DataTable _data)
        {
            _datatable = _data;
            ///设置高度height
            if (_data == null)
            {
                this.Invalidate();
                return;
            }
            // One row height per record plus 102 px extra; for 5 rows that is 5*34 + 34 + 68 =
            // 272.
            this.Height = _data.Rows.Count * 34 + 34 + 68;

            this.Invalidate();

            
        }
        private void drawTxt(PaintEventArgs e,int _index,float widthp,string txt)
        {
            Color c1 = Color.FromArgb(237, 239, 242);
            Color c2 = Color.FromArgb(57, 67, 83);
            Pen p1 = new Pen(c1, 0.3F);
            Font fnttitle = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float _width = e.Graphics.MeasureString(txt, fnttitle).Width;
            float _height = e.Graphics.MeasureString(txt, fnttitle).Height;
            int _width_total = this.Width;
            int _width1 = (int)(_width_total * widthp);
            int _delta = _width1 - (int)_width;
            // Row _index starts at itemheight * _index. The text is centred vertically in that row
            // and horizontally in its column, which is Width * widthp wide and starts at x_begin *
            // Width.
            e.Graphics.DrawString(txt, fnttitle, new SolidBrush(c2), new PointF(_delta / 2 + x_begin * _width_total, itemheight * _index + (itemheight - _height) / 2));
            x_begin += widthp;

            // Divider along the row's bottom edge at (_index + 1) * 34, drawn again by every cell
            // of the row.
            e.Graphics.DrawLine(p1, 0, (_index + 1) * itemheight, this.Width, (_index + 1) * itemheight);
        }
        private void drawTxt_Color(PaintEventArgs e, int _index, float widthp, string txt,Color xcolor)
        {
            Color c1 = Color.FromArgb(237, 239, 242);
            Color c2 = xcolor;
            Pen p1 = new Pen(c1, 0.3F);
            Font fnttitle = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float _width = e.Graphics.MeasureString(txt, fnttitle).Width;
            float _height = e.Graphics.MeasureString(txt, fnttitle).Height;
            int _width_total = this.Width;
            int _width1 = (int)(_width_total * widthp);
            int _delta = _width1 - (int)_width;
            e.Graphics.DrawString(txt, fnttitle, new SolidBrush(c2), new PointF(_delta / 2 + x_begin * _width_total, itemheight * _index + (itemheight - _height) / 2));
            x_begin += widthp;

            e.Graphics.DrawLine(p1, 0, (_index + 1) * itemheight, this.Width, (_index + 1) * itemheight);

           
             
        }
        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;
            Color c1 = Color.FromArgb(243, 249, 255);
            Brush xbrush = new SolidBrush(c1);
            // The hover band is drawn before any text so the text lands on top of it; it follows
            // _index even when no table is set.
            e.Graphics.FillRectangle(xbrush, new RectangleF(new PointF(0, _index * itemheight), new SizeF(this.Width, 34)));
            



            if (_datatable == null)
            {

                x_begin = 0.0f;
               

                return;
            }
            int j = 0;
            foreach (DataRow _row in _datatable.Rows)
            {
                x_begin = 0.0f;
                // The first column shows a 1-based running number rather than a table field.
                drawTxt(e, j,0.07f, (j + 1).ToString());
                drawTxt(e, j,0.15f, _row["order_number"].ToString());
                drawTxt(e, j,0.16f, _row["buy_time_str"].ToString());
                drawTxt(e, j,0.18f, _row["supplier_name"].ToString());
                drawTxt(e, j,0.09f, _row["all_count"].ToString());
                drawTxt(e, j,0.09f, _row["all_weight"].ToString());
                drawTxt(e, j,0.09f, _row["all_money"].ToString());
                // The seven data columns take 0.83 of the width, so the two action labels occupy
                // 0.83 to 0.88 and 0.88 to 0.98.
                drawTxt_Color(e, j, 0.05f, "作废", Color.Red);
                drawTxt_Color(e, j, 0.1f, "原始单", Color.Blue);
                


                j++;

            }

        }

      
        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void do_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.Y <= 0)
            {
                _index = -1;
            }
            else
            {
                // Integer division maps y to a row: y = 70 gives 70 / 34 = 2.
                _index = e.Location.Y / itemheight;

                // Shows the hand cursor over the action area, to the right of 85% of Width - 10.
                if (e.Location.X > (this.Width - 10) * 0.85)
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                    this.Cursor = Cursors.Default;
                    
                
            }


            this.Invalidate();
        }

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

            // The event is raised only when there is a subscriber, a table and a row in range. The
            // early returns also skip the repaint at the end.
            if (OnItemSelect != null)
            {
                if (_datatable == null)
                    return;
                if (_index < 0 || _index >=  _datatable.Rows.Count)
                    return;
                int _xpoint=e.Location.X;
                int etype = 0;
                // The zone bounds are strict, so an x exactly on a boundary keeps etype 0. With
                // Width 782 the base is 772: zone 1 is 656.2 < x < 694.8 and zone 2 is 694.8 < x <
                // 764.28.
                if(_xpoint>(this.Width - 10) * 0.85 && _xpoint<(this.Width - 10) * 0.9)
                {
                    etype = 1;

                }
                else if (_xpoint > (this.Width - 10) * 0.9 && _xpoint < (this.Width - 10) * 0.99)
                {
                    etype = 2;

                }
             

                // Identifies the row by its order_number column, which the table must contain.
                OnItemSelect(_datatable.Rows[_index]["order_number"].ToString(),etype);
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
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "BuyList";
            this.Size = new Size(782, 259);
            this.Paint += new PaintEventHandler(this.do_Paint);
            this.MouseClick += new MouseEventHandler(this.do_MouseClick);
            this.MouseMove += new MouseEventHandler(this.do_MouseMove);
            this.ResumeLayout(false);
        }

    }
}

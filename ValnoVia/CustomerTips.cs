/*
 * Draws a scrollable customer picker: a caption, a two-column header band, and one 34-pixel row
 * per DataTable row. It reports the chosen row through OnItemSelect with the row's id and
 * customer_name. setData stores the table, sizes the control and puts the highlight on row 0, and
 * setPosition narrows which rows the Paint handler draws. _index is the shared highlight position:
 * mouse movement, arrow keys, doUp and doDown change it, and a click, the Return key or doSelect
 * raise the event for it. State changes only call Invalidate, so all drawing happens in the Paint
 * handler.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ValnoVia
{
    public partial class CustomerTips : UserControl
    {
        /// <summary>
        /// Receivers get the row's id and customer_name columns as strings.
        /// </summary>
        public delegate void selectInvoke(string id,string name);
        public event selectInvoke OnItemSelect;
        /// <summary>
        /// startr and endr bound the half-open range of row indexes the Paint handler draws, so
        /// until setPosition runs at most the first 30 rows are drawn.
        /// </summary>
        int startr = 0;
        int endr = 30;

        DataTable _datatable=null;
        /// <summary>
        /// Y coordinate where row 0 starts, below the caption and the header band that fills 50 to
        /// 84.
        /// </summary>
        float title_height = 84;
        /// <summary>
        /// Fraction of the width already used by earlier columns in the row being drawn;
        /// drawContent advances it, and the Paint handler resets it to 0 before each row.
        /// </summary>
        float x_begin = 0;
        /// <summary>
        /// Highlighted row; -1 means none.
        /// </summary>
        int  _index=-1;

        int itemheight = 34;
        public CustomerTips()
        {
           
            InitializeComponent();
          
        }

        /// <summary>
        /// Picks the rows to draw for a visible area of height pixels offset by _start, where
        /// allcount is the rows that fit plus 10 spare. With height 340 and _start -170, allcount =
        /// 20, pos = 5, startr = 3 and endr = 23. A _start of 0 or more shows rows from 0 and
        /// returns without calling Invalidate.
        /// </summary>
        public void setPosition(int height,int _start)
        {
            int allcount = height / 34+10;

            if (_start >= 0)
            {
                startr = 0;
                endr = allcount;
                return;
            }
            int pos = _start / -34;
            // Starting two rows before pos also draws rows partly visible above it, and the clamp
            // keeps startr from going negative.
            startr = pos-2;
            if (startr < 0)
            {
                startr = 0;
            }
            endr = startr + allcount;
            this.Invalidate();
        }


        public void doUp()
        {
            if (_datatable == null)
            {
                return;
            }
            if (_index > 0)
            {
                _index--;
                this.Invalidate();
            }
        }

        public void doDown()
        {
            if (_datatable == null)
            {
                return;
            }
            // This check lets _index reach Rows.Count, one past the last row, and doSelect's
            // bounds check then raises nothing for it.
            if (_index < _datatable.Rows.Count)
            {
                _index++;
                this.Invalidate();
            }
        }

        public void doSelect()
        {
             if (_datatable == null)
            {
                return;
            }
            if (OnItemSelect != null)
            {
                // Both bounds are checked, so a pointer over the caption selects nothing.
                if (_index >= 0 && _index <= _datatable.Rows.Count-1)
                {

                    OnItemSelect(_datatable.Rows[_index]["id"].ToString(), _datatable.Rows[_index]["customer_name"].ToString());
                }
            }
        }

        public void setData(DataTable _data)
        {
            // A null table is stored as well, so the Paint handler then draws only the caption and
            // header, while Height and _index keep their values.
            _datatable = _data;
            if (_datatable != null)
            {
                // 34 pixels per row plus 180 for the caption, header and spare space, so 10 rows
                // give 520.
                this.Height = _data.Rows.Count * 34 + 180;
                _index = 0;
            }
            this.Invalidate();
        }

        /// <summary>
        /// Draws back to front: caption, header band, highlight band, column divider, header
        /// labels, then the rows in startr..endr, so later layers cover earlier ones where they
        /// overlap.
        /// </summary>
        private void SupplierTips_Paint(object sender, PaintEventArgs e)
        {
            drawTxt(e, 0, 1, "客户列表");

            
            Color c;
            Brush Tb;

            c = Color.FromArgb(237, 243, 255);
            Tb = new SolidBrush(c);
            e.Graphics.FillRectangle(Tb, new RectangleF(new PointF(0, 50), new SizeF(this.Width, 34)));

            c = Color.FromArgb(243, 249, 255);
            Tb = new SolidBrush(c);
            // Uses the same row geometry as drawContent; an _index of -1 puts the band at y 50,
            // over the header band.
            e.Graphics.FillRectangle(Tb, new RectangleF(new PointF(0, title_height + _index*34), new SizeF(this.Width, 34)));

            c = Color.FromArgb(200,200,200);
            Pen p = new Pen(c,1);
            // The divider between the two columns runs from the top of row 0 to the bottom of the
            // control.
            e.Graphics.DrawLine(p,(float)(this.Width*0.4),84,(float)(this.Width*0.4),this.Height );
          
            drawTitle(e, 0, 0.4f, "客户编号");
            drawTitle(e, 0.4f, 0.6f, "名称");

            if (_datatable == null)
            {
                return;
            }
            DataTable _data=_datatable;

         
            // Only rows from startr up to endr are drawn, and the loop ends early at the table's
            // last row.
            for (int i = startr; i < endr; i++)
             {
                 if (i >= _data.Rows.Count)
                 {
                     return;
                 }
                // Each row starts its first column at the left edge.
                x_begin = 0;
                 drawContent(e, i, 0.4f, _data.Rows[i]["customer_number"].ToString());
                 drawContent(e, i, 0.6f, _data.Rows[i]["customer_name"].ToString());
             }
        }

        /// <summary>
        /// Centres txt in a column that is widthp times (Width - 10) wide and starts at x_begin of
        /// that width. With Width 295, fullWidth is 285 and the first column is 114 wide, so text
        /// 60 wide starts at x 27 and the second column starts at 114. Callers must pass columns
        /// left to right, because each call advances x_begin. Here _index is the row being drawn,
        /// not the highlight field.
        /// </summary>
        private void drawContent(PaintEventArgs e, int _index, float widthp,  string txt)
        {
            Color c = Color.FromArgb(200, 200, 200);
            Color cr = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(c, 1);
         
            Font nf = new Font("微软雅黑", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));

            float twidth = e.Graphics.MeasureString(txt, nf).Width;
            float theigt = e.Graphics.MeasureString(txt, nf).Height;

            int fullWidth = this.Width - 10;

            int width = (int)(fullWidth * widthp);



          
            int txtlen = width - (int)twidth;

            // The offset (34 - text height) / 2 centres the text vertically in its 34-pixel row.
            e.Graphics.DrawString(txt, nf, new SolidBrush(cr), new PointF(txtlen / 2 + x_begin * fullWidth, _index * 34 + title_height + (34 - theigt) / 2));

            x_begin += widthp;
            
            // Draws the row's bottom separator, once per column on the same line.
            e.Graphics.DrawLine(p, 1, title_height + 34 * (_index + 1), this.Width-1,  title_height + 34 * (_index + 1));
        }

        /// <summary>
        /// Draws txt centred across the whole Width at y 20; _start and widthp do not change the
        /// position.
        /// </summary>
        private void drawTxt(PaintEventArgs e, float _start, float widthp,string txt)
        {
            Color c = Color.FromArgb(0, 0, 0);
            Color cr = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(c,1.5f);
            Font nf = new Font("宋体", 10.5f, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));

            float twidth = e.Graphics.MeasureString(txt, nf).Width;
            float theigt = e.Graphics.MeasureString(txt, nf).Height;

            int fullWidth = this.Width;


            int txtlen = (int)(fullWidth - twidth);

            e.Graphics.DrawString(txt, nf, new SolidBrush(cr), new PointF(txtlen / 2, 20));


        }

        /// <summary>
        /// Centres the same way as drawContent, but in the header band at y 50 and with the column
        /// start taken from _start instead of x_begin.
        /// </summary>
        private void drawTitle(PaintEventArgs e, float _start, float widthp, string txt)
        {
            Color c = Color.FromArgb(237, 239,242);
            Color cr = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(c, 0.3f);

            Font nf = new Font("微软雅黑", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));

            float twidth = e.Graphics.MeasureString(txt, nf).Width;
            float theigt = e.Graphics.MeasureString(txt, nf).Height;

            int fullWidth = this.Width-10;

            int width = (int)(fullWidth * widthp);

            int txtlen = width - (int)twidth;

            e.Graphics.DrawString(txt, nf, new SolidBrush(cr), new PointF(txtlen / 2 + _start * fullWidth, 50 + (34 - theigt) / 2));
        }

        private void do_MouseMove(object sender, MouseEventArgs e)
        {
            

            // Y 120 maps to (120 - 84) / 34 = 1; integer division truncates toward zero, so a Y
            // just above row 0, such as 60, also maps to 0.
            if (e.Location.Y <= 0)
            {
                _index = -1;
            }
            else
            {
                _index = (e.Location.Y - (int)title_height) / itemheight;
            }
            this.Invalidate();
        }

        private void do_MouseClick(object sender, MouseEventArgs e)
        {
            // Unlike mouse movement, a click anywhere above title_height clears the highlight.
            if (e.Location.Y < (int)title_height)
            {
                _index = -1;
            }
            else
            {
                _index = (e.Location.Y - (int)title_height) / itemheight;
            }

            if (_datatable == null)
            {
                return;
            }

            // Clicks below the last row raise no event.
            if (_index < 0 || _index >= _datatable.Rows.Count)
            {
                return;
            }
           

            if (OnItemSelect != null)
            {
                OnItemSelect(_datatable.Rows[_index]["id"].ToString(), _datatable.Rows[_index]["customer_name"].ToString());
            }
            this.Invalidate();
        }

        private void CustomerTips_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (_index > 0)
                {
                    _index--;
                }
                this.Invalidate();
            }
            if (e.KeyCode == Keys.Down)
            {
                // Down stops at the last row here, while doDown stops one row later.
                if (_index < _datatable.Rows.Count - 1)
                {
                    _index++;
                }
                this.Invalidate();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (OnItemSelect != null)
                {
                    if (_index >= 0 && _index <= _datatable.Rows.Count - 1)
                    {

                        OnItemSelect(_datatable.Rows[_index]["id"].ToString(), _datatable.Rows[_index]["customer_name"].ToString());
                    }
                }
            }
        }
    }
}

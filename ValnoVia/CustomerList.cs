/*
 * Owner-drawn customer list that paints only a window of rows, from startr up to endr, so a host
 * can scroll a tall control inside a smaller box. setData stores the table and sizes the control
 * at 34 px per row. setPosition picks the window from the host's visible height and scroll offset,
 * and do_Paint draws each row in the window with drawTxt. Wheel input and setDelta move
 * contentposition within 0 to contentheight - boxheight; the wheel path hands the negated position
 * back through OnSetY. A click reports the row's id and customer_name through OnItemSelect.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace ValnoVia
{
    public class CustomerList : UserControl
    {
        private DataTable _datatable = null;
        private float x_begin = 0.0f;

        private Font txtfont = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
        private Color tred = Color.FromArgb(237, 239, 242);
        private Color twhite = Color.FromArgb(57, 67, 83);

        /// <summary>
        /// Pen for the row dividers, built from tred in the constructor.
        /// </summary>
        private Pen penred = null;

        /// <summary>
        /// Usable width for the column layout, Width - 10, refreshed on resize; CustomerTitle uses
        /// the same base, so the headers line up.
        /// </summary>
        int xwidth = 100;

        int _index = 0;

        /// <summary>
        /// First row painted (inclusive) and the end of the painted window (exclusive).
        /// </summary>
        int startr = 0;
        int endr = 30;

        int itemheight = 34;

        int boxheight = 100;
        int contentheight = 800;
        int contentposition = 100;

        int mouseOn = 0;
        /// <summary>
        /// Divisor applied to wheel deltas; setBox recomputes it.
        /// </summary>
        int deltaSet = 50;

        private IContainer components = null;


        public CustomerList()
        {
            this.DoubleBuffered = true;

            InitializeComponent();
            this.MouseWheel += doMouseWheel;
            penred = new Pen(tred, 0.3F);
            xwidth = this.Width-10;

            

        }

       
        public void setPosition(int height, int _start)
        {
            // Window length: the number of rows that fit in height, plus 10 spare.
            int _position = (height / itemheight)+10;

            if(_start>=0)
            {
                startr = 0;
                endr = _position;


            }
            else
            {
                // A negative _start is a scroll offset, and dividing it by -34 gives the number of
                // rows scrolled off the top. Example: height 340 and _start -680 give _position
                // 20, _p 20, startr 18 and endr 38. Only this branch repaints.
                int _p = _start / (-34);
                startr = _p - 2;
                if (startr < 0)
                {
                    startr = 0;

                }
                endr = startr + _position;
                this.Invalidate();
            }
        }

        public delegate void selectInvoke(string id, string name);
        public event selectInvoke OnItemSelect;




        public delegate void setContentPosition(int y);
        public event setContentPosition OnSetY;

      



        public void setData(DataTable _data)
        {
            _datatable = _data;
            ///设置高度height
            if (_data == null)
            {

                this.Invalidate();

                return;
            }

            // 34 px per row plus 26 px; 10 rows give 366.
            this.Height = _data.Rows.Count * 34+26;

            this.Invalidate();

         
        }
        private void drawTxt(PaintEventArgs e,int _index,float widthp,string txt)
        {
            float _width = e.Graphics.MeasureString(txt, txtfont).Width;
            float _height = e.Graphics.MeasureString(txt, txtfont).Height;
            int _width1 = (int)(xwidth * widthp);
            int _delta = _width1 - (int)_width;

          

            // Same centring as the column headers: half the spare column width plus the running
            // x_begin fraction of xwidth, and vertically centred in row _index.
            e.Graphics.DrawString(txt, txtfont, new SolidBrush(twhite), new PointF(_delta / 2 + x_begin * xwidth, itemheight * _index + (itemheight - _height) / 2));
            x_begin += widthp;
            
            e.Graphics.DrawLine(penred, 0, (_index + 1) * itemheight, this.Width, (_index + 1) * itemheight);
           
        }
      
       
        private void do_Paint(object sender, PaintEventArgs e)
        {

            this.BackColor = Color.White;
            Color c1 = Color.FromArgb(243, 249, 255);
            Brush xbrush = new SolidBrush(c1);
            e.Graphics.FillRectangle(xbrush, new RectangleF(new PointF(0, _index * itemheight), new SizeF(this.Width, 34)));
            

          

            if (_datatable == null)
            {
                return;
            }
            DataTable dt = _datatable;
            // Stops at the end of the table even when endr lies past it.
            for (int i = startr; i < endr; i++)
            {
                if (i >= dt.Rows.Count)
                    return;
                x_begin = 0.0f;
                drawTxt(e, i, 0.07f, (i + 1).ToString());
                drawTxt(e, i, 0.1f, dt.Rows[i]["customer_number"].ToString());
                drawTxt(e, i, 0.25f, dt.Rows[i]["customer_name"].ToString());
                drawTxt(e, i, 0.1f, dt.Rows[i]["max_limit"].ToString());
                drawTxt(e, i, 0.1f, dt.Rows[i]["unpay_money"].ToString());
                drawTxt(e, i, 0.12f, dt.Rows[i]["contact"].ToString());
                drawTxt(e, i, 0.15f, dt.Rows[i]["mobile"].ToString());
                // The column fractions add up to 0.99 and match CustomerTitle's headers.
                drawTxt(e, i, 0.1f, dt.Rows[i]["status"].ToString());

            }
        }

      
        private void do_Resize(object sender, EventArgs e)
        {
            xwidth = this.Width - 10;
            this.Invalidate();
        }

        private void CustomerList_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.Y <= 0)
            {
                _index = -1;
            }
            else
            {
                _index = e.Location.Y / itemheight;

            }


            this.Invalidate();
        }

        private void CustomerList_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Location.Y <= 0)
            {
                _index = -1;
            }
            else
            {
                _index = e.Location.Y / itemheight;

            }
            // Needs a table and a row in range; the event reports the row's id and customer_name
            // columns.
            if (_datatable == null)
                return;
            if (_index < 0 || _index >= _datatable.Rows.Count)
                return;


            OnItemSelect(_datatable.Rows[_index]["id"].ToString(), _datatable.Rows[_index]["customer_name"].ToString());
            this.Invalidate();
        }

      
        private void doMouseWheel(object sender, MouseEventArgs e)
        {
            mouseOn = 0;

            // Integer arithmetic, left to right. With Delta 120, deltaSet 50, contentheight 800
            // and Height 150: 120/50 = 2, then 2*800/150 = 10, so contentposition drops from 100
            // to 90. A delta smaller than deltaSet moves nothing, and a positive Delta (wheel up)
            // lowers the position.
            contentposition -= e.Delta/deltaSet * contentheight / this.Height;

            if (contentposition < 0)
                contentposition = 0;
            // The upper clamp runs second, so when boxheight exceeds contentheight the position
            // ends up negative.
            if (contentposition > (contentheight - boxheight))
                contentposition = contentheight - boxheight;
            // Negated, so the host receives a y offset that moves the content up.
            if (OnSetY != null)
                OnSetY(-contentposition);
            

            this.Invalidate();
        }
        /// <summary>
        /// Same step and the same clamps as the wheel handler, but it raises no OnSetY.
        /// </summary>
        public void setDelta(int y)
        {
           contentposition -= y/deltaSet * contentheight / this.Height;

            if (contentposition < 0)
                contentposition = 0;
            if (contentposition > (contentheight - boxheight))
                contentposition = contentheight - boxheight;
            
            this.Invalidate();
        }
        public void setBox(int _boxheight, int _contentheight)
        {
            boxheight = _boxheight;
            contentheight = _contentheight;

            // Larger content relative to the box gives a larger divisor: a box of 300 with content
            // of 1200 gives 10 + 4 = 14. A zero _boxheight throws DivideByZeroException.
            deltaSet = 10 + _contentheight / _boxheight;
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
            this.Name = "CustomerList";
            this.Size = new Size(464, 150);
            this.Paint += new PaintEventHandler(this.do_Paint);
            this.MouseClick += new MouseEventHandler(this.CustomerList_MouseClick);
            this.MouseMove += new MouseEventHandler(this.CustomerList_MouseMove);
            this.Resize += new EventHandler(this.do_Resize);
            this.ResumeLayout(false);
        }

    }
}

/*
 * Three WinForms user controls that draw fixed text layouts with GDI+ inside their Paint handlers:
 * a header row with a clickable check box (DaysTitle), a single-row totals bar (DuiBar), and a
 * multi-line summary panel (DayHead). Each control keeps a float cursor x_begin, a fraction of the
 * control width, which the paint handler resets to 0 and every drawtitle-style call advances by
 * its own width fraction, so the order of the calls decides where each column lands. Public
 * setters store text in fields and call Invalidate so the next Paint redraws it, and Resize also
 * invalidates because every position scales with Width. DaysTitle raises OnItemSelect the first
 * time its check box area is clicked, and ReSet clears that state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace ValnoVia
{
    /// <summary>
    /// Header row: a check box at fixed pixel coordinates on the left, then centered column labels
    /// spread across the rest of the width.
    /// </summary>
    public class DaysTitle : UserControl
    {
        public delegate void selectInvoke();
        /// <summary>
        /// Raised from do_MouseClick only when checksign moves from 0 to 1, so repeated clicks
        /// while checked do not raise it again.
        /// </summary>
        public event selectInvoke OnItemSelect;

        /// <summary>
        /// Left edge of the next column as a fraction of the usable width; do_Paint sets it to 0
        /// and each drawtitle call adds its widthp.
        /// </summary>
        float x_begin = 0;
        /// <summary>
        /// 1 draws the blue box with a tick, any other value draws an empty gray box; only a click
        /// sets it to 1 and only ReSet sets it back to 0.
        /// </summary>
        int checksign = 0;

        private System.ComponentModel.IContainer components = null;

        public DaysTitle()
        {
            InitializeComponent();
            // Double buffering keeps the full repaint, which runs on every click and resize, from
            // flickering.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Centers txt inside a column that is widthp of (Width - 10) wide and starts at x_begin,
        /// then advances x_begin. Example: Width 368 gives mytotal 358; with x_begin 0.1, widthp
        /// 0.2 and text 40 wide, curwidth is 71, nowis is 31, and x is 31/2 + 35.8 = 50.8.
        /// </summary>
        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline)
        {
            Color mycolor = Color.FromArgb(195, 196, 198);
            Color txtcolor = Color.FromArgb(57, 67, 83);
            Pen mypen = new Pen(mycolor, 0.3f);
            Font font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(224)));

            float txtlong = e.Graphics.MeasureString(txt, font).Width;
            // Columns are laid out over Width - 10 pixels, not the full width.
            int mytotal = this.Width - 10;
            
            int curwidth = (int)((mytotal) * widthp);
            // Both values are truncated to int, and nowis goes negative when the text is wider
            // than its column, so the text then starts left of the column by half the overflow.
            int nowis = (int)curwidth - (int)txtlong;

            e.Graphics.DrawString(txt, font,
                  new SolidBrush(txtcolor),
                  new System.Drawing.PointF(nowis / 2 + x_begin * mytotal, 7));

            // Advancing here is what makes the call order define the layout; the fractions used in
            // do_Paint add up to exactly 1.0.
            x_begin = x_begin + widthp;
        }

        private void do_Paint(object sender, PaintEventArgs e)
        {
            Color mycolor = Color.FromArgb(195, 196, 198);
            Color txtcolor = Color.FromArgb(57, 67, 83);
            Pen mypen = new Pen(mycolor, 0.3f);
            Font font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(224)));

            Color checkbackcolor = Color.FromArgb(24, 144, 255);
           
            // The box occupies pixels 10 to 30 horizontally whatever the width, which is what the
            // X > 30 test in do_MouseClick relies on.
            if (checksign == 1)
            {
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                Pen checkPen = new Pen(checkbackcolor,2);
                e.Graphics.DrawRectangle(checkPen,10,6,20,20);

                // Three points of the tick mark, all inside the 20 by 20 box.
                PointF[] point ={
						 new PointF(14,14),
						 new PointF(20,19),
						 new PointF(26,9)
					 };

                e.Graphics.DrawLines(checkPen, point);
            }
            else
            {
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                Pen checkPen = new Pen(Color.Gray, 2);
                e.Graphics.DrawRectangle(checkPen, 10, 6, 20, 20);
            }


            int height = this.Height;
            int width = this.Width;
       

            // Needed because x_begin is a field; without the reset every repaint would start where
            // the previous one ended and push the columns off to the right.
            x_begin = 0;

            // Empty text reserves the first 10 percent of the width for the check box column while
            // still advancing x_begin.
            drawtitle(e, 0.1f,"",1);//check

            drawtitle(e, 0.2f, "供应商", 1);
            drawtitle(e, 0.12f, "销售件数", 1);
            drawtitle(e, 0.12f, "销售金额", 1);
            drawtitle(e, 0.12f, "供应商费用", 1);
            drawtitle(e, 0.12f, "供应商尾数", 1);
            drawtitle(e, 0.12f, "服务费", 1);
            drawtitle(e, 0.1f, "实存", 1);
            
        }

        private void do_Resize(object sender, EventArgs e)
        {
            // Column positions are computed from Width, so a size change needs a full repaint.
            this.Invalidate();
        }

        private void do_MouseMove(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Clicks right of x = 30 only repaint, and the Y position is not tested. A click at or
        /// left of 30 checks the box and raises OnItemSelect when it is unchecked; an already
        /// checked box stays checked, because only ReSet clears it.
        /// </summary>
        private void do_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Location.X > 30)
            {
                this.Invalidate();
                return;
            }

            if (checksign == 0)
            {
                checksign = 1;
                // The null test skips raising the event when nothing has subscribed.
                if(OnItemSelect!=null)
                     OnItemSelect();
            }
            this.Invalidate();
        }

        /// <summary>
        /// Returns the box to unchecked and repaints without raising OnItemSelect.
        /// </summary>
        public void ReSet()
        {
            checksign = 0;
            this.Invalidate();
        }

        /// <summary>
        /// Disposes the components container when it exists and disposing is true, then lets the
        /// base class release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the default size to 368 by 41 and attaches the Paint, MouseClick and Resize
        /// handlers; the constructor calls it before anything else.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DaysTitle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DaysTitle";
            this.Size = new System.Drawing.Size(368, 41);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.do_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.do_MouseClick);
            this.Resize += new System.EventHandler(this.do_Resize);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Totals bar: a label followed by four value strings, each right-aligned in its own column,
    /// surrounded by a one-pixel border.
    /// </summary>
    public class DuiBar : UserControl
    {
        /// <summary>
        /// The four values are drawn exactly as stored; each starts as "0" until setNumber replaces
        /// it.
        /// </summary>
        String wx = "0";
        String cash = "0";
        String zfb = "0";
        String money = "0";

        float x_begin = 0;

        private System.ComponentModel.IContainer components = null;

        public DuiBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The parameter order (_wx, _zfb, _cash, _money) differs from the drawing order in
        /// do_Paint, which is cash, zfb, wx, money from left to right.
        /// </summary>
        public void setNumber(String _wx, String _zfb, string _cash, String _money)
        {
            wx = _wx;
            zfb = _zfb;
            cash = _cash;
            money = _money;
            this.Invalidate();
        }

        /// <summary>
        /// zside picks the alignment inside the column: 0 centers, -1 draws at the column start, 1
        /// right-aligns to the column end, and any other value draws nothing but still advances
        /// x_begin. Row y is 7 + 34 * _index, and index 0 uses a 10.5 point font instead of 9.
        /// Example with zside 1: Width 634, x_begin 0.3, widthp 0.13 and text 50 wide gives x =
        /// 0.43 * 634 - 50 = 222.62.
        /// </summary>
        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline, int _index, int zside)
        {
            Color mycolor = Color.FromArgb(195, 196, 198);
            Color txtcolor = Color.FromArgb(57, 67, 83);
            Pen mypen = new Pen(mycolor, 0.3f);
            Font font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(224)));

            if (_index == 0)
            {
                font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(224)));
            }

            float txtlong = e.Graphics.MeasureString(txt, font).Width;
            int mytotal = this.Width;

            if (zside == 0)
            {
                int curwidth = (int)((mytotal) * widthp);
                int nowis = (int)curwidth - (int)txtlong;
                
                e.Graphics.DrawString(txt, font,
                      new SolidBrush(txtcolor),
                      new System.Drawing.PointF(nowis / 2 + x_begin * mytotal, 7 + _index * 34));
            }
            if (zside == -1)
            {
                e.Graphics.DrawString(txt, font,
                      new SolidBrush(txtcolor),
                      new System.Drawing.PointF(x_begin * mytotal, 7 + _index * 34));
            }
            if (zside == 1)
            {
                e.Graphics.DrawString(txt, font,
                      new SolidBrush(txtcolor),
                      new System.Drawing.PointF((x_begin + widthp) * mytotal-txtlong, 7 + _index * 34));
            }
            
                

            x_begin = x_begin + widthp;
        }

        /// <summary>
        /// Uses the same centered layout as zside 0 but with a caller-supplied text color and a
        /// fixed y of 7; it also advances x_begin.
        /// </summary>
        private void drawtitle_Color(PaintEventArgs e, float widthp, string txt, int isline,Color _color)
        {
            Color mycolor = Color.FromArgb(195, 196, 198);
            Color txtcolor = _color;
            Pen mypen = new Pen(mycolor, 0.3f);
            Font font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(224)));

            float txtlong = e.Graphics.MeasureString(txt, font).Width;
            int mytotal = this.Width;
            
            int curwidth = (int)((mytotal) * widthp);
            int nowis = (int)curwidth - (int)txtlong;

            e.Graphics.DrawString(txt, font,
                  new SolidBrush(txtcolor),
                  new System.Drawing.PointF(nowis / 2 + x_begin * mytotal, 7));

            x_begin = x_begin + widthp;
        }


        /// <summary>
        /// The fractions here add up to 0.1 + 0.2 + 4 * 0.13 = 0.82, so the rightmost 18 percent of
        /// the bar stays empty; right alignment makes the value digits line up at each column's
        /// right edge.
        /// </summary>
        private void do_Paint(object sender, PaintEventArgs e)
        {
            Color mycolor = Color.FromArgb(195, 196, 198);
            Color txtcolor = Color.FromArgb(57, 67, 83);
            Pen mypen = new Pen(mycolor, 0.3f);
            Font font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(224)));

            int height = this.Height;
            int width = this.Width;


            x_begin = 0;

            // Empty text keeps the first 10 percent free, matching the fraction that DaysTitle
            // gives its check box column.
            drawtitle(e, 0.1f, "", 1,0,0);//check
            drawtitle(e, 0.2f, "总合计", 1,0,-1);
            drawtitle(e, 0.13f, cash, 1,0, 1);
            drawtitle(e, 0.13f, zfb, 1,0, 1);
            drawtitle(e, 0.13f, wx, 1,0, 1);
            drawtitle(e, 0.13f, money, 1,0, 1);

            // Border lines sit at x = 1, y = 1, y = Height - 1 and x = Width - 1, so all four stay
            // inside the client area.
            e.Graphics.DrawLine(mypen,1,0,1,this.Height-1);
            e.Graphics.DrawLine(mypen, 0, 1, this.Width, 1);
            e.Graphics.DrawLine(mypen, 0, this.Height -1, this.Width, this.Height-1);

            e.Graphics.DrawLine(mypen, this.Width-1, 0, this.Width-1, this.Height - 1);
        }

        private void do_Resize(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Sets the default size to 634 by 41 and attaches the Paint and Resize handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BuyBar
            // 
            this.Name = "BuyBar";
            this.Size = new System.Drawing.Size(634, 41);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.do_Paint);
            this.Resize += new System.EventHandler(this.do_Resize);
            this.ResumeLayout(false);
        }

    }

    /// <summary>
    /// Summary panel: three centered title lines, then five lines of label and value pairs laid out
    /// in 20 percent columns.
    /// </summary>
    public class DayHead : UserControl
    {
        /// <summary>
        /// These defaults are drawn until setTitle is called.
        /// </summary>
        string title = "标题";
        string subtitle = "副标题";
        string timetitle = "时间";

        /// <summary>
        /// Holds the five value rows; row r is drawn on panel line r + 3. Each cell shows "1" to
        /// "5" until setContent replaces its row.
        /// </summary>
        string[,] txtarray = { { "1", "2", "3", "4", "5" }, { "1", "2", "3", "4", "5" }, { "1", "2", "3", "4", "5" }, { "1", "2", "3", "4", "5" },{ "1", "2", "3", "4", "5" } };
        float x_begin = 0;

        private System.ComponentModel.IContainer components = null;

        public DayHead()
        {
            InitializeComponent();
        }

        public void setTitle(string _title, string _subtitle, string _timetitle)
        {
            title = _title;
            subtitle = _subtitle;
            timetitle = _timetitle;
            this.Invalidate();
        }

        /// <summary>
        /// Replaces a whole row of values. _index must be 0 to 4 or the array access throws
        /// IndexOutOfRangeException, and the value stored in row 4, column 4 is never drawn,
        /// because paint draws "" in that slot.
        /// </summary>
        public void setContent(string _info0,string _info1,string _info2,string _info3,string _info4,int _index)
        {
            txtarray[_index, 0] = _info0;
            txtarray[_index, 1] = _info1;
            txtarray[_index, 2] = _info2;
            txtarray[_index, 3] = _info3;
            txtarray[_index, 4] = _info4;
            this.Invalidate();
        }

        /// <summary>
        /// Value text uses 12 point, or 13 at index 0. With zside -1 it is drawn 118 pixels right
        /// of the column start, clear of the 110-pixel label box drawn by drawtitle_box. Example:
        /// Width 641 and x_begin 0.2 give x = 128.2 + 118 = 246.2.
        /// </summary>
        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline,int _index,int zside)
        {
            Color mycolor = Color.FromArgb(195, 196, 198);
            Color txtcolor = Color.FromArgb(57, 67, 83);
            Pen mypen = new Pen(mycolor, 0.3f);
            Font font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(224)));

            if (_index == 0)
            {
                font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(224)));
            }

            float txtlong = e.Graphics.MeasureString(txt, font).Width;
            int mytotal = this.Width;

            if (zside == 0)
            {
                int curwidth = (int)((mytotal) * widthp);
                int nowis = (int)curwidth - (int)txtlong;
                
                e.Graphics.DrawString(txt, font,
                      new SolidBrush(txtcolor),
                      new System.Drawing.PointF(nowis / 2 + x_begin * mytotal, 7 + _index * 34));
            }

            if (zside == -1)
            {
                e.Graphics.DrawString(txt, font,
                      new SolidBrush(txtcolor),
                      new System.Drawing.PointF(x_begin * mytotal+118, 7 + _index * 34));
            }
            if (zside == 1)
            {
                e.Graphics.DrawString(txt, font,
                      new SolidBrush(txtcolor),
                      new System.Drawing.PointF((x_begin + widthp) * mytotal - txtlong, 7 + _index * 34));
            }
                

            x_begin = x_begin + widthp;
        }
        
        private void drawtitle_big_title(PaintEventArgs e, float widthp, string txt, int isline, int _index, int zside)
        {
            Color mycolor = Color.FromArgb(195, 196, 198);
            Color txtcolor = Color.FromArgb(57, 67, 83);
            Pen mypen = new Pen(mycolor, 0.3f);
            Font font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(224)));

            if (_index == 0)
            {
                font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(224)));
            }

            float txtlong = e.Graphics.MeasureString(txt, font).Width;
            int mytotal = this.Width;

            if (zside == 0)
            {
                int curwidth = (int)((mytotal) * widthp);
                int nowis = (int)curwidth - (int)txtlong;
                
                e.Graphics.DrawString(txt, font,
                      new SolidBrush(txtcolor),
                      new System.Drawing.PointF(nowis / 2 + x_begin * mytotal, 7 + _index * 34));
            }

            if (zside == -1)
            {
                e.Graphics.DrawString(txt, font,
                      new SolidBrush(txtcolor),
                      new System.Drawing.PointF(x_begin * mytotal, 7 + _index * 34));
            }
            if (zside == 1)
            {
                e.Graphics.DrawString(txt, font,
                      new SolidBrush(txtcolor),
                      new System.Drawing.PointF((x_begin + widthp) * mytotal - txtlong, 7 + _index * 34));
            }


            x_begin = x_begin + widthp;
        }

        /// <summary>
        /// Same layout as drawtitle_big_title with a 14 point font; paint uses it for the subtitle
        /// and time lines at y = 41 and y = 75.
        /// </summary>
        private void drawtitle_big(PaintEventArgs e, float widthp, string txt, int isline, int _index, int zside)
        {
            Color mycolor = Color.FromArgb(195, 196, 198);
            Color txtcolor = Color.FromArgb(57, 67, 83);
            Pen mypen = new Pen(mycolor, 0.3f);
            Font font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(224)));

            if (_index == 0)
            {
                font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(224)));
            }

            float txtlong = e.Graphics.MeasureString(txt, font).Width;
            int mytotal = this.Width;

            if (zside == 0)
            {
                int curwidth = (int)((mytotal) * widthp);
                int nowis = (int)curwidth - (int)txtlong;

                e.Graphics.DrawString(txt, font,
                      new SolidBrush(txtcolor),
                      new System.Drawing.PointF(nowis / 2 + x_begin * mytotal, 7 + _index * 34));
            }

            if (zside == -1)
            {
                e.Graphics.DrawString(txt, font,
                      new SolidBrush(txtcolor),
                      new System.Drawing.PointF(x_begin * mytotal, 7 + _index * 34));
            }
            if (zside == 1)
            {
                e.Graphics.DrawString(txt, font,
                      new SolidBrush(txtcolor),
                      new System.Drawing.PointF((x_begin + widthp) * mytotal - txtlong, 7 + _index * 34));
            }


            x_begin = x_begin + widthp;
        }

        /// <summary>
        /// Matches drawtitle except for zside -1, where the label goes to drawBox and is spread
        /// over exactly 110 pixels from the column start.
        /// </summary>
        private void drawtitle_box(PaintEventArgs e, float widthp, string txt, int isline, int _index, int zside)
        {
            Color mycolor = Color.FromArgb(195, 196, 198);
            Color txtcolor = Color.FromArgb(57, 67, 83);
            Pen mypen = new Pen(mycolor, 0.3f);
            Font font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(224)));

            if (_index == 0)
            {
                font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(224)));
            }

            float txtlong = e.Graphics.MeasureString(txt, font).Width;
            int mytotal = this.Width;

            if (zside == 0)
            {
                int curwidth = (int)((mytotal) * widthp);
                int nowis = (int)curwidth - (int)txtlong;

                e.Graphics.DrawString(txt, font,
                      new SolidBrush(txtcolor),
                      new System.Drawing.PointF(nowis / 2 + x_begin * mytotal, 7 + _index * 34));
            }

            if (zside == -1)
            {
                drawBox(txt, new System.Drawing.PointF(x_begin * mytotal , 7 + _index * 34),110,font, e);
            }
            if (zside == 1)
            {
                e.Graphics.DrawString(txt, font,
                      new SolidBrush(txtcolor),
                      new System.Drawing.PointF((x_begin + widthp) * mytotal - txtlong , 7 + _index * 34));
            }


            x_begin = x_begin + widthp;
        }

        

        /// <summary>
        /// Line y values are 7 + 34 * index: titles at 7, 41 and 75, then label rows at 109, 143,
        /// 177, 211 and 245, which the default height of 261 fits. Each label pass and its value
        /// pass resets x_begin, so both start at the same left edges and each value sits just right
        /// of its label.
        /// </summary>
        private void SaleTitle_Paint(object sender, PaintEventArgs e)
        {
            Color mycolor = Color.FromArgb(195, 196, 198);
            Color txtcolor = Color.FromArgb(57, 67, 83);
            Pen mypen = new Pen(mycolor, 0.3f);
            Font font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(224)));

            int height = this.Height;
            int width = this.Width;


            x_begin = 0;

            // Each title uses 0.99 of the width, so x_begin must be reset before the next title or
            // it would begin almost off the right edge.
            drawtitle_big_title(e, 0.99f, title, 1,0, 0);

            x_begin = 0;

            drawtitle_big(e, 0.99f, subtitle, 0,1, 0);

            x_begin = 0;

            drawtitle_big(e, 0.99f, timetitle, 1,2, 0);

            x_begin = 0;

            drawtitle_box(e, 0.2f, "投入资金：", 1,3,-1);
            drawtitle_box(e, 0.2f, "授信额度：", 1, 3, -1);
            drawtitle_box(e, 0.2f, "前欠金额：", 1, 3, -1);
            drawtitle_box(e, 0.2f, "本欠金额：", 1, 3, -1);
            drawtitle_box(e, 0.2f, "总欠金额：", 1, 3, -1);

            x_begin = 0;

            // A null cell, which setContent can store, is drawn as an empty string.
            drawtitle(e, 0.2f,txtarray[0,0]==null?"":txtarray[0,0], 1, 3, -1);
            drawtitle(e, 0.2f, txtarray[0, 1] == null ? "" : txtarray[0, 1], 1, 3, -1);
            drawtitle(e, 0.2f, txtarray[0, 2] == null ? "" : txtarray[0, 2], 1, 3, -1);
            drawtitle(e, 0.2f, txtarray[0, 3] == null ? "" : txtarray[0, 3], 1, 3, -1);
            drawtitle(e, 0.2f, txtarray[0, 4] == null ? "" : txtarray[0, 4], 1, 3, -1);


            x_begin = 0;

            drawtitle_box(e, 0.2f, "销售金额：", 1, 4, -1);
            drawtitle_box(e, 0.2f, "供应商费用：", 1, 4, -1);
            drawtitle_box(e, 0.2f, "供应商尾数：", 1, 4, -1);
            drawtitle_box(e, 0.2f, "服务费：", 1, 4, -1);
            drawtitle_box(e, 0.2f, "供应商实存：", 1, 4, -1);

            x_begin = 0;

            drawtitle(e, 0.2f, txtarray[1, 0] == null ? "" : txtarray[1, 0], 1, 4, -1);
            drawtitle(e, 0.2f, txtarray[1, 1] == null ? "" : txtarray[1, 1], 1, 4, -1);
            drawtitle(e, 0.2f, txtarray[1, 2] == null ? "" : txtarray[1, 2], 1, 4, -1);
            drawtitle(e, 0.2f, txtarray[1, 3] == null ? "" : txtarray[1, 3], 1, 4, -1);
            drawtitle(e, 0.2f, txtarray[1, 4] == null ? "" : txtarray[1, 4], 1, 4, -1);

            x_begin = 0;

            drawtitle_box(e, 0.2f, "实收金额：", 1, 5, -1);
            drawtitle_box(e, 0.2f, "借款金额：", 1, 5, -1);
            drawtitle_box(e, 0.2f, "档口费用：", 1, 5, -1);
            drawtitle_box(e, 0.2f, "三轮+出场：", 1, 5, -1);
            drawtitle_box(e, 0.2f, "当日金额：", 1, 5, -1);

            x_begin = 0;

            drawtitle(e, 0.2f, txtarray[2, 0] == null ? "" : txtarray[2, 0], 1, 5, -1);
            drawtitle(e, 0.2f, txtarray[2, 1] == null ? "" : txtarray[2, 1], 1, 5, -1);
            drawtitle(e, 0.2f, txtarray[2, 2] == null ? "" : txtarray[2, 2], 1, 5, -1);
            // These two cells are passed to drawtitle without the null-to-empty substitution used
            // for the other cells.
            drawtitle(e, 0.2f, txtarray[2, 3] , 1, 5, -1);
            drawtitle(e, 0.2f, txtarray[2, 4] , 1, 5, -1);

            x_begin = 0;

            drawtitle_box(e, 0.2f, "档口收入：", 1, 6, -1);
            drawtitle_box(e, 0.2f, "档口支出：", 1, 6, -1);
            drawtitle_box(e, 0.2f, "档口尾数：", 1, 6, -1);
            drawtitle_box(e, 0.2f, "当日结余：", 1, 6, -1);
            drawtitle_box(e, 0.2f, "累计结余：", 1, 6, -1);

            x_begin = 0;

            drawtitle(e, 0.2f, txtarray[3, 0] == null ? "" : txtarray[3, 0], 1, 6, -1);
            drawtitle(e, 0.2f, txtarray[3, 1] == null ? "" : txtarray[3, 1], 1, 6, -1);
            drawtitle(e, 0.2f, txtarray[3, 2] == null ? "" : txtarray[3, 2], 1, 6, -1);
            drawtitle(e, 0.2f, txtarray[3, 3] == null ? "" : txtarray[3, 3], 1, 6, -1);
            drawtitle(e, 0.2f, txtarray[3, 4] == null ? "" : txtarray[3, 4], 1, 6, -1);

            x_begin = 0;

            // The last line has only four labels; its fifth value slot is drawn as "" whatever
            // txtarray[4, 4] holds.
            drawtitle_box(e, 0.2f, "供应商累计：", 1, 7, -1);
            drawtitle_box(e, 0.2f, "供应商转账：", 1, 7, -1);
            drawtitle_box(e, 0.2f, "供应商结余：", 1, 7, -1);
            drawtitle_box(e, 0.2f, "资金结余：", 1, 7, -1);

            x_begin = 0;

            drawtitle(e, 0.2f, txtarray[4, 0] == null ? "" : txtarray[4, 0], 1, 7, -1);
            drawtitle(e, 0.2f, txtarray[4, 1] == null ? "" : txtarray[4, 1], 1, 7, -1);
            drawtitle(e, 0.2f, txtarray[4, 2] == null ? "" : txtarray[4, 2], 1, 7, -1);
            drawtitle(e, 0.2f, txtarray[4, 3] == null ? "" : txtarray[4, 3], 1, 7, -1);
            drawtitle(e, 0.2f, "", 1, 7, -1);

        }

        /// <summary>
        /// Positions scale with Width, so the panel repaints on resize.
        /// </summary>
        private void SaleTitle_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Justifies the label so it fills exactly _width pixels. Text already at least that wide
        /// is drawn unchanged. Otherwise the leftover space is shared equally between characters: 5
        /// characters measuring 80 in a 110 box give condis = 30 / 4 = 7.5.
        /// </summary>
        private void drawBox(String _txt, PointF _point,int _width,Font _font, PaintEventArgs e)
        {
            Color fontcolor = Color.FromArgb(57, 67, 83);
            float txtlong = e.Graphics.MeasureString(_txt, _font).Width;

            if (txtlong >= _width)
            {
                e.Graphics.DrawString(_txt, _font,
                                new SolidBrush(fontcolor),
                                _point);

                return;
            }

            float condis = ((float)_width - (float)txtlong) / ((float)_txt.Length-1);

            float nowpoint = 0;
            for (int i = 0; i < _txt.Length; i++)
            {
                // Each character's measured width is reduced by 4 pixels before it is used for
                // advancing and for right-anchoring the last character.
                float zilong = e.Graphics.MeasureString(_txt.Substring(i,1), _font).Width-4f;

                // The last character is anchored to the right edge of the box, so the label ends
                // at _point.X + _width whatever the accumulated gaps add up to.
                if (i == _txt.Length - 1)
                {
                    e.Graphics.DrawString(_txt.Substring(i, 1), _font,
                                new SolidBrush(fontcolor),
                                new PointF(_point.X+_width - zilong, _point.Y));

                }
                else
                {
                    e.Graphics.DrawString(_txt.Substring(i, 1), _font,
                                new SolidBrush(fontcolor),
                                new PointF(_point.X+nowpoint, _point.Y));
                }

                // The next character starts after this character's trimmed width plus the shared
                // gap.
                nowpoint = nowpoint + zilong + condis;


            }
                    
        }

        /// <summary>
        /// Disposes the components container when it exists and disposing is true, then lets the
        /// base class release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the default size to 641 by 261 and attaches SaleTitle_Paint and SaleTitle_Resize as
        /// the paint and resize handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DayHead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DayHead";
            this.Size = new System.Drawing.Size(641, 261);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SaleTitle_Paint);
            this.Resize += new System.EventHandler(this.SaleTitle_Resize);
            this.ResumeLayout(false);
        }

    }
}

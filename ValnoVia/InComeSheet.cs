/*
 * Paints a DataTable as a list of 34 px rows, one per data row, each showing a running number and
 * five named columns, and raises OnItemSelect when a row is clicked. setData stores the table and
 * sets the height to fit it. do_Paint then walks the rows, resetting x_begin so that each drawTxt
 * call places its text in the next width-relative cell. Mouse move and click turn the y position
 * into a row index using the same 34 px pitch.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class InComeSheet : UserControl
    {

        /// <summary>
        /// Null until setData; while it is null, painting draws nothing and clicks raise no event.
        /// </summary>
        private System.Data.DataTable _datatable = null;
        private float x_begin = 0;//输出文字时的开始
        /// <summary>
        /// Set from Y / itemheight on mouse move and click, and -1 when Y is 0 or less.
        /// </summary>
        private int _index = 0; //当前Cell
        /// <summary>
        /// Row pitch for text placement and hit testing; setData and the line drawing use a literal
        /// 34, so this must stay equal to it.
        /// </summary>
        private int itemheight = 34;
        /// <summary>
        /// Receives the row's outlaySn, its expenseType and the clicked zone from do_MouseClick.
        /// </summary>
        public delegate void selectInvoke(string id,string ntype,int etype);
        public event selectInvoke OnItemSelect;
        public InComeSheet()
        {
            InitializeComponent();
        }
        public void setData(System.Data.DataTable _data)
        {

            _datatable = _data;
            if (_data != null)
            {
                // Example: 3 rows give a height of 107, the rows plus 5 px below the last line.
                this.Height = _data.Rows.Count * 34 + 5;
            }
            this.Invalidate();
        }
        private void drawTxt(PaintEventArgs e, int _index, float widthp, string txt)
        {

            Color linecolor = Color.FromArgb(237, 239, 242);
            Color txtcolor = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(linecolor, 0.3f);
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float size = e.Graphics.MeasureString(txt, f).Width;
            float height = e.Graphics.MeasureString(txt, f).Height;

            int _max = this.Width;

            int itemwidth = (int)(_max * widthp);
            int _pianyi = itemwidth - (int)size;

            // Centres the text horizontally in the cell, and vertically by adding half the spare
            // row height.
            e.Graphics.DrawString(txt, f, new SolidBrush(txtcolor), new PointF(_pianyi / 2 + x_begin * _max, this.itemheight * _index + (this.itemheight - height) / 2));

            x_begin += widthp;
  
            // Each call draws the row's bottom line and both side borders again, so a six-cell row
            // draws them six times.
            e.Graphics.DrawLine(p, 0, (_index + 1) * 34, this.Width, (_index + 1) * 34);
            e.Graphics.DrawLine(p, 1, (_index) * 34, 1, (_index + 1) * 34);
            e.Graphics.DrawLine(p, this.Width - 1, (_index) * 34, this.Width - 1, (_index + 1) * 34);

        }
        /// <summary>
        /// Same as drawTxt with a caller-chosen text colour, drawing only the bottom line.
        /// </summary>
        private void drawTxt_Color(PaintEventArgs e, int _index, float widthp, string txt,Color xcolor)
        {

            Color linecolor = Color.FromArgb(237, 239, 242);
            Color txtcolor = xcolor;
            Pen p = new Pen(linecolor, 0.3f);
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float size = e.Graphics.MeasureString(txt, f).Width;
            float height = e.Graphics.MeasureString(txt, f).Height;

            int _max = this.Width;

            int itemwidth = (int)(_max * widthp);
            int _pianyi = itemwidth - (int)size;

            e.Graphics.DrawString(txt, f, new SolidBrush(txtcolor), new PointF(_pianyi / 2 + x_begin * _max, this.itemheight * _index + (this.itemheight - height) / 2));

            x_begin += widthp;
                e.Graphics.DrawLine(p, 0, (_index + 1) * 34, this.Width, (_index + 1) * 34);
            

        }

        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;
            Color mouseon = Color.FromArgb(243, 249, 255);
            Brush b = new SolidBrush(mouseon);

            if (_datatable == null)
            {
                x_begin = 0;
            }
            else
            {
                int i = 0;
                // Column fractions are 0.1, 0.2, 0.2, 0.15, 0.15 and 0.18, leaving the right 2%
                // blank. Each row must have outlaySn, expenseName, expenseTypestr, outlayMoney and
                // createTimestr, or the indexing throws.
                foreach (DataRow dr in _datatable.Rows)
                {
                    x_begin = 0;                     
                    this.drawTxt(e, i, 0.1f, (i+1).ToString());
                    this.drawTxt(e, i, 0.2f, dr["outlaySn"].ToString());
                    this.drawTxt(e, i, 0.2f, dr["expenseName"].ToString());
                    this.drawTxt(e, i, 0.15f, dr["expenseTypestr"].ToString());
                    this.drawTxt(e, i, 0.15f, dr["outlayMoney"].ToString());
                    this.drawTxt(e, i, 0.18f, dr["createTimestr"].ToString());
                    i++;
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
                // Example: Y 70 gives row 2. The hand cursor shows once X passes 85% of Width -
                // 10, the zone that do_MouseClick reports.
                this._index = e.Location.Y / itemheight;
                if (e.Location.X > ((this.Width - 10) * 0.85))
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else
                _index = -1;
            this.Invalidate();
        } 

        /// <summary>
        /// Sets showtype 1 for x from 85% to 90% and 2 for x from 90% to 99% of Width minus 10, and
        /// hands the row's outlaySn and expenseType on with it, as InComeList does. Clicks outside
        /// the row count, or with no data, leave the control without repainting.
        /// </summary>
        private void do_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Location.Y > 0)
            {
                this._index = e.Location.Y / itemheight;
            }
            else
                _index = -1;
            int selectx = e.Location.X;
            int showtype = 0;
            if (selectx > ((this.Width - 10) * 0.85) && selectx < ((this.Width - 10) * 0.9))
            {
                showtype = 1;
            }
            else if (selectx > ((this.Width - 10) * 0.9) && selectx < ((this.Width - 10) * 0.99))
            {
                showtype = 2;
            }
            if (OnItemSelect != null)
            {
                // Y / itemheight can exceed the row count when the click lands below the last row,
                // so the event is skipped there.
                if (_datatable == null || _index < 0 || _index >= _datatable.Rows.Count)
                {
                    return;
                }
                OnItemSelect(_datatable.Rows[_index]["outlaySn"].ToString(), _datatable.Rows[_index]["expenseType"].ToString(), showtype);
            }
            this.Invalidate();
          
        }  
    }
}

/*
 * Pop-up picker listing fee codes and names, usable by mouse or keys, that reports the chosen
 * row's id, fee_name and fee_code through OnItemSelect. The layout has a centred caption near the
 * top, a shaded header band at y 50 holding two column titles, and 34 px data rows from y 84
 * (title_height) down. A vertical line at 40% of the width splits the rows. setData stores the
 * table, sizes the control and highlights the first row. Mouse moves, arrow keys or doUp/doDown
 * shift _index, and a click, Enter or doSelect raises the event for the highlighted row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace ValnoVia
{
    public class FeeTips : UserControl
    {
        private DataTable _datatable = null;
        /// <summary>
        /// Top of the first data row; the header band takes the 34 px above it.
        /// </summary>
        private float title_height = 84;
        private float x_begin = 0.0f;

        /// <summary>
        /// Highlighted row, counted from title_height. The highlight is drawn at title_height +
        /// _index * 34, so -1 places it over the header band.
        /// </summary>
        private int _index = -1;

        private int itemheight = 34;

        private IContainer components = null;


        public FeeTips()
        {
            InitializeComponent();


        }

        public delegate void selectInvoke(string eid, string name,string code);
        public event selectInvoke OnItemSelect;



        public void setData(DataTable _data)
        {
            _datatable = _data;
            ///设置高度height
            if (_datatable != null)
            {
                // 100 px for the caption and header plus 34 px per row; with a null table the
                // height is left as it is.
                this.Height = _data.Rows.Count * 34 + 100;
            }
            // Resets the highlight to the first row, so Enter or doSelect picks that row right
            // after new data arrives.
            _index = 0;
            

            this.Invalidate();

         
        }

        private void SupplierTips_Paint(object sender, PaintEventArgs e)
        {
            // Whole-width caption: drawTxt uses neither its start nor its width argument and
            // centres the text across Width at y 20.
            drawTxt(e, 0, 1, "选择列表");

            Color c1 = Color.FromArgb(237, 243, 255);
            Brush a1 = new SolidBrush(c1);
            e.Graphics.FillRectangle(a1, new RectangleF(new PointF(0, 50), new SizeF(this.Width, itemheight)));

            Color c0 = Color.FromArgb(243, 249, 255);
            Brush a0 = new SolidBrush(c0);
            // Highlight for _index, painted before the rows' text so the text sits on top of it.
            e.Graphics.FillRectangle(a0, new RectangleF(new PointF(0, title_height+_index*itemheight), new SizeF(this.Width,itemheight)));



            Color c = Color.FromArgb(200, 200, 200);
            Pen p = new Pen(c, 1f);
            // Column divider at 40% of Width, running from the first data row to the bottom edge.
            e.Graphics.DrawLine(p, (float)(this.Width * 0.4), 84, (float)(this.Width * 0.4),this.Height);

            // Titles take an explicit start fraction instead of x_begin, so they need no reset.
            drawTitle(e, 0, 0.4f, "费用编号");
            drawTitle(e, 0.4f, 0.6f, "费用类型");

            if (_datatable == null)
                return;
            DataTable dt = _datatable;
            int j = 0;
            foreach (DataRow _row in dt.Rows)
            {
                // Each row's cells start again from the left edge.
                x_begin = 0.0f;
               
                drawContent(e, j, 0.4f, _row["fee_code"].ToString());
                drawContent(e, j, 0.6f, _row["fee_name"].ToString());

                j++;
            }
        }

        private void drawContent(PaintEventArgs e, int _index, float widthp, string txt)
        {
            Color c1 = Color.FromArgb(200, 200, 200);
            Color c2 = Color.FromArgb(57, 67, 83);
            Font fnttitle = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));

            float _width = e.Graphics.MeasureString(txt, fnttitle).Width;
            float _height = e.Graphics.MeasureString(txt, fnttitle).Height;
            int _width_total = this.Width-10;
            int _width1 = (int)(_width_total * widthp);
            int _delta = _width1 - (int)_width;


            // Row _index is placed below title_height and centred in its 34 px. Horizontally, the
            // text is centred in (Width - 10) * widthp, after the x_begin offset.
            e.Graphics.DrawString(txt, fnttitle, new SolidBrush(c2), new PointF(_delta / 2 + x_begin * _width_total, itemheight * _index + title_height + (itemheight - _height) / 2));
            x_begin += widthp;
            
            Pen p1 = new Pen(c1, 1F);
            // Divider along the row's bottom edge, inset 1 px from each side.
            e.Graphics.DrawLine(p1, 1, title_height  +  itemheight * (_index + 1), this.Width-1, title_height + itemheight * (_index + 1));

           

            
        }


        private void drawTxt(PaintEventArgs e, float _start, float widthp, string txt)
        {
            Color c1 = Color.FromArgb(0, 0, 0);
            Color c2 = Color.FromArgb(57, 67, 83);
            Pen p1 = new Pen(c1, 1.5F);
            Font fnttitle = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float _width = e.Graphics.MeasureString(txt, fnttitle).Width;
            float _height = e.Graphics.MeasureString(txt, fnttitle).Height;
            int _width1 = (int)(this.Width );
            int _delta = (int)(_width1 - _width);
          

            e.Graphics.DrawString(txt, fnttitle, new SolidBrush(c2), new PointF(_delta / 2, 20));
        }

        private void drawTitle(PaintEventArgs e, float _start, float widthp, string txt)
        {

            Color c1 = Color.FromArgb(237, 239, 242);
            Color c2 = Color.FromArgb(57, 67, 83);
            Pen p1 = new Pen(c1, 0.3F);
            Font fnttitle = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));

            float _width = e.Graphics.MeasureString(txt, fnttitle).Width;
            float _height = e.Graphics.MeasureString(txt, fnttitle).Height;
            int _width_total = this.Width - 10;
            int _width1 = (int)(_width_total * widthp);
            int _delta = _width1 - (int)_width;


            e.Graphics.DrawString(txt, fnttitle, new SolidBrush(c2), new PointF(_delta / 2 + _start * _width_total, title_height - itemheight + (itemheight - _height) / 2));
            
        }


        private void do_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.Y <= 0)
            {
                _index = -1;
            }
            else
            {
                // The row comes from the offset below title_height: y 118 gives (118 - 84) / 34 =
                // 1.
                _index = (e.Location.Y - (int)title_height) / itemheight;

            }


            this.Invalidate();
        }

        private void do_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Location.Y < title_height)
            {
                _index = -1;
            }
            else
            {
                _index = (e.Location.Y - (int)title_height) / itemheight;

            }
            // A click on the caption makes the row negative. This check turns that away, along
            // with rows past the table.
            if (_datatable == null || _index < 0)
                return;
            if (_index >= _datatable.Rows.Count)
                return;
            else
            {
                if (OnItemSelect != null)
                {

                    // Sends the same three columns as the Enter key and doSelect; the table must
                    // have id, fee_name and fee_code columns.
                    OnItemSelect(_datatable.Rows[_index]["id"].ToString(), _datatable.Rows[_index]["fee_name"].ToString(), _datatable.Rows[_index]["fee_code"].ToString());
                }
                this.Invalidate();
            }
               
        }


        private void CustomerTips_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                // Up stops at row 0 and Down stops at the last row.
                if (_index > 0)
                {
                    _index--;
                }

                this.Invalidate();
            }
            if (e.KeyCode == Keys.Down)
            {
                if (_index < _datatable.Rows.Count - 1)
                {
                    _index++;
                }

                this.Invalidate();
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (OnItemSelect != null)
                {
                    // Checks the range before indexing, since mouse moves can leave _index outside
                    // the table.
                    if(_index >= 0 && _index <= (_datatable.Rows.Count - 1))
                    OnItemSelect(_datatable.Rows[_index]["id"].ToString(), _datatable.Rows[_index]["fee_name"].ToString(), _datatable.Rows[_index]["fee_code"].ToString() );
                }
            }
        }
        /// <summary>
        /// Public counterpart of the Up key; repaints only when the index changes.
        /// </summary>
        public void doUp()
        {
            if (_index > 0)
            {
                _index--;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Public counterpart of the Down key, bounded by the row count; repaints only when the
        /// index moves.
        /// </summary>
        public void doDown()
        {
            if (_index < _datatable.Rows.Count)
            {
                _index++;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Public counterpart of Enter; does nothing when no table is set or the highlighted row is
        /// outside it.
        /// </summary>
        public void doSelect()
        {
            if (_datatable == null)
                return;
            if (OnItemSelect != null)
            {
                if (_index >= 0 && _index <= (_datatable.Rows.Count - 1))
                    OnItemSelect(_datatable.Rows[_index]["id"].ToString(), _datatable.Rows[_index]["fee_name"].ToString(), _datatable.Rows[_index]["fee_code"].ToString());
            }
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
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
            this.Name = "CustomerTips";
            this.Size = new Size(295, 532);
            this.Paint += new PaintEventHandler(this.SupplierTips_Paint);
            this.KeyDown += new KeyEventHandler(this.CustomerTips_KeyDown);
            this.MouseClick += new MouseEventHandler(this.do_MouseClick);
            this.MouseMove += new MouseEventHandler(this.do_MouseMove);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Lists orders from a DataTable, one 34 px row each, with five data columns followed by a red 删除
 * and a blue 查看 action. Click handling splits X into fractions of Width - 10: 0.85 to 0.91 raises
 * OnDelete with the row's order_number, 0.92 to 0.99 raises OnCheck with it, and every click on a
 * data row then raises OnItemSelect with the row's id. Mouse moves update the hover row and show a
 * hand cursor over the actions.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ValnoVia
{
    public class SalePreList : UserControl
    {
        public delegate void selectInvoke(String id);
        public event selectInvoke OnItemSelect;

        DataTable _datatable = null;
        /// <summary>
        /// Horizontal position of the next cell as a fraction of Width - 10; each painted row
        /// restarts it at 0.
        /// </summary>
        float x_begin = 0f;

        /// <summary>
        /// 目前标记的行的编号
        /// </summary>
        private int _index = 0;
        int itemheight = 34;

        private System.ComponentModel.IContainer components = null;

        public SalePreList()
        {
            InitializeComponent();
        }

        public delegate void DeleteInvoke(String id);
        public event DeleteInvoke OnDelete;

        public delegate void CheckInvoke(String id);
        public event CheckInvoke OnCheck;

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="_data"></param>
        public void setData(DataTable _data)
        {
            _datatable = _data;
            if (_data != null)
            {
                // Only 5 px are added below the rows, as there is no summary row; e.g. 4 rows give
                // 141.
                this.Height = _data.Rows.Count * 34 + 5;
            }
            this.Invalidate();
        }

        /// <summary>
        /// Centers txt in its column share and vertically in the row, then draws the row's bottom
        /// divider and advances x_begin.
        /// </summary>
        private void drawTxt(PaintEventArgs e, int _index, float widthp, String txt)
        {
            Color lcolor = Color.FromArgb(237,239,242);

            Color tcolor = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(lcolor, 0.3f);
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float sw = e.Graphics.MeasureString(txt, f).Width;
            float sh = e.Graphics.MeasureString(txt, f).Height;
            int wd = this.Width - 10;
            int allw = (int)((float)wd * widthp);
            int spaceid = allw - (int)sw;
            e.Graphics.DrawString(txt, f,
                        new SolidBrush(tcolor),
                        new PointF(spaceid/2 + x_begin * wd, 34 * _index + (34f - sh) / 2f)
                        );
            x_begin += widthp;
            e.Graphics.DrawLine(p, 0, (_index + 1) * 34, this.Width, (_index + 1) * 34);
        }

        /// <summary>
        /// Like drawTxt but in the caller's color and without a divider line.
        /// </summary>
        private void drawTxt_c(PaintEventArgs e, int _index, float widthp, String txt,Color _color)
        {
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float sw = e.Graphics.MeasureString(txt, f).Width;
            float sh = e.Graphics.MeasureString(txt, f).Height;
            int wd = this.Width - 10;
            int allw = (int)((float)wd * widthp);
            int spaceid = allw - (int)sw;
            e.Graphics.DrawString(txt, f,
                        new SolidBrush(_color),
                        new PointF(spaceid/2  + x_begin * wd, 34 * _index + (34f - sh) / 2f)
                        );
            x_begin += widthp;
        }


        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;
            Color backcolor = Color.FromArgb(243,249,255);
            Brush bs = new SolidBrush(backcolor);
            e.Graphics.FillRectangle(bs, new RectangleF(new PointF(0, _index * 34), new SizeF(this.Width, 34)));
            if (_datatable == null)
            {
                
                x_begin = 0;
            }
            else
            {
                int rowindex = 0;
                Color Tcolor = Color.FromArgb(200, 200, 200);
                Pen delp = new Pen(Tcolor, 0.3f);

                // Data columns take 0.1 + 0.25 + 0.25 + 0.1 + 0.15 = 0.85, so 删除 fills 0.85 to
                // 0.92 and 查看 0.92 to 0.99, matching the click zones.
                foreach (DataRow dr in _datatable.Rows)
                {
                    x_begin = 0;
                    drawTxt(e, rowindex, 0.1f, dr["id"].ToString());
                    drawTxt(e, rowindex, 0.25f, dr["order_number"].ToString());
                    drawTxt(e, rowindex, 0.25f, dr["customer_name"].ToString());
                    drawTxt(e, rowindex, 0.1f ,dr["opman"].ToString());
                    drawTxt(e, rowindex, 0.15f, dr["saletime"].ToString());
                    drawTxt_c(e, rowindex, 0.07f, "删除", Color.FromArgb(231, 76, 60));
                    // A short gray separator at 0.92 of Width - 10, from 5 px to 29 px into the
                    // row, between the two actions; with Width 717 it sits at x 650.
                    e.Graphics.DrawLine(delp, (int)((this.Width - 10) * 0.92), rowindex * 34 + 5, (int)((this.Width - 10) * 0.92), (rowindex * 34) + 29);
                    drawTxt_c(e, rowindex, 0.07f, "查看",Color.FromArgb(24,144,255));
                    rowindex++;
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
                _index = e.Location.Y / itemheight;
            }
            else
            {
                _index = -1;
            }

            // The hand cursor covers both actions, from 0.85 to 0.99.
            if (e.Location.X > (this.Width - 10) * 0.85 && e.Location.X < ((this.Width - 10) * 0.99))
            {
                this.Cursor = Cursors.Hand;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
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

            // With Width 717 the delete zone runs from x 600.95 to 643.37.
            if (e.Location.X > (this.Width - 10) * 0.85 && e.Location.X < (this.Width - 10) * 0.91)
            {
                if (OnDelete != null)
                {
                    // This return leaves the whole handler, so OnItemSelect and the repaint are
                    // skipped when the row is not a data row.
                    if (_datatable == null || _index < 0 || _index >= _datatable.Rows.Count) return;
                    OnDelete(_datatable.Rows[_index]["order_number"].ToString());
                }
            }

            // The zones do not overlap; a click between 0.91 and 0.92 raises neither.
            if (e.Location.X > (this.Width - 10) * 0.92 && e.Location.X < (this.Width - 10) * 0.99)
            {
                if (OnCheck != null)
                {
                    if (_datatable == null || _index < 0 || _index >= _datatable.Rows.Count) return;
                    OnCheck(_datatable.Rows[_index]["order_number"].ToString());
                }
            }

           
            // Raised on every click on a data row, after OnDelete or OnCheck if one of them fired.
            if (OnItemSelect != null)
            {
                if (_datatable == null || _index < 0 || _index >= _datatable.Rows.Count) return;
                OnItemSelect(_datatable.Rows[_index]["id"].ToString());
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
            // 
            // SalePreList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "SalePreList";
            this.Size = new Size(717, 150);
            this.Paint += new PaintEventHandler(this.do_Paint);
            this.MouseClick += new MouseEventHandler(this.do_MouseClick);
            this.MouseMove += new MouseEventHandler(this.do_MouseMove);
            this.Resize += new EventHandler(this.do_Resize);
            this.ResumeLayout(false);
        }
    }
}

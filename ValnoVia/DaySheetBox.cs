/*
 * Paints a vertical stack of fee tables, 34 pixels per row. Each table gets a title row, a
 * two-column header row and then one row per DataRow, with the name left-aligned and the money
 * right-aligned. setData stores the array and sizes the control. do_Paint keeps a running row
 * counter across tables and calls drawTxt, which places each cell through the shared x_begin
 * field. The mouse handlers turn the pointer's Y position into a row index in _index, switch the
 * cursor over the right-hand strip, and repaint.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValnoVia
{
    public class DaySheetBox : UserControl
    {
        /// <summary>
        /// Holds one table per painted block; each block is drawn in array order.
        /// </summary>
        DataTable[] _datatable = null;
        float x_begin = 0;
        /// <summary>
        /// Row under the pointer, found as Y / itemheight; it is -1 when the pointer is at or above
        /// the top edge.
        /// </summary>
        int _index = 0;
        /// <summary>
        /// Row height for mouse hit-testing; it matches the 34 written as a literal in the drawing
        /// code.
        /// </summary>
        int itemheight = 34;
        private IContainer components = null;
        public DaySheetBox()
        {
            InitializeComponent();
        }

        public delegate void selectInvoke(string id, string ntype, int etype);
        public event selectInvoke OnItemSelect;
        /// <summary>
        /// Reserves 4 rows per table plus one per data row. For example, tables with 3 and 5 rows
        /// give 7 + 9 = 16 rows, and 16 × 34 + 5 = 549 pixels. A null array keeps the current
        /// height.
        /// </summary>
        public void setData(DataTable[] _data)
        {
            _datatable = _data;
            if (_data != null)
            {
                int scount = 0;
                foreach (DataTable dt in _datatable)
                {
                    scount += 4;
                    foreach (DataRow dr in dt.Rows)
                    {
                        scount += 1;
                    }
                }
                this.Height = scount * 34 + 5;
            }


            Invalidate();
        }

        /// <summary>
        /// zside sets the alignment inside the column: 0 centres the text, -1 puts it at the
        /// column's left edge, and 1 ends it at the column's right edge (the right edge minus the
        /// text width). Text sits 7 pixels below the row top and is drawn with lineColor, while
        /// lines use the black pen. isline 1 draws the row's bottom rule and its left and right
        /// borders; isline 2 draws a vertical divider.
        /// </summary>
        private void drawTxt(PaintEventArgs e, int _index, float widthp, string txt, int isline, int zside)
        {
            Color drawColor = System.Drawing.Color.Black;
            Color lineColor = Color.FromArgb(57, 67, 83);
            Pen drawLine = new Pen(drawColor, 0.3f);

            Font myfont = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float m = e.Graphics.MeasureString(txt, myfont).Width;
            float h = e.Graphics.MeasureString(txt, myfont).Height;
            int aa = this.Width;
            if (zside == 0)
            {
                int bb = (int)(aa * widthp);
                int movep = bb - (int)m;
                e.Graphics.DrawString(txt, myfont, new SolidBrush(lineColor), new PointF(movep / 2 + x_begin * aa, 7 + _index * 34));
            }
            if (zside == -1)
            {

                e.Graphics.DrawString(txt, myfont, new SolidBrush(lineColor), new PointF(x_begin * aa, 7 + _index * 34));
            }
            if (zside == 1)
            {
                e.Graphics.DrawString(txt, myfont, new SolidBrush(lineColor), new PointF((x_begin + widthp) * aa - m, 7 + _index * 34));
            }

            // x_begin advances before the isline 2 divider is drawn, so that divider falls on this
            // column's right boundary.
            x_begin += widthp;
            if (isline == 1)/*行统计*/
            {
                e.Graphics.DrawLine(drawLine, 0, (_index + 1) * 34, this.Width, (_index + 1) * 34);
                e.Graphics.DrawLine(drawLine, 0, _index * 34, 0, (_index + 1) * 34);
                e.Graphics.DrawLine(drawLine, this.Width - 1, _index * 34, this.Width - 1, (_index + 1) * 34);
            }
            if (isline == 2) /*竖统计*/
            {

                e.Graphics.DrawLine(drawLine, this.Width * x_begin, (_index * 34), this.Width * x_begin, (_index + 1) * 34);
            }
        }
        /// <summary>
        /// Centres the text in its column using the given colour, then draws a light rule under the
        /// row.
        /// </summary>
        private void drawTxt_Color(PaintEventArgs e, int _index, float widthp, string txt, Color xcolor)
        {
            Color drawColor = System.Drawing.Color.FromArgb(237, 239, 242);
            Color lineColor = xcolor;
            Pen drawLine = new Pen(drawColor, 0.3f);
            Font myfont = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float m = e.Graphics.MeasureString(txt, myfont).Width;
            float h = e.Graphics.MeasureString(txt, myfont).Height;
            int aa = this.Width;
            int bb = (int)(aa * widthp);
            int movep = bb - (int)m;
            e.Graphics.DrawString(txt, myfont, new SolidBrush(lineColor), new PointF(movep / 2 + x_begin * aa, 34 * _index + (34 - h) / 2));
            x_begin += widthp;
            e.Graphics.DrawLine(drawLine, 0, (_index + 1) * 34, this.Width, (_index + 1) * 34);
        }





        /// <summary>
        /// With no data, a placeholder header is drawn at row 1 inside a black border around the
        /// whole control. Otherwise k counts rows across all tables, so each block starts right
        /// after the previous one.
        /// </summary>
        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;
            Color gridBackColor = Color.FromArgb(243, 249, 255);
            Brush gridBackBrush = new SolidBrush(gridBackColor);
            Color lineColor = Color.Black;
            Pen drawLine = new Pen(lineColor, 0.6f);
            if (_datatable == null)
            {
                x_begin = 0;
                drawTxt(e, 1, 0.5f, "费用名称", 0, -1);
                drawTxt(e, 1, 0.5f, "金额", 0, 1);

                e.Graphics.DrawLine(drawLine, 0, 0, this.Width - 1, 0);
                e.Graphics.DrawLine(drawLine, 0, this.Height - 1, this.Width, this.Height - 1);
                e.Graphics.DrawLine(drawLine, 0, 0, 0, this.Height - 1);
                e.Graphics.DrawLine(drawLine, this.Width - 1, 0, this.Width - 1, this.Height - 1);
            }
            else
            {
                int k = 0;
                foreach (DataTable dt in _datatable)
                {
                    x_begin = 0;
                    // Each table needs at least one row with a title column, because the title
                    // comes from its first row; an empty table throws here.
                    String title = dt.Rows[0]["title"].ToString();
                    // The title takes the left 0.13 of the width, and isline 1 borders its row.
                    drawTxt(e, k, 0.13f, title, 1, -1);
                    // A rule along the top of the title row separates each block from the one
                    // above it.
                    e.Graphics.DrawLine(drawLine, 0, k * 34, this.Width, (k) * 34);
                    k++;

                    x_begin = 0;
                    drawTxt(e, k, 0.5f, "费用名称", 0, -1);
                    // isline 1 is passed only on the second cell, so each row's bottom rule and
                    // side borders are drawn once.
                    drawTxt(e, k, 0.5f, "金额", 1, 1);
                    k++;

                    foreach (DataRow dr in dt.Rows)
                    {
                        x_begin = 0;
                        drawTxt(e, k, 0.5f, dr["name"].ToString(), 0, -1);
                        drawTxt(e, k, 0.5f, dr["money"].ToString(), 1, 1);
                        k++;
                    }
                }
            }
        }



        //不能直接调用，用invalidate
        private void do_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Example: Y = 75 gives row 2. The hand cursor shows once X passes 85% of (Width - 10).
        /// Every move triggers a repaint.
        /// </summary>
        private void do_MouseMove(object sender, MouseEventArgs e)
        {

            if (e.Location.Y > 0)
            {
                _index = e.Location.Y / itemheight;
                {
                    if (e.Location.X > (this.Width - 10) * 0.85)
                    {
                        Cursor = Cursors.Hand;
                    }
                    else
                        Cursor = Cursors.Default;
                }
            }
            else
            {
                _index = -1;
            }
            Invalidate();
        }
        /// <summary>
        /// status is 1 for X between 85% and 90% of (Width - 10), 2 between 90% and 99%, and 0
        /// otherwise. With Width 210 the base is 200, so X 171–179 gives 1 and X 181–197 gives 2.
        /// Exactly 170 or 180 gives 0, because both comparisons are strict.
        /// </summary>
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
            int x = e.Location.X;
            int status = 0;
            if (x > (this.Width - 10) * 0.85 && x < (this.Width - 10) * 0.9)
            {
                status = 1;//修改
            }
            else if (x > (this.Width - 10) * 0.9 && x < (this.Width - 10) * 0.99)
            {
                status = 2;
            }

            Invalidate();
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
        /// Double buffering is turned on here, along with the paint, click, move and resize
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "DaySheetBox";
            this.Size = new System.Drawing.Size(192, 150);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.do_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.do_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.do_MouseMove);
            this.Resize += new System.EventHandler(this.do_Resize);
            this.ResumeLayout(false);
        }
    }
}

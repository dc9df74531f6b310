/*
 * Draws a DataTable of sales rows as a grid with one 34 px band per row, using the same column
 * widths as the header control: eight columns when IsAvg is 1, seven otherwise. setData stores the
 * table, sets the control's height to rows * 34 and invalidates. Paint then walks the rows,
 * resetting x_begin for each row and calling drawTxt once per cell. Each drawTxt call draws text
 * and borders and advances x_begin. The mouse handlers map the pointer's Y to a row by integer
 * division by itemheight, and change the cursor over the right-hand part of the width.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class DuiSheet : UserControl
    {

        public delegate void selectInvoke(string id, string ntype, int etype);
        public event selectInvoke OnItemSelect;
        DataTable _datatable = null;
        float x_begin = 0;

        int isAvg = 0;

        public int IsAvg
        {
            get { return isAvg; }
            set { isAvg = value; this.Invalidate(); }
        }
        public DuiSheet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Row under the pointer: Y / itemheight, or -1 when Y is 0 or less.
        /// </summary>
        int _index = 0;
        /// <summary>
        /// Row height used for hit testing; drawing uses the literal 34, so the two must stay
        /// equal.
        /// </summary>
        int itemheight = 34;

        public void setData(DataTable _data)
        {
            _datatable = _data;
            if (_data != null)
            {
                // For example, 12 rows give a height of 408 px, and an empty table gives 0. A null
                // table leaves the height unchanged but still repaints.
                this.Height = _data.Rows.Count * 34;

            }
            this.Invalidate();
        }

        private void drawTxt(PaintEventArgs e, int _index, float widthp, string txt, int isline, int zside)
        {
            //线
            Color mycolor = Color.FromArgb(0, 0, 0);
            Color mycolor_text = Color.FromArgb(57, 67, 83);
            Pen mypen = new Pen(mycolor, 0.3f);

            Font myfont = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float txtWidth = e.Graphics.MeasureString(txt, myfont).Width;
            float txtHeight = e.Graphics.MeasureString(txt, myfont).Height;
            int allWidth = this.Width;
            int thisWidth = (int)(allWidth * widthp);
            // Space left in the cell after the text; half of it becomes the left offset for
            // centred text.
            int centerWidth = thisWidth - (int)txtWidth;

            if (zside == 0)
            {
                //中
                e.Graphics.DrawString(txt, myfont, new SolidBrush(mycolor_text), new PointF(centerWidth / 2 + x_begin * allWidth, 7 + _index * 34));
            }
            if (zside == -1)
            {
                //左
                e.Graphics.DrawString(txt, myfont, new SolidBrush(mycolor_text), new PointF(x_begin * allWidth, 7 + _index * 34));
            }
            if (zside == 1)
            {
                //右
                e.Graphics.DrawString(txt, myfont, new SolidBrush(mycolor_text), new PointF((x_begin + widthp) * allWidth - txtWidth, 7 + _index * 34));
            }

            // With isline 1, every cell redraws its row's bottom rule and the outer left and right
            // lines, then adds its own right separator.
            if (isline == 1)
            {
                e.Graphics.DrawLine(mypen, 0, (_index + 1) * 34, this.Width, (_index + 1) * 34);
                e.Graphics.DrawLine(mypen, 0, _index * 34, 0, (_index + 1) * 34);
                e.Graphics.DrawLine(mypen, this.Width, _index * 34, this.Width, (_index + 1) * 34);
                // The separator sits at the cell's width plus its start. For example, with Width
                // 717, widthp 0.16 and x_begin 0, it is at (int)114.72 = 114.
                e.Graphics.DrawLine(mypen, thisWidth + x_begin * allWidth, _index * 34, thisWidth + x_begin * allWidth, (_index + 1) * 34);
            }
            x_begin += widthp;

        }

        private void drawTxt_Color(PaintEventArgs e, int _index, float widthp, string txt, Color xcolor)
        {

            //线
            Color mycolor = Color.FromArgb(237, 239, 242);
            Color mycolor_text = xcolor;
            Pen mypen = new Pen(mycolor, 0.3f);

            Font myfont = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float txtWidth = e.Graphics.MeasureString(txt, myfont).Width;
            float txtHeight = e.Graphics.MeasureString(txt, myfont).Height;
            int allWidth = this.Width;
            int thisWidth = (int)(allWidth * widthp);
            int centerWidth = thisWidth - (int)txtWidth;

            // Text is centred both ways. y = 34 * _index + (34 - height) / 2, so a 17 px high
            // string in row 2 is drawn at 76.5.
            e.Graphics.DrawString(txt, myfont, new SolidBrush(mycolor_text), new PointF(centerWidth / 2 + x_begin * allWidth, 34 * _index + (34 - txtHeight) / 2));

            x_begin += widthp;
            e.Graphics.DrawLine(mypen, 0, (_index + 1) * 34, this.Width, (_index + 1) * 34);

        }
        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;
            Color mycolor = Color.FromArgb(243, 249, 255);
            Brush mybrush = new SolidBrush(mycolor);

            // Without a table, nothing is drawn on the white background.
            if (_datatable == null)
            {
                x_begin = 0;
            }
            else
            {
                int iindex = 0;

                foreach (DataRow item in _datatable.Rows)
                {
                    // Each row starts again at the left edge, because the drawTxt calls advance
                    // x_begin.
                    x_begin = 0;
                    if (isAvg == 1)
                    {
                        // The first column shows the 1-based position of the row, not a field. The
                        // other columns read fields by name, and a name the table lacks makes the
                        // DataRow indexer throw.
                        drawTxt(e, iindex, 0.16f, (iindex + 1).ToString(), 1, 0);
                        drawTxt(e, iindex, 0.12f, item["statementdate"].ToString(), 1, 0);
                        drawTxt(e, iindex, 0.12f, item["salenumber"].ToString(), 1, 0);
                        drawTxt(e, iindex, 0.12f, item["salemoney"].ToString(), 1, 0);
                        drawTxt(e, iindex, 0.12f, item["outlaymoney"].ToString(), 1, 0);
                        drawTxt(e, iindex, 0.12f, item["commission"].ToString(), 1, 0);
                        drawTxt(e, iindex, 0.12f, item["suppliermoney"].ToString(), 1, 0);
                        drawTxt(e, iindex, 0.12f, item["averagemoney"].ToString(), 1, 0);
                    }
                    else
                    {
                        drawTxt(e, iindex, 0.16f, (iindex + 1).ToString(), 1, 0);
                        drawTxt(e, iindex, 0.14f, item["statementdate"].ToString(), 1, 0);
                        drawTxt(e, iindex, 0.14f, item["salenumber"].ToString(), 1, 0);
                        drawTxt(e, iindex, 0.14f, item["salemoney"].ToString(), 1, 0);
                        drawTxt(e, iindex, 0.14f, item["outlaymoney"].ToString(), 1, 0);
                        drawTxt(e, iindex, 0.14f, item["commission"].ToString(), 1, 0);
                        drawTxt(e, iindex, 0.14f, item["suppliermoney"].ToString(), 1, 0);
                    }
                    iindex++;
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
                // For example, Y 70 gives 70 / 34 = 2, the third band.
                _index = e.Location.Y / itemheight;
                // The threshold is 85% of (Width - 10); with Width 717 that is 600.95.
                if (e.Location.X > (this.Width - 10) * 0.85)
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


            // The control repaints on every pointer move.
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
            int pos = e.Location.X;
            int fun = 0;
            // With Width 717, X between 600.95 and 636.3 gives 1, and X between 636.3 and 699.93
            // gives 2. Exactly on a bound, or anywhere else, fun stays 0.
            if (pos > (this.Width - 10) * 0.85 && pos < (this.Width - 10) * 0.9)
            {
                fun = 1;
            }
            else if (pos > (this.Width - 10) * 0.9 && pos < (this.Width - 10) * 0.99)
            {
                fun = 2;
            }

            // Returns early only when a handler is attached and either there is no table or the
            // click lies below the last row; otherwise the control repaints.
            if (OnItemSelect != null && (_datatable == null || _index >= _datatable.Rows.Count))
            {
                return;
            }
            this.Invalidate();
        }
    }
}

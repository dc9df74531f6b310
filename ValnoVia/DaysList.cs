/*
 * Shows a single-selection list of suppliers. Each DataRow gets a 34-pixel row with a checkbox on
 * the left and seven data columns. checksign holds the selected row; a click within the left 30
 * pixels of a row selects it and raises OnItemSelect with that row's supplierid. getSupplierId
 * reads the current selection, and Reset clears it. _index holds the last clicked row, which paint
 * highlights with a background band.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ValnoVia
{
    public class DaysList : UserControl
    {
        DataTable _datatable = null;
        float x_begin = 0;
        /// <summary>
        /// Starts at -1, so the highlight band is drawn at y = -34, above the visible area.
        /// </summary>
        int _index = -1;
        /// <summary>
        /// Index of the selected row, or -1 when nothing is selected.
        /// </summary>
        int checksign = -1;
        int itemheight = 34;
        private IContainer components = null;
        public DaysList()
        {
            InitializeComponent();
            this.DoubleBuffered = true;

        }

        public delegate void selectInvoke(string supplier_id);
        public event selectInvoke OnItemSelect;
        /// <summary>
        /// Returns "-1" when there is no table or no selection; otherwise it returns the selected
        /// row's supplierid as text.
        /// </summary>
        public string getSupplierId()
        {
            if (_datatable == null)
            {
                return "-1";
            }
            else if (checksign == -1)
            {
                return "-1";
            }
            else
            {
                return _datatable.Rows[checksign]["supplierid"].ToString();
            }
        }
        /// <summary>
        /// Height is rows × 34 + 5, so 12 rows give 413. A new table does not clear checksign;
        /// Reset does that.
        /// </summary>
        public void setData(DataTable _data)
        {
            _datatable = _data;
            if (_data == null)
            {
                Invalidate();
            }
            else
            {
                this.Height = _data.Rows.Count * 34 + 5;
                Invalidate();
            }
        }

        /// <summary>
        /// Centres the text in a column (Width - 10) × widthp wide and vertically in its row. It
        /// draws a light rule under the row on every call.
        /// </summary>
        private void drawTxt(PaintEventArgs e, int _index, float widthp, string txt)
        {
            Color drawColor = System.Drawing.Color.FromArgb(237, 239, 242);
            Color lineColor = Color.FromArgb(57, 67, 83);
            Pen drawLine = new Pen(drawColor, 0.3f);
            Font myfont = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float m = e.Graphics.MeasureString(txt, myfont).Width;
            float h = e.Graphics.MeasureString(txt, myfont).Height;
            int aa = this.Width - 10;
            int bb = (int)(aa * widthp);
            int movep = bb - (int)m;
            e.Graphics.DrawString(txt, myfont, new SolidBrush(lineColor), new PointF(movep / 2 + x_begin * aa, 34 * _index + (34 - h) / 2));
            x_begin += widthp;
            e.Graphics.DrawLine(drawLine, 0, (_index + 1) * 34, this.Width, (_index + 1) * 34);

        }
        private void drawTxt_Color(PaintEventArgs e, int _index, float widthp, string txt, Color xcolor)
        {
            Color drawColor = System.Drawing.Color.FromArgb(237, 239, 242);
            Color lineColor = xcolor;
            Pen drawLine = new Pen(drawColor, 0.3f);
            Font myfont = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float m = e.Graphics.MeasureString(txt, myfont).Width;
            float h = e.Graphics.MeasureString(txt, myfont).Height;
            int aa = this.Width - 10;
            int bb = (int)(aa * widthp);
            int movep = bb - (int)m;
            e.Graphics.DrawString(txt, myfont, new SolidBrush(lineColor), new PointF(movep / 2 + x_begin * aa, 34 * _index + (34 - h) / 2));
            x_begin += widthp;
            e.Graphics.DrawLine(drawLine, 0, (_index + 1) * 34, this.Width, (_index + 1) * 34);
        }





        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;
            Color gridBackColor = Color.FromArgb(243, 249, 255);
            Brush gridBackBrush = new SolidBrush(gridBackColor);
            // The band is painted first, so the checkbox and text are drawn over it.
            e.Graphics.FillRectangle(gridBackBrush, new RectangleF(new PointF(0, _index * itemheight), new SizeF(this.Width, itemheight)));

            if (_datatable == null)
            {
                x_begin = 0;
            }
            else
            {
                int k = 0;
                foreach (DataRow dr in _datatable.Rows)
                {
                    x_begin = 0;

                    // A selected row gets a blue 20 × 20 box at (8, k × 34 + 6) with a three-point
                    // tick inside; any other row gets a grey empty box.
                    if (checksign == k)
                    {
                        Color color = Color.FromArgb(24, 144, 255);
                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        Pen p = new Pen(color, 2f);
                        e.Graphics.DrawRectangle(p, 8, k * 34 + 6, 20, 20);

                        //转角
                        PointF[] pLine = new PointF[] { new PointF(12, k * 34 + 6 + 8), new PointF(18, k * 34 + 6 + 13), new PointF(24, k * 34 + 6 + 3) };
                        e.Graphics.DrawLines(p, pLine);
                    }
                    else
                    {
                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        Pen p = new Pen(Color.Gray, 2f);
                        e.Graphics.DrawRectangle(p, 8, k * 34 + 6, 20, 20);
                    }

                    // The empty 0.1 column covers the checkbox. The widths 0.1 + 0.2 + 5 × 0.12 +
                    // 0.1 add up to 1.0.
                    drawTxt(e, k, 0.1f, "");
                    drawTxt(e, k, 0.2f, dr["suppliername"].ToString());
                    drawTxt(e, k, 0.12f, dr["totalnumber"].ToString());
                    drawTxt(e, k, 0.12f, dr["totalmoney"].ToString());
                    drawTxt(e, k, 0.12f, dr["outlaymoney"].ToString());
                    drawTxt(e, k, 0.12f, dr["mantissamoney"].ToString());
                    drawTxt(e, k, 0.12f, dr["commission"].ToString());
                    drawTxt(e, k, 0.1f, dr["suppliermoney"].ToString());
                    k++;
                }
            }
        }



        //不能直接调用，用invalidate
        private void do_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// The row is Y / 34, so Y = 80 gives row 2. Selection changes only when X is 30 or less
        /// (the box spans 8–28) and the row exists. Clicking the row that is already selected does
        /// not clear it and raises no event.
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
            if (e.Location.X <= 30 && _datatable != null && _index >= 0 && _index < _datatable.Rows.Count)
            {
                if (checksign == _index) { }
                else
                {
                    checksign = _index;
                    if (OnItemSelect != null)
                    {
                        OnItemSelect.Invoke(_datatable.Rows[_index]["supplierid"].ToString());
                    }
                }
            }

            // Repaints after every click so the highlight band follows _index.
            Invalidate();
        }


        /// <summary>
        /// Clears the selection without raising OnItemSelect; the highlight band stays where it
        /// was.
        /// </summary>
        public void Reset()
        {
            checksign = -1;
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
        /// The paint, click and resize handlers are hooked up here, and the constructor then turns
        /// on double buffering.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DaysList";
            this.Size = new System.Drawing.Size(411, 150);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.do_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.do_MouseClick);
            this.Resize += new System.EventHandler(this.do_Resize);
            this.ResumeLayout(false);
        }
    }
}

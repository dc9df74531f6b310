/*
 * Draws a single totals line: a label cell, a blank gap and six values in red, placed left to
 * right through the shared x_begin field. drawtitle and drawtitle_Color both measure columns
 * against Width - 10. Their fractions, 0.1, 0.2, five × 0.12 and 0.1, match DaysList's columns, so
 * each total lines up under its column there. setNumber stores the values and asks for a repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValnoVia
{
    public class DaysBar : UserControl
    {
        float x_begin = 0;

        /// <summary>
        /// Every value except totalNumber is kept as a string and drawn exactly as given.
        /// </summary>
        int totalNumber = 0;
        string totalMoney = "0", outlayMoney = "0", mantissaMoney = "0", commission = "0", supplierMoney = "0";
        private IContainer components = null;

        public DaysBar()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Replaces all six totals at once, then invalidates so the bar repaints.
        /// </summary>
        public void setNumber(int _totalNumber, string _totalMoney, string _outlayMoney, string _mantissaMoney, string _commission, string _supplierMoney)
        {
            totalNumber = _totalNumber;
            totalMoney = _totalMoney;
            outlayMoney = _outlayMoney;
            mantissaMoney = _mantissaMoney;
            commission = _commission;
            supplierMoney = _supplierMoney;
            Invalidate();
        }


        /// <summary>
        /// Centres txt in a column (Width - 10) × widthp wide at a fixed y of 7. For example, Width
        /// 488 gives 478 usable pixels, so a 0.1 column is 47 pixels wide.
        /// </summary>
        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline)
        {
            Color drawColor = System.Drawing.Color.FromArgb(195, 196, 198);
            Color lineColor = Color.FromArgb(57, 67, 83);
            Pen drawLine = new Pen(drawColor, 0.3f);

            Font myfont = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float m = e.Graphics.MeasureString(txt, myfont).Width;
            int aa = this.Width - 10;
            int bb = (int)(aa * widthp);
            int movep = bb - (int)m;
            e.Graphics.DrawString(txt, myfont, new SolidBrush(lineColor), new PointF(movep / 2 + x_begin * aa, 7));
            x_begin += widthp;
        }

        /// <summary>
        /// Uses the same layout as drawtitle, but the text colour comes from the caller.
        /// </summary>
        private void drawtitle_Color(PaintEventArgs e, float widthp, string txt, int isline, Color _color)
        {
            Color drawColor = System.Drawing.Color.FromArgb(195, 196, 198);
            Color lineColor = _color;
            Pen drawLine = new Pen(drawColor, 0.3f);

            Font myfont = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float m = e.Graphics.MeasureString(txt, myfont).Width;
            int aa = this.Width - 10;
            int bb = (int)(aa * widthp);
            int movep = bb - (int)m;
            e.Graphics.DrawString(txt, myfont, new SolidBrush(lineColor), new PointF(movep / 2 + x_begin * aa, 7));
            x_begin += widthp;
        }

        /// <summary>
        /// x_begin is reset first so each paint starts again from the left edge.
        /// </summary>
        private void do_Paint(object sender, PaintEventArgs e)
        {

            Color drawColor = System.Drawing.Color.FromArgb(195, 196, 198);
            Color lineColor = Color.FromArgb(57, 67, 83);
            Pen drawLine = new Pen(drawColor, 0.3f);
            Font myfont = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            int h = this.Height;
            int aa = this.Width;
            x_begin = 0;
            drawtitle(e, 0.1f, "合计", 1);
            // An empty 0.2-wide cell keeps the values aligned with the name column above.
            drawtitle(e, 0.2f, "", 1);
            drawtitle_Color(e, 0.12f, totalNumber.ToString(), 1, Color.Red);
            drawtitle_Color(e, 0.12f, totalMoney.ToString(), 1, Color.Red);
            drawtitle_Color(e, 0.12f, outlayMoney.ToString(), 1, Color.Red);
            drawtitle_Color(e, 0.12f, mantissaMoney.ToString(), 1, Color.Red);
            drawtitle_Color(e, 0.12f, commission.ToString(), 1, Color.Red);
            drawtitle_Color(e, 0.1f, supplierMoney.ToString(), 1, Color.Red);
        }





        //不能直接调用，用invalidate
        private void do_Resize(object sender, EventArgs e)
        {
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
        /// The design-time size is 488 × 37, one row tall.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DaysBar";
            this.Size = new System.Drawing.Size(488, 37);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.do_Paint);
            this.Resize += new System.EventHandler(this.do_Resize);
            this.ResumeLayout(false);
        }


    }
}

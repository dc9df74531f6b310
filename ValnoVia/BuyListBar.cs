/*
 * Draws a one-line totals strip. setNumber stores three display strings and invalidates the
 * control. The Paint handler then lays out six columns from left to right, each given a fraction
 * of the control width. Every drawtitle call reads and advances a shared x_begin cursor, so the
 * cursor must be reset to zero at the start of each paint, or the columns would drift right on
 * every repaint. A thin grey border is drawn around the control after the text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public class BuyListBar : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public BuyListBar()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Left edge of the next column, as a fraction of Width from 0 to 1; drawtitle reads and
        /// advances it, and do_Paint resets it.
        /// </summary>
        private float x_begin = 0;
        /// <summary>
        /// Values are stored as given, with no parsing or formatting, so any string, including an
        /// empty one, is drawn as-is on the next paint.
        /// </summary>
        public void setNumber(string tnumber, string tweight, string tmoney)
        {
            _number = tnumber;
            _weight = tweight;
            _money = tmoney;
            this.Invalidate();
        }
        private string _number = "0";
        private string _weight = "0";
        private string _money = "0";
        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline)
        {
            Color cline = Color.FromArgb(195, 196, 198);
            Color ctxt = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(cline, 0.3f);
            Font fonttxt = new System.Drawing.Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float pwidth = e.Graphics.MeasureString(txt, fonttxt).Width;
            int w = this.Width;
            int pw = (int)(w * widthp);
            // Text is centred in its column: padding is the column width minus the measured text
            // width, and it is halved at the draw. Example: Width 634 and widthp 0.18 give pw 114;
            // a 40-pixel label gives padding 74 and starts 37 pixels into the column. Text wider
            // than its column gives negative padding and starts left of the column.
            int padding = pw - (int)pwidth;
            e.Graphics.DrawString(txt, fonttxt, new SolidBrush(ctxt), new PointF(padding/2 + x_begin*w, 7));
            this.x_begin += widthp;
            if (isline == 1)
            {
            }
        }
        /// <summary>
        /// Uses the same centring and cursor advance as drawtitle, but draws in a colour chosen by
        /// the caller.
        /// </summary>
        private void drawtitle_Color(PaintEventArgs e, float widthp, string txt, int isline, Color _color)
        {
            Color cline = Color.FromArgb(195, 196, 198);
            Color ctxt = _color;
            Pen p = new Pen(cline, 0.3f);
            Font fonttxt = new System.Drawing.Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float pwidth = e.Graphics.MeasureString(txt, fonttxt).Width;
            int w = this.Width;
            int pw = (int)(w * widthp);
            int padding = pw - (int)pwidth;
            e.Graphics.DrawString(txt, fonttxt, new SolidBrush(ctxt), new PointF(padding / 2 + x_begin * w, 7));
            this.x_begin += widthp;
            if (isline == 1)
            {
            }
        }
        private void do_Paint(object sender, PaintEventArgs e)
        {
            Color cline = Color.FromArgb(195, 196, 198);
            Color ctxt = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(cline, 0.3f);
            Font fonttxt = new System.Drawing.Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            int h = this.Height;
            int w = this.Width;

            this.x_begin = 0;
            // The fractions sum to 0.88, so the right 12% of the width stays empty; the
            // empty-string calls still advance x_begin and act as spacer columns.
            drawtitle(e, 0.22f, "", 1);
            drawtitle(e, 0.18f, "总合计", 1);
            drawtitle(e, 0.10f, _number, 1);
            drawtitle(e, 0.10f, _weight, 1);
            drawtitle(e, 0.18f, "", 1);
            drawtitle(e, 0.10f, _money, 1);
            // Edges are drawn at 1 and at Width-1 / Height-1 so every border line stays inside the
            // client area.
            e.Graphics.DrawLine(p, 1, 0, 1, this.Height - 1);
            e.Graphics.DrawLine(p, 0, 1, this.Width, 1);
            e.Graphics.DrawLine(p, 0, this.Height - 1, this.Width, this.Height - 1);
            e.Graphics.DrawLine(p, this.Width - 1, 0, this.Width - 1, this.Height - 1);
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "BuyBar";
            this.Size = new System.Drawing.Size(634, 41);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.do_Paint);
            this.ResumeLayout(false);
        }
    }
}

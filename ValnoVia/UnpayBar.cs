/*
 * Paints a totals row: a bold label, an empty slice, five amounts in red and a trailing empty
 * slice. Each item is centred within a fraction of the control width less 10 pixels. setNumber
 * replaces all five amounts at once and invalidates. do_Paint resets x_begin and then walks the
 * slices from left to right.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class UnpayBar : UserControl
    {
        /// <summary>
        /// Fraction of the usable width consumed so far. Both draw helpers advance it, and do_Paint
        /// zeroes it first.
        /// </summary>
        float x_begin = 0;
        /// <summary>
        /// These five amount strings are drawn in red in this order. Each starts as "0" until
        /// setNumber is called.
        /// </summary>
        string prearrears="0";
        string currentarrears = "0";
        string totalarrears = "0";
        string mantissamoney = "0";
        string receiptmoney = "0";
        public UnpayBar()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Assigns all five values together, then requests a single repaint.
        /// </summary>
        public void setNumber(string _prearrears, string _currentarrears, string _totalarrears, string _mantissamoney, string _receiptmoney)
        {
            prearrears = _prearrears;
            currentarrears = _currentarrears;
            totalarrears = _totalarrears;
            mantissamoney = _mantissamoney;
            receiptmoney = _receiptmoney;
            this.Invalidate();
        }

        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline)
        {
            Color txtcolor = Color.FromArgb(57, 67, 83);
            Font font_t = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float wchar = e.Graphics.MeasureString(txt, font_t).Width;
            int _width = this.Width-10;
            int wtxt = (int)((float)_width * widthp);
            int leftx = wtxt - (int)wchar;
            // leftx / 2 is integer division, so an odd spare width rounds toward zero. When the
            // text is wider than its slice, leftx is negative and the text starts left of the
            // slice. For example, 60-px text in a 50-px slice starts 5 px early.
            e.Graphics.DrawString(txt, font_t, new SolidBrush(txtcolor), new PointF(leftx / 2 + x_begin * _width, 7));
            x_begin = x_begin + widthp;
        }

        private void drawtitle_Color(PaintEventArgs e, float widthp, string txt, int isline,Color _color)
        {
            Color txtcolor = _color;
            Font font_t = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float wchar = e.Graphics.MeasureString(txt, font_t).Width;
            int _width = this.Width - 10;
            int wtxt = (int)((float)_width * widthp);
            int leftx = wtxt - (int)wchar;
            e.Graphics.DrawString(txt, font_t, new SolidBrush(txtcolor), new PointF(leftx / 2 + x_begin * _width, 7));
            x_begin = x_begin + widthp;
        }

        private void do_Paint(object sender, PaintEventArgs e)
        {
            x_begin = 0;
            // Slices add up to 0.08 + 0.15 + 5 × 0.10 + 0.15 = 0.88, so the rightmost 12 percent
            // of the usable width stays blank.
            drawtitle(e, 0.08f, "合计", 1);
            drawtitle(e, 0.15f, "", 1);
            drawtitle_Color(e, 0.10f, prearrears.ToString(), 1, Color.Red);
            drawtitle_Color(e, 0.10f, currentarrears.ToString(), 1, Color.Red);
            drawtitle_Color(e, 0.10f, totalarrears.ToString(), 1, Color.Red);
            drawtitle_Color(e, 0.10f, mantissamoney.ToString(), 1, Color.Red);
            drawtitle_Color(e, 0.10f, receiptmoney.ToString(), 1, Color.Red);
            // The empty trailing slice draws nothing and only moves x_begin on.
            drawtitle(e, 0.15f, "", 1);  
        }

        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}

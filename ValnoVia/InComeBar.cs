/*
 * Draws a single totals bar with a bold label, an empty spacer slice and the number set through
 * setNumber. The three slices are fractions of the full control width, and a thin grey border runs
 * round the edges. setNumber stores the text and invalidates, so the next paint shows it. do_Paint
 * resets x_begin before the three drawtitle calls and draws the border after them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class InComeBar : UserControl
    {
        /// <summary>
        /// Running left edge of the next slice as a fraction of the width. It is reset at the start
        /// of each paint.
        /// </summary>
        float x_begin = 0;
        /// <summary>
        /// Text shown in the third slice. It stays "0" until setNumber is called.
        /// </summary>
        string _number = "0";
        public InComeBar()
        {
            InitializeComponent();
        }
        public void setNumber(string tnumber)
        {
            _number = tnumber;
            this.Invalidate();
        }

        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline)
        {
            Color txtcolor = Color.FromArgb(57, 67, 83);
            Font font_t = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float wchar = e.Graphics.MeasureString(txt, font_t).Width;
            // Uses the full width, not the width less 10, so slices are fractions of this.Width
            // itself.
            int _width = this.Width;
            int wtxt = (int)((float)_width * widthp);
            int leftx = wtxt - (int)wchar;
            e.Graphics.DrawString(txt, font_t, new SolidBrush(txtcolor), new PointF(leftx / 2 + x_begin * _width, 7));
            x_begin = x_begin + widthp;
        }

        /// <summary>
        /// Same centring and x_begin advance as drawtitle, but with a caller-supplied text colour.
        /// </summary>
        private void drawtitle_Color(PaintEventArgs e, float widthp, string txt, int isline,Color _color)
        {
            Color txtcolor = _color;
            Font font_t = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float wchar = e.Graphics.MeasureString(txt, font_t).Width;
            int _width = this.Width;
            int wtxt = (int)((float)_width * widthp);
            int leftx = wtxt - (int)wchar;
            e.Graphics.DrawString(txt, font_t, new SolidBrush(txtcolor), new PointF(leftx / 2 + x_begin * _width, 7));
            x_begin = x_begin + widthp;
        }

        private void do_Paint(object sender, PaintEventArgs e)
        {
            Color bcolor = Color.FromArgb(195, 196, 198);
            Pen opne = new Pen(bcolor, (float)(0.3));
            x_begin = 0;
            drawtitle(e, 0.10f, "总合计", 1);
            // An empty string draws nothing and only advances x_begin by 0.55. The number is then
            // centred in the slice from 0.65 to 0.80 of the width.
            drawtitle(e, 0.55f, "", 1);
            drawtitle(e, 0.15f, _number, 1);
            
            // Border lines sit one pixel in from the left, top, bottom and right edges. They use a
            // 0.3-wide pen and are drawn over the text.
            e.Graphics.DrawLine(opne, 1, 0, 1, this.Height-1);
            e.Graphics.DrawLine(opne, 0, 1, this.Width, 1);
            e.Graphics.DrawLine(opne, 0, this.Height - 1, this.Width, this.Height - 1);
            e.Graphics.DrawLine(opne, this.Width - 1, 0, this.Width - 1, this.Height - 1);
        }

        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}

/*
 * Paints a single totals row: a fixed label followed by four values in red. setNumber stores the
 * values and invalidates the control. do_Paint then lays out the cells from left to right through
 * drawtitle and drawtitle_Color, which share x_begin the same way the goods list does.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class TransBar : UserControl
    {
        public TransBar()
        {
            InitializeComponent();
        }
        float x_begin = 0.0f;

        /// <summary>
        /// These values are shown until setNumber is first called.
        /// </summary>
        string data1 = "0";
        string data2 = "0";
        string data3 = "0";
        string data4 = "0";

        /// <summary>
        /// The arguments must not be null, because do_Paint calls ToString on each one.
        /// </summary>
        public void setNumber(string _data1,string _data2, string _data3, string _data4)
        {
            data1 = _data1;
            data2 = _data2;
            data3 = _data3;
            data4 = _data4;
            this.Invalidate();
        }
        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline)
        {
            Color oColor2 = Color.FromArgb(57, 67, 83);
            Font subryFont = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float len = e.Graphics.MeasureString(txt, subryFont).Width;
            int width = this.Width - 10;
            int _width = (int)((float)width * widthp);
            int lastwidth = _width - (int)len;

            e.Graphics.DrawString(txt, subryFont, new SolidBrush(oColor2), new PointF(lastwidth / 2 + x_begin * width, 7));
            x_begin += widthp;
        }

        /// <summary>
        /// Same centring and advance as drawtitle, but drawn in the caller's colour.
        /// </summary>
        private void drawtitle_Color(PaintEventArgs e, float widthp, string txt, int isline,Color _color)
        {
            Color oColor2 = _color;
            Font subryFont = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float len = e.Graphics.MeasureString(txt, subryFont).Width;
            int width = this.Width - 10;
            int _width = (int)((float)width * widthp);
            int lastwidth = _width - (int)len;

            e.Graphics.DrawString(txt, subryFont, new SolidBrush(oColor2), new PointF(lastwidth / 2 + x_begin * width, 7));
            x_begin += widthp;
        }

        private void do_Paint(object sender, PaintEventArgs e)
        {
            // The fractions add up to 0.91. The empty strings draw nothing and only move x_begin
            // forward, which places each value at a set offset; for example, data1 starts at 0.24
            // of the width and data2 at 0.46.
            x_begin = 0;

            drawtitle(e,  0.12f, "合计", 1);
            drawtitle(e,  0.12f, "", 1);
            drawtitle_Color(e, 0.1f, data1.ToString(), 1,Color.Red);
            drawtitle_Color(e, 0.12f, "", 1, Color.Red);
            drawtitle_Color(e, 0.1f, data2.ToString(), 1, Color.Red);
            drawtitle_Color(e, 0.1f, data3.ToString(), 1, Color.Red);
            drawtitle_Color(e, 0.1f, data4.ToString(), 1, Color.Red);
            drawtitle(e, 0.15f, "", 1);
        }

        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}

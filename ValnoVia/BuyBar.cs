/*
 * Draws a one-line totals bar: a caption in the first column, three blank columns, then the item
 * count, weight and money figures in red, and a blank trailing column. Callers push the figures
 * through setNumber, which stores them and asks for a repaint. do_Paint then lays the columns out
 * left to right with the shared x_begin cursor. It uses the same column fractions as BuyList's
 * first seven fields, so the totals sit under the matching list columns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public class BuyBar : UserControl
    {
        

        
        /// <summary>
        /// Running left edge of the next column, as a fraction of the usable width. Each drawtitle
        /// or drawtitle_Color call adds its own fraction, and do_Paint sets it back to zero before
        /// the first column.
        /// </summary>
        private float x_begin = 0.0f;

        private int money = 0;
        private int weight = 0;
        private int number = 0;
        private IContainer components = null;

        public BuyBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The arguments come in the order money, weight, number, but do_Paint draws them left to
        /// right as number, weight, money.
        /// </summary>
        public void setNumber(int _money,int _weight,int _number)
        {
            money = _money;
            weight = _weight;
            number = _number;
            this.Invalidate();
        }

        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline)
        {
            Color c1 = Color.FromArgb(195, 196, 198);
            Color c2 = Color.FromArgb(57, 67, 83);
            Pen p1 = new Pen(c1, 0.3F);
            Font fnttitle = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float _width = e.Graphics.MeasureString(txt, fnttitle).Width;
            int _width_total = this.Width-10;
            int _width1 = (int)(_width_total * widthp);
            int _delta = _width1 - (int)_width;
            // Centres txt in its column. With the default width of 634, the usable width is 624
            // and a 0.07 column is 43 px. A 30 px caption leaves a delta of 13, so it starts at
            // 13/2 = 6 (integer division). The y offset is fixed at 7.
            e.Graphics.DrawString(txt, fnttitle, new SolidBrush(c2), new PointF(_delta / 2 + x_begin * _width_total, 7));
            x_begin += widthp;
        }
        private void drawtitle_Color(PaintEventArgs e, float widthp,string txt,int isline,Color _color)
        {
            Color c1 = Color.FromArgb(195, 196, 198);
            Color c2 = _color;
            Pen p1 = new Pen(c1, 0.3F);
            Font fnttitle = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float _width = e.Graphics.MeasureString(txt, fnttitle).Width;
            int _width_total = this.Width - 10;
            int _width1 = (int)(_width_total * widthp);
            int _delta = _width1 - (int)_width;
            e.Graphics.DrawString(txt, fnttitle, new SolidBrush(c2), new PointF(_delta / 2 + x_begin * _width_total, 7));
            x_begin += widthp;
        }
        private void do_Paint(object sender, PaintEventArgs e)
        {
            Color c1 = Color.FromArgb(195, 196, 198);
            Color c2 = Color.FromArgb(57, 67, 83);
            Pen p1 = new Pen(c1, 0.3F);
            Font fnttitle = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            int _height = this.Height;
            int _width = this.Width;

            
            // Without this reset, the fractions added during the last paint would carry over and
            // push every column further right.
            x_begin = 0.0f;
            drawtitle(e, 0.07f, "合计", 1);
            drawtitle(e, 0.15f, "", 1);
            drawtitle(e, 0.16f, "", 1);
            drawtitle(e, 0.18f, "", 1);
            drawtitle_Color(e, 0.09f, number.ToString(), 1,Color.Red);
            drawtitle_Color(e, 0.09f, weight.ToString(), 1, Color.Red);
            drawtitle_Color(e, 0.09f, money.ToString(), 1, Color.Red);
            drawtitle(e, 0.15f, "", 1);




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
            this.Size = new Size(634, 41);
            this.Paint += new PaintEventHandler(this.do_Paint);
            this.ResumeLayout(false);
        }

    }
}

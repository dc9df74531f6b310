/*
 * Paints a single row of grand totals in red across the control. setNumber stores four strings and
 * repaints. do_Paint lays out row 0 from left to right: an empty 10% cell, a left-aligned label
 * spanning 25%, then four centered 10% cells in the order cash, zfb, wx, money. That order differs
 * from setNumber's parameter order. x_begin is the running left edge that each drawtitle call
 * advances.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class PaidBar : UserControl
    {
        /// <summary>
        /// Left edge of the next cell as a fraction of Width; do_Paint resets it to 0 before laying
        /// out the row.
        /// </summary>
        private float x_begin = 0;
        private string wx = "0";
        private string cash = "0";
        private string zfb = "0";
        private string money = "0";

        public PaidBar()
        {
            InitializeComponent();
        }

        //设置全部合计
        public void setNumber(string _wx, string _zfb, string _cash, string _money)
        {
            // Values are stored as display strings and painted as given, with no formatting.
            this.wx = _wx;
            this.zfb = _zfb;
            this.cash = _cash;
            this.money = _money;
            this.Invalidate();
        }

        //名称 宽度 内容 是否有方框 行号 左中右
        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline, int _index, int zside)
        {
            Color drak = Color.FromArgb(195, 196, 198);
            Color iwhite = Color.Red;
            Pen pen = new Pen(drak, 0.3f);
            System.Drawing.Font font = new System.Drawing.Font("微软雅黑", 9F, (FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((byte)(224)));
            // Row 0, the only row do_Paint draws, uses 10.5-pt text instead of 9-pt.
            if (_index == 0)
                font = new System.Drawing.Font("微软雅黑", 10.5F, (FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((byte)(224)));
            float widthfont = e.Graphics.MeasureString(txt, font).Width;
            int mwidth = this.Width;
            if (zside == 0)
            {
                int allwidth = (int)(widthp * mwidth);
                int xc = allwidth - (int)widthfont;
                e.Graphics.DrawString(txt, font, new System.Drawing.SolidBrush(iwhite), new System.Drawing.PointF((xc / 2) + x_begin * mwidth, 7 + _index * 34));
            }
            if (zside == -1)
            {
                e.Graphics.DrawString(txt, font, new System.Drawing.SolidBrush(iwhite), new System.Drawing.PointF(x_begin * mwidth, 7 + _index * 34));
            }
            if (zside == 1)
            {
                e.Graphics.DrawString(txt, font, new System.Drawing.SolidBrush(iwhite), new System.Drawing.PointF((x_begin + widthp) * mwidth - widthfont, 7 + _index * 34));
            }

            x_begin += widthp;
        }

        private void drawtitle_Color(PaintEventArgs e, float widthp, string txt, int isline, Color _color)
        {
            Color drak = Color.FromArgb(195, 196, 198);
            Color iwhite = _color;
            Pen pen = new Pen(drak, 0.3f);
            System.Drawing.Font font = new System.Drawing.Font("微软雅黑", 9F, (FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((byte)(224)));


            float widthfont = e.Graphics.MeasureString(txt, font).Width;
            int mwidth = this.Width;
            int allwidth = (int)(widthp * mwidth);
            int xc = allwidth - (int)widthfont;
            // Centers the text in its cell on the fixed y of 7, in the given color, then advances
            // x_begin.
            e.Graphics.DrawString(txt, font, new System.Drawing.SolidBrush(iwhite), new System.Drawing.PointF((xc / 2) + x_begin * mwidth, 7));

            x_begin += widthp;
        }


        private void do_Paint(object sender, PaintEventArgs e)
        {
            Color drak = Color.FromArgb(195, 196, 198);
            Color iwhite = Color.FromArgb(57, 67, 83);
            Pen pen = new Pen(drak, 0.3f);
            System.Drawing.Font font = new System.Drawing.Font("微软雅黑", 9F, (FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((byte)(224)));

            int myheight = this.Height;
            int mwidth = this.Width;

            x_begin = 0;
            // With Width 634 the label spans 63.4 to 221.9 px and the cash cell spans 221.9 to
            // 285.3 px.
            drawtitle(e, 0.1f, "", 1, 0, 0);
            drawtitle(e, 0.25f, "总合计", 1, 0, -1);
            drawtitle(e, 0.1f, cash, 1, 0, 0);
            drawtitle(e, 0.1f, zfb, 1, 0, 0);
            drawtitle(e, 0.1f, wx, 1, 0, 0);
            drawtitle(e, 0.1f, money, 1, 0, 0);

        }

        private void do_Resize(object sender, EventArgs e)
        {
            // Cell positions derive from Width, so the row is repainted.
            this.Invalidate();
        }

    }
}

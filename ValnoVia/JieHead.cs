/*
 * Paints a report header as stacked 34 px rows: a centered title, subtitle and time line, then
 * five labelled money lines. setTitle stores the three heading strings and repaints at once.
 * setNumber only stores the five money strings, so they appear at the next paint, for example
 * after setTitle or a resize. SaleTitle_Paint sets x_begin back to 0 before each row, and each
 * drawing call adds its own width to it. In each money row the label is left-aligned in the first
 * 10% of the width and the value is right-aligned in the next 10%.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class JieHead : UserControl
    {
        /// <summary>
        /// Left edge of the next cell as a fraction of Width, advanced by each drawing call.
        /// </summary>
        private float x_begin = 0;
        private string title = "标题";
        private string subtitle = "副标题";
        private string timetitle = "时间";
        /// <summary>
        /// Money values start empty, so only the labels show until setNumber has been called and a
        /// paint has run.
        /// </summary>
        private string totalMoney = "";
        private string outlayMoney = "";
        private string mantissaMoney = "";
        private string commission = "";
        private string supplierMoney = "";

        public JieHead()
        {
            InitializeComponent();
        }

        public void setTitle(string _title ,string _subtitle,string _timetitle)
        {
            this.title = _title;
            this.subtitle = _subtitle;
            this.timetitle = _timetitle;
            this.Invalidate();
        }

        /// <summary>
        /// No Invalidate here; setTitle or a resize has to trigger the repaint that shows these
        /// values.
        /// </summary>
        public void setNumber(string _totalMoney, string _outlayMoney, string _mantissaMoney, string _commission, string _supplierMoney)
        {
            this.totalMoney = _totalMoney;
            this.outlayMoney = _outlayMoney;
            this.mantissaMoney = _mantissaMoney;
            this.commission = _commission;
            this.supplierMoney = _supplierMoney;
        }

        //名称 宽度 内容 是否有方框 行号 左中右
        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline, int _index, int zside)
        {
            Color drak = Color.FromArgb(195, 196, 198);
            Color iwhite = Color.FromArgb(57, 67, 83);
            Pen pen = new Pen(drak, 0.3f);
            System.Drawing.Font font = new System.Drawing.Font("微软雅黑", 12F, (FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((byte)(224)));
            // Rows 0 and 1 use a 14-pt font; rows from 2 on keep 12-pt.
            if (_index < 2)
                font = new System.Drawing.Font("微软雅黑", 14F, (FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((byte)(224)));
            float widthfont = e.Graphics.MeasureString(txt, font).Width;
            int mwidth = this.Width;
            // Centering: the gap between the cell width and the text width is split in half, so a
            // 0.99 cell centers the text across almost the whole control.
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
                // Right alignment uses the width measured with the bold font, while the text is
                // drawn in a 16-pt underlined font; the value's right edge sits at (x_begin +
                // widthp) * Width.
                System.Drawing.Font font1 = new System.Drawing.Font("微软雅黑", 16F, (FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(224)));
                e.Graphics.DrawString(txt, font1, new System.Drawing.SolidBrush(iwhite), new System.Drawing.PointF((x_begin + widthp) * mwidth - widthfont, 7 + _index * 34));
            }

            x_begin += widthp;
        }

        private void drawtitle_big(PaintEventArgs e, float widthp, string txt, int isline, int _index, int zside)
        {
            Color drak = Color.FromArgb(195, 196, 198);
            Color iwhite = Color.FromArgb(57, 67, 83);
            Pen pen = new Pen(drak, 0.3f);
            System.Drawing.Font font = new System.Drawing.Font("微软雅黑", 16F, (FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((byte)(224)));
            if (_index < 2)
                font = new System.Drawing.Font("微软雅黑", 16F, (FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((byte)(224)));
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
                // Above 1200 px of width, right-aligned text ends at the fixed x = 160 instead of
                // at the cell edge.
                if (this.Width > 1200)
                {
                    e.Graphics.DrawString(txt, font, new System.Drawing.SolidBrush(iwhite), new System.Drawing.PointF(160 - widthfont, 7 + _index * 34));
                }
                else
                {
                    e.Graphics.DrawString(txt, font, new System.Drawing.SolidBrush(iwhite), new System.Drawing.PointF((x_begin + widthp) * mwidth - widthfont, 7 + _index * 34));
                }
            }

            x_begin += widthp;
        }

        private void SaleTitle_Paint(object sender, PaintEventArgs e)
        {
            Color drak = Color.FromArgb(195, 196, 198);
            Color iwhite = Color.FromArgb(57, 67, 83);
            Pen pen = new Pen(drak, 0.3f);
            System.Drawing.Font font = new System.Drawing.Font("微软雅黑", 9F, (FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((byte)(224)));

            int myheight = this.Height;
            int mwidth = this.Width;

            x_begin = 0;
            // The title goes on row 0 in the 16-pt font, centered across 0.99 of the width.
            drawtitle_big(e, 0.99f, title, 1, 0, 0);

            x_begin = 0;
            drawtitle(e, 0.99f, subtitle, 0, 1, 0);
            x_begin = 0;
            drawtitle(e, 0.99f, timetitle, 1, 2, 0);


            x_begin = 0;
            // The label fills 0.0 to 0.1 of the width, and the value right-aligned after it ends
            // at 0.2; with Width 641 that is at about 128 px.
            drawtitle(e, 0.1f, "销售金额：", 1, 3, -1);
            drawtitle(e, 0.1f, totalMoney, 1, 3, 1);


            x_begin = 0;
            drawtitle(e, 0.1f, "费用：", 1, 4, -1);
            drawtitle(e, 0.1f, outlayMoney, 1, 4, 1);
       

            x_begin = 0;
            drawtitle(e, 0.1f, "尾数：", 1, 5, -1);
            drawtitle(e, 0.1f, mantissaMoney, 1, 5, 1);

            x_begin = 0;
            drawtitle(e, 0.1f, "服务费：", 1, 6, -1);
            drawtitle(e, 0.1f, commission, 1, 6, 1);
         

            x_begin = 0;
            drawtitle(e, 0.1f, "实存：", 1, 7, -1);
            drawtitle(e, 0.1f, supplierMoney, 1, 7, 1);



        }

        private void SaleTitle_Resize(object sender, EventArgs e)
        {

            // Positions come from Width, so the whole header is repainted.
            this.Invalidate();
        }
    }
}

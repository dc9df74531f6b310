/*
 * Shows a DataTable's name and money values in two equal columns, in rows 34 pixels high with a
 * divider under each row, on a white background. setData keeps the table and resizes the control
 * to fit it. do_Paint walks the rows and calls drawTxt once per cell, and each call moves the
 * shared x_begin by the column fraction. _index stays 0 in this class, so the highlight band
 * always covers the first row.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class BaseBoxList : UserControl
    {
        private DataTable _datatable = null;

        public BaseBoxList()
        {
            InitializeComponent();
        }


        #region 设置数据
        /// <summary>
        /// A null table is stored as null and repaints empty, leaving the height unchanged.
        /// Otherwise the height becomes rows*34+5; for example, 4 rows give 141.
        /// </summary>
        public void setData(DataTable _data)
        {


            _datatable = _data;

            if (_data == null)
            {
                this.Invalidate();
                return;
            }

            this.Height = _data.Rows.Count * 34 + 5;

            this.Invalidate();

        }
        #endregion 

        #region 绘制文字
        float x_begin = 0.0f;
        /// <summary>
        /// Centres txt in a column widthp of Width and in the 34-pixel row _index. For example,
        /// Width 300 and widthp 0.5 give a 150-pixel column; text 50 wide gives offset 100, so x =
        /// 50 + x_begin*300. The vertical position is 34*_index + (34 - Height)/2.
        /// </summary>
        private void drawTxt(PaintEventArgs e, int _index, float widthp, string txt)
        {
            Color fontline = Color.FromArgb(237, 239, 242);
            Color fonttxt = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(fontline, 0.3f);

            Font font = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float with = e.Graphics.MeasureString(txt, font).Width;
            float Height = e.Graphics.MeasureString(txt, font).Height;

            int totalWidth = this.Width;
            int widthlen = (int)(totalWidth * widthp);
            int x_offset = widthlen - (int)with;
            // The brush is released by the using block. The pen and font are disposed only after
            // the divider has been drawn with them.
            using (SolidBrush brush = new SolidBrush(fonttxt))
                e.Graphics.DrawString(txt, font, brush, new PointF(x_offset / 2 + x_begin * totalWidth, 34 * _index + (34 - Height) / 2));
            x_begin = x_begin + widthp;
            e.Graphics.DrawLine(p, 0, (_index + 1) * 34, this.Width, (_index + 1) * 34);
            p.Dispose();
            font.Dispose();

        }
        /// <summary>
        /// Uses the same layout as drawTxt but draws the text in xcolor. do_Paint in this class
        /// calls only drawTxt.
        /// </summary>
        private void drawTxt_Color(PaintEventArgs e, int _index, float widthp, string txt, Color xcolor)
        {
            Color fontline = Color.FromArgb(237, 239, 242);
            Color fonttxt = xcolor;
            Pen p = new Pen(fontline, 0.3f);

            Font font = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float with = e.Graphics.MeasureString(txt, font).Width;
            float Height = e.Graphics.MeasureString(txt, font).Height;
            int totalWidth = this.Width;
            int widthlen = (int)(totalWidth * widthp);
            int x_offset = widthlen - (int)with;
            e.Graphics.DrawString(txt, font, new SolidBrush(fonttxt), new PointF(x_offset / 2 + x_begin * totalWidth, 34 * _index + (34 - Height) / 2));
            x_begin = x_begin + widthp;
            e.Graphics.DrawLine(p, 0, (_index + 1) * 34, this.Width, (_index + 1) * 34);

        }
        #endregion 

        private int _index = 0;
        //绘图
        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;
            Color rectcolor = Color.FromArgb(243, 249, 255);
            Brush rectbrush = new SolidBrush(rectcolor);
            // The band is filled before the rows, so text and dividers draw over it.
            e.Graphics.FillRectangle(rectbrush, new RectangleF(new PointF(0, _index * 34), new SizeF(this.Width, 34)));
            if (_datatable == null)
            {
                x_begin = 0.0f;
                return;
            }
            int xrow = 0;
            foreach (DataRow dr in _datatable.Rows)
            {
                // Reset for each row; two columns of 0.5 fill the width. A row missing the name or
                // money column throws when it is read.
                x_begin = 0.0f;
                drawTxt(e, xrow, 0.5f, dr["name"].ToString());
                drawTxt(e, xrow, 0.5f, dr["money"].ToString());
                xrow = xrow + 1;
            }


        }

        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        

    }
}

/*
 * Draws a report header: a large centred title, a subtitle line, a time line, then a row of column
 * captions across the full width. Each draw helper places its text relative to a shared horizontal
 * cursor, x_begin, and then moves the cursor right by its own width fraction. The paint handler
 * therefore resets x_begin to 0 before each row, and captions within one row must be drawn left to
 * right. setTitle, IsAvg and Resize all invalidate, so the next paint recomputes every position
 * from the current Width.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class DuiHead : UserControl
    {
        /// <summary>
        /// Left edge of the next cell, as a fraction of the control width (0 is the left edge, 1
        /// the right edge).
        /// </summary>
        float x_begin = 0;
        string title = "标题";
        string subtitle = "副标题";
        string timetitle = "时间";

        public DuiHead()
        {
            InitializeComponent();
        }

        /// <summary>
        /// All three strings are replaced together; Invalidate schedules the repaint that shows
        /// them.
        /// </summary>
        public void setTitle(string _title, string _subtitle, string _timetitle)
        {
            title = _title;
            subtitle = _subtitle;
            timetitle = _timetitle;
            this.Invalidate();
        }

        /// <summary>
        /// A value of 1 selects the eight-column caption layout; any other value selects the
        /// seven-column one.
        /// </summary>
        int isAvg = 0;

        public int IsAvg
        {
            get { return isAvg; }
            set { isAvg = value; this.Invalidate(); }
        }

        /// <summary>
        /// 画表格大标
        /// </summary>
        private void drawtitle_big(PaintEventArgs e, float widthp, string txt, int isline, int _index,int zside)
        {
            //线
            Color mycolor = Color.FromArgb(195, 196, 198);
            Color mycolor_text = Color.FromArgb(57, 67, 83);
            Pen mypen = new Pen(mycolor, 0.3f);
            Font myfont = new Font("微软雅黑", 16, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            if (_index == 0)
            {
                myfont = new Font("微软雅黑", 16, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            }
            // Placement depends on the measured text width: zside 0 centres the text in its cell,
            // -1 puts it at the cell's left edge, and 1 ends it at the cell's right edge.
            float txtWidth = e.Graphics.MeasureString(txt, myfont).Width;

            int allWidth = this.Width;
            if (zside == 0)
            {
                //中
                int thisWidth = (int)(allWidth * widthp);
                // For example, with Width 641 and widthp 0.99 the cell is (int)634.59 = 634 px
                // wide. A 200 px title leaves 434 px, so it starts at 217 + x_begin * 641. The
                // row's y is 7 + _index * 34.
                int centerWidth = thisWidth - (int)txtWidth;
                e.Graphics.DrawString(txt, myfont, new SolidBrush(mycolor_text), new PointF(centerWidth / 2 + x_begin * allWidth, 7 + _index * 34));
            }
            if (zside == -1)
            {
                //左
                e.Graphics.DrawString(txt, myfont, new SolidBrush(mycolor_text), new PointF(x_begin * allWidth, 7 + _index * 34));
            }
            if (zside == 1)
            {
                //右
                e.Graphics.DrawString(txt, myfont, new SolidBrush(mycolor_text), new PointF((x_begin + widthp) * allWidth - txtWidth, 7 + _index * 34));
            }

            // Moves the cursor so that a following call in the same row starts where this cell
            // ended.
            x_begin += widthp;

        }

        /// <summary>
        /// 画表格副标
        /// </summary>
        private void drawtitle_t(PaintEventArgs e, float widthp, string txt, int isline, int _index,int zside)
        {
            //线
            Color mycolor = Color.FromArgb(195, 196, 198);
            Color mycolor_text = Color.FromArgb(57, 67, 83);
            Pen mypen = new Pen(mycolor, 0.3f);
            Font myfont = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Point, ((byte)(224)));
            if (_index == 0)
            {
                myfont = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Point, ((byte)(224)));
            }
            // Placement works the same way as for the large title, but in smaller regular text.
            // Paint uses this for rows 1 and 2, at y 41 and 75.
            float txtWidth = e.Graphics.MeasureString(txt, myfont).Width;

            int allWidth = this.Width;
            if (zside == 0)
            {
                //中
                int thisWidth = (int)(allWidth * widthp);
                int centerWidth = thisWidth - (int)txtWidth;
                e.Graphics.DrawString(txt, myfont, new SolidBrush(mycolor_text), new PointF(centerWidth / 2 + x_begin * allWidth, 7 + _index * 34));
            }
            if (zside == -1)
            {
                //左
                e.Graphics.DrawString(txt, myfont, new SolidBrush(mycolor_text), new PointF(x_begin * allWidth, 7 + _index * 34));
            }
            if (zside == 1)
            {
                //右
                e.Graphics.DrawString(txt, myfont, new SolidBrush(mycolor_text), new PointF((x_begin + widthp) * allWidth - txtWidth, 7 + _index * 34));
            }

            x_begin += widthp;

        }

        /// <summary>
        /// 画表格列标题
        /// </summary>
        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline,int _index,int zside)
        {
            //线
            Color mycolor = Color.FromArgb(0, 0, 0);
            Color mycolor_text = Color.FromArgb(57, 67, 83);
            Pen mypen = new Pen(mycolor, 0.3f);

            // Row 0 gets 10.5 pt text and every other row 9 pt; paint draws captions at index 3,
            // so they use 9 pt.
            Font myfont = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            if (_index == 0)
            {
                myfont = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            }
            float txtWidth = e.Graphics.MeasureString(txt, myfont).Width;

            int allWidth = this.Width;
            // The cell width is computed outside the alignment branches because the separator
            // below also needs it.
            int thisWidth = (int)(allWidth * widthp);
            int centerWidth = thisWidth - (int)txtWidth;

            if (zside == 0)
            {
                //中
                e.Graphics.DrawString(txt, myfont, new SolidBrush(mycolor_text), new PointF(centerWidth / 2 + x_begin * allWidth, 7 + _index * 34));
            }
            if (zside == -1)
            {
                //左
                e.Graphics.DrawString(txt, myfont, new SolidBrush(mycolor_text), new PointF(x_begin * allWidth, 7 + _index * 34));
            }
            if (zside == 1)
            {
                //右
                e.Graphics.DrawString(txt, myfont, new SolidBrush(mycolor_text), new PointF((x_begin + widthp) * allWidth - txtWidth, 7 + _index * 34));
            }

            if (isline == 1)
            {
                // Vertical separator at the cell's right edge, spanning the cell's 34 px band; at
                // index 3 it runs from y 102 to 136.
                e.Graphics.DrawLine(mypen, thisWidth + x_begin * allWidth, _index * 34, thisWidth + x_begin * allWidth, (_index + 1) * 34);
            }
            x_begin += widthp;

        }

        private void SaleTitle_Paint(object sender, PaintEventArgs e)
        {
            //基本设置
            Color mycolor = Color.FromArgb(0, 0, 0);
            Color mycolor_text = Color.FromArgb(57, 67, 83);
            Pen mypen = new Pen(mycolor, 0.3f);
            Font myfont = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            int allHeight = this.Height;
            int allWidth = this.Width;

            // Each header row restarts at the left edge because every helper advances x_begin.
            x_begin = 0;
            drawtitle_big(e, 0.99f, title, 1, 0, 0);

            x_begin = 0;
            drawtitle_t(e, 0.99f, subtitle, 0, 1, 0);

            //标题栏2
            x_begin = 0;
            drawtitle_t(e, 0.99f, timetitle, 1, 2, 0);

            // Rule at y 102 = 3 * 34, the top of the caption band (row index 3).
            e.Graphics.DrawLine(mypen, 0, 102, this.Width - 2, 102);

            x_begin = 0;

            //标题栏3
            if (isAvg == 1)
            {
                // Each layout's widths add up to 1.00: 0.16 + 7 * 0.12 in this one, and 0.16 + 6 *
                // 0.14 in the other. The last cell passes isline 0, and the right border drawn
                // below closes it.
                drawtitle(e, 0.16f, "序号", 1, 3,0);
                drawtitle(e, 0.12f, "日期", 1, 3, 0);
                drawtitle(e, 0.12f, "件数", 1, 3, 0);
                drawtitle(e, 0.12f, "销售", 1, 3, 0);
                drawtitle(e, 0.12f, "费用", 1, 3, 0);
                drawtitle(e, 0.12f, "提成", 1, 3, 0);
                drawtitle(e, 0.12f, "实存", 1, 3, 0);
                drawtitle(e, 0.12f, "均价", 0, 3, 0);
            }
            else
            {
                drawtitle(e, 0.16f, "序号", 1, 3, 0);
                drawtitle(e, 0.14f, "日期", 1, 3, 0);
                drawtitle(e, 0.14f, "件数", 1, 3, 0);
                drawtitle(e, 0.14f, "销售", 1, 3, 0);
                drawtitle(e, 0.14f, "费用", 1, 3, 0);
                drawtitle(e, 0.14f, "提成", 1, 3, 0);
                drawtitle(e, 0.14f, "实存", 0, 3, 0);
            }
            // The left, bottom and right borders use Height - 1 and Width - 1, the last pixel
            // inside the client area.
            e.Graphics.DrawLine(mypen, 0, 102, 0, this.Height - 1);
            e.Graphics.DrawLine(mypen, 0, this.Height - 1, this.Width - 1, this.Height - 1);
            e.Graphics.DrawLine(mypen, this.Width - 1, 102, this.Width - 1, this.Height - 1);


        }

        /// <summary>
        /// Every x coordinate scales with Width, so a resize needs a full redraw.
        /// </summary>
        private void SaleTitle_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}

/*
 * Draws one paged, two-column fee table directly in its Paint handler. setData stores the grouped
 * fee details and the page index, then invalidates. Painting flattens the groups through getFeeLis
 * into rows with marker entries, takes an 18-row slice for the page, resizes the control to that
 * slice and draws each row. Each row is drawn as two half-width cells by drawFeeTxt or
 * drawFeeTxt_Dash, which share the x_begin field to move from the left cell to the right. DSign
 * decides whether group title rows appear and which header captions are used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using JallaVia;
using System.Drawing.Imaging;
using TorvaniaDB;
using SelriLio;


namespace SelbeBex
{
    public partial class DayDialogBox : UserControl
    {
        public DayDialogBox()
        {
            InitializeComponent();
        }
        private Font _boxfont = new Font("微软雅黑", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(224)));
        public Font BoxFont
        {
            get { return _boxfont; }
            // Setting the font repaints the control with it.
            set { this._boxfont = value; this.Invalidate(); }
        }
        //收入类型，支出类型，供应商类型
        //收入类型用列名，支出类型用表头，供应商类型无
        private int dSign = 1;//1 表示其它收入，表头；2 表示其它开支，表头；10表示收入支出 没有表头； 
        /// <summary>
        /// DSign 1 and 10 caption the left header column 费用名称, and any other value captions it
        /// 客户名称. Only 2 captions the right column 尾数 instead of 金额. Only 10 leaves out the group
        /// title rows.
        /// </summary>
        public int DSign
        {
            get { return dSign; }
            set { this.dSign = value; this.Invalidate(); }
        }
        /// <summary>
        /// Fee details grouped as given to setData; each group needs at least one entry, because
        /// its title is read from the first one.
        /// </summary>
        private List<List<WebFeeDetail>> list = new List<List<WebFeeDetail>>();
        //每行高度
        private int itemheight = 34;
        //当前页
        private int pageindex = 1;


        /// <summary>
        /// Fraction of the width already used in the current row. It is reset to 0 for each row and
        /// grows by widthp for each drawn cell.
        /// </summary>
        private float x_begin = 0;//绘制文字间隔
        private int marginLeft = 0;//左边宽

        /// <summary>
        /// Only stores and invalidates; all paging and drawing happen in the Paint handler.
        /// </summary>
        public void setData(List<List<WebFeeDetail>> _list, int _pageindex)
        {
            this.pageindex = _pageindex;
            this.list = _list;
            this.Invalidate();
        }

        private void DayDialogBox_Paint(object sender, PaintEventArgs e)
        {
            // Rows per page: page n shows flat rows n*18 up to (n+1)*18, clamped to the row count.
            int mMargin = 18;//页数显示高度
            List<WebFeeDetail> pagelist = getFeeLis(this.list);//显示容量
            // Cells start at 1% of the width, truncated to whole pixels, so a 95-pixel box gives 0
            // and a 200-pixel one gives 2.
            float zzz = 0.01f;
            float wwwww = 0.99f;
            int allwidth = this.Width;
            int _mmsize = pagelist.Count;
            int pagebegin = pageindex * mMargin;
            int pageend = mMargin * (pageindex + 1);
            // A page starting past the last row draws nothing and keeps its height. A page
            // starting exactly at the end draws no rows and shrinks to 2 pixels.
            if (pagebegin > pagelist.Count)
            {
                return;
            }
            if (pageend > pagelist.Count)
            {
                pageend = pagelist.Count;
            }
            // The control sizes itself to the slice: 25 rows on page 1 gives rows 18 to 24, so the
            // height is 7 * 34 + 2 = 240 pixels.
            this.Height = (pageend - pagebegin) * this.itemheight + 2;


            int ddd = 0;//计数器
            for (int i = pagebegin; i < pageend; i++)
            {
                // Before the first row, a blank call draws the top border. It runs before x_begin
                // is reset, so its step of x_begin is thrown away.
                if (ddd == 0)
                {
                    drawFeeTxt(e, ddd, 0.5f, "", (int)(allwidth * zzz), 2, -1);
                }
                x_begin = 0;
                // Header marker rows carry the captions chosen by dSign.
                if (pagelist[i].name == "_标题_")
                {
                    if (dSign == 1 || dSign == 10)
                    {
                        drawFeeTxt(e, ddd, 0.5f, "费用名称", (int)(allwidth * zzz), 1, -1);
                    }
                    else
                    {
                        drawFeeTxt(e, ddd, 0.5f, "客户名称", (int)(allwidth * zzz), 1, -1);
                    }
                    if (dSign == 2)
                    {
                        drawFeeTxt(e, ddd, 0.5f, "尾数", (int)(allwidth * zzz), 1, 1);
                    }
                    else
                    {
                        drawFeeTxt(e, ddd, 0.5f, "金额", (int)(allwidth * zzz), 1, 1);
                    }

                    ddd++;
                }
                else if (pagelist[i].name == "_供应商_")
                {
                    // Group title rows are drawn left-aligned with no underline.
                    drawFeeTxt(e, ddd, 0.5f, pagelist[i].title, (int)(allwidth * zzz), 0, -1);
                    ddd++;
                }
                else
                {
                    // Ordinary entries get a dashed underline, while totals, grand totals and
                    // empty names get a solid one.
                    if (pagelist[i].name != "合计" && pagelist[i].name != "总合计" && pagelist[i].name != "")
                    {
                        drawFeeTxt_Dash(e, ddd, 0.5f, pagelist[i].name, (int)(allwidth * zzz), 1, -1);
                        drawFeeTxt_Dash(e, ddd, 0.5f, pagelist[i].money, (int)(allwidth * zzz), 1, 1);
                    }
                    else
                    {
                        drawFeeTxt(e, ddd, 0.5f, pagelist[i].name, (int)(allwidth * zzz), 1, -1);
                        drawFeeTxt(e, ddd, 0.5f, pagelist[i].money, (int)(allwidth * zzz), 1, 1);
                    }
                    ddd++;
                }
            }
            int _drawMargin = 0;
            Brush bbbb = Brushes.Black;
            Pen bppp = new Pen(bbbb);
            // The left and right borders run the height of the drawn rows and close the box
            // together with the row lines.
            e.Graphics.DrawLine(bppp, new Point((int)(allwidth * zzz) + marginLeft, _drawMargin), new Point((int)(allwidth * zzz) + marginLeft, _drawMargin + (pageend - pagebegin) * this.itemheight));
            e.Graphics.DrawLine(bppp, new Point((this.Width - 1), _drawMargin), new Point((this.Width - 1), _drawMargin + (pageend - pagebegin) * this.itemheight));
        }



        private void doPrintFee_2(PaintEventArgs e, int pageindex)
        {
        }


        /// <summary>
        /// 处理线
        /// </summary>
        /// <param name="e"></param>
        /// <param name="_index"></param>
        /// <param name="widthp"></param>
        /// <param name="txt"></param>
        /// <param name="wstart"></param>
        /// <param name="isline">1 下边线，2 上边线</param>
        private void drawFeeTxt(PaintEventArgs e, int _index, float widthp, string txt, int wstart, int isline, int zside)
        {
            int x = 0;
            int allwidth = this.Width;
            Color cc = Color.Black;
            Pen cp = new Pen(cc, 0.3f);
            Font font1 = this._boxfont;
            // The text is measured so it can be centred vertically in its row and, for right or
            // centre alignment, placed by its width.
            float x1 = e.Graphics.MeasureString(txt, font1).Width;
            float x2 = e.Graphics.MeasureString(txt, font1).Height;
            // zside -1 left-aligns at the cell start, 0 centres within widthp of the width, and 1
            // right-aligns 2 pixels before the cell end. In a 95-pixel box with x_begin 0.5, the
            // right cell ends at (0.5 + 0.5) * 95 = 95, so text 30 pixels wide starts at 63.
            if (zside == -1)
            {
                e.Graphics.DrawString(txt, font1, new SolidBrush(cc), new PointF(marginLeft + wstart + x_begin * allwidth, x + itemheight * _index + (itemheight - x2) / 2));
            }
            if (zside == 0)
            {
                int _wid = (int)(allwidth * widthp);
                int zzz = _wid - (int)x1;
                e.Graphics.DrawString(txt, font1, new SolidBrush(cc), new PointF(marginLeft + wstart + zzz / 2 + x_begin * allwidth, x + itemheight * _index + (itemheight - x2) / 2));
            }
            if (zside == 1)
            {
                e.Graphics.DrawString(txt, font1, new SolidBrush(cc), new PointF(marginLeft + wstart + (x_begin + widthp) * allwidth - x1 - 2, x + itemheight * _index + (itemheight - x2) / 2));
            }
            Brush bbbb = Brushes.Black;
            Pen bppp = new Pen(bbbb);
            // isline 1 draws a line along the bottom of row _index and 2 along its top; other
            // values draw no line. The line spans the full width from the cell offset.
            if (isline == 1)
            {
                e.Graphics.DrawLine(bppp, marginLeft + wstart, x + (_index + 1) * itemheight, allwidth + marginLeft + wstart, x + (_index + 1) * itemheight);
            }
            if (isline == 2)
            {
                e.Graphics.DrawLine(bppp, marginLeft + wstart, x + (_index) * itemheight, allwidth + marginLeft + wstart, x + (_index) * itemheight);
            }
            // Advancing x_begin makes the next call in the same row start after this cell.
            x_begin += widthp;
        }

        /// <summary>
        /// Uses the same layout as drawFeeTxt and differs only in the pen for the bottom line.
        /// </summary>
        private void drawFeeTxt_Dash(PaintEventArgs e, int _index, float widthp, string txt, int wstart, int isline, int zside)
        {
            int x = 0;
            int allwidth = this.Width;
            Color cc = Color.Black;
            Brush bbbb = Brushes.Black;
            Pen bppp = new Pen(bbbb);
            // Only the bottom line uses this dashed pen; a top line is drawn with the solid bppp1.
            bppp.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            Pen cp = new Pen(cc, 0.3f);
            Font font1 = this._boxfont;
            float x1 = e.Graphics.MeasureString(txt, font1).Width;
            float x2 = e.Graphics.MeasureString(txt, font1).Height;
            if (zside == -1)
            {
                e.Graphics.DrawString(txt, font1, new SolidBrush(cc), new PointF(marginLeft + wstart + x_begin * allwidth, x + itemheight * _index + (itemheight - x2) / 2));
            }
            if (zside == 0)
            {
                int _wid = (int)(allwidth * widthp);
                int zzz = _wid - (int)x1;
                e.Graphics.DrawString(txt, font1, new SolidBrush(cc), new PointF(marginLeft + wstart + zzz / 2 + x_begin * allwidth, x + itemheight * _index + (itemheight - x2) / 2));
            }
            if (zside == 1)
            {
                e.Graphics.DrawString(txt, font1, new SolidBrush(cc), new PointF(marginLeft + wstart + (x_begin + widthp) * allwidth - x1 - 2, x + itemheight * _index + (itemheight - x2) / 2));
            }
            Brush bbbb1 = Brushes.Black;
            Pen bppp1 = new Pen(bbbb1);
            if (isline == 1)
            {
                e.Graphics.DrawLine(bppp, marginLeft + wstart, x + (_index + 1) * itemheight, allwidth + marginLeft + wstart, x + (_index + 1) * itemheight);
            }
            if (isline == 2)
            {
                e.Graphics.DrawLine(bppp1, marginLeft + wstart, x + (_index) * itemheight, allwidth + marginLeft + wstart, x + (_index) * itemheight);
            }
            x_begin += widthp;
        }

        /// <summary>
        /// 获得总行
        /// </summary>
        private List<WebFeeDetail> getFeeLis(List<List<WebFeeDetail>> _list)
        {
            // Flattens the groups into drawable rows. With dSign 1, groups of 2 and 3 entries give
            // 2+2 + 2+3 = 9 rows; with dSign 10 the title rows are left out, giving 7.
            List<WebFeeDetail> list = new List<WebFeeDetail>();

            for (int i = 0; i < _list.Count; i++)
            {
                if (dSign != 10)
                {
                    WebFeeDetail ww = new WebFeeDetail();
                    // The group title comes from its first entry, so an empty group throws here.
                    ww.title = _list[i][0].title;
                    ww.name = "_供应商_";
                    list.Add(ww);
                }
                WebFeeDetail wf = new WebFeeDetail();
                wf.name = "_标题_";
                list.Add(wf);

                for (int j = 0; j < _list[i].Count; j++)
                {
                    list.Add(_list[i][j]);
                }
            }
            return list;
        }
    }
}

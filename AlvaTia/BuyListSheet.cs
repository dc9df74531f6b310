/*
 * Draws a purchase list as a grid of 34-pixel rows: for each group in buylistinfo.goodsList, one
 * row per goods item and then one total row for that group. setData stores the data, sizes the
 * control to fit every row and triggers a repaint. do_Paint walks the groups in order and calls
 * the draw helpers column by column, with the shared x_begin field carrying the horizontal
 * position from one call to the next. The mouse handlers turn the pointer's Y position into a row
 * index, switch the cursor over the right-hand zone and repaint.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using SelriLio;
using TorvaniaDB;

namespace AlvaTia
{
    public partial class BuyListSheet : UserControl
    {
        #region 变量

        // 事件
        public delegate void selectInvoke(string id, string ntype, int etype);

        // 变量
        private DataTable _datatable = null;
        /// <summary>
        /// Data being drawn; while it is null do_Paint draws nothing. Set it through setData so
        /// that the height is recalculated as well.
        /// </summary>
        public WebBuyList buylistinfo = null;

        /// <summary>
        /// Fraction of the control width where the next column starts. Each draw helper adds its
        /// widthp to it and do_Paint resets it to 0 at the start of every row, so a row's columns
        /// must be drawn left to right in a single pass.
        /// </summary>
        private float x_begin = 0.0f;
        /// <summary>
        /// Row under the pointer, computed as Y / itemheight, or -1 when the pointer is at or above
        /// the top edge.
        /// </summary>
        private int _index = 0;
        /// <summary>
        /// Row height used for hit testing; it must match the literal 34 used by setData and the
        /// draw helpers.
        /// </summary>
        private int itemheight = 34;

        #endregion

        #region 事件声明
        public event selectInvoke OnItemSelect;
        #endregion

        public BuyListSheet()
        {
            InitializeComponent();
        }

        #region 方法

        public void setData(WebBuyList _data)
        {
            this.buylistinfo = _data;
            if (_data != null)
            {
                // Adds 5 pixels below the last row.
                this.Height = getRows(_data)*34+5;
            }

            this.Invalidate();
        }

        /// <summary>
        /// Counts every item row plus one total row per group. For example, groups holding 2 and 3
        /// items give 2+1+3+1 = 7 rows, so setData sets the height to 7*34+5 = 243.
        /// </summary>
        private int getRows(WebBuyList _data)
        {
            int result = 0;

            for (int i = 0; i < _data.goodsList.Count; i++)
            {
                for (int j = 0; j < _data.goodsList[i].goodsList.Count; j++)
                {
                    result++;
                }

                result++;
            }

            return result;
        }

        /// <summary>
        /// Centres txt in a column widthp of the control wide, starting at x_begin. With Width 700,
        /// x_begin 0.08, widthp 0.14 and text 40 px wide, the column is 98 px, startW is 58, and x
        /// is 58/2 (integer division) + 56 = 85. The text is centred vertically in row _index.
        /// </summary>
        private void drawTxt_Short(PaintEventArgs e, int _index, float widthp, string txt)
        {
            Color XiColor2 = Color.FromArgb(195, 196, 198);
            Color XiColor1 = Color.FromArgb(57, 67, 83);
            Pen pencellB = new Pen(XiColor2, 0.3f);
            Font xfont = new Font("微软雅黑", (float)9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0xE0)));

            float txtWidth = e.Graphics.MeasureString(txt, xfont).Width;
            float txtHeight = e.Graphics.MeasureString(txt, xfont).Height;

            int totalWidth = this.Width;
            int toatlWidth1 = ((int)(totalWidth * widthp));
            int startW = toatlWidth1 - (int)(txtWidth);

            SolidBrush xbrush = new SolidBrush(XiColor1);
            e.Graphics.DrawString(txt, xfont, xbrush,
                new PointF(startW/2 + x_begin * totalWidth, 34 * _index + (34 - txtHeight) / 2));

            x_begin += widthp;

            // The bottom separator starts at 8% of the width, so the first item column, 0.08 wide
            // in do_Paint, has no line under it.
            e.Graphics.DrawLine(pencellB, (int)(this.Width * 0.08), (_index + 1) * 34, this.Width, (_index + 1) * 34);

            e.Graphics.DrawLine(pencellB, 1, _index * 34, 1, (_index + 1) * 34);
            e.Graphics.DrawLine(pencellB, this.Width - 1, _index * 34, this.Width - 1, (_index + 1) * 34);

            xbrush.Dispose();
            xfont.Dispose();
            pencellB.Dispose();
        }

        /// <summary>
        /// Same as drawTxt_Short, except that the bottom separator spans the full width; do_Paint
        /// uses it for group total rows.
        /// </summary>
        private void drawTxt(PaintEventArgs e, int _index, float widthp, string txt)
        {
            Color XiColor2 = Color.FromArgb(195, 196, 198);
            Color XiColor1 = Color.FromArgb(57, 67, 83);
            Pen pencellB = new Pen(XiColor2, 0.3f);
            Font xfont = new Font("微软雅黑", (float)9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0xE0)));

            float txtWidth = e.Graphics.MeasureString(txt, xfont).Width;
            float txtHeight = e.Graphics.MeasureString(txt, xfont).Height;

            int totalWidth = this.Width;
            int toatlWidth1 = ((int)(totalWidth * widthp));
            int startW = toatlWidth1 - (int)(txtWidth);

            SolidBrush xbrush = new SolidBrush(XiColor1);
            e.Graphics.DrawString(txt, xfont, xbrush,
                new PointF(startW / 2 + x_begin * totalWidth, 34 * _index + (34 - txtHeight) / 2));

            x_begin += widthp;

            e.Graphics.DrawLine(pencellB, 0, (_index + 1) * 34, this.Width, (_index + 1) * 34);
            e.Graphics.DrawLine(pencellB, 1, _index * 34, 1, (_index + 1) * 34);
            e.Graphics.DrawLine(pencellB, this.Width - 1, _index * 34, this.Width - 1, (_index + 1) * 34);

            xbrush.Dispose();
            xfont.Dispose();
            pencellB.Dispose();
        }

        /// <summary>
        /// Variant that draws the text in the caller's colour under a lighter full-width separator,
        /// with no side borders.
        /// </summary>
        private void drawTxt_Color(PaintEventArgs e, int _index, float widthp, string txt, Color xcolor)
        {
            Color XiColor2 = Color.FromArgb(237, 239, 242);
            Color XiColor1 = xcolor;
            Pen pencellB = new Pen(XiColor2, 0.3f);
            Font xfont = new Font("微软雅黑", (float)9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0xE0)));

            float txtWidth = e.Graphics.MeasureString(txt, xfont).Width;
            float txtHeight = e.Graphics.MeasureString(txt, xfont).Height;

            int totalWidth = this.Width;
            int toatlWidth1 = ((int)(totalWidth * widthp));
            int startW = toatlWidth1 - (int)(txtWidth);

            e.Graphics.DrawString(txt, xfont, new SolidBrush(XiColor1),
                new PointF(startW / 2 + x_begin * totalWidth, 34 * _index + (34 - txtHeight) / 2));

            x_begin += widthp;

            e.Graphics.DrawLine(pencellB, 0, (_index + 1) * 34, this.Width, (_index + 1) * 34);
        }

        #endregion

        #region 事件
        /// <summary>
        /// Draws every item column set, whose widths (0.08 through 0.12) sum to 1.0 of the width.
        /// The first column draws empty text, leaving that space blank.
        /// </summary>
        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;

            Color ColorTb1 = Color.FromArgb(243, 249, 255);
            Brush XibrushTb1 = new SolidBrush(ColorTb1);
            
            if(this.buylistinfo==null)
            {
                return;
            }

            int nowi = 0;

            for (int i = 0; i < buylistinfo.goodsList.Count; i++)
            {
                List<WebBuyGoodsInfo> xlist = buylistinfo.goodsList[i].goodsList;
                for (int j = 0; j < xlist.Count; j++)
                {
                    // Each row restarts from the left edge, because the helpers only ever advance
                    // x_begin.
                    x_begin = 0.0f;

                    this.drawTxt_Short(e, nowi, 0.08f, "");
                    this.drawTxt_Short(e, nowi, 0.14f, xlist[j].supplierName.ToString());
                    this.drawTxt_Short(e, nowi, 0.18f, xlist[j].goodsName.ToString());
                    this.drawTxt_Short(e, nowi, 0.10f, xlist[j].goodsNumber.ToString());
                    this.drawTxt_Short(e, nowi, 0.10f, xlist[j].goodsWeight.ToString());
                    this.drawTxt_Short(e, nowi, 0.18f, xlist[j].goodsPrice.ToString() + "元/" + TorvaniaData.IntToUnit(xlist[j].unit));

                    this.drawTxt_Short(e, nowi, 0.1f, xlist[j].goodsMoney.ToString());
                    this.drawTxt_Short(e, nowi, 0.12f, TorvaniaData.ShortString(xlist[j].cityName.ToString()));

                    nowi++;

                }
                // The total row's widths also sum to 1.0. The 0.02 and 0.06 columns share the
                // first item column, and the remaining columns line up with the item columns: "合计"
                // under goods name, the totals under number, weight and money.
                x_begin = 0.0f;
                this.drawTxt(e, nowi, 0.02f, "");
                this.drawTxt(e, nowi, 0.06f, buylistinfo.goodsList[i].summation.consignDate);
                this.drawTxt(e, nowi, 0.14f, "");
                this.drawTxt(e, nowi, 0.18f, "合计");
                this.drawTxt(e, nowi, 0.10f, buylistinfo.goodsList[i].summation.totalNumber.ToString());
                this.drawTxt(e, nowi, 0.1f, buylistinfo.goodsList[i].summation.totalWeight.ToString());
                this.drawTxt(e, nowi, 0.18f, "");
                this.drawTxt(e, nowi, 0.1f, buylistinfo.goodsList[i].summation.totalMoney.ToString());

                this.drawTxt(e, nowi, 0.12f, "");
                
                nowi++;
            }
            
        }

        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Over the rightmost 15% of (Width - 10) the cursor becomes a hand. For example, with
        /// Width 710 this happens when X &gt; 595.
        /// </summary>
        private void do_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.Y <= 0)
            {
                _index = -1;
            }
            else
            {
                _index = e.Location.Y / itemheight;
                if (e.Location.X > ((this.Width - 10) * 0.85))
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }

            this.Invalidate();
        }

        /// <summary>
        /// Classifies the click by X. With Width 710, 595 &lt; X &lt; 630 gives xtype 1 and 630
        /// &lt; X &lt; 693 gives xtype 2. Anything else, including a click exactly on a boundary,
        /// gives 0.
        /// </summary>
        private void do_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Location.Y <= 0)
            {
                _index = -1;
            }
            else
            {
                _index = e.Location.Y / itemheight;
            }

            int x = e.Location.X;
            int xtype = 0;

            if (x > ((this.Width - 10) * 0.85) && x < ((this.Width - 10) * 0.9))
            {
                xtype = 1;
            }
            else if (x > ((this.Width - 10) * 0.9) && x < ((this.Width - 10) * 0.99))
            {
                xtype = 2;
            }
            else
            {
                xtype = 0;
            }
            
            if (OnItemSelect != null)
            {
                // When a handler is attached, this returns without repainting if there is no table
                // or the row index is past its last row.
                if (_datatable == null || _index >= _datatable.Rows.Count)
                {
                    return;
                }
            }

            this.Invalidate();
        }
        #endregion
    }
}

/*
 * Paints one page of a goods table straight onto the control surface with GDI+ text and lines.
 * setData supplies the row list and page number. On each Paint the handler takes up to pagesize
 * rows and, for each row, calls drawTxt or drawTxt_Dash once per cell from left to right. The
 * helpers share the x_begin field as a cursor: each one draws its text in the cell that starts at
 * x_begin, draws an optional rule, then advances x_begin, so the handler must reset it to 0 before
 * every row. The kind of each row is chosen from marker values in supplierName, supplierId and
 * goodsName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using SelriLio;

namespace SelbeBex
{
    public partial class DayDialogSheet : UserControl
    {
        /// <summary>
        /// Rows for every page. Paint reads only the slice for pageindex, and an empty list paints
        /// nothing.
        /// </summary>
        private List<WebJieGoodsInfo> _mlist = new List<WebJieGoodsInfo>();
        private int marginLeft = 0;
        private int pagecount = 0;
        /// <summary>
        /// Rows per page. With 40 rows, zero-based page 2 shows items 36 to 39.
        /// </summary>
        private int pagesize = 18;
        /// <summary>
        /// Zero-based page to paint. When it is above 1000, the cell helpers shift all text and
        /// rules down 95 pixels.
        /// </summary>
        private int pageindex = 0;
        /// <summary>
        /// Row height in pixels: row n spans n*34 to (n+1)*34, before any 95 pixel shift.
        /// </summary>
        private int itemheight = 34;
        /// <summary>
        /// Left edge of the next cell as a fraction of the control width. Each helper call advances
        /// it, and Paint resets it for every row.
        /// </summary>
        private float x_begin = 0;
        public DayDialogSheet()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the list reference and the page. Nothing here repaints, so new data appears on
        /// the next Paint.
        /// </summary>
        public void setData(List<WebJieGoodsInfo> _list, int _pageindex)
        {
            this._mlist = _list;
            this.pageindex = _pageindex;
        }
        /// <summary>
        /// Draws one cell of row _index whose width is widthp of the control width. zside picks the
        /// alignment: -1 is left with 2 px padding, 0 is centered, 1 is flush right to the cell's
        /// right edge. isline adds a solid rule: 1 runs along the row's bottom and 3 along its top,
        /// both across the full width, and 2 is a vertical rule 14 px right of the cell's right
        /// edge.
        /// </summary>
        private void drawTxt(PaintEventArgs e, int _index, float widthp, string txt, int isline, int zside)
        {
            int y = 0;

            if (pageindex > 1000)
            {
                y = 95;
            }

            Color myColor = Color.Black;
            Pen myPen = new Pen(myColor, 0.3f);
            Font myfont = new Font("微软雅黑", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(224)));
            SolidBrush textBrush = new SolidBrush(myColor);
            float size_x = e.Graphics.MeasureString(txt, myfont).Width;
            float size_y = e.Graphics.MeasureString(txt, myfont).Height;
            int wwidth = this.Width;
            // Text is centered vertically in the row: a 17 px tall string in a 34 px row starts
            // 8.5 px below the row top.
            if (zside == -1)
            {
                e.Graphics.DrawString(txt, myfont, textBrush, new PointF(this.marginLeft + x_begin * wwidth + 2, y + itemheight * _index + (itemheight - size_y) / 2));
            }
            if (zside == 0)
            {
                // With a 763 px control and widthp 0.06, the cell is 45 px wide. A 25 px string
                // leaves 20 px, so it starts 10 px into the cell. all_mar is an integer, so an odd
                // margin loses half a pixel.
                int all_w = (int)(wwidth * widthp);
                int all_mar = all_w - (int)size_x;
                e.Graphics.DrawString(txt, myfont, textBrush, new PointF(this.marginLeft + all_mar / 2 + x_begin * wwidth, y + itemheight * _index + (itemheight - size_y) / 2));
            }
            if (zside == 1)
            {
                e.Graphics.DrawString(txt, myfont, textBrush, new PointF(this.marginLeft + (x_begin + widthp) * wwidth - size_x, y + itemheight * _index + (itemheight - size_y) / 2));
            }
            // x_begin advances before the rules are drawn, so rule 2 sits past the right edge of
            // this cell rather than its left.
            x_begin += widthp;

            SolidBrush drawBrush = new SolidBrush(Color.Black);
            Pen drawPen = new Pen(drawBrush);
            drawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            Pen _pen2 = new Pen(drawBrush);
            if (isline == 1)
            {
                e.Graphics.DrawLine(_pen2, marginLeft + 2, y + (_index + 1) * itemheight, wwidth - marginLeft - 2, y + (_index + 1) * itemheight);
            }
            if (isline == 2)
            {
                e.Graphics.DrawLine(_pen2, (x_begin * wwidth) + 14, (y + _index * itemheight), (x_begin * wwidth) + 14, (y + (_index + 1) * itemheight));
            }
            if (isline == 3)
            {
                e.Graphics.DrawLine(_pen2, marginLeft + 2, y + _index * itemheight, wwidth - marginLeft - 2, y + _index * itemheight);
            }
            myPen.Dispose();
            myfont.Dispose();
            textBrush.Dispose();
            drawPen.Dispose();
            _pen2.Dispose();
            drawBrush.Dispose();
        }
        /// <summary>
        /// Draws a cell the same way as drawTxt, except that a bottom rule (isline 1) is dashed.
        /// Paint uses it for ordinary goods rows, so header and total rows keep solid rules.
        /// </summary>
        private void drawTxt_Dash(PaintEventArgs e, int _index, float widthp, string txt, int isline, int zside)
        {
            int y = 0;

            if (pageindex > 1000)
            {
                y = 95;
            }

            Color myColor = Color.Black;
            Pen myPen = new Pen(myColor, 0.3f);
            Font myfont = new Font("微软雅黑", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(224)));
            float size_x = e.Graphics.MeasureString(txt, myfont).Width;
            float size_y = e.Graphics.MeasureString(txt, myfont).Height;
            int wwidth = this.Width;
            SolidBrush textBrush = new SolidBrush(myColor);
            if (zside == -1)
            {
                e.Graphics.DrawString(txt, myfont, textBrush, new PointF(this.marginLeft + x_begin * wwidth + 2, y + itemheight * _index + (itemheight - size_y) / 2));
            }
            if (zside == 0)
            {
                int all_w = (int)(wwidth * widthp);
                int all_mar = all_w - (int)size_x;
                e.Graphics.DrawString(txt, myfont, textBrush, new PointF(this.marginLeft + all_mar / 2 + x_begin * wwidth, y + itemheight * _index + (itemheight - size_y) / 2));
            }
            if (zside == 1)
            {
                e.Graphics.DrawString(txt, myfont, textBrush, new PointF(this.marginLeft + (x_begin + widthp) * wwidth - size_x, y + itemheight * _index + (itemheight - size_y) / 2));
            }
            x_begin += widthp;

            SolidBrush drawBrush = new SolidBrush(Color.Black);
            Pen drawPen = new Pen(drawBrush);
            drawPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            Pen _pen2 = new Pen(drawBrush);
            if (isline == 1)
            {
                e.Graphics.DrawLine(drawPen, marginLeft + 2, y + (_index + 1) * itemheight, wwidth - marginLeft - 2, y + (_index + 1) * itemheight);
            }
            if (isline == 2)
            {
                e.Graphics.DrawLine(_pen2, (x_begin * wwidth) + 14, (y + _index * itemheight), (x_begin * wwidth) + 14, (y + (_index + 1) * itemheight));
            }
            if (isline == 3)
            {
                e.Graphics.DrawLine(_pen2, marginLeft + 2, y + _index * itemheight, wwidth - marginLeft - 2, y + _index * itemheight);
            }
            myPen.Dispose();
            myfont.Dispose();
            textBrush.Dispose();
            drawPen.Dispose();
            _pen2.Dispose();
            drawBrush.Dispose();
        }

        /// <summary>
        /// Paints the current page: takes the slice, draws a top border, draws each row according
        /// to its kind, then adds left and right borders as tall as the rows drawn.
        /// </summary>
        private void DayDialogSheet_Paint(object sender, PaintEventArgs e)
        {
            int wwidth = this.Width;
            int y = 0;

            SolidBrush drawBrush = new SolidBrush(Color.Black);
            Pen drawPen = new Pen(drawBrush);
            if (_mlist.Count < 1)
            {
                return;
            }
            int beginindex = (pageindex - 1) * pagesize;
            int endindex = pageindex * pagesize;

            // Slice for the zero-based pageindex, clamped to the end of the list; page 0 with 18
            // rows per page covers items 0 to 17.
            beginindex = (pageindex) * pagesize;
            endindex = (pageindex + 1) * pagesize;
            if (endindex > _mlist.Count)
            {
                endindex = _mlist.Count;
            }

            int cur_row = 0;
            float move_x = 0;
            for (int i = beginindex; i < endindex; i++)
            {
                // An empty 0.01 cell with isline 3 draws the table's top border above the first
                // row. The x_begin it advances is reset just below.
                if (i == beginindex)
                {
                    drawTxt(e, cur_row, 0.01f, "", 3, -1);
                }

                // Each row starts again at the left edge; without this reset, cells would drift
                // further right on every row.
                x_begin = 0;
                // Header row marker: the cells are fixed column titles. The name column is 0.13
                // wide, followed by fourteen 0.06 columns, 0.97 of the width in all. After the
                // eighth 0.06 column x_begin is 0.61, so that column's isline 2 rule sits at
                // 0.61*763+14, about 479 px.
                if (_mlist[i].supplierName == "_标题_")
                {
                    drawTxt(e, cur_row, 0.13f, "商品名称", 0, -1);
                    drawTxt(e, cur_row, 0.06f, "件数", 0, 1);
                    drawTxt(e, cur_row, 0.06f, "重量", 0, 1);
                    drawTxt(e, cur_row, 0.06f, "均价", 0, 1);
                    
                    drawTxt(e, cur_row, 0.06f, "包装", 0, 1);
                    drawTxt(e, cur_row, 0.06f, "过磅", 0, 1);
                    drawTxt(e, cur_row, 0.06f, "合计", 0, 1);
                    drawTxt(e, cur_row, 0.06f, "服务", 0, 1);
                    drawTxt(e, cur_row, 0.06f, "实存", 2, 1);
                    drawTxt(e, cur_row, 0.06f, "前存", 0, 1);
                    drawTxt(e, cur_row, 0.06f, "进货", 0, 1);
                    drawTxt(e, cur_row, 0.06f, "销售", 0, 1);
                    drawTxt(e, cur_row, 0.06f, "报损", 0, 1);
                    drawTxt(e, cur_row, 0.06f, "库存", 0, 1);
                    drawTxt(e, cur_row, 0.06f, "货差", 1, 1);
                    cur_row ++;
                }
                else if (_mlist[i].supplierId == "-1")
                {
                    // Supplier heading row (supplierId "-1"): the name, then one blank 0.48 cell
                    // ending at the same 0.61 mark, so its vertical rule lines up with the
                    // header's. A last blank cell with isline 3 draws a full-width rule along the
                    // row's top.
                    drawTxt(e, cur_row, 0.13f, _mlist[i].supplierName, 0, -1);
                    drawTxt(e, cur_row, 0.48f, "", 2, -1);
                    drawTxt(e, cur_row, 0.06f, "", 3, -1);
                    cur_row ++;
                }
                else
                {
                    // Ordinary goods rows get dashed bottom rules. Rows named 合计 or 总合计, or with
                    // an empty name, take the else branch, which has solid rules and otherwise the
                    // same cells.
                    if (_mlist[i].goodsName != "合计" && _mlist[i].goodsName != "总合计" && _mlist[i].goodsName!="")
                    {
                        drawTxt(e, cur_row, 0.13f, _mlist[i].goodsName, 0, -1);
                        
                        // Cells follow the header order. saleNumber also fills the 销售 column, and
                        // stockNumber fills both 进货 and 库存.
                        drawTxt_Dash(e, cur_row, 0.06f, _mlist[i].saleNumber, 0, 1);
                        drawTxt_Dash(e, cur_row, 0.06f, _mlist[i].saleWeight, 0, 1);
                        drawTxt_Dash(e, cur_row, 0.06f, _mlist[i].goodsPrice, 0, 1);
                        
                        drawTxt_Dash(e, cur_row, 0.06f, _mlist[i].packMoney, 0, 1);
                        drawTxt_Dash(e, cur_row, 0.06f, _mlist[i].weightMoney, 0, 1);
                        drawTxt_Dash(e, cur_row, 0.06f, _mlist[i].totalMoney, 0, 1);
                        drawTxt_Dash(e, cur_row, 0.06f, _mlist[i].consignMoney, 0, 1);
                        drawTxt_Dash(e, cur_row, 0.06f, _mlist[i].supplierMoney, 2, 1);
                        drawTxt_Dash(e, cur_row, 0.06f, _mlist[i].preStockNumber, 0, 1);
                        drawTxt_Dash(e, cur_row, 0.06f, _mlist[i].stockNumber, 0, 1);
                        drawTxt_Dash(e, cur_row, 0.06f, _mlist[i].saleNumber, 0, 1);
                        drawTxt_Dash(e, cur_row, 0.06f, _mlist[i].lossNumber, 0, 1);
                        drawTxt_Dash(e, cur_row, 0.06f, _mlist[i].stockNumber, 0, 1);
                        drawTxt_Dash(e, cur_row, 0.06f, _mlist[i].numberDiff, 1, 1);
                    }
                    else
                    {
                        drawTxt(e, cur_row, 0.13f, _mlist[i].goodsName, 0, -1);

                        drawTxt(e, cur_row, 0.06f, _mlist[i].saleNumber, 0, 1);
                        drawTxt(e, cur_row, 0.06f, _mlist[i].saleWeight, 0, 1);
                        drawTxt(e, cur_row, 0.06f, _mlist[i].goodsPrice, 0, 1);
                        
                        drawTxt(e, cur_row, 0.06f, _mlist[i].packMoney, 0, 1);
                        drawTxt(e, cur_row, 0.06f, _mlist[i].weightMoney, 0, 1);
                        drawTxt(e, cur_row, 0.06f, _mlist[i].totalMoney, 0, 1);
                        drawTxt(e, cur_row, 0.06f, _mlist[i].consignMoney, 0, 1);
                        drawTxt(e, cur_row, 0.06f, _mlist[i].supplierMoney, 2, 1);
                        drawTxt(e, cur_row, 0.06f, _mlist[i].preStockNumber, 0, 1);
                        drawTxt(e, cur_row, 0.06f, _mlist[i].stockNumber, 0, 1);
                        drawTxt(e, cur_row, 0.06f, _mlist[i].saleNumber, 0, 1);
                        drawTxt(e, cur_row, 0.06f, _mlist[i].lossNumber, 0, 1);
                        drawTxt(e, cur_row, 0.06f, _mlist[i].stockNumber, 0, 1);
                        drawTxt(e, cur_row, 0.06f, _mlist[i].numberDiff, 1, 1);
                    }
                    cur_row ++;

                }
            }
            // Both branches draw the same side borders, from the top down to the last row drawn;
            // only the branch where pagecount equals pageindex also resets x_begin.
            if (pagecount == pageindex)
            {
                e.Graphics.DrawLine(drawPen, new Point(2 + marginLeft, y), new Point(2 + marginLeft, y + cur_row * itemheight));
                e.Graphics.DrawLine(drawPen, new Point(wwidth - 2 - marginLeft, y), new Point(wwidth - 2 - marginLeft, y + cur_row * itemheight));

                x_begin = 0;
            }
            else
            {
                e.Graphics.DrawLine(drawPen, new Point(2 + marginLeft, y), new Point(2 + marginLeft, y + cur_row * itemheight));
                e.Graphics.DrawLine(drawPen, new Point(wwidth - 2 - marginLeft, y), new Point(wwidth - 2 - marginLeft, y + cur_row * itemheight));
            }
        }
    }
}

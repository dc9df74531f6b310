/*
 * Draws a paginated A4 sales table through a PrintDocument's PrintPage event. Each page event
 * draws a title, a subtitle, a header row and the slice of the item list that printpagesize allots
 * to the current page, plus border lines, a shop footer and a page counter. It then advances
 * printpageindex and sets HasMorePages while pages remain. drawTxt lays out cells left to right
 * through the shared x_begin field, which every row resets to 0 before its first cell. The form's
 * arrow-key handler and Dispose are here as well.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelriLio;
using TorvaniaDB;
using System.Drawing.Printing;

namespace MileDor
{
    public partial class SaleGoodsReport : Form
    {
        /// <summary>
        /// Runs on each PrintPage event: printmode 1 draws nothing, and any other mode draws the A4
        /// table from print_orderlist and billshopinfo.
        /// </summary>
        private void print_rebill_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (printmode == 1)
            {
                
            }
            else
            {
                A4Bill_Price(e, print_orderlist, billshopinfo);
            }
        }

         

        //A4纸 销售价格标签
        private void A4Bill_Price(PrintPageEventArgs e, List<SaleGoodsInfo> _itemlist, WebBilShopInfo _billinfo)
        {

            // Draws nothing once printpageindex has passed pagecount, so a page event raised after
            // the last page leaves the page blank.
            if (!(pagecount < printpageindex)) { } else return;
            // PaperSize is given in hundredths of an inch, so 826 x 1164 is about 8.26 x 11.64
            // inches; drawTxt hard-codes the same 826 width, so its column fractions fit this
            // sheet.
            print_rebill.DefaultPageSettings.PaperSize = new PaperSize("A4", 826, 1164);
            print_rebill.DefaultPageSettings.Margins.Left = 2;
            float billwidth = print_rebill.DefaultPageSettings.PaperSize.Width;
            float billheight = print_rebill.DefaultPageSettings.PaperSize.Height;
            
            Brush blackBrush = Brushes.Black;
            Pen dashLine_Pen = new Pen(blackBrush);
            dashLine_Pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            //画笔
            Pen dashLine = new Pen(blackBrush);
            StringFormat drawFormat = new StringFormat();
            //字体
            Font TitleFont = new System.Drawing.Font("微软雅黑", 14, FontStyle.Bold);
            Font TitleFont_t = new System.Drawing.Font("微软雅黑", 12, FontStyle.Bold);
            Font fontsouce = new System.Drawing.Font("微软雅黑", 10, FontStyle.Bold);
            Font fontsizeMin = new System.Drawing.Font("微软雅黑", 8, FontStyle.Bold);
            Font fontind_s = new System.Drawing.Font("微软雅黑", 6, FontStyle.Bold);


            // Top rule of the table at y=75, which is where row index 0 (the header row) begins in
            // drawTxt.
            e.Graphics.DrawLine(dashLine, new Point(3 + marginLeft, 75), new Point((int)billwidth - 24 - marginLeft, 75));
            #region 标题，副标题
            //标题
            string titlestr = TorvaniaData._SHOPBILL_.coName+ "销售表";

            float sa = e.Graphics.MeasureString(titlestr, TitleFont).Width;

            // Centers the title: with billwidth 826 and a title 200 wide, it starts at 313 plus
            // marginLeft.
            float titaddr = (billwidth - sa) / 2;
            e.Graphics.DrawString(titlestr, TitleFont, blackBrush, new PointF(titaddr + marginLeft, 10), drawFormat);

            //副标题 
            string txt = this.msubtitle;

            float tital_t = e.Graphics.MeasureString(txt, fontsouce).Width;
            float start_t = (billwidth - tital_t) / 2;
            e.Graphics.DrawString(txt, fontsouce, blackBrush, new PointF(start_t + marginLeft, 50), drawFormat);//50
            #endregion
            
            int width = 70;
            // x_begin is the left edge of the next cell as a fraction of the paper width. The
            // header widths add up to 0.96, so the last column ends near 793 units.
            this.x_begin = 0;
            drawTxt(e, 0,0.06f, "序号", 0, 1);
            drawTxt(e, 0,0.16f, "商品名称", 0, 1);
            drawTxt(e, 0,0.08f, "件数", 0, 1);
            drawTxt(e, 0,0.08f, "重量", 0, 1);
            drawTxt(e, 0, 0.08f, "单价", 0, 1);
            drawTxt(e, 0, 0.08f, "单位", 0, 1);
            drawTxt(e,0, 0.1f, "包装费", 0, 1);
            drawTxt(e,0, 0.1f, "过磅费", 0, 1);
            drawTxt(e, 0, 0.14f, "供应商", 0, 1);
            // Only the last cell passes isline 1, so the rule under the row is drawn once per row.
            // Every cell passes zside 1, so text is right-aligned in its column.
            drawTxt(e, 0, 0.08f, "合计", 1, 1);
            int heigth = 27;

            // Picks this page's slice of the list: with printpagesize 30 on page 2 it takes items
            // 30 to 59. The end is clamped to the list size, so the last page may be shorter.
            int start_index = (printpageindex - 1) * printpagesize;
            int end_index = printpageindex * printpagesize;
            if (end_index > _itemlist.Count) end_index = _itemlist.Count;


            // itemid is the row index on this page and starts at 1, below the header. The serial
            // column prints i+1 instead, so numbering continues across pages.
            int itemid = 1;
            float totalNumber = 0;
            for (int i = start_index; i < end_index; i++)
            {
                // Resetting x_begin starts each row at the left edge; without it, the cells would
                // keep moving right.
                this.x_begin = 0;
                
                drawTxt(e, itemid, 0.06f, (i+1).ToString(), 0, 1);
                
                drawTxt(e, itemid, 0.16f, _itemlist[i].goodsName, 0, 1);
                drawTxt(e, itemid, 0.08f, _itemlist[i].goodsNumber, 0, 1);
                drawTxt(e, itemid, 0.08f, _itemlist[i].goodsWeight, 0, 1);
                drawTxt(e, itemid, 0.08f, _itemlist[i].goodsPrice, 0, 1);
                drawTxt(e, itemid, 0.08f, _itemlist[i].unit, 0, 1);
                drawTxt(e, itemid, 0.1f, _itemlist[i].packRate, 0, 1);
                drawTxt(e, itemid, 0.1f, _itemlist[i].weightRate, 0, 1);
                drawTxt(e, itemid, 0.14f, _itemlist[i].supplierName, 0, 1);
                drawTxt(e, itemid, 0.08f, _itemlist[i].totalMoney, 1, 1);    
                itemid++;
            }

             
            if (pagecount == printpageindex)
            {
                
                
                // After the loop itemid is rows+1, so the side borders run from y=75 down to
                // 75+34*(rows+1), the rule under the last row. With 10 rows that is 449.
                e.Graphics.DrawLine(dashLine, new Point(2 + marginLeft, 75), new Point(2 + marginLeft, (itemid) * 34 + 28 + 47));
                e.Graphics.DrawLine(dashLine, new Point((int)billwidth - 24 - marginLeft, 75), new Point((int)billwidth - 24 - marginLeft, (itemid) * 34 + 28 + 47));
            }
            else {
                e.Graphics.DrawLine(dashLine, new Point(2 + marginLeft, 75), new Point(2 + marginLeft, (itemid) * 34 + 28 + 47));
                e.Graphics.DrawLine(dashLine, new Point((int)billwidth - 24 - marginLeft, 75), new Point((int)billwidth - 24 - marginLeft, (itemid) * 34 + 28 + 47));
            }
            // Footer rule 65 units above the bottom edge (1099 on this sheet), with the shop
            // address and hotline drawn just below it.
            e.Graphics.DrawLine(dashLine, new Point(2 + marginLeft, (int)billheight - 65), new Point((int)billwidth - 24 - marginLeft, (int)billheight - 65));


            #region 店铺信息
             
            
            string b1 = TorvaniaData._SHOPBILL_.shopAddress;
            e.Graphics.DrawString(b1, fontsouce, blackBrush, new PointF(35 + marginLeft, (int)billheight - 60), drawFormat);
            string phonstr="服务热线："+TorvaniaData._SHOPBILL_.complaintName+" "+TorvaniaData._SHOPBILL_.complaintTel;
            e.Graphics.DrawString(phonstr, fontsouce, blackBrush, new PointF(435 + marginLeft, (int)billheight - 60), drawFormat);
 
              
            #endregion

            if (pagecount > 0)
            {
                // Page counter such as "2/5", placed so its right edge sits at x=776 plus
                // marginLeft.
                string str = printpageindex.ToString() + "/" + pagecount.ToString();
                int ptwidth = (int)e.Graphics.MeasureString(str, fontsizeMin).Width;
                e.Graphics.DrawString(str, fontsizeMin, blackBrush, new PointF(776 - ptwidth + marginLeft, (int)billheight - 55), drawFormat);
            }


            printpageindex++;
            if (printpageindex > pagecount)
            {//没有页面提示已经结束
                // Start from page 1 again, so that printing from the preview window (a second
                // run of the same document) draws the pages too.
                printpageindex = 1;
            }
            else
            {
                // HasMorePages makes PrintDocument raise PrintPage again, which draws the next
                // slice of the list.
                e.HasMorePages = true;
            }


        }
         
       


        /// <summary>
        /// Draws one cell of row _index at x_begin, then moves x_begin on by widthp. The row fills
        /// y from 75+34*_index to 75+34*(_index+1), and the text is centered vertically in that
        /// band. zside -1 aligns left, 0 centers and 1 aligns right; isline picks which rule, if
        /// any, goes under the row.
        /// </summary>
        private void drawTxt(PrintPageEventArgs e, int _index,float widthp, string txt, int isline, int zside)
        {
            #region 
            int heigth_end = 28;
            Color textColor =  Color.Black;
            Pen pen = new Pen(textColor, 0.3f);
            Font font2 = new Font("微软雅黑", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float txtlength = e.Graphics.MeasureString(txt, font2).Width;
            float txtheigth = e.Graphics.MeasureString(txt, font2).Height;

            int paperwidth = 826;

            if (zside == -1)
            {
                e.Graphics.DrawString(txt, font2, new SolidBrush(textColor), new PointF(x_begin * paperwidth, heigth_end + 47 + 34 * _index + (34-txtheigth) / 2));
            }
            if (zside == 0)
            {
                // Centered case: widthp 0.16 gives a cell 132 wide, so text 60 wide starts 36
                // units into the cell.
                int widthtotle = (int)(paperwidth * widthp);
                int cy = widthtotle - (int)txtlength;
                e.Graphics.DrawString(txt, font2, new SolidBrush(textColor), new PointF(cy / 2 + x_begin * paperwidth, heigth_end + 47 + 34 * _index + (34 - txtheigth) / 2));
            }
            if (zside == 1)
            {
                // Right-aligned case: with x_begin 0.88 and widthp 0.08 the cell ends at 0.96*826,
                // about 793, and the text ends at that point.
                e.Graphics.DrawString(txt, font2, new SolidBrush(textColor), new PointF((x_begin + widthp) * paperwidth - txtlength, heigth_end + 47 + 34 * _index + (34 - txtheigth) / 2));
            }

            x_begin += widthp;
             

            Brush blackBrush = Brushes.Black;
            Pen dashLine = new Pen(blackBrush);
            dashLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            if (isline == 1)
            {
                // Thin 0.3 pen across the full table width. The lines use marginLeft, but the text
                // positions above do not.
                e.Graphics.DrawLine(pen, marginLeft + 2, heigth_end + 47 + (_index + 1) * 34, paperwidth - marginLeft - 24, heigth_end + 47 + (_index + 1) * 34);
            }
            if (isline == 2)
            {
                Brush brush = Brushes.Black;
                Pen pen2 = new Pen(brush);
                e.Graphics.DrawLine(pen2, marginLeft + 2, heigth_end + 47 + (_index + 1) * 34, paperwidth - marginLeft - 24, heigth_end + 47 + (_index + 1) * 34);
            }
            if (isline == 3)
            {
                Brush brush = Brushes.Black;
                Pen pen2 = new Pen(brush);
                // Same rule as isline 2, but it starts 0.11 of the paper width (about 90 units) in
                // from the left.
                e.Graphics.DrawLine(pen2, marginLeft + 2 + (int)(paperwidth * 0.11), heigth_end + 47 + (_index + 1) * 34, paperwidth - marginLeft - 24, heigth_end + 47 + (_index + 1) * 34);
            }
            #endregion


        }

        private void goodTips_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    // Setting IsInputKey makes the arrow keys reach the control's KeyDown handler
                    // instead of moving focus to another control.
                    e.IsInputKey = true;
                    break;
            }
        }

        private void printPreviewDialog1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and is released only when disposing is
            // true, that is, on explicit disposal and not from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

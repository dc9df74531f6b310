/*
 * Prints the sales report's account query on A4 pages and handles several input events of the
 * report form. A click flattens customerlist into one row list (each group's detail rows, then a
 * "合计：" subtotal row, then total_info at the end) and stores it in form fields together with the
 * page count, the start page and the layout mode. It then opens the print preview. Each PrintPage
 * event draws one page through A4Bill_Customer or A4Bill_Price, and both lay out their cells
 * through drawTxt. printpageindex advances with every page and goes back to 1 after the last one.
 * drawTxt moves the shared x_begin column cursor, so every row resets it to 0 and draws its cells
 * left to right.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using TorvaniaDB;
using ValnoVia;
using SelriLio;

namespace MileDor
{
    public partial class SaleReport : Form
    {
        /// <summary>
        /// 账户查询 按客户打印
        /// </summary>
        /// <param name="e"></param>
        private void label17_Click(object sender, EventArgs e)
        {
            // Only the online login mode builds the print list; any other mode only gets a message
            // box.
            if (TorvaniaData.LoginMode == 1)
            {
                getWebPricePrint();

                List<WebCustomerGoodsInfo> _list=new List<WebCustomerGoodsInfo>();

                // Rows are flattened group by group. For example, group A with 3 goods and group B
                // with 2 give A1 A2 A3 A-subtotal B1 B2 B-subtotal total, which is 8 rows.
                for (int i = 0; i < customerlist.Count; i++)
                {
                    for (int j = 0; j < customerlist[i].GoodsList.Count; j++)
                    {
                        _list.Add(customerlist[i].GoodsList[j]);
                    }

                    WebCustomerGoodsInfo _info = new WebCustomerGoodsInfo();

                    _info.goodsName = customerlist[i].goodsName;
                    // The page drawers compare customerName against exactly "合计：" or "总合计：" to
                    // pick the subtotal layout, so this text must keep its full-width colon.
                    _info.customerName = "合计：";
                    _info.goodsNumber = customerlist[i].saleNumber;
                    _info.goodsWeight = customerlist[i].saleWeight;
                    _info.packMoney = customerlist[i].packMoney;
                    _info.weightMoney = customerlist[i].weightMoney;
                    _info.totalMoney = customerlist[i].totalMoney;

                    _list.Add(_info);                    
                }

                // total_info is added last, so it prints at the bottom of the last page.
                _list.Add(total_info);

                // The float cast avoids integer division before Ceiling. For example, 45 rows with
                // a printpagesize of 20 give 2.25, which rounds up to 3 pages.
                pagecount = (int)Math.Ceiling((float)_list.Count / (float)printpagesize);
                // These fields must be set before ShowDialog, because the preview renders its
                // pages by raising PrintPage, and that handler reads them.
                printpageindex = 1;
                print_list = _list;
                // Any printmode other than 1 routes to the A4Bill_Price layout in
                // print_rebill_PrintPage.
                printmode = 2;

                // Sizes the preview to the primary screen's working area, which leaves out the
                // taskbar.
                printPreviewDialog1.SetDesktopBounds(0, 0, Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                printPreviewDialog1.ShowDialog();

                try
                {
                }
                catch
                {

                }
            }
            else
            {
                TorvaniaData.ShowBox("只支持在线模式");
            }
        }

        private void saleReportList1_LocationChanged(object sender, EventArgs e)
        {
            // Nothing happens while the list is shorter than its parent, because there is nothing
            // to scroll.
            if (saleReportList1.Height < saleReportList1.Parent.Height)
            {

            }
            else
            {
                // Loads more data once the list's bottom edge is less than 20 units below the
                // parent's bottom. For example, a height of 1000 at Y -560 inside a parent of
                // height 450 gives -10, so it loads.
                if (saleReportList1.Height + saleReportList1.Location.Y - saleReportList1.Parent.Height < 20)
                {
                    loadWebData();
                }
                else
                {

                }
            }
        }




        #region 打印

        private void A4Bill_Customer(PrintPageEventArgs e, List<WebCustomerGoodsInfo> _itemlist, WebBilShopInfo _billinfo)
        {
            // Returns without drawing when the page index has passed the page count.
            if (pagecount >= printpageindex)
            {

            }
            else
            {
                return;
            }
            // PaperSize is in hundredths of an inch, so 826 x 1164 is about A4. It is set again on
            // every page call.
            print_rebill.DefaultPageSettings.PaperSize = new PaperSize("A4", 826, 1164);
            print_rebill.DefaultPageSettings.Margins.Left = 2;

            float _billwidth = (float)print_rebill.DefaultPageSettings.PaperSize.Width;
            float _billhight = (float)print_rebill.DefaultPageSettings.PaperSize.Height;

            Brush _brush = Brushes.Black;
            Pen p = new Pen(_brush);
            p.DashStyle = DashStyle.Dash;

            Pen p2 = new Pen(_brush);

            StringFormat _format = new StringFormat();

            Font _fontbold = new Font("微软雅黑", 14, FontStyle.Bold);
            Font _fontbold2 = new Font("微软雅黑", 12, FontStyle.Bold);
            Font _fontbold3 = new Font("微软雅黑", 10, FontStyle.Bold);
            Font _fontbold4 = new Font("微软雅黑", 8, FontStyle.Bold);
            Font _fontbold5 = new Font("微软雅黑", 6, FontStyle.Bold);

            // The rule at y 75 is the top edge of the header band, which drawTxt draws with row
            // index 0 from y 75 to 109.
            e.Graphics.DrawLine(p2, new Point(3 + marginLeft, 75), new Point((int)_billwidth - 24 - marginLeft, 75));

            string _txtTitle = _billinfo.coName;

            float _widthTitle = e.Graphics.MeasureString(_txtTitle, _fontbold).Width;
            // Centres the title across the full paper width, then shifts it by marginLeft. For
            // example, a title 300 wide starts at (826 - 300) / 2 = 263.
            float _xTitle = (_billwidth - _widthTitle) / 2;
            e.Graphics.DrawString(_txtTitle, _fontbold, _brush, new PointF(_xTitle + marginLeft, 10), _format);

            string _txtTitle2 = msubtitle;
            float _widthTitle2 = e.Graphics.MeasureString(_txtTitle2, _fontbold3).Width;
            float _xTitle2 = (_billwidth - _widthTitle2) / 2;
            e.Graphics.DrawString(_txtTitle2, _fontbold3, _brush, new PointF(_xTitle2 + marginLeft, 50), _format);



            int y2 = 70;

            // The column fractions add up to 0.96, so the last column ends at about 793 units.
            x_begin = 0;
            drawTxt(e, 0, 0.12f, "商品", 0, 0);
            drawTxt(e, 0, 0.18f, "客户名称", 0, -1);
            drawTxt(e, 0, 0.15f, "件数", 0, 1);
            drawTxt(e, 0, 0.10f, "重量", 0, 1);
            drawTxt(e, 0, 0.14f, "单价/单位", 0, 1);
            drawTxt(e, 0, 0.09f, "包装费", 0, 1);
            drawTxt(e, 0, 0.09f, "过磅费", 0, 1);
            drawTxt(e, 0, 0.09f, "合计", 0, 1);
            

            // The rule at y 115 sits just under the header band.
            e.Graphics.DrawLine(p2, new Point(2 + marginLeft, y2 + 45), new Point((int)_billwidth - 24 - marginLeft, y2 + 45));

            int _headh = 45 - 18;

            // Takes this page's slice of the list. For example, page 2 with a printpagesize of 20
            // covers rows 20 to 39, and end is cut back to Count on the last page.
            int begin = (printpageindex - 1) * printpagesize;
            int end = printpageindex * printpagesize;

            if (end > _itemlist.Count)
            {
                end = _itemlist.Count;
            }

            int n = 1;
            float _total = 0;

            for (int i = begin; i < end; i++)
            {
                x_begin = 0;

                // Subtotal and grand-total rows show the goods name, leave the price blank and
                // draw a full solid rule below themselves.
                if (_itemlist[i].customerName == "合计：" || _itemlist[i].customerName == "总合计：")
                {
                    drawTxt(e, n, 0.12f, _itemlist[i].goodsName, 0, 0);
                    drawTxt(e, n, 0.18f, _itemlist[i].customerName, 0, -1);
                    drawTxt(e, n, 0.15f, _itemlist[i].goodsNumber, 0, 1);
                    drawTxt(e, n, 0.10f, _itemlist[i].goodsWeight, 0, 1);
                    drawTxt(e, n, 0.14f, "", 0, 1);
                    drawTxt(e, n, 0.09f, _itemlist[i].packMoney.ToString(), 0, 1);
                    drawTxt(e, n, 0.09f, _itemlist[i].weightMoney, 0, 1);
                    // isline 2 draws a full-width solid line under the subtotal row.
                    drawTxt(e, n, 0.09f, _itemlist[i].totalMoney, 2, 1);

                }
                else
                {
                    drawTxt(e, n, 0.12f, "", 0, 0);
                    drawTxt(e, n, 0.18f, _itemlist[i].customerName, 0, -1);
                    drawTxt(e, n, 0.15f, _itemlist[i].goodsNumber, 0, 1);
                    drawTxt(e, n, 0.10f, _itemlist[i].goodsWeight, 0, 1);
                    drawTxt(e, n, 0.14f, _itemlist[i].goodsPrice.ToString() + "元/" + TorvaniaData.IntToUnit(_itemlist[i].unit), 0, 1);
                    drawTxt(e, n, 0.09f, _itemlist[i].packMoney.ToString(), 0, 1);
                    drawTxt(e, n, 0.09f, _itemlist[i].weightMoney, 0, 1);
                    // isline 3 draws a solid line that starts about 91 units in, which leaves the
                    // goods column mostly unruled between detail rows.
                    drawTxt(e, n, 0.09f, _itemlist[i].totalMoney, 3, 1);
                }

                // n is the drawTxt row index. The header uses 0, so data rows start at 1.
                n += 1;                
            }


            if (pagecount == printpageindex)
            {
                // The side borders run from y 75 to the bottom of the last drawn row. For example,
                // 20 rows leave n at 21, which gives 21 * 34 + 75 = 789.
                e.Graphics.DrawLine(p2, new Point(2 + marginLeft, y2 + 5), new Point(2 + marginLeft, n * 34 + 28 + 47));
                e.Graphics.DrawLine(p2, new Point((int)_billwidth - 24 - marginLeft, y2 + 5), new Point((int)_billwidth - 24 - marginLeft, n * 34 + 28 + 47));

            }
            else
            {
                e.Graphics.DrawLine(p2, new Point(2 + marginLeft, y2 + 5), new Point(2 + marginLeft, n * 34 + 28 + 47));
                e.Graphics.DrawLine(p2, new Point((int)_billwidth - 24 - marginLeft, y2 + 5), new Point((int)_billwidth - 24 - marginLeft, n * 34 + 28 + 47));

            }



            // The footer rule is at 35 units above the paper's bottom edge, below the address and
            // hotline text at 60 units above it.
            e.Graphics.DrawLine(p2, new Point(2 + marginLeft, (int)_billhight - 35), new Point((int)_billwidth - 24 - marginLeft, (int)_billhight - 35));
            string _tel1 = _billinfo.shopAddress;
            e.Graphics.DrawString(_tel1, _fontbold3, _brush, new PointF(35 + marginLeft, (int)_billhight - 60), _format);

            string _tel2 = "服务热线：" + _billinfo.complaintName + " " + _billinfo.complaintTel;
            e.Graphics.DrawString(_tel2, _fontbold3, _brush, new PointF(435 + marginLeft, (int)_billhight - 60), _format);

            if (pagecount > 0)
            {
                // The "page/total" text is right-aligned to x 776 by subtracting its measured
                // width.
                string _txtpageindex = printpageindex.ToString() + "/" + pagecount.ToString();
                int _pagelen = (int)e.Graphics.MeasureString(_txtpageindex, _fontbold4).Width;
                e.Graphics.DrawString(_txtpageindex, _fontbold4, _brush, new PointF(776 - _pagelen + marginLeft, (int)_billhight - 55), _format);
            }


            // Advancing the index here is what the next PrintPage call reads to pick its slice.
            printpageindex += 1;

            if (printpageindex > pagecount)
            {
                // The job is done: start from page 1 again, so that printing from the preview
                // window (a second run of the same document) draws the pages too.
                printpageindex = 1;
            }
            else
            {
                // Asks for another PrintPage event while pages remain.
                e.HasMorePages = true;
            }
        }

        /// <summary>
        /// Uses the same page flow as A4Bill_Customer but with different column widths (adding up
        /// to 0.94). Detail rows print no customer name, and the footer rule sits above the footer
        /// text.
        /// </summary>
        private void A4Bill_Price(PrintPageEventArgs e, List<WebCustomerGoodsInfo> _itemlist, WebBilShopInfo _billinfo)
        {
            if (pagecount >= printpageindex)
            {

            }
            else
            {
                return;
            }
            print_rebill.DefaultPageSettings.PaperSize = new PaperSize("A4", 826, 1164);
            print_rebill.DefaultPageSettings.Margins.Left = 2;

            float _billwidth = (float)print_rebill.DefaultPageSettings.PaperSize.Width;
            float _billhight = (float)print_rebill.DefaultPageSettings.PaperSize.Height;

            Brush _brush = Brushes.Black;
            Pen p = new Pen(_brush);
            p.DashStyle = DashStyle.Dash;

            Pen p2 = new Pen(_brush);

            StringFormat _format = new StringFormat();

            Font _fontbold = new Font("微软雅黑", 14, FontStyle.Bold);
            Font _fontbold2 = new Font("微软雅黑", 12, FontStyle.Bold);
            Font _fontbold3 = new Font("微软雅黑", 10, FontStyle.Bold);
            Font _fontbold4 = new Font("微软雅黑", 8, FontStyle.Bold);
            Font _fontbold5 = new Font("微软雅黑", 6, FontStyle.Bold);

            e.Graphics.DrawLine(p2, new Point(3 + marginLeft, 75), new Point((int)_billwidth - 24 - marginLeft, 75));

            string _txtTitle = _billinfo.coName;

            float _widthTitle = e.Graphics.MeasureString(_txtTitle, _fontbold).Width;
            float _xTitle = (_billwidth - _widthTitle) / 2;
            e.Graphics.DrawString(_txtTitle, _fontbold, _brush, new PointF(_xTitle + marginLeft, 10), _format);

            string _txtTitle2 = msubtitle;
            float _widthTitle2 = e.Graphics.MeasureString(_txtTitle2, _fontbold3).Width;
            float _xTitle2 = (_billwidth - _widthTitle2) / 2;
            e.Graphics.DrawString(_txtTitle2, _fontbold3, _brush, new PointF(_xTitle2 + marginLeft, 50), _format);
            



            int y2 = 70;

            x_begin = 0;
            drawTxt(e, 0, 0.13f, "商品", 0, 0);
            // The customer column is only 0.06 wide and has an empty header. It only holds the
            // subtotal marker text.
            drawTxt(e, 0, 0.06f, "", 0, -1);
            drawTxt(e, 0, 0.14f, "件数", 0, 1);
            drawTxt(e, 0, 0.15f, "重量", 0, 1);
            drawTxt(e, 0, 0.15f, "单价/单位", 0, 1);
            drawTxt(e, 0, 0.11f, "包装费", 0, 1);
            drawTxt(e, 0, 0.10f, "过磅费", 0, 1);
            drawTxt(e, 0, 0.10f, "合计", 0, 1);


            e.Graphics.DrawLine(p2, new Point(2 + marginLeft, y2 + 45), new Point((int)_billwidth - 24 - marginLeft, y2 + 45));

            int _headh = 45 - 18;

            int begin = (printpageindex - 1) * printpagesize;
            int end = printpageindex * printpagesize;

            if (end > _itemlist.Count)
            {
                end = _itemlist.Count;
            }

            int n = 1;
            float _total = 0;

            for (int i = begin; i < end; i++)
            {
                x_begin = 0;

                // Subtotal rows show the goods name and the marker text and leave the price cell
                // blank.
                if (_itemlist[i].customerName == "合计：" || _itemlist[i].customerName == "总合计：")
                {
                    drawTxt(e, n, 0.13f, _itemlist[i].goodsName, 0, 0);
                    drawTxt(e, n, 0.06f, _itemlist[i].customerName, 0, -1);
                    drawTxt(e, n, 0.14f, _itemlist[i].goodsNumber, 0, 1);
                    drawTxt(e, n, 0.15f, _itemlist[i].goodsWeight, 0, 1);
                    drawTxt(e, n, 0.15f, "", 0, 1);
                    drawTxt(e, n, 0.11f, _itemlist[i].packMoney.ToString(), 0, 1);
                    drawTxt(e, n, 0.10f, _itemlist[i].weightMoney, 0, 1);
                    drawTxt(e, n, 0.10f, _itemlist[i].totalMoney, 2, 1);

                }
                else
                {
                    // Detail rows leave both the goods cell and the customer cell blank.
                    drawTxt(e, n, 0.13f, "", 0, 0);
                    drawTxt(e, n, 0.06f, "", 0, -1);
                    drawTxt(e, n, 0.14f, _itemlist[i].goodsNumber, 0, 1);
                    drawTxt(e, n, 0.15f, _itemlist[i].goodsWeight, 0, 1);
                    drawTxt(e, n, 0.15f, _itemlist[i].goodsPrice.ToString() + "元/" + TorvaniaData.IntToUnit(_itemlist[i].unit), 0, 1);
                    drawTxt(e, n, 0.11f, _itemlist[i].packMoney.ToString(), 0, 1);
                    drawTxt(e, n, 0.10f, _itemlist[i].weightMoney, 0, 1);
                    drawTxt(e, n, 0.10f, _itemlist[i].totalMoney, 3, 1);
                }

                n += 1;


            }

            if (pagecount == printpageindex)
            {
                e.Graphics.DrawLine(p2, new Point(2 + marginLeft, y2 + 5), new Point(2 + marginLeft, n * 34 + 28 + 47));
                e.Graphics.DrawLine(p2, new Point((int)_billwidth - 24 - marginLeft, y2 + 5), new Point((int)_billwidth - 24 - marginLeft, n * 34 + 28 + 47));

            }
            else
            {
                e.Graphics.DrawLine(p2, new Point(2 + marginLeft, y2 + 5), new Point(2 + marginLeft, n * 34 + 28 + 47));
                e.Graphics.DrawLine(p2, new Point((int)_billwidth - 24 - marginLeft, y2 + 5), new Point((int)_billwidth - 24 - marginLeft, n * 34 + 28 + 47));

            }



            // This footer rule is at 65 units above the bottom edge, just above the address and
            // hotline text.
            e.Graphics.DrawLine(p2, new Point(2 + marginLeft, (int)_billhight - 65), new Point((int)_billwidth - 24 - marginLeft, (int)_billhight - 65));
            string _tel1 = _billinfo.shopAddress;
            e.Graphics.DrawString(_tel1, _fontbold3, _brush, new PointF(35 + marginLeft, (int)_billhight - 60), _format);

            string _tel2 = "服务热线：" + _billinfo.complaintName + " " + _billinfo.complaintTel;
            e.Graphics.DrawString(_tel2, _fontbold3, _brush, new PointF(435 + marginLeft, (int)_billhight - 60), _format);

            if (pagecount > 0)
            {
                string _txtpageindex = printpageindex.ToString() + "/" + pagecount.ToString();
                int _pagelen = (int)e.Graphics.MeasureString(_txtpageindex, _fontbold4).Width;
                e.Graphics.DrawString(_txtpageindex, _fontbold4, _brush, new PointF(776 - _pagelen + marginLeft, (int)_billhight - 55), _format);
            }


            printpageindex += 1;

            if (printpageindex > pagecount)
            {
                // The job is done: start from page 1 again, so that printing from the preview
                // window (a second run of the same document) draws the pages too.
                printpageindex = 1;
            }
            else
            {
                e.HasMorePages = true;
            }
        }


        /// <summary>
        /// Draws one cell of row _index at the column cursor x_begin, which is a fraction of the
        /// page width, then moves the cursor right by widthp. It can also rule a line under the
        /// row. zside chooses left (-1), centred (0) or right (1) alignment, and isline chooses no
        /// rule (0), dashed (1), full solid (2) or indented solid (3).
        /// </summary>
        private void drawTxt(PrintPageEventArgs e, int _index, float widthp, string txt, int isline, int zside)
        {
           // Row bands are 34 units tall and start at 28 + 47 = 75, so row i covers 75 + 34i up to
           // 75 + 34(i+1).
           int y = 28;

                Color _color = Color.Black;//设置颜色
                Pen p2 = new Pen(_color, 0.3f);//笔
                Font _font = new Font("微软雅黑",
                                                10,
                FontStyle.Bold,
                GraphicsUnit.Point, 224);//字体

                // The measured width drives the alignment, and the measured height centres the
                // text vertically within the 34-unit band.
                float myicon = e.Graphics.MeasureString(txt, _font).Width;
                float mytxt = e.Graphics.MeasureString(txt, _font).Height;
                // Column positions use a fixed width of 826 rather than the page settings, and
                // they are not offset by marginLeft.
                int _billwidth = 826;


                if (zside == -1)
                {
                    e.Graphics.DrawString(txt, _font, new SolidBrush(_color), new PointF((x_begin * _billwidth), y + 47 + 34 * _index + (34 - mytxt) / 2));

                }


                // Centres the text in the column. For example, widthp 0.12 gives 99 units, and
                // text 40 wide is placed 29 units in.
                if (zside == 0)
                {
                    int _len = (int)(_billwidth * widthp);

                    int _lendiff = _len - (int)myicon;

                  

                    e.Graphics.DrawString(txt, _font, new SolidBrush(_color), new PointF((_lendiff / 2) + (x_begin * _billwidth), y + 47 + 34 * _index + (34 - mytxt) / 2));
                }

                if (zside == 1)
                {


                    // Right-aligns the text by ending it at the column's right edge minus its
                    // measured width.
                    e.Graphics.DrawString(txt, _font, new SolidBrush(_color), new PointF(((x_begin + widthp) * _billwidth) - myicon, y + 47 + 34 * _index + (34 - mytxt) / 2));
                }



                // The cursor carries over into the next call, so callers reset x_begin to 0 before
                // each row.
                x_begin += widthp;

               
                Brush _brush = Brushes.Black;
                Pen p = new Pen(_brush);
                p.DashStyle = DashStyle.Dash;

                // All rules are drawn at the bottom edge of the row's band.
                if (isline == 1)
                {
                    //画虚线
                    e.Graphics.DrawLine(p, 2 + marginLeft , y + 47 + (_index + 1) * 34, _billwidth - marginLeft - 24, y + 47 + (_index + 1) * 34);
                }
                if (isline == 2)
                {
                    //画实线                
                    Brush _brush2 = Brushes.Black;
                    Pen p2_2 = new Pen(_brush2);
                    e.Graphics.DrawLine(p2_2, 2 + marginLeft, y + 47 + (_index + 1) * 34, _billwidth - marginLeft - 24, y + 47 + (_index + 1) * 34);
                }
                if (isline == 3)
                {
                    //画实线                
                    Brush _brush2 = Brushes.Black;
                    Pen p2_2 = new Pen(_brush2);
                    // (int)(826 * 0.11) is 90, so this rule starts at 92 + marginLeft.
                    e.Graphics.DrawLine(p2_2, (2 + marginLeft+ (int)(_billwidth*0.11)), y + 47 + (_index + 1) * 34, _billwidth - marginLeft - 24, y + 47 + (_index + 1) * 34);
                }

              

        }


        /// <summary>
        /// Chooses the layout from printmode. Both layouts draw print_list and billshopinfo, which
        /// must be set before printing starts.
        /// </summary>
        private void print_rebill_PrintPage(object sender, PrintPageEventArgs e)
        {

            if (printmode == 1)
            {
                A4Bill_Customer(e, print_list, billshopinfo);
            }
            else
            {

                A4Bill_Price(e, print_list, billshopinfo);
            }
        }
        #endregion

        private void pButton1_ChangeUICues(object sender, UICuesEventArgs e)
        {

        }

        private void dateTimePickerenddate_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the begin date no later than the end date by pulling it back to the end date
            // before the report is refreshed.
            if (dateTimePickerbegindate.Value > dateTimePickerenddate.Value)
            {
                dateTimePickerbegindate.Value = dateTimePickerenddate.Value;
            }

            doEvent();
        }

        private void sTextBox_customername_doKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                // Up and Down only move the selection while the customer popup is visible. Focus
                // then returns to the text box so typing can continue.
                if (qCustomers1.Visible)
                {
                    qCustomers1.doUp();
                    sTextBox_customername.doFoucs();
                }

            }
            if (e.KeyCode == Keys.Down)
            {
                if (qCustomers1.Visible)
                {
                    qCustomers1.doDown();
                    sTextBox_customername.doFoucs();
                }
            }
        }

        private void sTextBox_customername_doTextChanged(string txt)
        {
            if (TorvaniaData.LoginMode == 1)
            {
                // Blank or whitespace-only text hides the popup instead of querying.
                if (string.IsNullOrEmpty(txt.Trim()))
                {
                    qCustomers1.Hide();
                }
                else
                {
                    List<CustomerInfo> _list = getCustomer(txt.Trim());
                    // A null lookup result leaves the popup as it was.
                    if (_list == null)
                    {
                        return;
                    }
                    showCustomer(_list);
                    qCustomers1.Show();
                    // Brings the popup in front of sibling controls so the list is not hidden
                    // behind them.
                    qCustomers1.BringToFront();
                }
            }
        }


        private void sTextBox_customername_OnNext()
        {
            // Selects the currently highlighted customer in the popup.
            qCustomers1.doSelect();

        }
    }
}

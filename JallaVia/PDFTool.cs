/*
 * Renders store documents as PDF files on a 420 x 596 point page using iTextSharp: purchase,
 * sales, loss and stock-count slips, and loan, repayment and income/expense slips. Each public
 * print method opens a Document and PdfWriter on a new file. It draws a logo and company-name
 * header and a QR-code and shop-contact footer, both read from TorvaniaData settings, then lays
 * out its own body. Text goes through writetxt, which takes y as a distance down from the page
 * top, while images and ruled lines use the PDF bottom-left origin, so a line drawn at yw - n sits
 * level with text placed at n. The list-based methods page their items, end with a totals row, and
 * keep BeginText and EndText paired around every stroked line.
 */
using System;
using System.Collections.Generic;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;
using SelriLio;
using System.Drawing;
using TorvaniaDB;
namespace JallaVia
{
    /// <summary>
    /// Holds no instance fields; each print method builds its own Document, PdfWriter, content byte
    /// and fonts, and only the static PdfFont path is shared between calls.
    /// </summary>
    public class PDFTool
    {
        /// <summary>字体文件（appSetting PdfFont）</summary>
        public static string PdfFont = System.Configuration.ConfigurationManager.AppSettings["PdfFont"] ?? "/usr/share/fonts/truetype/wqy/wqy-microhei.ttc,0";
        //进货单
        public void printToPDF(string filename, BuyOrderInfo _order, List<BuyOrderItemInfo> _itemlist)
        {
            // Returns without creating any file when no file name is given. Items are printed
            // twelve per page; the order supplies the supplier, number and date line and the
            // All_count and All_money totals printed after the last item.
            if (string.IsNullOrEmpty(filename)) return;
            // xw and yw repeat the page size given to the Rectangle below; yw turns a top-based
            // text position into the bottom-based y used for lines and images.
            float xw = 420;
            float yw = 596;
            int a = 8;//起始位置1
            int tableupy = 45;//距离起始y位置
            int showSum = 12;//每页只输出十二行
            int count = _itemlist.Count;
            // Example: 25 items give Math.Ceiling(25 / 12f) = 3 pages holding 12, 12 and 1 rows.
            // An empty list gives 0 pages, so the page loop never runs and the document is closed
            // with no page content written.
            int pages = (int)Math.Ceiling((float)count / showSum);
            int is_showPage = 1;
            // bf1 is created with embedding on and is used for every width measurement, so
            // alignment widths come from the same font file and sizes that writetxt draws with.
            BaseFont bf1 = BaseFont.CreateFont(PdfFont, BaseFont.IDENTITY_H, true);
            BaseFont bf2 = BaseFont.CreateFont(PdfFont, BaseFont.IDENTITY_H, false);
            iTextSharp.text.Font FontChinese = new iTextSharp.text.Font(bf2, 14, iTextSharp.text.Font.NORMAL);
            
            string bsPdfFile = filename;
            iTextSharp.text.Rectangle pagesize = new iTextSharp.text.Rectangle(420, 596);
            Document doc = new Document(pagesize, 10, 10, 120, 80);
            // FileMode.Create replaces any existing file of that name. The writer is bound to doc,
            // so both doc.Add images and anything drawn on writer.DirectContent end up in this
            // file.
            PdfWriter writer = PdfWriter.GetInstance(doc, new FileStream(bsPdfFile, FileMode.Create));
            doc.Open();
            PdfContentByte cb = writer.DirectContent;
            // cur_y is passed everywhere as a font size (13 points here), not as a coordinate.
            int cur_y = 13;
            for (int i  = 0;i < pages ;i++ )
            {
                // doc.Open already supplies the first page; later iterations start a new page
                // first, so every page repeats the full header, footer and column headings.
                if (i > 0) doc.NewPage();
                cb.SetFontAndSize(bf1, 14);
                // This text block stays open through all the header text and is ended only just
                // before the first stroked rule further down.
                cb.BeginText();
                //把标题换为图片
                var logostr = TorvaniaDB.TorvaniaData._SHOPBILL_.coLogo;
                // Only the part after the last '/' of the configured logo value is kept and looked
                // up in the webimage folder under the application base directory. A value without
                // '/' gives LastIndexOf -1, so the whole string becomes the file name.
                string tmpfilename = logostr.Substring(logostr.LastIndexOf('/') + 1);
                var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", tmpfilename);
                //打印logo
                iTextSharp.text.Image photo = iTextSharp.text.Image.GetInstance(path);
                photo.ScaleToFit(40, 40);
                float fontwd1 = bf1.GetWidthPoint(TorvaniaDB.TorvaniaData._SHOPBILL_.coName, 16);
                float fontwd = bf1.GetWidthPoint(TorvaniaDB.TorvaniaData._SHOPBILL_.coName, 16);
                float fontallwd = xw - fontwd;
                // Centers the logo slot (45 points) plus the 16-point company name across the
                // 420-point width. Example: a name 120 points wide gives startX = (420 - 120 - 45)
                // / 2 = 127.5, so the logo starts at 127.5 and the name at 172.5, leaving 127.5
                // points on each side of the group.
                float startX = (xw - fontwd-45) / 2;
                // SetAbsolutePosition measures from the bottom edge, so yw - 50 puts the 40-point
                // logo's lower edge 50 points below the top, level with the name written 20 points
                // down by writetxt.
                photo.SetAbsolutePosition(startX, yw - 50);
                doc.Add(photo);
                writetxt(cb, TorvaniaDB.TorvaniaData._SHOPBILL_.coName, startX+45, 20, 16);
                //二维码
                var qrstr = TorvaniaDB.TorvaniaData._SHOPBILL_.qrUrl;
                string qrfilename = qrstr.Substring(qrstr.LastIndexOf('/') + 1);
                var qrpath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", qrfilename);
                iTextSharp.text.Image qrphoto = iTextSharp.text.Image.GetInstance(qrpath);
                qrphoto.ScaleToFit(55, 55);
                // The QR code sits at the bottom left, 12 points above the page bottom. The
                // caption lines at top-based yw - 56 and yw - 41 therefore land 56 and 41 points
                // above the bottom, to the right of the code.
                qrphoto.SetAbsolutePosition(a+5, 12);
                doc.Add(qrphoto);
                writetxt(cb, "扫一扫关", 70 + a, yw - 56, cur_y);
                writetxt(cb, "注公众号", 70 + a, yw - 41, cur_y);
                if (TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Length > 14)
                {
                    string shopadd11 = "销售地址：" + TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Substring(0, 14);
                    writetxt(cb, shopadd11, 135 + a, yw - 66, cur_y);
                    string shopadd22 = TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Substring(14, TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Length - 14);
                    writetxt(cb, shopadd22, 135 + a, yw - 48, cur_y);
                }
                else {
                    string shopadd11 = "销售地址：" + TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress ;
                    writetxt(cb, shopadd11, 135 + a, yw - 66, cur_y);
                }
                string shopseviname = "服务热线：" + TorvaniaDB.TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaDB.TorvaniaData._SHOPBILL_.complaintTel;
                writetxt(cb, shopseviname, 135 + a, yw - 30, cur_y);
                // Page label such as "2/3", 8 points high, right-aligned so it ends 10 points from
                // the right page edge.
                string pagestr = (i + 1).ToString() + "/" + pages.ToString();
                int pagestrwd = (int)bf1.GetWidthPoint(pagestr, 8);
                writetxt(cb, pagestr, xw - 10 - pagestrwd, yw - 25, 8);
                float fontwd2 = bf1.GetWidthPoint("补打进货单", 12);
                float startX2 = (xw - fontwd2) / 2;
                // The subtitle is centered by halving the leftover width, without the logo offset
                // used for the company name.
                writetxt(cb, "补打进货单", startX2, 45, 12);

                // starttop is the top-based y of the supplier, number and date line. Column
                // headings sit 22 points lower, and item rows start at starttop + tableupy + 2.
                int starttop = 70;
                string showcus = "供应商：" + _order.Supplier_name;
                writetxt(cb, showcus, 1 + a, starttop + 2, 10);
                string showtime = "单号：" + _order.Order_number;
                writetxt(cb, showtime, 105 + a, starttop + 2, 10);
                string showbillsn = "日期：" + _order.Buy_time_str;
                writetxt(cb, showbillsn, 310 + a, starttop + 2, 10);

                //消息体
                string gname = "商品名称";
                writetxt(cb, gname, 5, starttop + 22, cur_y);
                string jian = "件数";
                writetxt(cb, jian, 100 + a, starttop + 22, cur_y);
                // Each heading's width is kept so that values in that column can be right-aligned
                // to the heading's right edge.
                int jianwd = (int)bf1.GetWidthPoint(jian, cur_y);
                string guo = "重量";
                writetxt(cb, guo, 150 + a, starttop + 22, cur_y);
                int guowd = (int)bf1.GetWidthPoint(guo, cur_y);
                string danmoney = "单价/单位";//斤 台 个 包 捆
                writetxt(cb, danmoney, 200 + a, starttop + 22, cur_y);
                int danmoneywd = (int)bf1.GetWidthPoint(danmoney, cur_y);
                string money = "金额";
                writetxt(cb, money, 300, starttop + 22, cur_y);
                int moneywd = (int)bf1.GetWidthPoint(money, cur_y);
                string producer = "产地";
                writetxt(cb, producer, 350 + a, starttop + 22, cur_y);
                int producerwd = (int)bf1.GetWidthPoint(producer, cur_y);

                // iw is the row height in points. Row j's text starts at starttop + tableupy + 2 +
                // iw * j, and its separator lies at starttop + tableupy + iw * (j + 1) from the
                // top.
                int iw = 27;

                // Lines are stroked outside a text block, so the block opened for the header is
                // ended here and a new one begun after the rule.
                cb.EndText();
                cb.SetLineWidth(1);
                // Solid rule under the column headings, 115 points below the top (yw - 115 in
                // bottom-based coordinates).
                cb.MoveTo(2, yw - (starttop + 45));
                cb.LineTo(xw - 2, yw - (starttop + 45));
                cb.Stroke();
                cb.BeginText();
                // is_showPage records whether a text block is currently open (1) or ended (0), so
                // that each BeginText has exactly one EndText however the row loop finishes.
                is_showPage = 1;
                // j runs one past showSum so a page whose twelve slots are all filled can still
                // put the totals in slot 12. Example: with 12 items, j = 0..11 print items, then
                // at j = 12 the index equals count and the totals become a 13th row. With 24
                // items, page 1 reaches j = 12, sees 12 < 24 and stops, leaving the totals for
                // page 2.
                for (int j = 0; j <= showSum; j++)
                {
                    // Once past the last item, a text block is reopened if an item row ended it.
                    // Totals are printed only in the slot directly after the last item, and the
                    // loop then stops.
                    if (i * showSum + j >= count)
                    {
                        if (is_showPage == 0)
                        {
                            cb.BeginText();
                            is_showPage = 1;
                        }
                        if (i * showSum + j == count)
                        {
                            //进行合计
                            writetxt(cb, "合计", 5 + a, starttop + tableupy + 2 + (iw * j), cur_y);
                            var allcount = _order.All_count.ToString();
                            int allcountwd = (int)bf1.GetWidthPoint(allcount, cur_y);
                            // The total is right-aligned: it starts at the heading's x plus the
                            // heading width minus its own width, so both right edges coincide.
                            writetxt(cb, allcount, 100 + a - allcountwd + jianwd, starttop + tableupy + 2 + (iw * j), cur_y);

                            var allprice = _order.All_money.ToString();
                            int allpricewd = (int)bf1.GetWidthPoint(allprice, cur_y);
                            writetxt(cb, allprice, 300 + a - allpricewd + moneywd, starttop + tableupy + 2 + (iw * j), cur_y);
                            cb.EndText();
                            cb.SetLineDash(0);
                            cb.SetLineWidth(1);
                            // Solid rule under the totals row. It is drawn between an EndText and
                            // a BeginText, like the rule under the headings.
                            cb.MoveTo(2, yw - (starttop + tableupy + (iw * (j + 1))));
                            cb.LineTo(xw - 2, yw - (starttop + tableupy + (iw * (j + 1))));
                            cb.Stroke();
                            cb.BeginText();
                        }
                        break;
                    }
                    // Reached only on a full page whose items continue on the next page; the extra
                    // slot at index showSum never holds an item.
                    if (j == showSum) break;
                    // k is the item's index in the whole list; for example, page index 1, row 3
                    // with 12 rows per page gives item 15.
                    var k = i * showSum + j;

                    writetxt(cb, _itemlist[k].Name, 5+a, starttop + tableupy + 2+(iw*j), cur_y);

                    var jian1 =_itemlist[k].Buy_count.ToString();
                    float jian1wd = bf1.GetWidthPoint(jian1, cur_y);
                    // Right alignment as for the totals. Example: if the 件数 heading measures 26
                    // points and "125" measures 20, the value starts at 100 + 8 + 26 - 20 = 114
                    // and ends where the heading ends.
                    writetxt(cb, jian1, 100 + a +jianwd - jian1wd, starttop + tableupy + 2 + (iw * j), cur_y);

                    var weight = _itemlist[k].Weight.ToString();
                    int weightwd = (int)bf1.GetWidthPoint(weight, cur_y);
                    writetxt(cb, weight, 150 + a + guowd - weightwd, starttop + tableupy + 2 + (iw * j), cur_y);

                    // Price and unit are joined as "<price>元/<unit>" and right-aligned under the
                    // 单价/单位 heading.
                    var danmoney1 = _itemlist[k].Price.ToString() + "元/" + _itemlist[k].Unit;
                    int danmoney1wd = (int)bf1.GetWidthPoint(danmoney1,cur_y);
                    writetxt(cb, danmoney1, 200 + a + danmoneywd - danmoney1wd, starttop + tableupy + 2 + (iw * j), cur_y);

                    var money1 = _itemlist[k].Sub_total.ToString();
                    int money1wd = (int)bf1.GetWidthPoint(money1, cur_y);
                    writetxt(cb, money1, 300 +a + moneywd - money1wd, starttop + tableupy + 2 + (iw * j), cur_y);

                    string producer1 = _itemlist[k].Origin;
                    // Origin text is left-aligned at a fixed x rather than measured.
                    writetxt(cb, producer1, 340 + a, starttop + tableupy + 2 + (iw * j), cur_y);


                    // The text block is ended after the first item row and stays ended for the
                    // rest of the page, because every row finishes with a stroked line.
                    if (is_showPage == 1)
                    {
                        cb.EndText();
                        is_showPage = 0;
                    }

                    // Dashed separator, 3 points on and 3 off, below the row. The dash is reset to
                    // solid afterwards, so later strokes such as the totals rule come out solid.
                    cb.SetColorStroke(new iTextSharp.text.BaseColor(0, 0, 0));
                    cb.SetLineDash(3, 3);
                    cb.SetLineWidth(1);
                    cb.MoveTo(2, yw - (starttop + tableupy + (iw * (j + 1))));
                    cb.LineTo(xw - 2, yw - (starttop + tableupy + (iw * (j + 1))));
                    cb.Stroke();
                    cb.SetLineDash(0);
                }
                // Ends the block left open when the totals branch ran, or when the page had no
                // item row. A full page without totals already ended its block after the first
                // row.
                if (is_showPage == 1)
                {
                    cb.EndText();
                }
            }
            // Closing the Document finishes writing the PDF to the file; the writer is closed
            // after it.
            doc.Close();
            writer.Close();
        }

        /// <summary>
        /// Draws txt in bold from PdfFont at fontsize, with x from the left edge and y as a
        /// distance down from the top of the 596-point page. The column spans from x to 580 and
        /// from 596 - y down to 10, left-aligned with a fixed 15-point leading. Text therefore
        /// flows downward from 596 - y and wraps only past x = 580, which lies beyond the 420-point
        /// page width. Each call builds its own BaseFont and ColumnText on the caller's content
        /// byte.
        /// </summary>
        private void writetxt(PdfContentByte cb,string txt,float x,float y,int fontsize)
        {
            BaseFont bf1 = BaseFont.CreateFont(PdfFont, BaseFont.IDENTITY_H, true);
            ColumnText ct = new ColumnText(cb);
            Phrase phrase = new Phrase(0, txt, new iTextSharp.text.Font(bf1, fontsize, iTextSharp.text.Font.BOLD));
            ct.SetSimpleColumn(phrase, x, 596-y, 580, 10, 15,0);
            ct.Go();
        }
        /// <summary>
        /// Measures txt with GDI+ MeasureString on a 100 x 100 bitmap and returns that width. It
        /// works from a System.Drawing font, not from the PDF font.
        /// </summary>
        private float getTxtLength(string txt,System.Drawing.Font font){
            Bitmap bm = new Bitmap(100, 100);
            Graphics g = Graphics.FromImage(bm);
            return g.MeasureString(txt,font).Width;
        }

        //打印销售单
        public void printToPDF_Sale(string filename, DetailOrderInfo _order, List<OrderItemInfo> _itemlist)
        {
            // Sale slip with ten items per page. A title block from TorvaniaData._SALEBILL_ sits
            // above the usual header, and a payment summary with underlined values sits below the
            // table.
            if (string.IsNullOrEmpty(filename)) return;
            float xw = 420;
            float yw = 596;
            int a = 8;//起始位置1
            int tableupy = 45;//距离起始y位置
            // titleSplementHeight pushes the logo, company name, subtitle and table 45 points
            // down, leaving room for the documentTitle and titleSupplement lines at the top.
            int titleSplementHeight = 45;
            int showSum = 10;//每页只输出十行
            int count = _itemlist.Count;
            int pages = (int)Math.Ceiling((float)count / showSum);
            int is_showPage = 1;
            BaseFont bf1 = BaseFont.CreateFont(PdfFont, BaseFont.IDENTITY_H, true);
            BaseFont bf2 = BaseFont.CreateFont(PdfFont, BaseFont.IDENTITY_H, false);
            iTextSharp.text.Font FontChinese = new iTextSharp.text.Font(bf2, 14, iTextSharp.text.Font.NORMAL);

            string bsPdfFile = filename;
            iTextSharp.text.Rectangle pagesize = new iTextSharp.text.Rectangle(420, 596);
            Document doc = new Document(pagesize, 10, 10, 120, 80);
            PdfWriter writer = PdfWriter.GetInstance(doc, new FileStream(bsPdfFile, FileMode.Create));
            doc.Open();
            PdfContentByte cb = writer.DirectContent;
            // Here cur_y is the 10-point size for table text and cur_sm_y the 8-point size for the
            // footer contact lines.
            int cur_y = 10;
            int cur_sm_y = 8;
            for (int i = 0; i < pages; i++)
            {
                if (i > 0) doc.NewPage();
                cb.SetFontAndSize(bf1, 14);
                cb.BeginText();
                //把标题换为文字
                writetxt(cb, TorvaniaDB.TorvaniaData._SALEBILL_.documentTitle, 5, 5, 11);
                writetxt(cb, TorvaniaDB.TorvaniaData._SALEBILL_.titleSupplement, 5, 25, 11);
                writetxt(cb, "订单号:" + _order.saleSn, 250, 5, 11);
                //把标题换为图片
                var logostr = TorvaniaDB.TorvaniaData._SHOPBILL_.coLogo;
                string tmpfilename = logostr.Substring(logostr.LastIndexOf('/') + 1);
                var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", tmpfilename);
                //打印logo
                iTextSharp.text.Image photo = iTextSharp.text.Image.GetInstance(path);
                photo.ScaleToFit(40, 40);
                float fontwd1 = bf1.GetWidthPoint(TorvaniaDB.TorvaniaData._SHOPBILL_.coName, 16);
                float fontwd = bf1.GetWidthPoint(TorvaniaDB.TorvaniaData._SHOPBILL_.coName, 16);
                float fontallwd = xw - fontwd;
                float startX = (xw - fontwd - 45) / 2;
                // Same centering as the purchase slip. The logo is lowered by titleSplementHeight
                // so it stays level with the name at 20 + 45.
                photo.SetAbsolutePosition(startX, yw - 50 - titleSplementHeight);
                doc.Add(photo);
                writetxt(cb, TorvaniaDB.TorvaniaData._SHOPBILL_.coName, startX + 45, 20 + titleSplementHeight, 16);
                //二维码
                var qrstr = TorvaniaDB.TorvaniaData._SHOPBILL_.qrUrl;
                string qrfilename = qrstr.Substring(qrstr.LastIndexOf('/') + 1);
                var qrpath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", qrfilename);
                iTextSharp.text.Image qrphoto = iTextSharp.text.Image.GetInstance(qrpath);
                qrphoto.ScaleToFit(55, 55);
                qrphoto.SetAbsolutePosition(a + 5, 12);
                doc.Add(qrphoto);
                writetxt(cb, "扫一扫关", 70 + a, yw - 56, cur_y);
                writetxt(cb, "注公众号", 70 + a, yw - 41, cur_y);
                // Unlike the 14-character split on the other slips, the whole address goes on a
                // single 8-point line here.
                string shopadd11 = "销售地址：" + TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress;
                writetxt(cb, shopadd11, 135 + a, yw - 66, cur_sm_y);
                string shopseviname = "销售人员：" + TorvaniaDB.TorvaniaData._SALEBILL_.salesmanName + " " + TorvaniaDB.TorvaniaData._SALEBILL_.salesmanTel;
                writetxt(cb, shopseviname, 135 + a, yw - 47, cur_sm_y);
                string shopseviname1 = "服务热线：" + TorvaniaDB.TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaDB.TorvaniaData._SHOPBILL_.complaintTel;
                writetxt(cb, shopseviname1, 135 + a, yw - 28, cur_sm_y);
                string pagestr = (i + 1).ToString() + "/" + pages.ToString();
                int pagestrwd = (int)bf1.GetWidthPoint(pagestr, 8);
                writetxt(cb, pagestr, xw - 10 - pagestrwd, yw - 25, 8);
                float fontwd2 = bf1.GetWidthPoint("补打销售单", 12);
                float startX2 = (xw - fontwd2) / 2;
                writetxt(cb, "补打销售单", startX2, 45 + titleSplementHeight, 12);

                int starttop = 70 + titleSplementHeight;
                string showcus = "客户：";
                writetxt(cb, showcus, 1 + a, starttop + 2, 10);
                string showcusname = _order.customerName;
                // The customer name is printed at 16 points just after the 10-point label, with
                // its top 2 points above the label's.
                writetxt(cb, showcusname, 1 + a+30, starttop, 16);
                string showbillsn = "日期：" + _order.saleTimestr;
                writetxt(cb, showbillsn, 310 + a, starttop + 2, 10);

                //消息体
                string gname = "商品名称";
                writetxt(cb,gname, 5, starttop + 22, cur_y);
                string jian = "件数";
                writetxt(cb, jian, 100+a, starttop + 22, cur_y);
                int jianwd = (int)bf1.GetWidthPoint(jian, cur_y);
                string guo = "重量";
                writetxt(cb, guo, 135 + a, starttop + 22, cur_y);
                int guowd = (int)bf1.GetWidthPoint(guo, cur_y);
                string danmoney = "单价";
                writetxt(cb, danmoney, 200 + a, starttop + 22, cur_y);
                int danmoneywd = (int)bf1.GetWidthPoint(danmoney, cur_y);
                string pack = "包装";
                writetxt(cb, pack, 230 + a, starttop + 22, cur_y);
                int packwd = (int)bf1.GetWidthPoint(pack, cur_y);
                string guofei = "过磅";
                writetxt(cb, guofei, 260 + a, starttop + 22, cur_y);
                int guofeiwd = (int)bf1.GetWidthPoint(guofei, cur_y);
                string money = "金额";
                writetxt(cb, money, 310 + a, starttop + 22, cur_y);
                int moneywd = (int)bf1.GetWidthPoint(money, cur_y);
                string producer = "产地";
                writetxt(cb, producer, 360 + a, starttop + 22, cur_y);
                int producerwd = (int)bf1.GetWidthPoint(producer, cur_y);

                //计算实收
                int sh_sum = _order.wx + _order.cash + _order.zfb;
                //计算欠款
                string hk_sum = (_order.totalMoney - sh_sum).ToString();
                // The 本欠金额 value is totalMoney minus the sum of wx, cash and zfb; for example,
                // totalMoney 500 with 200 + 100 + 50 prints 150. These summary fields sit at
                // top-based 436 and 476, that is 160 and 120 points above the bottom. The lowest
                // possible table rule, after ten rows and a totals row, lies 194 points above the
                // bottom.
                drawUnderLine(cb, "三轮车费：", _order.fareFee.ToString(), 5 + a, yw - 160, 10, 10);
                drawUnderLine(cb, "出场费：", _order.admissionFee.ToString(), 120 + a, yw - 160, 10, 10);
                drawUnderLine(cb, "前欠金额：", _order.preArrears.ToString(), 5 + a, yw - 120, 10, 10);
                drawUnderLine(cb, "本欠金额：", hk_sum, 120 + a, yw - 120, 10, 10);
                // The two right-hand summary values are printed at 16 points while their titles
                // stay at 10; drawUnderLine needs the text block opened at the page start to still
                // be open.
                drawUnderLine(cb, "金额：", _order.totalAmount.ToString(), 260 + a, yw - 160, 10, 16);
                drawUnderLine(cb, "总欠金额：", _order.totalArrears.ToString(), 260 + a, yw - 120, 10, 16);

                // Rows are 22 points high here, and the heading rule lies at starttop + tableupy =
                // 160 points below the top.
                int iw = 22;

                cb.EndText();
                cb.SetLineWidth(1);
                cb.MoveTo(2, yw - (starttop + tableupy));
                cb.LineTo(xw - 2, yw - (starttop + tableupy));
                cb.Stroke();
                cb.BeginText();
                is_showPage = 1;
                // Same paging loop as the purchase slip: slot 10 is used only for totals. For
                // example, 10 items put the totals in an 11th row on the single page.
                for (int j = 0; j <= showSum; j++)
                {
                    if (i * showSum + j >= count)
                    {
                        if (is_showPage == 0)
                        {
                            cb.BeginText();
                            is_showPage = 1;
                        }
                        if (i * showSum + j == count)
                        {
                            //进行合计
                            writetxt(cb, "合计", 5 + a, starttop + tableupy + 2 + (iw * j), cur_y + 1);
                            var allcount = _order.totalNumber.ToString();
                            int allcountwd = (int)bf1.GetWidthPoint(allcount, cur_y);
                            writetxt(cb, allcount, 100 + a - allcountwd + jianwd, starttop + tableupy + 2 + (iw * j), cur_y + 1);

                            var allprice = _order.totalMoney.ToString();
                            int allpricewd = (int)bf1.GetWidthPoint(allprice, cur_y);
                            writetxt(cb, allprice, 310 + a - allpricewd + moneywd, starttop + tableupy + 2 + (iw * j), cur_y + 1);
                            cb.EndText();
                            cb.SetLineDash(0);
                            cb.SetLineWidth(1);
                            cb.MoveTo(2, yw - (starttop + tableupy + (iw * (j + 1))));
                            cb.LineTo(xw - 2, yw - (starttop + tableupy + (iw * (j + 1))));
                            cb.Stroke();
                            cb.BeginText();
                        }
                        break;
                    }
                    if (j == showSum) break;
                    var k = i * showSum + j;

                    writetxt(cb, _itemlist[k].Goods_name, 5 + a, starttop + tableupy + 2 + (iw * j), cur_y);

                    var jian1 = _itemlist[k].Jian_count.ToString();
                    float jian1wd = bf1.GetWidthPoint(jian1, cur_y);
                    writetxt(cb, jian1, 100 + a + jianwd - jian1wd, starttop + tableupy + 2 + (iw * j), cur_y);

                    var weight = _itemlist[k].Weight.ToString();
                    int weightwd = (int)bf1.GetWidthPoint(weight, cur_y);
                    writetxt(cb, weight, 135 +a + guowd - weightwd, starttop + tableupy + 2 + (iw * j), cur_y);

                    var danmoney1 = _itemlist[k].Price.ToString() + "元/" + _itemlist[k].Unit;
                    int danmoney1wd = (int)bf1.GetWidthPoint(danmoney1, cur_y);
                    writetxt(cb, danmoney1, 200 + a + danmoneywd - danmoney1wd, starttop + tableupy + 2 + (iw * j), cur_y);

                    // The 包装 column shows the per-piece Pack_fee multiplied by the piece count.
                    var pack1 = (_itemlist[k].Pack_fee * _itemlist[k].Jian_count).ToString();
                    int pack1wd = (int)bf1.GetWidthPoint(pack1, cur_y);
                    writetxt(cb, pack1, 230 + a + packwd - pack1wd, starttop + tableupy + 2 + (iw * j), cur_y);

                    // 过磅 defaults to Guo_fee times the piece count, truncated to int. For items
                    // sold by 斤 or 公斤 it is Guo_fee times Weight / 100 instead, with 100f forcing
                    // floating division before the cast; for example, Guo_fee 5 and Weight 250
                    // give (int)12.5 = 12.
                    var guo1 = ((int)(_itemlist[k].Guo_fee * _itemlist[k].Jian_count)).ToString();
                    if (_itemlist[k].Unit == "斤" || _itemlist[k].Unit == "公斤")
                    {
                        guo1 = ((int)(_itemlist[k].Guo_fee * _itemlist[k].Weight / 100f)).ToString();
                    }
                    int guo1wd = (int)bf1.GetWidthPoint(guo1, cur_y);
                    writetxt(cb, guo1, 260 + a + guofeiwd - guo1wd, starttop + tableupy + 2 + (iw * j), cur_y);

                    var money1 = _itemlist[k].Sub_total.ToString();
                    int money1wd = (int)bf1.GetWidthPoint(money1, cur_y);
                    writetxt(cb, money1, 310 + a + moneywd - money1wd, starttop + tableupy + 2 + (iw * j), cur_y);

                    string producer1 = _itemlist[k].Origin;
                    writetxt(cb, producer1, 360 + a, starttop + tableupy + 2 + (iw * j), cur_y);


                    if (is_showPage == 1)
                    {
                        cb.EndText();
                        is_showPage = 0;
                    }

                    cb.SetColorStroke(new iTextSharp.text.BaseColor(0, 0, 0));
                    cb.SetLineDash(3, 3);
                    cb.SetLineWidth(1);
                    cb.MoveTo(2, yw - (starttop + tableupy + (iw * (j + 1))));
                    cb.LineTo(xw - 2, yw - (starttop + tableupy + (iw * (j + 1))));
                    cb.Stroke();
                    cb.SetLineDash(0);
                }
                if (is_showPage == 1)
                {
                    cb.EndText();
                }
                // Solid rule 80 points above the bottom, separating the footer (QR code, address,
                // contacts) from the body. It is drawn after the page's text block has been ended.
                cb.SetLineWidth(1);
                cb.MoveTo(2, 80);
                cb.LineTo(xw - 2, 80);
                cb.Stroke();
            }
            doc.Close();
            writer.Close();
        }


        //打印报损单
        public void printToPDF_Loss(string filename, WebLossOrderInfo _order, List<WebPanInfo> _itemlist)
        {
            // Loss slip. The piece total for the totals row is summed here from the goodsNumber of
            // every item, across all pages.
            if (string.IsNullOrEmpty(filename)) return;
            int totalnum = 0;
            for (int i = 0; i < _itemlist.Count; i++)
            {
                totalnum += _itemlist[i].goodsNumber;
            }

            float xw = 420;
            float yw = 596;
            int a = 8;//起始位置1
            // In this method tableupy is the company name's top-based y and also the shift for the
            // subtitle and the order line. The table itself uses fixed offsets of 45 and 47 below
            // starttop.
            int tableupy = 25;//距离起始y位置
            int showSum = 10;//每页只输出十行
            int count = _itemlist.Count;
            int pages = (int)Math.Ceiling((float)count / showSum);
            int is_showPage = 1;
            BaseFont bf1 = BaseFont.CreateFont(PdfFont, BaseFont.IDENTITY_H, true);
            BaseFont bf2 = BaseFont.CreateFont(PdfFont, BaseFont.IDENTITY_H, false);
            iTextSharp.text.Font FontChinese = new iTextSharp.text.Font(bf2, 14, iTextSharp.text.Font.NORMAL);

            string bsPdfFile = filename;
            iTextSharp.text.Rectangle pagesize = new iTextSharp.text.Rectangle(420, 596);
            Document doc = new Document(pagesize, 10, 10, 120, 80);
            PdfWriter writer = PdfWriter.GetInstance(doc, new FileStream(bsPdfFile, FileMode.Create));
            doc.Open();
            PdfContentByte cb = writer.DirectContent;
            int cur_y = 10;
            for (int i = 0; i < pages; i++)
            {
                if (i > 0) doc.NewPage();
                cb.SetFontAndSize(bf1, 14);
                cb.BeginText();
                //把标题换为图片
                var logostr = TorvaniaDB.TorvaniaData._SHOPBILL_.coLogo;
                string tmpfilename = logostr.Substring(logostr.LastIndexOf('/') + 1);
                var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", tmpfilename);
                //打印logo
                iTextSharp.text.Image photo = iTextSharp.text.Image.GetInstance(path);
                photo.ScaleToFit(40, 40);
                float fontwd1 = bf1.GetWidthPoint(TorvaniaDB.TorvaniaData.CompanyName, 16);
                float fontwd = bf1.GetWidthPoint(TorvaniaDB.TorvaniaData.CompanyName, 16);
                float fontallwd = xw - fontwd;
                float startX = (xw - fontwd - 45) / 2;
                // yw - 25 - tableupy puts the logo's lower edge 50 points below the top, level
                // with the name at y 25.
                photo.SetAbsolutePosition(startX, yw - 25 - tableupy);
                doc.Add(photo);
                writetxt(cb, TorvaniaDB.TorvaniaData.CompanyName, startX + 45, tableupy, 16);

                //备注
                string remarkstr = "备注：" + _order.remark;
                // The remark line sits at top-based 476, 120 points above the bottom and above the
                // footer rule at 80.
                writetxt(cb, remarkstr, 3 + a, yw - 50 - 70, cur_y);

                //二维码
                var qrstr = TorvaniaDB.TorvaniaData._SHOPBILL_.qrUrl;
                string qrfilename = qrstr.Substring(qrstr.LastIndexOf('/') + 1);
                var qrpath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", qrfilename);
                iTextSharp.text.Image qrphoto = iTextSharp.text.Image.GetInstance(qrpath);
                qrphoto.ScaleToFit(55, 55);
                qrphoto.SetAbsolutePosition(a + 5, 12);
                doc.Add(qrphoto);
                writetxt(cb, "扫一扫关", 70 + a, yw - 56, cur_y);
                writetxt(cb, "注公众号", 70 + a, yw - 41, cur_y);
                if (TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Length > 14)
                {
                    string shopadd11 = "销售地址：" + TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Substring(0, 14);
                    writetxt(cb, shopadd11, 135 + a, yw - 66, cur_y);
                    string shopadd22 = TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Substring(14, TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Length - 14);
                    writetxt(cb, shopadd22, 135 + a, yw - 48, cur_y);
                }
                else
                {
                    string shopadd11 = "销售地址：" + TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress;
                    writetxt(cb, shopadd11, 135 + a, yw - 66, cur_y);
                }
                string shopseviname = "服务热线：" + TorvaniaDB.TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaDB.TorvaniaData._SHOPBILL_.complaintTel;
                writetxt(cb, shopseviname, 135 + a, yw - 30, cur_y);
                string pagestr = (i + 1).ToString() + "/" + pages.ToString();
                int pagestrwd = (int)bf1.GetWidthPoint(pagestr, 8);
                writetxt(cb, pagestr, xw - 10 - pagestrwd, yw - 25, 8);
                float fontwd2 = bf1.GetWidthPoint("补打报损单", 12);
                float startX2 = (xw - fontwd2) / 2;
                writetxt(cb, "补打报损单", startX2, 45+tableupy, 12);

                // starttop becomes 95, so the headings are at 117 and the heading rule at 140 from
                // the top.
                int starttop = 70 + tableupy;
                string showcus = "单号：" + _order.lossSn;
                writetxt(cb, showcus, 1 + a, starttop + 2, 10);
                string showbillsn = "日期：" + _order.createTimestr;
                writetxt(cb, showbillsn, 310 + a, starttop + 2, 10);

                //消息体
                string gname = "商品名称";
                writetxt(cb, gname, 5, starttop + 22, cur_y);
                string jian = "件数";
                writetxt(cb, jian, 130 + a, starttop + 22, cur_y);
                int jianwd = (int)bf1.GetWidthPoint(jian, cur_y);
                string guo = "重量";
                writetxt(cb, guo, 180 + a, starttop + 22, cur_y);
                int guowd = (int)bf1.GetWidthPoint(guo, cur_y);
                string danmoney = "单位";//斤 台 个 包 捆
                writetxt(cb, danmoney, 300 + a, starttop + 22, cur_y);
                int danmoneywd = (int)bf1.GetWidthPoint(danmoney, cur_y);
                string producer = "产地";
                writetxt(cb, producer, 360 + a, starttop + 22, cur_y);
                int producerwd = (int)bf1.GetWidthPoint(producer, cur_y);

                int iw = 22;

                cb.EndText();
                cb.SetLineWidth(1);
                // Row j's text starts 2 points under its top edge at starttop + 47 + iw * j, and
                // its separator lies at starttop + 45 + iw * (j + 1).
                cb.MoveTo(2, yw - (starttop + 45));
                cb.LineTo(xw - 2, yw - (starttop + 45));
                cb.Stroke();
                cb.BeginText();
                is_showPage = 1;
                for (int j = 0; j <= showSum; j++)
                {
                    if (i * showSum + j >= count)
                    {
                        if (is_showPage == 0)
                        {
                            cb.BeginText();
                            is_showPage = 1;
                        }
                        if (i * showSum + j == count)
                        {
                            //进行合计
                            writetxt(cb, "合计", 5 + a, starttop + 47 + (iw * j), cur_y);
                            var allcount = totalnum.ToString();
                            int allcountwd = (int)bf1.GetWidthPoint(allcount, cur_y);
                            // The piece total is right-aligned under the 件数 heading, which starts
                            // at 138.
                            writetxt(cb, allcount, 130 + a - allcountwd + jianwd, starttop + 47 + (iw * j), cur_y);

                            cb.EndText();
                            cb.SetLineDash(0);
                            cb.SetLineWidth(1);
                            cb.MoveTo(2, yw - (starttop + 45 + (iw * (j + 1))));
                            cb.LineTo(xw - 2, yw - (starttop + 45 + (iw * (j + 1))));
                            cb.Stroke();
                            cb.BeginText();
                        }
                        break;
                    }
                    if (j == showSum) break;
                    var k = i * showSum + j;

                    writetxt(cb, _itemlist[k].goodsName, 5 + a, starttop + 47 + (iw * j), cur_y);

                    var jian1 = _itemlist[k].goodsNumber.ToString();
                    float jian1wd = bf1.GetWidthPoint(jian1, cur_y);
                    writetxt(cb, jian1, 130 + a + jianwd - jian1wd, starttop + 47 + (iw * j), cur_y);

                    var weight = _itemlist[k].goodsWeight.ToString();
                    int weightwd = (int)bf1.GetWidthPoint(weight, cur_y);
                    writetxt(cb, weight, 180 + a + guowd - weightwd, starttop + 47 + (iw * j), cur_y);

                    // The numeric unit is converted to its text by TorvaniaData.IntToUnit and
                    // right-aligned under the 单位 heading.
                    var danmoney1 = TorvaniaData.IntToUnit(_itemlist[k].unit);
                    int danmoney1wd = (int)bf1.GetWidthPoint(danmoney1, cur_y);
                    writetxt(cb, danmoney1, 300 + a + danmoneywd - danmoney1wd, starttop + 47 + (iw * j), cur_y);

                    string producer1 = _itemlist[k].orgin;
                    writetxt(cb, producer1, 360 + a, starttop + 47 + (iw * j), cur_y);


                    if (is_showPage == 1)
                    {
                        cb.EndText();
                        is_showPage = 0;
                    }

                    cb.SetColorStroke(new iTextSharp.text.BaseColor(0, 0, 0));
                    cb.SetLineDash(3, 3);
                    cb.SetLineWidth(1);
                    cb.MoveTo(2, yw - (starttop + 45 + (iw * (j + 1))));
                    cb.LineTo(xw - 2, yw - (starttop + 45 + (iw * (j + 1))));
                    cb.Stroke();
                    cb.SetLineDash(0);
                }
                if (is_showPage == 1)
                {
                    cb.EndText();
                }

                // Footer rule 80 points above the bottom, drawn outside any text block.
                cb.SetLineWidth(1);
                cb.MoveTo(2, 80);
                cb.LineTo(xw - 2, 80);
                cb.Stroke();
            }
            doc.Close();
            writer.Close();
        }


        //打印盘点单
        public void printToPDF_Pan(string filename, WebPanOrderInfo _order, List<WebPanInfo> _itemlist)
        {
            // Stock-count slip, built on the same skeleton as the loss slip with serial number,
            // name, quantity and origin columns. Quantities are summed over every item for the
            // totals row.
            if (string.IsNullOrEmpty(filename)) return;
            int totalnum = 0;
            for (int i = 0; i < _itemlist.Count; i++)
            {
                totalnum += _itemlist[i].goodsNumber;
            }

            float xw = 420;
            float yw = 596;
            int a = 8;//起始位置1
            int tableupy = 25;//距离起始y位置
            int showSum = 10;//每页只输出十行
            int count = _itemlist.Count;
            int pages = (int)Math.Ceiling((float)count / showSum);
            int is_showPage = 1;
            BaseFont bf1 = BaseFont.CreateFont(PdfFont, BaseFont.IDENTITY_H, true);
            BaseFont bf2 = BaseFont.CreateFont(PdfFont, BaseFont.IDENTITY_H, false);
            iTextSharp.text.Font FontChinese = new iTextSharp.text.Font(bf2, 14, iTextSharp.text.Font.NORMAL);

            string bsPdfFile = filename;
            iTextSharp.text.Rectangle pagesize = new iTextSharp.text.Rectangle(420, 596);
            Document doc = new Document(pagesize, 10, 10, 120, 80);
            PdfWriter writer = PdfWriter.GetInstance(doc, new FileStream(bsPdfFile, FileMode.Create));
            doc.Open();
            PdfContentByte cb = writer.DirectContent;
            int cur_y = 10;
            for (int i = 0; i < pages; i++)
            {
                if (i > 0) doc.NewPage();
                cb.SetFontAndSize(bf1, 14);
                cb.BeginText();
                //把标题换为图片
                var logostr = TorvaniaDB.TorvaniaData._SHOPBILL_.coLogo;
                string tmpfilename = logostr.Substring(logostr.LastIndexOf('/') + 1);
                var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", tmpfilename);
                //打印logo
                iTextSharp.text.Image photo = iTextSharp.text.Image.GetInstance(path);
                photo.ScaleToFit(40, 40);
                float fontwd1 = bf1.GetWidthPoint(TorvaniaDB.TorvaniaData.CompanyName, 16);
                float fontwd = bf1.GetWidthPoint(TorvaniaDB.TorvaniaData.CompanyName, 16);
                float fontallwd = xw - fontwd;
                float startX = (xw - fontwd - 45) / 2;
                photo.SetAbsolutePosition(startX, yw - 25 - tableupy);
                doc.Add(photo);
                writetxt(cb, TorvaniaDB.TorvaniaData.CompanyName, startX + 45, tableupy, 16);

                //二维码
                var qrstr = TorvaniaDB.TorvaniaData._SHOPBILL_.qrUrl;
                string qrfilename = qrstr.Substring(qrstr.LastIndexOf('/') + 1);
                var qrpath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", qrfilename);
                iTextSharp.text.Image qrphoto = iTextSharp.text.Image.GetInstance(qrpath);
                qrphoto.ScaleToFit(55, 55);
                qrphoto.SetAbsolutePosition(a + 5, 12);
                doc.Add(qrphoto);
                writetxt(cb, "扫一扫关", 70 + a, yw - 56, cur_y);
                writetxt(cb, "注公众号", 70 + a, yw - 41, cur_y);
                if (TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Length > 14)
                {
                    string shopadd11 = "销售地址：" + TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Substring(0, 14);
                    writetxt(cb, shopadd11, 135 + a, yw - 66, cur_y);
                    string shopadd22 = TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Substring(14, TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Length - 14);
                    writetxt(cb, shopadd22, 135 + a, yw - 48, cur_y);
                }
                else
                {
                    string shopadd11 = "销售地址：" + TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress;
                    writetxt(cb, shopadd11, 135 + a, yw - 66, cur_y);
                }
                string shopseviname = "服务热线：" + TorvaniaDB.TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaDB.TorvaniaData._SHOPBILL_.complaintTel;
                writetxt(cb, shopseviname, 135 + a, yw - 30, cur_y);
                string pagestr = (i + 1).ToString() + "/" + pages.ToString();
                int pagestrwd = (int)bf1.GetWidthPoint(pagestr, 8);
                writetxt(cb, pagestr, xw - 10 - pagestrwd, yw - 25, 8);
                float fontwd2 = bf1.GetWidthPoint("补打报损单", 12);
                float startX2 = (xw - fontwd2) / 2;
                writetxt(cb, "补打盘点单", startX2, 45+tableupy, 12);

                int starttop = 70 + tableupy;
                string showcus = "单号：" + _order.inventorySn;
                writetxt(cb, showcus, 1 + a, starttop + 2, 10);
                string showbillsn = "日期：" + _order.createTimestr;
                writetxt(cb, showbillsn, 310 + a, starttop + 2, 10);

                //消息体
                string xuhao = "序号";
                // Heading x positions are 5 for the serial number, 130 for the name, 308 for the
                // quantity and 368 for the origin.
                writetxt(cb, xuhao, 5, starttop + 22, cur_y);
                string gname = "商品名称";
                writetxt(cb, gname, 130, starttop + 22, cur_y);
                string jian = "数量";
                writetxt(cb, jian, 300 + a, starttop + 22, cur_y);
                int jianwd = (int)bf1.GetWidthPoint(jian, cur_y);
                string producer = "产地";
                writetxt(cb, producer, 360 + a, starttop + 22, cur_y);
                int producerwd = (int)bf1.GetWidthPoint(producer, cur_y);

                int iw = 22;

                cb.EndText();
                cb.SetLineWidth(1);
                cb.MoveTo(2, yw - (starttop + 45));
                cb.LineTo(xw - 2, yw - (starttop + 45));
                cb.Stroke();
                cb.BeginText();
                is_showPage = 1;
                for (int j = 0; j <= showSum; j++)
                {
                    if (i * showSum + j >= count)
                    {
                        if (is_showPage == 0)
                        {
                            cb.BeginText();
                            is_showPage = 1;
                        }
                        if (i * showSum + j == count)
                        {
                            //进行合计
                            writetxt(cb, "合计", 5 + a, starttop + 47 + (iw * j), cur_y);
                            var allcount = totalnum.ToString();
                            int allcountwd = (int)bf1.GetWidthPoint(allcount, cur_y);
                            // The quantity total is right-aligned under the 数量 heading, like each
                            // row's quantity.
                            writetxt(cb, allcount, 300 + a - allcountwd + jianwd, starttop + 47 + (iw * j), cur_y);

                            cb.EndText();
                            cb.SetLineDash(0);
                            cb.SetLineWidth(1);
                            cb.MoveTo(2, yw - (starttop + 45 + (iw * (j + 1))));
                            cb.LineTo(xw - 2, yw - (starttop + 45 + (iw * (j + 1))));
                            cb.Stroke();
                            cb.BeginText();
                        }
                        break;
                    }
                    if (j == showSum) break;
                    var k = i * showSum + j;

                    // Serial numbers come from the list index, so they continue across pages; for
                    // example, the first row of page 2 shows 11.
                    writetxt(cb, (k+1).ToString(), 5 + a, starttop + 47 + (iw * j), cur_y);
                    writetxt(cb, _itemlist[k].goodsName, 130 + a, starttop + 47 + (iw * j), cur_y);

                    var jian1 = _itemlist[k].goodsNumber.ToString();
                    int jian1wd = (int)bf1.GetWidthPoint(jian1, cur_y);
                    writetxt(cb, jian1, 300 + a + jianwd - jian1wd, starttop + 47 + (iw * j), cur_y);

                    string producer1 = _itemlist[k].orgin;
                    writetxt(cb, producer1, 360 + a, starttop + 47 + (iw * j), cur_y);


                    if (is_showPage == 1)
                    {
                        cb.EndText();
                        is_showPage = 0;
                    }

                    cb.SetColorStroke(new iTextSharp.text.BaseColor(0, 0, 0));
                    cb.SetLineDash(3, 3);
                    cb.SetLineWidth(1);
                    cb.MoveTo(2, yw - (starttop + 45 + (iw * (j + 1))));
                    cb.LineTo(xw - 2, yw - (starttop + 45 + (iw * (j + 1))));
                    cb.Stroke();
                    cb.SetLineDash(0);
                }
                if (is_showPage == 1)
                {
                    cb.EndText();
                }

                cb.SetLineWidth(1);
                cb.MoveTo(2, 80);
                cb.LineTo(xw - 2, 80);
                cb.Stroke();
            }
            doc.Close();
            writer.Close();
        }

        /// <summary>
        /// Writes a title and, 2 points after the title's measured width, a value, then underlines
        /// the value across its own width 20 points below the top-based y. It ends the current text
        /// block to stroke the line and begins a new one. Callers must therefore call it while a
        /// block is open, and a block is open again afterwards. Example: a title at x 128 measuring
        /// 40 points puts the value and the start of its underline at 170.
        /// </summary>
        private void drawUnderLine(PdfContentByte cb,string _title,string _value,float x,float y,int fontsizetitle,int fontsizevalue){
             writetxt(cb,_title,x,y,fontsizetitle);
            BaseFont bf1 = BaseFont.CreateFont(PdfFont, BaseFont.IDENTITY_H, true);
            int titlewd = (int)bf1.GetWidthPoint(_title, fontsizetitle);
            int valuewd = (int)bf1.GetWidthPoint(_value, fontsizevalue);
            writetxt(cb, _value, x + titlewd + 2, y, fontsizevalue);
            cb.EndText();
            cb.SetColorStroke(new iTextSharp.text.BaseColor(0, 0, 0));
            cb.SetLineDash(0);
            cb.SetLineWidth(1);
            // 596 - y - 20 converts the top-based y to PDF coordinates and drops the underline 20
            // points below the top of the text.
            cb.MoveTo(x + titlewd + 2, 596 - y - 20);
            cb.LineTo(x + titlewd + 2 + valuewd, 596 - y - 20);
            cb.Stroke();
            cb.BeginText();
        }
        /// <summary>
        /// Loan slip on a single page. The body is a ruled grid of eight 34-point rows with an
        /// 84-point label column (20% of the width). The first two rows are split again at 45% and
        /// 65% of the width for a second label and value pair.
        /// </summary>
        public void printToPDF_outBill(string filename, OutBillInfo _info)
        {
            if (string.IsNullOrEmpty(filename)) return;
            float xw = 420;
            float yw = 596;
            int a = 8;//起始位置1
            BaseFont bf1 = BaseFont.CreateFont(PdfFont, BaseFont.IDENTITY_H, true);
            BaseFont bf2 = BaseFont.CreateFont(PdfFont, BaseFont.IDENTITY_H, false);
            iTextSharp.text.Font FontChinese = new iTextSharp.text.Font(bf2, 14, iTextSharp.text.Font.NORMAL);

            string bsPdfFile = filename;
            iTextSharp.text.Rectangle pagesize = new iTextSharp.text.Rectangle(420, 596);
            Document doc = new Document(pagesize, 10, 10, 120, 80);
            PdfWriter writer = PdfWriter.GetInstance(doc, new FileStream(bsPdfFile, FileMode.Create));
            doc.Open();
            PdfContentByte cb = writer.DirectContent;
            int cur_y = 12;
            cb.SetFontAndSize(bf1, 14);
            cb.BeginText();
            //把标题换为图片
            var logostr = TorvaniaDB.TorvaniaData._SHOPBILL_.coLogo;
            string tmpfilename = logostr.Substring(logostr.LastIndexOf('/') + 1);
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", tmpfilename);
            //打印logo
            iTextSharp.text.Image photo = iTextSharp.text.Image.GetInstance(path);
            photo.ScaleToFit(40, 40);
            float fontwd22 = bf1.GetWidthPoint(TorvaniaDB.TorvaniaData.CompanyName, 16);
            float fontwd2 = bf1.GetWidthPoint(TorvaniaDB.TorvaniaData.CompanyName, 16);
            float fontallwd = xw - fontwd2;
            float startX = (xw - fontwd2 - 45) / 2;
            photo.SetAbsolutePosition(startX, yw - 50);
            doc.Add(photo);
            writetxt(cb, TorvaniaDB.TorvaniaData.CompanyName, startX + 45, 20, 16);
            float fontwd1 = bf1.GetWidthPoint("补打借款单", 12);
            float startX2 = (xw - fontwd1) / 2;
            writetxt(cb, "补打借款单", startX2, 45, 12);

            // rwd is the row height. The grid's top edge lies starttop + 35 = 105 points below the
            // page top, and labels start 7 points lower at starttop + 42.
            int starttop = 70;
            int rwd = 34;
            string showtime = "日期：" + _info.OutTime;
            writetxt(cb, showtime, 4 + a, starttop + 2, 10);
            string billsn = "单号：" + _info.Billsn;
            writetxt(cb, billsn, 260 + a, starttop + 2, 10);
            cb.EndText();
            cb.SetLineWidth(1);

            // Nine horizontal rules, 34 points apart, run from y 491 down to 491 - 272 = 219 and
            // bound eight rows.
            for (int i = 0; i < 9; i++)
            {
                cb.MoveTo(6, yw - (starttop + 35) - rwd * i);
                cb.LineTo(xw - 6, yw - (starttop + 35) - rwd * i);
                cb.Stroke();
            }

            // The outer verticals at x 6 and 414 run the full grid height.
            cb.MoveTo(6, yw - (starttop + 35) - 0);
            cb.LineTo(6, yw - (starttop + 35) - rwd * 8);
            cb.Stroke();

            cb.MoveTo(xw - 6, yw - (starttop + 35) - 0);
            cb.LineTo(xw - 6, yw - (starttop + 35) - rwd * 8);
            cb.Stroke();

            // The divider after the label column is at 0.2 * 420 - 6 = 78. The next two, at 183
            // and 267, only span the first two rows.
            cb.MoveTo(xw * 0.2 - 6, yw - (starttop + 35) - 0);
            cb.LineTo(xw * 0.2 - 6, yw - (starttop + 35) - rwd * 8);
            cb.Stroke();

            cb.MoveTo(xw * 0.45 - 6, yw - (starttop + 35) - 0);
            cb.LineTo(xw * 0.45 - 6, yw - (starttop + 35) - rwd * 2);
            cb.Stroke();

            cb.MoveTo(xw * 0.65 - 6, yw - (starttop + 35) - 0);
            cb.LineTo(xw * 0.65 - 6, yw - (starttop + 35) - rwd * 2);
            cb.Stroke();

            // Footer rule 80 points above the bottom, drawn while no text block is open.
            cb.MoveTo(2, 80);
            cb.LineTo(xw - 2, 80);
            cb.Stroke();


            cb.BeginText();

            float cusnamewd = bf1.GetWidthPoint("客户名称", 12);
            // Labels are centered in the 84-point label column with x = (84 - width) / 2; for
            // example, a label 48 points wide starts at 18.
            float cusnamewd2 = (float)(xw * 0.2 - cusnamewd) / 2;
            writetxt(cb, "客户名称", cusnamewd2, starttop + 42, 12);

            float customerwd = bf1.GetWidthPoint("借款人", 12);
            float customerwd2 = (float)(xw * 0.2 - customerwd) / 2;
            writetxt(cb, "借款人", customerwd2, starttop + 42 + rwd, 12);

            float sfwd = bf1.GetWidthPoint("身份证号", 12);
            float sfwd2 = (float)(xw * 0.2 - sfwd) / 2;
            writetxt(cb, "身份证号", sfwd2, starttop + 42 + rwd * 2, 12);

            float prewd = bf1.GetWidthPoint("前欠金额", 12);
            float prewd2 = (float)(xw * 0.2 - prewd) / 2;
            writetxt(cb, "前欠金额", prewd2, starttop + 42 + rwd * 3, 12);

            float allwd = bf1.GetWidthPoint("总欠金额", 12);
            float allwd2 = (float)(xw * 0.2 - allwd) / 2;
            writetxt(cb, "总欠金额", allwd2, starttop + 42 + rwd * 4, 12);

            float reasonwd = bf1.GetWidthPoint("借款事由", 12);
            float reasonwd2 = (float)(xw * 0.2 - reasonwd) / 2;
            writetxt(cb, "借款事由", reasonwd2, starttop + 42 + rwd * 5, 12);

            float moneywd = bf1.GetWidthPoint("借款金额", 12);
            float moneywd2 = (float)(xw * 0.2 - moneywd) / 2;
            writetxt(cb, "借款金额", moneywd2, starttop + 42 + rwd * 6, 12);

            float timewd = bf1.GetWidthPoint("还款时间", 12);
            float timewd2 = (float)(xw * 0.2 - timewd) / 2;
            writetxt(cb, "还款时间", timewd2, starttop + 42 + rwd * 7, 12);

            float time2wd = bf1.GetWidthPoint("借款时间", 12);
            float time2wd2 = (float)(xw * 0.2 - time2wd) / 2;
            // Labels in the right half start at 0.45 * 420 = 189, plus a centering offset computed
            // within an 84-point width.
            writetxt(cb, "借款时间", xw * 0.45f + time2wd2, starttop + 42, 12);

            float time3wd = bf1.GetWidthPoint("还款时间", 12);
            float time3wd2 = (float)(xw * 0.2 - time3wd) / 2;
            writetxt(cb, "联系方式", xw * 0.45f + time3wd2, starttop + 42 + rwd, 12);


            // Values in the left half start at 84 + 8 = 92. Row 1 shows Contact on the left, while
            // Mobile goes in the right half beside 联系方式.
            writetxt(cb, _info.CustomerName, xw * 0.2f + 8, starttop + 42, 12);
            writetxt(cb, _info.Contact, xw * 0.2f + 8, starttop + 42 + rwd, 12);
            writetxt(cb, _info.Idcard, xw * 0.2f + 8, starttop + 42 + rwd * 2, 12);
            writetxt(cb, _info.PreOwe, xw * 0.2f + 8, starttop + 42 + rwd * 3, 12);
            writetxt(cb, _info.AllOwe, xw * 0.2f + 8, starttop + 42 + rwd * 4, 12);
            writetxt(cb, _info.Reason, xw * 0.2f + 8, starttop + 42 + rwd * 5, 12);
            writetxt(cb, _info.Money, xw * 0.2f + 8, starttop + 42 + rwd * 6, 12);
            writetxt(cb, _info.InTime, xw * 0.2f + 8, starttop + 42 + rwd * 7, 12);

            // Values in the right half start at 0.65 * 420 + 8 = 281.
            writetxt(cb, _info.OutTime, xw * 0.65f + 8, starttop + 42, 12);
            writetxt(cb, _info.Mobile, xw * 0.65f + 8, starttop + 42 + rwd, 12);
            string billqf = "借款人(签名)：";
            // The signature label is nine rows down, at 418 from the top, below the grid's lower
            // edge at 377 from the top.
            writetxt(cb, billqf, xw * 0.6f + 8, starttop + 42 + rwd * 9, 12);


            //打印二维码
            var qrstr = TorvaniaDB.TorvaniaData._SHOPBILL_.qrUrl;
            string qrfilename = qrstr.Substring(qrstr.LastIndexOf('/') + 1);
            var qrpath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", qrfilename);
            iTextSharp.text.Image qrphoto = iTextSharp.text.Image.GetInstance(qrpath);
            qrphoto.ScaleToFit(55, 55);
            qrphoto.SetAbsolutePosition(a + 5, 12);
            doc.Add(qrphoto);
            writetxt(cb, "扫一扫关", 70 + a, yw - 56, cur_y);
            writetxt(cb, "注公众号", 70 + a, yw - 41, cur_y);
            // Same 14-character address split as the list slips, but the footer text here is 12
            // points high.
            if (TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Length > 14)
            {
                string shopadd11 = "销售地址：" + TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Substring(0, 14);
                writetxt(cb, shopadd11, 135 + a, yw - 66, 12);
                string shopadd22 = TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Substring(14, TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Length - 14);
                writetxt(cb, shopadd22, 135 + a, yw - 48, 12);
            }
            else
            {
                string shopadd11 = "销售地址：" + TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress;
                writetxt(cb, shopadd11, 135 + a, yw - 66, 12);
            }
            string shopseviname = "服务热线：" + TorvaniaDB.TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaDB.TorvaniaData._SHOPBILL_.complaintTel;
            writetxt(cb, shopseviname, 135 + a, yw - 30, 12);
            // Ends the text block opened before the labels so that BeginText and EndText stay
            // paired before the document is closed.
            cb.EndText();
            doc.Close();
            writer.Close();
        }

        //打印还款单
        public void printToPDF_inBill(string filename, InBillInfo _info)
        {
            // Repayment slip with the same header, grid and footer scheme as the loan slip. It has
            // six rows, and only the first row is split for the 还款时间 pair.
            if (string.IsNullOrEmpty(filename)) return;
            float xw = 420;
            float yw = 596;
            int a = 8;//起始位置1
            BaseFont bf1 = BaseFont.CreateFont(PdfFont, BaseFont.IDENTITY_H, true);
            BaseFont bf2 = BaseFont.CreateFont(PdfFont, BaseFont.IDENTITY_H, false);
            iTextSharp.text.Font FontChinese = new iTextSharp.text.Font(bf2, 14, iTextSharp.text.Font.NORMAL);

            string bsPdfFile = filename;
            iTextSharp.text.Rectangle pagesize = new iTextSharp.text.Rectangle(420, 596);
            Document doc = new Document(pagesize, 10, 10, 120, 80);
            PdfWriter writer = PdfWriter.GetInstance(doc, new FileStream(bsPdfFile, FileMode.Create));
            doc.Open();
            PdfContentByte cb = writer.DirectContent;
            int cur_y = 12;
            cb.SetFontAndSize(bf1, 14);
            cb.BeginText();
            //把标题换为图片
            var logostr = TorvaniaDB.TorvaniaData._SHOPBILL_.coLogo;
            string tmpfilename = logostr.Substring(logostr.LastIndexOf('/') + 1);
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", tmpfilename);
            //打印logo
            iTextSharp.text.Image photo = iTextSharp.text.Image.GetInstance(path);
            photo.ScaleToFit(40, 40);
            float fontwd22 = bf1.GetWidthPoint(TorvaniaDB.TorvaniaData.CompanyName, 16);
            float fontwd2 = bf1.GetWidthPoint(TorvaniaDB.TorvaniaData.CompanyName, 16);
            float fontallwd = xw - fontwd2;
            float startX = (xw - fontwd2 - 45) / 2;
            photo.SetAbsolutePosition(startX, yw - 50);
            doc.Add(photo);
            writetxt(cb, TorvaniaDB.TorvaniaData.CompanyName, startX + 45, 20, 16);
            float fontwd1 = bf1.GetWidthPoint("补打还款单", 12);
            float startX2 = (xw - fontwd1) / 2;
            writetxt(cb, "补打还款单", startX2, 45, 12);

            int starttop = 70;
            int rwd = 34;
            string showtime = "日期：" + _info.InTime;
            writetxt(cb, showtime, 4 + a, starttop + 2, 10);
            string billsn = "单号：" + _info.Billsn;
            writetxt(cb, billsn, 260 + a, starttop + 2, 10);
            cb.EndText();
            cb.SetLineWidth(1);

            // Seven rules, 34 points apart, run from y 491 down to 287 and bound six rows.
            for (int i = 0; i < 7; i++)
            {
                cb.MoveTo(6, yw - (starttop + 35) - rwd * i);
                cb.LineTo(xw - 6, yw - (starttop + 35) - rwd * i);
                cb.Stroke();
            }

            cb.MoveTo(6, yw - (starttop + 35) - 0);
            cb.LineTo(6, yw - (starttop + 35) - rwd * 6);
            cb.Stroke();

            cb.MoveTo(xw - 6, yw - (starttop + 35) - 0);
            cb.LineTo(xw - 6, yw - (starttop + 35) - rwd * 6);
            cb.Stroke();

            cb.MoveTo(xw * 0.2 - 6, yw - (starttop + 35) - 0);
            cb.LineTo(xw * 0.2 - 6, yw - (starttop + 35) - rwd * 6);
            cb.Stroke();

            // The dividers at 183 and 267 span only row 0, framing the 还款时间 label and its value.
            cb.MoveTo(xw * 0.45 - 6, yw - (starttop + 35) - 0);
            cb.LineTo(xw * 0.45 - 6, yw - (starttop + 35) - rwd * 1);
            cb.Stroke();

            cb.MoveTo(xw * 0.65 - 6, yw - (starttop + 35) - 0);
            cb.LineTo(xw * 0.65 - 6, yw - (starttop + 35) - rwd * 1);
            cb.Stroke();

            cb.MoveTo(2, 80);
            cb.LineTo(xw - 2, 80);
            cb.Stroke();


            cb.BeginText();

            float cusnamewd = bf1.GetWidthPoint("客户名称", 12);
            float cusnamewd2 = (float)(xw * 0.2 - cusnamewd) / 2;
            writetxt(cb, "客户名称", cusnamewd2, starttop + 42, 12);

            float customerwd = bf1.GetWidthPoint("前欠金额", 12);
            float customerwd2 = (float)(xw * 0.2 - customerwd) / 2;
            writetxt(cb, "前欠金额", customerwd2, starttop + 42 + rwd, 12);

            float sfwd = bf1.GetWidthPoint("尾数", 12);
            float sfwd2 = (float)(xw * 0.2 - sfwd) / 2;
            writetxt(cb, "尾数", sfwd2, starttop + 42 + rwd * 2, 12);

            float prewd = bf1.GetWidthPoint("还款金额", 12);
            float prewd2 = (float)(xw * 0.2 - prewd) / 2;
            writetxt(cb, "还款金额", prewd2, starttop + 42 + rwd * 3, 12);

            float allwd = bf1.GetWidthPoint("总欠金额", 12);
            float allwd2 = (float)(xw * 0.2 - allwd) / 2;
            writetxt(cb, "总欠金额", allwd2, starttop + 42 + rwd * 4, 12);

            float reasonwd = bf1.GetWidthPoint("备注：", 12);
            float reasonwd2 = (float)(xw * 0.2 - reasonwd) / 2;
            writetxt(cb, "备注：", reasonwd2, starttop + 42 + rwd * 5, 12);

            float time3wd = bf1.GetWidthPoint("还款时间", 12);
            float time3wd2 = (float)(xw * 0.2 - time3wd) / 2;
            writetxt(cb, "还款时间", xw * 0.45f + time3wd2, starttop + 42, 12);
            

            // Values start at x 92 in rows 0 to 5, in the same order as the labels above.
            writetxt(cb, _info.CustomerName, xw * 0.2f + 8, starttop + 42, 12);
            writetxt(cb, _info.Pre_owe, xw * 0.2f + 8, starttop + 42 + rwd, 12);
            writetxt(cb, _info.Weishu, xw * 0.2f + 8, starttop + 42 + rwd * 2, 12);
            writetxt(cb, _info.Money, xw * 0.2f + 8, starttop + 42 + rwd * 3, 12);
            writetxt(cb, _info.All_Owe, xw * 0.2f + 8, starttop + 42 + rwd * 4, 12);
            writetxt(cb, _info.Remark, xw * 0.2f + 8, starttop + 42 + rwd * 5, 12);

            // The repayment time also appears in the right half of row 0, starting at x 281.
            writetxt(cb, _info.InTime, xw * 0.65f + 8, starttop + 42, 12);
            string billqf = "欠款人(签名)：";
            // The signature label sits seven rows down, at 350 from the top, below the grid's
            // lower edge at 309 from the top.
            writetxt(cb, billqf, xw * 0.6f + 8, starttop + 42 + rwd * 7, 12);


            //打印二维码
            var qrstr = TorvaniaDB.TorvaniaData._SHOPBILL_.qrUrl;
            string qrfilename = qrstr.Substring(qrstr.LastIndexOf('/') + 1);
            var qrpath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", qrfilename);
            iTextSharp.text.Image qrphoto = iTextSharp.text.Image.GetInstance(qrpath);
            qrphoto.ScaleToFit(55, 55);
            qrphoto.SetAbsolutePosition(a + 5, 12);
            doc.Add(qrphoto);
            writetxt(cb, "扫一扫关", 70 + a, yw - 56, cur_y);
            writetxt(cb, "注公众号", 70 + a, yw - 41, cur_y);
            if (TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Length > 14)
            {
                string shopadd11 = "销售地址：" + TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Substring(0, 14);
                writetxt(cb, shopadd11, 135 + a, yw - 66, 12);
                string shopadd22 = TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Substring(14, TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Length - 14);
                writetxt(cb, shopadd22, 135 + a, yw - 48, 12);
            }
            else
            {
                string shopadd11 = "销售地址：" + TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress;
                writetxt(cb, shopadd11, 135 + a, yw - 66, 12);
            }
            string shopseviname = "服务热线：" + TorvaniaDB.TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaDB.TorvaniaData._SHOPBILL_.complaintTel;
            writetxt(cb, shopseviname, 135 + a, yw - 30, 12);
            // Ends the text block opened before the labels, then the document is closed.
            cb.EndText();
            doc.Close();
            writer.Close();
        }


        //打印收入支出单
        public void printToPDF_Bill(string filename, WebFeeDetailInfo _info,int btype)
        {
            // Income or expense slip; btype picks the wording. Zero or less prints an income slip.
            // Any positive value prints an expense slip, and 1 or 2 also adds a subtitle line.
            if (string.IsNullOrEmpty(filename)) return;
            float xw = 420;
            float yw = 596;
            int a = 8;//起始位置1
            BaseFont bf1 = BaseFont.CreateFont(PdfFont, BaseFont.IDENTITY_H, true);
            BaseFont bf2 = BaseFont.CreateFont(PdfFont, BaseFont.IDENTITY_H, false);
            iTextSharp.text.Font FontChinese = new iTextSharp.text.Font(bf2, 14, iTextSharp.text.Font.NORMAL);

            string bsPdfFile = filename;
            iTextSharp.text.Rectangle pagesize = new iTextSharp.text.Rectangle(420, 596);
            Document doc = new Document(pagesize, 10, 10, 120, 80);
            PdfWriter writer = PdfWriter.GetInstance(doc, new FileStream(bsPdfFile, FileMode.Create));
            doc.Open();
            PdfContentByte cb = writer.DirectContent;
            int cur_y = 12;
            cb.SetFontAndSize(bf1, 14);
            cb.BeginText();
            //把标题换为图片
            var logostr = TorvaniaDB.TorvaniaData._SHOPBILL_.coLogo;
            string tmpfilename = logostr.Substring(logostr.LastIndexOf('/') + 1);
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", tmpfilename);
            //打印logo
            iTextSharp.text.Image photo = iTextSharp.text.Image.GetInstance(path);
            photo.ScaleToFit(40, 40);
            float fontwd22 = bf1.GetWidthPoint(TorvaniaDB.TorvaniaData.CompanyName, 16);
            float fontwd2 = bf1.GetWidthPoint(TorvaniaDB.TorvaniaData.CompanyName, 16);
            float fontallwd = xw - fontwd2;
            float startX = (xw - fontwd2 - 45) / 2;
            photo.SetAbsolutePosition(startX, yw - 50);
            doc.Add(photo);
            writetxt(cb, TorvaniaDB.TorvaniaData.CompanyName, startX + 45, 20, 16);
            // Only btype 1 and 2 get a subtitle line at y 65; other positive values get the
            // expense title alone.
            string titlestr = btype > 0 ? "补打支出单" : "补打收入单";
            float fontwd1 = bf1.GetWidthPoint(titlestr, 12);
            float startX2 = (xw - fontwd1) / 2;
            writetxt(cb, titlestr, startX2, 45, 12);
            if (btype == 1)
            {
                string titlestr2 = "(档口费用)";
                float fontwd12 = bf1.GetWidthPoint(titlestr2, 10);
                float startX22 = (xw - fontwd12) / 2;
                writetxt(cb, titlestr2, startX22, 65, 10);
            }
            if (btype == 2)
            {
                string titlestr3 = "(供应商费用)";
                float fontwd13 = bf1.GetWidthPoint(titlestr3, 10);
                float startX23 = (xw - fontwd13) / 2;
                writetxt(cb, titlestr3, startX23, 65, 10);
            }
            int starttop = 70;
            // Moves the info line and grid 20 points down whenever btype > 0, clearing the
            // subtitle position.
            if (btype > 0) starttop = 90;
            int rwd = 34;
            
            // createTime is parsed through its string form as a long and multiplied by 1000 before
            // TorvaniaData.TimeStampToDateTime, then formatted as yyyy-MM-dd HH:mm. long.Parse
            // throws FormatException when that text is not an integer.
            long timestr = long.Parse(_info.createTime.ToString()) * 1000;
            string showtime = TorvaniaData.TimeStampToDateTime(timestr).ToString("yyyy-MM-dd HH:mm");
            showtime = "日期：" + showtime;
            writetxt(cb, showtime, 4 + a, starttop + 2, 10);
            string billsn = "单号：" + _info.outlaySn;
            writetxt(cb, billsn, 260 + a, starttop + 2, 10);
            cb.EndText();
            cb.SetLineWidth(1);
            // Five rules bound four rows; only the label divider at x 78 splits them.
            for (int i = 0; i < 5; i++)
            {
                cb.MoveTo(6, yw - (starttop + 35) - rwd * i);
                cb.LineTo(xw - 6, yw - (starttop + 35) - rwd * i);
                cb.Stroke();
            }

            cb.MoveTo(6, yw - (starttop + 35) - 0);
            cb.LineTo(6, yw - (starttop + 35) - rwd * 4);
            cb.Stroke();

            cb.MoveTo(xw - 6, yw - (starttop + 35) - 0);
            cb.LineTo(xw - 6, yw - (starttop + 35) - rwd * 4);
            cb.Stroke();

            cb.MoveTo(xw * 0.2 - 6, yw - (starttop + 35) - 0);
            cb.LineTo(xw * 0.2 - 6, yw - (starttop + 35) - rwd * 4);
            cb.Stroke();

            // Footer rule 80 points above the bottom, drawn before the text block is reopened.
            cb.MoveTo(2, 80);
            cb.LineTo(xw - 2, 80);
            cb.Stroke();


            cb.BeginText();
            // The first-row label defaults to 经手人 and the amount label to 收入金额. btype 2 relabels
            // the first row as 供应商, and btype 1 or 2 relabels the amount as 支出金额.
            string tblable = "经手人";
            string expenstitle = "收入金额";
            if (btype == 1) tblable = "经手人";
            if (btype == 2) tblable = "供应商";
            if (btype == 1) expenstitle = "支出金额";
            if (btype == 2) expenstitle = "支出金额";
            float cusnamewd = bf1.GetWidthPoint(tblable, 12);
            float cusnamewd2 = (float)(xw * 0.2 - cusnamewd) / 2;
            writetxt(cb, tblable, cusnamewd2, starttop + 42, 12);

            float customerwd = bf1.GetWidthPoint("费用类别", 12);
            float customerwd2 = (float)(xw * 0.2 - customerwd) / 2;
            writetxt(cb, "费用类别", customerwd2, starttop + 42 + rwd, 12);

            float sfwd = bf1.GetWidthPoint(expenstitle, 12);
            float sfwd2 = (float)(xw * 0.2 - sfwd) / 2;
            writetxt(cb, expenstitle, sfwd2, starttop + 42 + rwd * 2, 12);

            float prewd = bf1.GetWidthPoint("备注", 12);
            float prewd2 = (float)(xw * 0.2 - prewd) / 2;
            writetxt(cb, "备注", prewd2, starttop + 42 + rwd * 3, 12);

            // Values start at x 92 in the four grid rows, matching the labels.
            writetxt(cb, _info._operator, xw * 0.2f + 8, starttop + 42, 12);
            writetxt(cb, _info.expenseName, xw * 0.2f + 8, starttop + 42 + rwd, 12);
            writetxt(cb, _info.outlayMoney, xw * 0.2f + 8, starttop + 42 + rwd * 2, 12);
            writetxt(cb, _info.remark, xw * 0.2f + 8, starttop + 42 + rwd * 3, 12);

            // Two signature labels go one row below the grid, at x 8 on the left and at 0.6 * 420
            // + 8 = 260 on the right.
            writetxt(cb, "经手人(签名)：", xw * 0f + 8, starttop + 42 + rwd * 5, 12);
            writetxt(cb, "审批人(签名)：", xw * 0.6f + 8, starttop + 42 + rwd * 5, 12);


            //打印二维码
            var qrstr = TorvaniaDB.TorvaniaData._SHOPBILL_.qrUrl;
            string qrfilename = qrstr.Substring(qrstr.LastIndexOf('/') + 1);
            var qrpath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", qrfilename);
            iTextSharp.text.Image qrphoto = iTextSharp.text.Image.GetInstance(qrpath);
            qrphoto.ScaleToFit(55, 55);
            qrphoto.SetAbsolutePosition(a + 5, 12);
            doc.Add(qrphoto);
            writetxt(cb, "扫一扫关", 70 + a, yw - 56, cur_y);
            writetxt(cb, "注公众号", 70 + a, yw - 41, cur_y);
            if (TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Length > 14)
            {
                string shopadd11 = "销售地址：" + TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Substring(0, 14);
                writetxt(cb, shopadd11, 135 + a, yw - 66, 12);
                string shopadd22 = TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Substring(14, TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress.Length - 14);
                writetxt(cb, shopadd22, 135 + a, yw - 48, 12);
            }
            else
            {
                string shopadd11 = "销售地址：" + TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress;
                writetxt(cb, shopadd11, 135 + a, yw - 66, 12);
            }
            string shopseviname = "服务热线：" + TorvaniaDB.TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaDB.TorvaniaData._SHOPBILL_.complaintTel;
            writetxt(cb, shopseviname, 135 + a, yw - 30, 12);

            // Ends the text block opened before the labels so the begin and end calls pair up
            // before the document is closed.
            cb.EndText();

            doc.Close();
            writer.Close();
        }
    }
}

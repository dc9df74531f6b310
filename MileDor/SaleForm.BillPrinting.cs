/*
 * Draws one page of a printed sales bill for each print-page call and handles scrolling and
 * disposal for the sale form. A6Bill draws a header with title, order number, logo and company
 * name, then customer and date, a column header, and one slice of item rows. On the last page only
 * it adds a totals row. Every page gets fee and debt fields, a QR code footer, the shop address,
 * the hotline and a page number. The shared fields pageindex, pagecount and pagesize control the
 * paging: each call draws the slice for pageindex, advances it, and sets HasMorePages while pages
 * remain. drawUnderLine draws each labelled footer value. The two scroll handlers move saleBox1
 * inside pPanel1 and show or hide hongBar3.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SelriLio;
using HongDB;
using Newtonsoft.Json;
using System.Drawing;
using System.Drawing.Printing;
using System.Net.NetworkInformation;
using Newtonsoft.Json.Linq;

namespace MileDor
{
    public partial class SaleForm : Form
    {
        /// <summary>A6打印方法</summary>
        private void A6Bill(PrintPageEventArgs e, SelriLio.WebOrderInfo _order, List<SelriLio.OrderItemInfo> _itemlist)
        {
            // Once pageindex has passed pagecount, the call draws nothing and leaves HasMorePages
            // false, so printing stops.
            if (pagecount >= pageindex)
            {
                // PaperSize is measured in hundredths of an inch, so the page is 413 by 582 units.
                // These two numbers are read back as width and height, and every right edge and
                // footer row is placed from them.
                print_order.DefaultPageSettings.PaperSize = new PaperSize("A4", 413, 582);
                print_order.DefaultPageSettings.Margins.Left = 200;
                float width, height;
                width = print_order.DefaultPageSettings.PaperSize.Width;
                height = print_order.DefaultPageSettings.PaperSize.Height;
                Brush drawBrush = Brushes.Black;
                // drawLineok becomes dashed and is used for the separators between item rows.
                // drawLine stays solid and is used for the header rule, the page borders and the
                // line above the QR code.
                Pen drawLineok = new Pen(drawBrush);
                Pen drawLine = new Pen(drawBrush);
                drawLineok.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                StringFormat drawFormat = new StringFormat();
                Font drawFontTitle = new Font("微软雅黑", 12f, FontStyle.Bold);
                Font drawFont = new Font("微软雅黑", 14f, FontStyle.Bold);
                Font drawFontInfo = new Font("微软雅黑", 10f, FontStyle.Bold);
                Font drawFontInfoSmall = new Font("微软雅黑", 8f, FontStyle.Bold);
                Font drawFontSmall = new Font("微软雅黑", 8f, FontStyle.Bold);
                PointF distance = new PointF();
                distance.X = 2 + marginLeft;
                distance.Y = 5;
                //标题和单号
                e.Graphics.DrawString(HongDB.HongData._SALEBILL_.documentTitle, drawFontInfoSmall, drawBrush, distance, drawFormat);
                distance.Y = 25;
                e.Graphics.DrawString(HongDB.HongData._SALEBILL_.titleSupplement, drawFontInfoSmall, drawBrush, distance, drawFormat);
                string str = "单号:" + orderNumber;
                float orderNumberWidth = e.Graphics.MeasureString(str, drawFontInfoSmall).Width;
                // Right-aligns the order number 5 units in from the right edge. If the text
                // measures 100 units, X = 413 - 100 - 5 = 308, plus marginLeft.
                distance.X = (int)width - (int)orderNumberWidth - 5+marginLeft;
                distance.Y = 25;
                e.Graphics.DrawString(str, drawFontInfoSmall, drawBrush, distance, drawFormat);
                //公司名称和Logo
                string coName = HongDB.HongData._SALEBILL_.coName;
                float companyNameWidth = e.Graphics.MeasureString(coName, drawFont).Width;
                // Centers the logo and the name as one block: 40 units of logo, a 10-unit gap,
                // then the name. If the name measures 150, sidepx = (413 - 200) / 2 = 106.5. The
                // logo goes at 106 (cast to int) and the name at 156.5, both plus marginLeft.
                float sidepx = ((float)width - (companyNameWidth + 50)) / 2;
                distance.Y = 45;
                distance.X = sidepx;
                // Keeps only the text after the last '/' as the file name. If there is no '/',
                // LastIndexOf returns -1 and the whole string is used. The file is then looked up
                // in the webimage folder under the application base directory.
                string imgName = HongDB.HongData._SALEBILL_.coLogo.Substring(HongDB.HongData._SALEBILL_.coLogo.LastIndexOf("/") + 1);
                string imgpath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", imgName);
                // Image.FromFile throws if the file is missing. The using block disposes the image
                // right after drawing, which releases the file.
                using (Image logoImage = Image.FromFile(imgpath)) e.Graphics.DrawImage(logoImage, new Rectangle((int)distance.X + marginLeft, (int)distance.Y, 40, 40));
                distance.X = sidepx + marginLeft + 50;
                distance.Y = 55;
                e.Graphics.DrawString(coName, drawFont, drawBrush, distance, drawFormat);
                //客户和日期
                int stortpx = 115;
                string strCustomer = "客户：" + sTextBox_name.HTxt;
                distance.X = 1 + marginLeft;
                distance.Y = stortpx + 2;
                e.Graphics.DrawString(strCustomer, drawFontSmall, drawBrush, distance, drawFormat);
                // Takes the first 10 characters of the time label as the date. If the label is
                // shorter, Substring throws ArgumentOutOfRangeException.
                string strDate = "日期：" + label_time.Text.Substring(0, 10);
                distance.X = 310 + marginLeft;
                distance.Y = stortpx + 2;
                e.Graphics.DrawString(strDate, drawFontSmall, drawBrush, distance, drawFormat);
                //货品明细
                //货品名称
                string goodsName = "商品名称";
                distance.X = 5 + marginLeft;
                distance.Y = stortpx + 22;
                e.Graphics.DrawString(goodsName, drawFontSmall, drawBrush, distance, drawFormat);
                //筐数
                string baskCount = "件数";
                distance.X = 70 + marginLeft;
                e.Graphics.DrawString(baskCount, drawFontSmall, drawBrush, distance, drawFormat);
                // Header widths are kept so each row value can be right-aligned to the right edge
                // of its column heading.
                int baskCountWidth = (int)e.Graphics.MeasureString(baskCount, drawFontSmall).Width;
                //斤量
                string weight = "重量";
                distance.X = 100 + marginLeft;
                e.Graphics.DrawString(weight, drawFontSmall, drawBrush, distance, drawFormat);
                int weightWidth = (int)e.Graphics.MeasureString(weight, drawFontSmall).Width;
                //单价
                string unitPrice = "单价";
                int unitPriceWidth = (int)e.Graphics.MeasureString(unitPrice, drawFontSmall).Width;
                // The unit price heading is right-aligned so it ends at X = 200. The item price
                // text at the same column also ends there.
                distance.X = 200 + marginLeft - unitPriceWidth;
                e.Graphics.DrawString(unitPrice, drawFontSmall, drawBrush, distance, drawFormat);
                //件率
                string rate = "包装";
                distance.X = 220 + marginLeft;
                e.Graphics.DrawString(rate, drawFontSmall, drawBrush, distance, drawFormat);
                int rateWidth = (int)e.Graphics.MeasureString(rate, drawFontSmall).Width;
                //磅重
                string pz = "磅重";
                distance.X = 250 + marginLeft;
                e.Graphics.DrawString(pz, drawFontSmall, drawBrush, distance, drawFormat);
                int pzWidth = (int)e.Graphics.MeasureString(pz, drawFontSmall).Width;
                //合计
                string totalStr = "合计";
                distance.X = 300 + marginLeft;
                e.Graphics.DrawString(totalStr, drawFontSmall, drawBrush, distance, drawFormat);
                int totalStrWidth = (int)e.Graphics.MeasureString(totalStr, drawFontSmall).Width;
                //产地
                string origin = "产地";
                distance.X = 350 + marginLeft;
                e.Graphics.DrawString(origin, drawFontSmall, drawBrush, distance, drawFormat);
                int originWidth = (int)e.Graphics.MeasureString(origin, drawFontSmall).Width;
                //明细表头部横线
                e.Graphics.DrawLine(drawLine
                    , new Point(2 + marginLeft, stortpx + 45)
                    , new Point((int)width - 2 + marginLeft, stortpx + 45));
                int linepx = 20;
                // Picks this page's slice of items. With pagesize 10 and pageindex 2, the range is
                // items 10 to 19. If the list holds only 15 items, index_end is clipped to 15 and
                // 5 rows are drawn.
                int index_start = (pageindex - 1) * pagesize;
                int index_end = pageindex * pagesize;
                if (index_end > _itemlist.Count)
                {
                    index_end = _itemlist.Count;
                }
                // rowcount counts the rows drawn on this page. It sets each row's Y position, the
                // dashed separators, and the Y of the totals row after the loop.
                int rowcount = 0;//调整偏移行数
                int top = 47;//距离上端口
                for (int i = index_start; i < index_end; i++)
                {
                    //商品名称
                    string name = _itemlist[i].Goods_name;
                    distance.X = 5 + marginLeft;
                    // Row Y = stortpx + top + rowcount * linepx, so the first row is at 115 + 47 =
                    // 162 and the next at 182.
                    e.Graphics.DrawString(name, drawFontSmall, drawBrush, new PointF((float)distance.X, (int)stortpx + (top + rowcount * linepx)), drawFormat);
                    //筐数
                    string basketNum = _itemlist[i].Jian_count.ToString();
                    int basketNumWidth = (int)e.Graphics.MeasureString(basketNum, drawFontSmall).Width;
                    // Right-aligns the count under its heading. The heading starts at 70, so the
                    // value starts at 70 + heading width - value width, and both end at the same
                    // X.
                    e.Graphics.DrawString(basketNum, drawFontSmall, drawBrush, new PointF(70 + marginLeft + baskCountWidth - basketNumWidth, (int)stortpx + (top + rowcount * linepx)), drawFormat);
                    //重量
                    string gross = _itemlist[i].Weight.ToString();
                    int grossWidth = (int)e.Graphics.MeasureString(gross, drawFontSmall).Width;
                    e.Graphics.DrawString(gross, drawFontSmall, drawBrush, new PointF(100 + marginLeft + weightWidth - grossWidth, (int)stortpx + (top + rowcount * linepx)), drawFormat);
                    //单价
                    string unitPr = _itemlist[i].Price.ToString() + "元/" + _itemlist[i].Unit;
                    int unitPrWidth = (int)e.Graphics.MeasureString(unitPr, drawFontSmall).Width;
                    e.Graphics.DrawString(unitPr, drawFontSmall, drawBrush, new PointF(200 + marginLeft - unitPrWidth, (int)stortpx + (top + rowcount * linepx)), drawFormat);
                    //件率
                    string packageing = _itemlist[i].Pack_fee.ToString();
                    int packageingWidth = (int)e.Graphics.MeasureString(packageing, drawFontSmall).Width;
                    e.Graphics.DrawString(packageing, drawFontSmall, drawBrush, new PointF(220 + marginLeft + rateWidth - packageingWidth, (int)stortpx + (top + rowcount * linepx)), drawFormat);
                    //磅重
                    string PoundWWeight = _itemlist[i].All_weight.ToString();
                    int PoundWeight = (int)e.Graphics.MeasureString(PoundWWeight, drawFontSmall).Width;
                    e.Graphics.DrawString(PoundWWeight, drawFontSmall, drawBrush, new PointF(250 + marginLeft + pzWidth - PoundWeight, (int)stortpx + (top + rowcount * linepx)), drawFormat);
                    //合计
                    string total = _itemlist[i].Sub_total.ToString();
                    int totalWidth = (int)e.Graphics.MeasureString(total, drawFontInfo).Width;
                    e.Graphics.DrawString(total, drawFontSmall, drawBrush, new PointF(300 + marginLeft + totalStrWidth - totalWidth, (int)stortpx + (top + rowcount * linepx)), drawFormat);
                    //产地
                    string strOrigin = _itemlist[i].Origin;
                    e.Graphics.DrawString(strOrigin, drawFontSmall, drawBrush, new PointF(348 + marginLeft, (int)stortpx + (top + rowcount * linepx)), drawFormat);
                    //结束换行([x1,y1]->[x2,y2])
                    e.Graphics.DrawLine(drawLineok
                        , new Point(2 + marginLeft, stortpx + 45 + (linepx * (rowcount + 1)))
                        , new Point((int)width - 2 + marginLeft, stortpx + 45 + (linepx * (rowcount + 1))));
                    rowcount++;
                }
                //销售单标题
                string title = "销售单";
                float soldoutWidth = e.Graphics.MeasureString(title, drawFontTitle).Width;
                // Centers the title horizontally at a fixed Y of 90, between the company name and
                // the customer line. Drawing it after the rows does not change where it lands.
                e.Graphics.DrawString(title, drawFontTitle, drawBrush, new PointF(width / 2 - soldoutWidth / 2 + marginLeft, 90), drawFormat);
                //整个页面的边框
                e.Graphics.DrawLine
                  (drawLine
                  , new Point((int)width - 1 + marginLeft, 0)
                  , new Point((int)width - 1 + marginLeft, (int)height - 1));
                e.Graphics.DrawLine
                  (drawLine
                  , new Point(0 + marginLeft, (int)height - 1)
                  , new Point((int)width - 1 + marginLeft, (int)height - 1));
                // The totals row appears only on the last page, one row below the last item. Its
                // count and money come from saleBox1's BuyCount and TotalMoney, not from summing
                // _itemlist.
                if (pagecount == pageindex)
                {
                    // "合计:";
                    e.Graphics.DrawString("合计", drawFontSmall, drawBrush, new PointF(5 + marginLeft, (int)stortpx + 47 + (linepx * rowcount)), drawFormat);
                    //筐数
                    string basketNum = saleBox1.BuyCount.ToString();
                    int basketNumWidth = (int)e.Graphics.MeasureString(basketNum, drawFontSmall).Width;
                    e.Graphics.DrawString(basketNum, drawFontSmall, drawBrush, new PointF(70 + marginLeft + baskCountWidth - basketNumWidth, (int)stortpx + 47 + (linepx * rowcount)), drawFormat);
                    //合计
                    string total = saleBox1.TotalMoney.ToString();
                    int totalWidth = (int)e.Graphics.MeasureString(total, drawFontSmall).Width;
                    e.Graphics.DrawString(total.ToString(), drawFontSmall, drawBrush, new PointF(300 + marginLeft + totalStrWidth - totalWidth, (int)stortpx + 47 + (linepx * rowcount)), drawFormat);
                }

                //三轮车费
                string fareFee = "三轮车费：";
                // The footer fields sit at fixed offsets from the page bottom: two rows at
                // height-160 (422) and height-120 (462). The columns start at 5, 120 and 220.
                drawUnderLine(e, new Point(5 + marginLeft, (int)height - 160), fareFee, _order.fareFee.ToString(), drawFontSmall, drawFontSmall);
                //出场费
                string chucFee = "出场费：";
                drawUnderLine(e, new Point(120 + marginLeft, (int)height - 160), chucFee, sTextBox_chu.HTxt, drawFontSmall, drawFontSmall);
                //前欠金额:
                string preDebtAmount = "前欠金额：";
                drawUnderLine(e, new Point(5 + marginLeft, (int)height - 120), preDebtAmount, _tmporder.Pre_owe_money.ToString(), drawFontSmall, drawFontSmall);
                //本欠金额:
                string owett = "本欠金额：";
                drawUnderLine(e, new Point(120 + marginLeft, (int)height - 120), owett, _tmporder.Owe_money.ToString(), drawFontSmall, drawFontSmall);
                //金额:
                string moneyStr = "金额：";
                // The amount and the total owed use the larger drawFont for their values.
                // drawUnderLine lines up the bottoms of label and value so the bigger text still
                // sits on the same line.
                drawUnderLine(e, new Point(220 + marginLeft, (int)height - 160), moneyStr, saleBar1.getTotalMoney().ToString(), drawFontSmall, drawFont);
                //总欠金额:
                string alloweMoneyStr = "总欠金额：";
                drawUnderLine(e, new Point(220 + marginLeft, (int)height - 120), alloweMoneyStr, _tmporder.All_owe_money.ToString(), drawFontSmall, drawFont);
                //二维码上端口
                e.Graphics.DrawLine
                    (drawLine
                  , new Point(2 + marginLeft, (int)height - 80)
                  , new Point((int)width - 2 + marginLeft, (int)height - 80));
                //二维码		
                string imgName1 = HongDB.HongData._SALEBILL_.qrUrl.Substring(HongDB.HongData._SALEBILL_.qrUrl.LastIndexOf("/") + 1);
                string imgpath1 = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", imgName1);
                using (Image qrImage = Image.FromFile(imgpath1)) e.Graphics.DrawImage(qrImage,    // 二维码所在文件夹
                    new Rectangle(5 + marginLeft, (int)height - 67, 55, 55));
                //扫描二维码
                string scanQRCode1 = "扫一扫关";
                e.Graphics.DrawString(scanQRCode1, drawFontInfo, drawBrush, new PointF(70 + marginLeft, (int)height - 56), drawFormat);
                string scanQRCode2 = "注公众号";
                e.Graphics.DrawString(scanQRCode2, drawFontInfo, drawBrush, new PointF(70 + marginLeft, (int)height - 41), drawFormat);
                //销售地址
                if (HongDB.HongData._SALEBILL_.shopAddress.Length > 14)
                {
                    string address = "销售地址：" + HongDB.HongData._SALEBILL_.shopAddress.Substring(0, 14);
                    e.Graphics.DrawString(address, drawFontInfo, drawBrush, new PointF(135 + marginLeft, (int)height - 66), drawFormat);
                    string address1 = HongDB.HongData._SALEBILL_.shopAddress.Substring(14, HongDB.HongData._SALEBILL_.shopAddress.Length - 14);
                    e.Graphics.DrawString(address1, drawFontInfo, drawBrush, new PointF(135 + marginLeft, (int)height - 48), drawFormat);
                }
                else
                {
                    string address = "销售地址：" + HongDB.HongData._SALEBILL_.shopAddress;
                    e.Graphics.DrawString(address, drawFontInfo, drawBrush, new PointF(135 + marginLeft, (int)height - 66), drawFormat);
                }
                //服务热线
                string orderHotline = "服务热线：" + HongDB.HongData._SALEBILL_.complaintName + " " + HongDB.HongData._SALEBILL_.complaintTel;
                e.Graphics.DrawString(orderHotline, drawFontInfo, drawBrush, new PointF(135 + marginLeft, (int)height - 30), drawFormat);
                //页码
                if (pagecount > 0)
                {
                    string checkp = pageindex.ToString() + "/" + pagecount.ToString();
                    int checkpwidth = (int)e.Graphics.MeasureString(checkp, drawFontSmall).Width;
                    e.Graphics.DrawString(checkp, drawFontSmall, drawBrush, new PointF(390 - checkpwidth+marginLeft, (int)height - 25), drawFormat);
                }
                // pageindex is advanced after drawing, so the next PrintPage call draws the next
                // slice. HasMorePages is set only while the new index is still within pagecount.
                pageindex++;
                if (pageindex <= pagecount)
                {
                    e.HasMorePages = true;
                }
            }
        }

        /// <summary>
        /// Draws a label, then its value immediately to the right, and underlines only the value.
        /// The label sets the baseline: if the label is 15 units tall and the value 25, the value
        /// is raised by 10 so both bottoms meet at _point.Y + 15. The underline is drawn at that Y
        /// and is exactly as wide as the value.
        /// </summary>
        private void drawUnderLine(PrintPageEventArgs e,Point _point,string _txt,string _value,Font _font,Font _valuefont)
        {
            Brush drawBrush = Brushes.Black;
            Pen drawLine = new Pen(drawBrush);
            StringFormat drawFormat = new StringFormat();
            string v1 = _txt;
            e.Graphics.DrawString(v1, _font, drawBrush, _point, drawFormat);
            int v1width = (int)e.Graphics.MeasureString(v1, _font).Width;
            int v1height = (int)e.Graphics.MeasureString(v1, _font).Height;
            string v2 = _value;
            int v2width = (int)e.Graphics.MeasureString(v2, _valuefont).Width;
            int v2height = (int)e.Graphics.MeasureString(v2, _valuefont).Height;
            // The value's Y is _point.Y + v1height - v2height, which lines up its bottom with the
            // label's bottom whatever the two font sizes are.
            e.Graphics.DrawString(v2, _valuefont, drawBrush, new Point(_point.X + v1width, _point.Y + v1height - v2height), drawFormat);
            e.Graphics.DrawLine
                (drawLine
                , new Point(_point.X + v1width, _point.Y + v1height)
                , new Point(_point.X + v1width + v2width, _point.Y + v1height));
        }


        /// <summary>OnSetY事件处理程序</summary>
        private void hongBar3_OnSetY(int y)
        {
            // Moves saleBox1 to the requested Y inside its parent, keeping X at 1.
            saleBox1.Location = new System.Drawing.Point(1, y);
            // Refreshes hongBar3 with the panel and box heights only when the space below the new
            // Y is larger than the box height minus 50.
            if (saleBox1.Parent.Height - saleBox1.Location.Y > saleBox1.Height - 50)
            {
                hongBar3.setData(pPanel1.Height, saleBox1.Height);
            }
        }

        private void saleBox1_Resize(object sender, EventArgs e)
        {
            // When the box is taller than the visible panel, hongBar3 is set to the panel height,
            // fed the two heights, and shown.
            if (saleBox1.Height > pPanel1.Height)
            {
                hongBar3.setData(pPanel1.Height, saleBox1.Height);
                hongBar3.Height = pPanel1.Height;
                hongBar3.Show();
            }
            else
            {
                // Otherwise the whole box fits. It is moved back to the top so no earlier scroll
                // offset stays, and hongBar3 is hidden.
                saleBox1.Location = new System.Drawing.Point(1, 0);
                hongBar3.Hide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Follows the standard Dispose pattern: components is disposed only on an explicit
            // dispose, not from a finalizer, and base.Dispose always runs afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Renders every PDF layout of PDFTool from made-up documents and reads the text back. It checks
 * that each shows its number, a line's name, its total and the shop's complaint contact. The
 * constructor first fills the shared shop and sale-slip headings in TorvaniaData and writes 16×16
 * logo and QR images under webimage beside the program. Write builds one document per layout and
 * returns the strings its text must contain. Text reads the PDF and deletes it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using JallaVia;
using SelriLio;
using TorvaniaDB;
using Xunit;

namespace ShopClient.Tests
{
    public class JallaViaTests
    {
        /// <summary>
        /// These seven names select Write's branches; 支出单 is handled by its default branch.
        /// </summary>
        static readonly string[] Layouts = { "进货单", "销售单", "报损单", "盘点单", "借款单", "还款单", "支出单" };

        public JallaViaTests()
        {
            // These headings are static, so they are set again before each test and stay set for
            // anything that runs after.
            TorvaniaData.CompanyName = "鲜果行";
            var shop = TorvaniaData._SHOPBILL_;
            shop.coName = "鲜果行";
            // The URLs end in logo.png and qr.png, the same names as the images written under
            // webimage below.
            shop.coLogo = "http://127.0.0.1/img/logo.png";
            shop.qrUrl = "http://127.0.0.1/img/qr.png";
            shop.shopAddress = "广州市白云区江南果菜批发市场三十号档口";
            shop.complaintName = "王五";
            shop.complaintTel = "020-12345678";
            TorvaniaData._SALEBILL_.documentTitle = "销售凭证";
            TorvaniaData._SALEBILL_.titleSupplement = "货物当面点清";
            TorvaniaData._SALEBILL_.salesmanName = "赵六";
            TorvaniaData._SALEBILL_.salesmanTel = "13700000000";
            // The logo and the QR code are beside the program under webimage, where the login fetches them.
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage");
            Directory.CreateDirectory(dir);
            using (var image = new Bitmap(16, 16))
            {
                image.Save(Path.Combine(dir, "logo.png"), ImageFormat.Png);
                image.Save(Path.Combine(dir, "qr.png"), ImageFormat.Png);
            }
        }

        /// <summary>Writes the layout for a document of n lines; returns the file and the number, a line's name and the total it must show (and any other text it must show).</summary>
        static string[] Write(string layout, int n)
        {
            string file = Path.Combine(Path.GetTempPath(), "jallavia-" + Guid.NewGuid().ToString("N") + ".pdf");
            var tool = new PDFTool();
            var names = Enumerable.Range(0, n).Select(i => "红富士苹果" + (i + 1)).ToList();
            // Pieces grow by 7 per line, so with 2 lines the expected total is 7 + 14 = 21.
            var pans = names.Select((s, i) => new WebPanInfo { goodsName = s, goodsNumber = 7 * (i + 1), goodsWeight = 30, unit = 2, orgin = "烟台" }).ToList();
            string total = pans.Sum(p => p.goodsNumber).ToString();
            switch (layout)
            {
                case "进货单":
                    // Sub totals are 123.5, 247, and so on. With 2 lines All_money is 370.5; with
                    // 24 lines All_count is 72.
                    var buy = names.Select((s, i) => new BuyOrderItemInfo { Name = s, Buy_count = 3, Weight = 60, Price = 4.5f, Unit = "斤", Sub_total = 123.5f * (i + 1), Origin = "烟台" }).ToList();
                    var order = new BuyOrderInfo { Order_number = "JH20240301", Supplier_name = "张三", Buy_time_str = "2024-03-01", All_count = 3 * n, All_money = buy.Sum(b => b.Sub_total) };
                    tool.printToPDF(file, order, buy);
                    return new[] { file, order.Order_number, names.FirstOrDefault(), order.All_money.ToString() };
                case "销售单":
                    var sale = names.Select((s, i) => new OrderItemInfo { Goods_name = s, Jian_count = 2, Weight = 40, Price = 5, Unit = "件", Sub_total = 211 * (i + 1), Origin = "烟台" }).ToList();
                    // The sub totals are 211 and 422 for two lines, so totalMoney is 633 after the
                    // cast to int.
                    var so = new DetailOrderInfo { saleSn = "XS20240301", customerName = "李四", saleTimestr = "2024-03-01", totalNumber = 2 * n, totalMoney = (int)sale.Sum(s => s.Sub_total), cash = 100 };
                    tool.printToPDF_Sale(file, so, sale);
                    return new[] { file, so.saleSn, names.FirstOrDefault(), so.totalMoney.ToString() };
                case "报损单":
                    tool.printToPDF_Loss(file, new WebLossOrderInfo { lossSn = "BS20240301", remark = "压坏", createTimestr = "2024-03-01" }, pans);
                    return new[] { file, "BS20240301", names.FirstOrDefault(), total };
                case "盘点单":
                    tool.printToPDF_Pan(file, new WebPanOrderInfo { inventorySn = "PD20240301", createTimestr = "2024-03-01" }, pans);
                    return new[] { file, "PD20240301", names.FirstOrDefault(), total };
                case "借款单":
                    tool.printToPDF_outBill(file, new OutBillInfo { Billsn = "JK20240301", CustomerName = "李四", Contact = "李小四", Money = "1500", PreOwe = "200", AllOwe = "1700", OutTime = "2024-03-01" });
                    // For a loan the contact stands in for a line's name; the balance 1700 is the
                    // earlier 200 plus the 1500 lent.
                    return new[] { file, "JK20240301", "李小四", "1700" };
                case "还款单":
                    tool.printToPDF_inBill(file, new InBillInfo { Billsn = "HK20240301", CustomerName = "李四", Money = "300", Pre_owe = "1700", All_Owe = "1400", InTime = "2024-03-02" });
                    // The balance after repaying is 1700 − 300 = 1400.
                    return new[] { file, "HK20240301", "李四", "1400" };
                default:
                    tool.printToPDF_Bill(file, new WebFeeDetailInfo { outlaySn = "ZC20240301", createTime = 1709251200, _operator = "赵六", expenseName = "电费", outlayMoney = "86.5", remark = "三月" }, 1);
                    // A stall fee is an expense, headed as one.
                    return new[] { file, "ZC20240301", "电费", "86.5", "补打支出单" };
            }
        }

        static string Text(string pdf)
        {
            string text = Pdf.Text(pdf);
            // Each test writes fresh PDFs, so reading deletes them to keep the temp folder from
            // filling.
            File.Delete(pdf);
            return text;
        }

        [Fact]
        public void EachLayoutShowsNumberLineAndTotalInChinese()
        {
            foreach (string layout in Layouts)
            {
                string[] got = Write(layout, 2);
                // The raw PDF must contain an image object, which shows the logo or QR picture was
                // embedded.
                Assert.Contains("/Subtype/Image", File.ReadAllText(got[0]));
                string text = Text(got[0]);
                // Every expected string but the file path must appear, along with the complaint
                // name set in the constructor.
                Assert.True(got.Skip(1).All(text.Contains) && text.Contains(TorvaniaData._SHOPBILL_.complaintName), layout + ":\n" + text);
            }
            // A purchase slip of two full pages of 12 lines still ends with its totals row.
            string[] full = Write("进货单", 24);
            // The 24th line's name and the totals row with 72 pieces (3 × 24) show that the second
            // page is printed to its end.
            string fullText = Text(full[0]);
            Assert.True(fullText.Contains("红富士苹果24") && fullText.Contains("合计 72") && fullText.Contains(full[3]), fullText);
        }
    }
}

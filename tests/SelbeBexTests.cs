/*
 * Seeds one customer's documents on a fixed day through the server's form endpoints, then drives
 * the WinForms report pages (档口报表 and 客户往来) and checks what they show, print and export. Seed runs
 * once per process and fills the static fields; every test then reads the same data. Each seeded
 * document's createTime is moved to a distinct hour of Day, so period queries on Day see only
 * these documents, in a known order. Report and History open a page from the shared fixture and
 * set its filters; Rows and Box read back what its lists hold; Pdf.Printed and the file dialogs
 * capture output.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using SelbeBex;
using SelriLio;
using TorvaniaDB;
using Xunit;

namespace ShopClient.Tests
{
    /// <summary>
    /// Tests in the "shop" collection share one ShopFixture, and xUnit does not run them in
    /// parallel with each other, so the seeded server data is not raced.
    /// </summary>
    [Collection("shop")]
    public class SelbeBexTests
    {
        readonly ShopFixture shop;

        /// <summary>The day the seeded documents are dated: no other test stores anything on it.</summary>
        static readonly DateTime Day = new DateTime(2021, 3, 15);
        /// <summary>
        /// Static so it survives the new class instance xUnit makes for each test; non-null means
        /// Seed has already run.
        /// </summary>
        static string customer;
        /// <summary>The seeded sale, loan and repayment.</summary>
        static string saleSn, loanSn, repaySn;

        /// <summary>
        /// Runs before every test, but the null check limits seeding to the first instance.
        /// </summary>
        public SelbeBexTests(ShopFixture shop)
        {
            this.shop = shop;
            if (customer == null)
                Seed();
        }

        /// <summary>Through the stand-in's endpoints, on Day: a new customer; 40 bags of 土豆 consigned by
        /// supplier 1; the customer buys 10 at 30 (pack fee 10, fare 10, admission 5, 尾数 3 borne by the
        /// supplier, paid 170); 2 bags lost; a stock-take counts 27; a loan of 300; a repayment of 200
        /// with 2 written off by the stall; a supplier fee of 20, an income of 50 and a stall fee of 30.</summary>
        void Seed()
        {
            var data = shop.Server.Data;
            // Six random hex characters keep the name unique per run, so the keyword search in
            // History matches only this customer.
            customer = "往来客户" + Guid.NewGuid().ToString("N").Substring(0, 6);
            int hour = 8;
            Post("/api/customer/saveCoCustomer", "shopId", "1", "customerName", customer, "creditLimit", "1000");
            // The save reply's data is not used here; the new id is looked up by name in the
            // server's data instead.
            string cid = data.customers.Single(c => c.customerName == customer).customerId.ToString();
            string sn = Post("/api/shop/saveConsign", "shopId", "1", "supplierId", "1", "imgList", "",
                "goodsList", "[{\"goodsId\":4,\"goodsName\":\"土豆\",\"cityId\":3701,\"goodsNumber\":40,\"goodsWeight\":0,\"goodsPrice\":25}]").consignSn;
            // hour++ gives each document its own hour from 8:00 on Day, so later documents sort
            // after earlier ones.
            data.consigns.Single(x => x.consignSn == sn).createTime = At(hour++);
            // Sale owes 10×30 + pack 10 + fare 10 + admission 5 − 尾数 3 − paid (100+50+20) = 152,
            // the sale row's owe_money in the history test.
            sn = Post("/api/shop/saveSale", "type", "0", "shopId", "1", "customerId", cid, "salesmanId", "1", "admissionFee", "5", "fareFee", "10",
                "mantissaMoney", "3", "mantissaSupplierId", "1", "extraType", "0", "cash", "100", "wx", "50", "zfb", "20",
                "goodsList", "[{\"shopId\":1,\"supplierId\":1,\"goodsId\":4,\"goodsName\":\"土豆\",\"cityId\":3701,\"unit\":3,\"packRate\":1,\"weightRate\":0,\"goodsNumber\":10,\"goodsPrice\":30}]").saleSn;
            data.sales.Single(x => x.saleSn == sn).createTime = At(hour++);
            saleSn = sn;
            sn = Post("/api/shop/saveLoss", "shopId", "1", "remark", "烂",
                "goodsList", "[{\"goodsId\":4,\"goodsName\":\"土豆\",\"goodsNumber\":2,\"supplierId\":1,\"unit\":3}]").lossSn;
            data.losses.Single(x => x.lossSn == sn).createTime = At(hour++);
            sn = Post("/api/shop/saveInventory", "shopId", "1", "supplierId", "1", "goodsList", "[{\"goodsId\":4,\"goodsName\":\"土豆\",\"goodsNumber\":27}]").inventorySn;
            data.inventories.Single(x => x.inventorySn == sn).createTime = At(hour++);
            sn = Post("/api/shopFinance/saveLoan", "shopId", "1", "customerId", cid, "borrower", customer, "loanAmount", "300").loanSn;
            data.loans.Single(x => x.loanSn == sn).createTime = At(hour++);
            loanSn = sn;
            // The repayment lowers the debt by 200 + 2 = 202, from 452 (152 + the 300 loan) to
            // 250, the 本欠金额 the daily report shows.
            sn = Post("/api/shopFinance/saveCustomerRepay", "shopId", "1", "customerId", cid, "cash", "200", "mantissaMoney", "2", "mantissaSupplierId", "0").repaySn;
            data.repays.Single(x => x.repaySn == sn).createTime = At(hour++);
            repaySn = sn;
            // Each pair is expense id then amount: 20, 50 and 30, read back later as 费用, 其他收入 and
            // 房租.
            foreach (string[] fee in new[] { new[] { "4", "20" }, new[] { "1", "50" }, new[] { "2", "30" } })
            {
                sn = Post("/app/shopFinance/saveShopOutlay", "shopId", "1", "expenseId", fee[0], "supplierId", "1", "operator", "王建国", "outlayMoney", fee[1]).outlaySn;
                data.outlays.Single(x => x.outlaySn == sn).createTime = At(hour++);
            }
            // Today: 45 small loans, more than the history's first two batches of 20.
            for (int i = 0; i < 45; i++)
                Post("/api/shopFinance/saveLoan", "shopId", "1", "customerId", cid, "borrower", customer, "loanAmount", "1");
        }

        static long At(int hour)
        {
            // Converts an hour of Day to the Unix time the server stores in createTime.
            return ShopServer.Server.ToUnix(Day.AddHours(hour));
        }

        /// <summary>
        /// Takes alternating key and value strings, posts them as a form with the logged-in session
        /// headers, and fails the test unless the reply code is 10000; the reply's data field is
        /// returned as dynamic.
        /// </summary>
        static dynamic Post(string path, params string[] pairs)
        {
            var items = new List<FormItemModel>();
            // Steps two at a time, so pairs must have an even length; an odd one reads past its
            // end.
            for (int i = 0; i < pairs.Length; i += 2)
                items.Add(new FormItemModel { Key = pairs[i], Value = pairs[i + 1] });
            var headers = new Hashtable { { "userId", TorvaniaData.LoginID }, { "sessionId", TorvaniaData.SessionId }, { "sessionType", "1" } };
            dynamic reply = JsonConvert.DeserializeObject(QTool.PostForm(TorvaniaData.RootURL + path, items, headers));
            Assert.True((int)reply.code == 10000, path + ": " + reply.msg);
            return reply.data;
        }

        /// <summary>档口报表 opened from the menu, for the period from..to.</summary>
        DailyReport Report(DateTime from, DateTime to)
        {
            var page = (DailyReport)shop.Open("档口报表");
            Ui.Field<DateTimePicker>(page, "dateTimePickerenddate").Value = to;
            Ui.Field<DateTimePicker>(page, "dateTimePickerbegindate").Value = from;
            return page;
        }

        /// <summary>客户往来 opened from the menu, queried for the period and the seeded customer.</summary>
        CustomerDetail History(DateTime from, DateTime to, int type = -1)
        {
            var page = (CustomerDetail)shop.Open("客户往来");
            Ui.Field<DateTimePicker>(page, "dateTimePickerenddate").Value = to;
            Ui.Field<DateTimePicker>(page, "dateTimePickerbegindate").Value = from;
            Ui.Field<ValnoVia.STextBox>(page, "sTextBox_keyword").HTxt = customer;
            Ui.Field<ValnoVia.DTextBox>(page, "dTextBox1").ValueID = type;
            Ui.Call(page, "pButton1_Click", page, EventArgs.Empty);
            return page;
        }

        /// <summary>Ticks the supplier's row in the page's supplier list, as a click on its box does.</summary>
        static void Choose(DailyReport page, string supplierName)
        {
            int row = Rows(page, "daysList1").FindIndex(r => r["suppliername"] == supplierName);
            var list = Ui.Field<Control>(page, "daysList1");
            Ui.Call(list, "do_MouseClick", list, new MouseEventArgs(MouseButtons.Left, 1, 10, row * 34 + 10, 0));
        }

        /// <summary>The rows a ValnoVia list of the page shows, column to text.</summary>
        static List<Dictionary<string, string>> Rows(object owner, string control)
        {
            var table = Ui.Field<DataTable>(Ui.Field<Control>(owner, control), "_datatable");
            // A list with no table yet yields no rows. Column names are lower-cased, which is why
            // tests use keys such as "suppliername".
            return table == null ? new List<Dictionary<string, string>>() : table.Rows.Cast<DataRow>()
                .Select(r => table.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName.ToLower(), c => Convert.ToString(r[c]))).ToList();
        }

        static Dictionary<string, string> Box(object owner, string control)
        {
            // Maps each row's name column to its money column; two rows with the same name would
            // make ToDictionary throw.
            return Rows(owner, control).ToDictionary(r => r["name"], r => r["money"]);
        }

        /// <summary>Answers the save-file dialog that <paramref name="open"/> shows with <paramref name="file"/>.</summary>
        static void SaveAs(string file, Action open)
        {
            // Dialogs.File stays in effect only inside the using block, so only dialogs shown
            // during open() are answered.
            using (Dialogs.File(file))
                open();
        }

        static string TempFile(string name)
        {
            // A fresh GUID in each name keeps separate exports from overwriting each other.
            return Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N") + ".xls");
        }

        [Fact]
        public void DailyReportTotalsTheDocumentsOfThePeriod()
        {
            var page = Report(Day, Day);

            // Supplier money 262 = 300 sold − 20 fee − 3 尾数 − 15 commission.
            var supplier = Assert.Single(Rows(page, "daysList1"));
            Assert.Equal(new[] { "寿光蔬菜基地", "10", "300", "20", "3", "15", "262" },
                new[] { "suppliername", "totalnumber", "totalmoney", "outlaymoney", "mantissamoney", "commission", "suppliermoney" }.Select(k => supplier[k]));
            var goods = Assert.Single(Rows(page, "baseList1"));
            // Stock 28 = 40 consigned − 10 sold − 2 lost; the stock-take counted 27, hence the
            // difference of −1. Supplier money 285 is 300 − 15 before fees and 尾数.
            Assert.Equal(new[] { "土豆", "10", "30", "10", "300", "40", "1000", "28", "0", "-1", "15", "285" },
                new[] { "goodsname", "salenumber", "goodsprice", "packmoney", "totalmoney", "consignnumber", "consignmoney", "stocknumber", "prestocknumber", "numberdiff", "commission", "suppliermoney" }.Select(k => goods[k]));
            Assert.Equal("250", Box(page, "daysBoxcs1")["本欠金额"]);
            Assert.Equal("1000", Box(page, "daysBoxcs1")["投入资金"]);
            Assert.Equal(new[] { "300", "20", "3", "15", "262" }, Box(page, "daysBoxcs2").Values);
            Assert.Equal(new[] { "370", "300", "50", "15", "70" }, Box(page, "daysBoxcs3").Values);
            Assert.Equal(new[] { "50", "30", "2", "43", "43" }, Box(page, "daysBoxcs4").Values);
            Assert.Equal(new[] { "0", "0", "262", "70" }, Box(page, "daysBoxcs5").Values);
            Assert.Equal("20", Box(page, "baseBoxList1")["费用"]);
            Assert.Equal("50", Box(page, "baseBoxList2")["其他收入"]);
            // Selecting another item of xBar2 switches baseBoxList2 to a different fee list, which
            // holds the stall fee of 30.
            Ui.Call(page, "xBar2_OnItemSelect", 1);
            Assert.Equal("30", Box(page, "baseBoxList2")["房租"]);
            // xBar1 items 1 and 2 switch baseBoxList1 in the same way; item 2 shows the 2 written
            // off on the repayment.
            Ui.Call(page, "xBar1_OnItemSelect", 1);
            Assert.Equal(new[] { "10", "5" }, Box(page, "baseBoxList1").Values);
            Ui.Call(page, "xBar1_OnItemSelect", 2);
            Assert.Equal("2", Box(page, "baseBoxList1")["尾数"]);
        }

        [Fact]
        public void ChosenSupplierShowsItsReport()
        {
            var page = Report(Day, Day);
            Choose(page, "寿光蔬菜基地");

            Assert.Equal("土豆", Assert.Single(Rows(page, "baseList1"))["goodsname"]);
            Assert.Equal("20", Box(page, "baseBoxList1")["运费"]);
            Ui.Call(page, "xBar1_OnItemSelect", 1);
            // With the supplier chosen, item 1 lists the 尾数 of 3 under the customer who bought.
            Assert.Equal("3", Box(page, "baseBoxList1")[customer]);
            Ui.Call(page, "xBar1_OnItemSelect", 2);
            Assert.Equal(new[] { "262", "262", "0", "262" }, Box(page, "baseBoxList1").Values);
        }

        [Fact]
        public void StatementAndBillNeedASupplier()
        {
            var page = Report(Day, Day);
            // Cleared first, so the assertion sees only the messages from the two clicks below.
            ShopFixture.Shown.Clear();
            Ui.Call(page, "pButton_dui_Click", page, EventArgs.Empty);
            Ui.Call(page, "pButton_jie_Click", page, EventArgs.Empty);
            Assert.Equal(new[] { "请选择供应商", "请选择供应商" }, ShopFixture.Shown);
            // Without a chosen supplier, no statement form is opened.
            Assert.Empty(Application.OpenForms.OfType<DuiForm>());
        }

        [Fact]
        public void SupplierStatementShowsAndPrints()
        {
            var page = Report(Day, Day);
            Choose(page, "寿光蔬菜基地");
            Ui.Call(page, "pButton_dui_Click", page, EventArgs.Empty);
            // using disposes the statement form even when an assertion fails.
            using (var dui = Application.OpenForms.OfType<DuiForm>().Single())
            {
                var line = Assert.Single(Rows(dui, "duiSheet1"));
                // Average 30 = 300 / 10 bags.
                Assert.Equal(new[] { "2021-03-15", "10", "300", "20", "15", "262", "30" },
                    new[] { "statementdate", "salenumber", "salemoney", "outlaymoney", "commission", "suppliermoney", "averagemoney" }.Select(k => line[k]));
                DateTime since = DateTime.Now;
                Ui.Call(dui, "pButton2_Click", dui, EventArgs.Empty);
                string text = Pdf.Printed(since, "寿光蔬菜基地对账单");
                // The payable 262 appears both in figures and in words.
                Assert.Contains("应付货款：262(贰佰陆拾贰圆整)", text);
            }
        }

        [Fact]
        public void SettlementBillShowsPrintsAndWritesThePdf()
        {
            var page = Report(Day, Day);
            Choose(page, "寿光蔬菜基地");
            DateTime since = DateTime.Now;
            // Dialogs.Modal runs the first action, which shows the modal bill, and hands the
            // dialog to the second while it is open.
            Dialogs.Modal<NewJieDialog>(() => Ui.Call(page, "pButton_jie_Click", page, EventArgs.Empty), jie =>
            {
                // One box per chosen supplier.
                var box = Assert.Single(Ui.Field<List<JieDialogBigBox>>(jie, "boxlist"));
                Assert.Equal(new[] { "土豆", "合计" }, Rows(box, "jieSheet1").Select(r => r["goodsname"]));
                // Row 1 is the 合计 line, whose supplier money equals the single goods row's 262.
                Assert.Equal("262", Rows(box, "jieSheet1")[1]["suppliermoney"]);
                Ui.Call(jie, "pButton5_Click_1", jie, EventArgs.Empty);
                Assert.Contains("262", Pdf.Printed(since, "寿光蔬菜基地结账单"));
                // The wait of over a second puts the new start time clear of the previous
                // printout, so Pdf.Printed finds the new one.
                System.Threading.Thread.Sleep(1100);
                since = DateTime.Now;
                Ui.Call(jie, "pButton4_Click_1", jie, EventArgs.Empty);
                Assert.Contains("262", Pdf.Printed(since, "寿光蔬菜基地结账单"));
            });
        }

        [Fact]
        public void SettlementBillExportsBothExcelFiles()
        {
            var page = Report(Day, Day);
            Choose(page, "寿光蔬菜基地");
            string bill = TempFile("bill"), money = TempFile("money");
            Dialogs.Modal<NewJieDialog>(() => Ui.Call(page, "pButton_jie_Click", page, EventArgs.Empty), jie =>
            {
                SaveAs(bill, () => Ui.Call(jie, "pButton2_Click_1", jie, EventArgs.Empty));
                SaveAs(money, () => Ui.Call(jie, "pButton3_Click", jie, EventArgs.Empty));
            });
            // The bill row carries 10 sold, 2 lost, 28 in stock and the stock-take difference of
            // −1.
            Assert.Contains("寿光蔬菜基地,土豆,10,0,30,10,0,300,15,285,0,40,10,2,28,-1", File.ReadAllText(bill));
            Assert.Contains("实存,262", File.ReadAllText(bill));
            // The money file lists the customer's 尾数 of 3 and the 262 balance.
            Assert.Contains(customer + ",3", File.ReadAllText(money));
            Assert.Contains("实存结余,262", File.ReadAllText(money));
        }

        [Fact]
        public void DayReportShowsPrintsWritesThePdfAndExports()
        {
            var page = Report(Day, Day);
            string file = TempFile("day");
            DateTime since = DateTime.Now;
            Dialogs.Modal<NewDayDialog>(() => Ui.Call(page, "pButton_daily_Click", page, EventArgs.Empty), day =>
            {
                var box = Assert.Single(Ui.Field<List<DayBigBox>>(day, "boxlist"));
                var goods = Ui.Field<List<WebJieGoodsInfo>>(box, "_mlist");
                // The list begins supplier row, title marker, then goods rows, so skipping two
                // leaves 土豆 and its 合计.
                Assert.Equal(new[] { "寿光蔬菜基地", "_标题_", "寿光蔬菜基地" }, goods.Take(3).Select(g => g.supplierName));
                Assert.Equal(new[] { "土豆", "合计" }, goods.Skip(2).Select(g => g.goodsName));
                Ui.Call(day, "pButton5_Click", day, EventArgs.Empty);
                string text = Pdf.Printed(since, "(2021年03月15日至2021年03月15日)");
                Assert.Contains("一号档口日报表", text);
                Assert.Contains("262", text);
                System.Threading.Thread.Sleep(1100);
                since = DateTime.Now;
                Ui.Call(day, "pButton4_Click", day, EventArgs.Empty);
                Assert.Contains("262", Pdf.Printed(since, "(2021年03月15日至2021年03月15日)"));
                SaveAs(file, () => Ui.Call(day, "pButton2_Click", day, EventArgs.Empty));
                // Twenty incomes fill more than a page: their last rows print on a second page (pdftotext
                // ends each page with a form feed; the fee tables themselves fall off the page under Mono).
                var incomes = Enumerable.Range(1, 20).Select(i => new WebFeeDetail { title = "收入", name = "收入" + i, money = i.ToString() }).ToList();
                // Replaces the fee lists with twenty incomes and three empty lists, enough to run
                // the printout past one page.
                day.setFeeList(new List<List<WebFeeDetail>> { incomes }, new List<List<WebFeeDetail>>(), new List<List<WebFeeDetail>>(), new List<List<WebFeeDetail>>());
                System.Threading.Thread.Sleep(1100);
                since = DateTime.Now;
                Ui.Call(day, "pButton5_Click", day, EventArgs.Empty);
                // pdftotext ends each page with a form feed, so two form feeds mean two pages.
                Assert.Equal(2, Pdf.Printed(since, "(2021年03月15日至2021年03月15日)").Count(c => c == '\f'));
            });
            string csv = File.ReadAllText(file);
            // The export repeats the supplier row of the on-screen report.
            Assert.Contains("寿光蔬菜基地,10,300,20,3,15,262", csv);
            Assert.Contains("其他收入,50", csv);
        }
    
        [Fact]
        public void HistoryListsTheCustomersDocumentsWithTheirArrears()
        {
            var rows = Rows(History(Day, Day), "custDetailList1");
            // Newest first: the repayment at the latest hour comes first, the sale last.
            Assert.Equal(new[] { repaySn, loanSn, saleSn }, rows.Select(r => r["order_number"]));
            // Each row reads type|before|change|paid|after; each after is the next row's before
            // (0→152→452→250).
            Assert.Equal(new[] { "2|452|-202|200|250", "1|152|300|0|452", "0|0|152|170|152" },
                rows.Select(r => string.Join("|", r["bill_type"], r["pre_owe_money"], r["owe_money"], r["pay_money"], r["all_owe_money"])));
            // A type filter of 1 keeps only the loan; the default −1 lists all three kinds.
            Assert.Equal(new[] { loanSn }, Rows(History(Day, Day, 1), "custDetailList1").Select(r => r["order_number"]));
        }

        [Fact]
        public void HistoryLoadsMoreOnScroll()
        {
            // The program from its start: the main window on screen, the login answered, the page opened from the menu.
            using (var main = new SelroNia.Formmain())
            {
                // The login dialog appears while the main window is shown and is answered from
                // inside that modal.
                Dialogs.Modal<SelroNia.LoginForm>(() => main.Show(), login => ShopFixture.LoginWith(login, "13800000000", "123456"));
                var page = main.openPage("客户往来");
                var list = Ui.Field<Control>(page, "custDetailList1");
                // Today's documents, the 45 loans among them: a batch of 20 leaves the hosted page room for a second.
                Assert.Equal(40, Rows(page, "custDetailList1").Count);

                Ui.Field<ValnoVia.STextBox>(page, "sTextBox_keyword").HTxt = customer;
                Ui.Call(page, "pButton1_Click", page, EventArgs.Empty);
                // Searching for the seeded customer reloads from the first batch, again 40 rows.
                Assert.Equal(40, Rows(page, "custDetailList1").Count);
                // Scrolled to its end, the list loads the last 5 and grows to show them.
                list.Location = new System.Drawing.Point(0, list.Parent.Height - list.Height);
                Application.DoEvents();
                Assert.Equal(45, Rows(page, "custDetailList1").Count);
                // Each row is 34 pixels high: 45 × 34 + 5 = 1535.
                Assert.Equal(45 * 34 + 5, list.Height);
            }
        }

        [Fact]
        public void HistoryOpensEachDocument()
        {
            var page = History(Day, Day);
            // The second argument is the bill type from the history rows: 0 opens the sale, 1 the
            // loan, 2 the repayment, each in its own dialog.
            var sale = Dialogs.Modal<SaleDialog>(() => Ui.Call(page, "custDetailList1_OnItemSelect", saleSn, 0), d => { });
            Assert.Equal(saleSn, Ui.Field<DetailOrderInfo>(sale, "orderinfo").saleSn);
            var loan = Dialogs.Modal<MileDor.OutBillDialog>(() => Ui.Call(page, "custDetailList1_OnItemSelect", loanSn, 1), d => { });
            Assert.Equal(loanSn, Ui.Field<string>(loan, "billsn"));
            var repay = Dialogs.Modal<InBillDialog>(() => Ui.Call(page, "custDetailList1_OnItemSelect", repaySn, 2), d => { });
            Assert.Equal(repaySn, Ui.Field<string>(repay, "billsn"));
        }

        [Fact]
        public void HistoryExportsAndPrints()
        {
            var page = History(Day, Day);
            string file = TempFile("history");
            SaveAs(file, () => Ui.Call(page, "label15_Click", page, EventArgs.Empty));
            // The exported row spells out the type as 还款单 and carries the same 452, −202, 200 and
            // 250 as the list.
            Assert.Contains(repaySn + "," + customer + ",还款单,452,-202,200,250", File.ReadAllText(file));
            DateTime since = DateTime.Now;
            Ui.Call(page, "label17_Click", page, EventArgs.Empty);
            // The printout is found by the title 客户欠款单 among PDFs produced after since.
            string text = Pdf.Printed(since, "客户欠款单");
            Assert.Contains(customer, text);
            Assert.Contains("总合计", text);
        }
    }
}

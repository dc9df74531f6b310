/*
 * Drives MileDor's customer form, sale-goods report and document journal pages against the shop
 * server, seeding data through the same HTTP endpoints the pages post to. Post sends form fields
 * with the session headers and fails the test unless the reply code is 10000; NewCustomer,
 * SaveSale and SaveLoanAndRepay build on it so each journal test works on a customer of its own.
 * Lists filled on a worker thread are read through WaitRows, which pumps the message loop until
 * the list's _datatable meets a condition. Modal dialogs go through Dialogs.Modal, which runs the
 * checks against the dialog a handler opens.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MileDor;
using Newtonsoft.Json;
using SelriLio;
using TorvaniaDB;
using ValnoVia;
using Xunit;

namespace ShopClient.Tests
{
    /// <summary>
    /// Shares the "shop" collection with MileDorBillsTests, so both classes run one test at a time
    /// on the same server data and login; this class does not log in itself.
    /// </summary>
    [Collection("shop")]
    public class MileDorTests
    {
        readonly ShopFixture shop;

        public MileDorTests(ShopFixture shop)
        {
            this.shop = shop;
            // xUnit builds a new instance for each test, so clearing here makes Shown.Last() and
            // exact-sequence checks see only this test's messages.
            ShopFixture.Shown.Clear();
        }

        /// <summary>The rows a list control was last given.</summary>
        static DataTable Rows(Control list)
        {
            // Reads the private _datatable field through Ui; WaitRows allows for it being null
            // before the control's first fill.
            return Ui.Field<DataTable>(list, "_datatable");
        }

        /// <summary>Waits for a page's worker thread to hand a list its rows.</summary>
        static DataTable WaitRows(Control list, Func<DataTable, bool> done)
        {
            // At most 100 tries 50 ms apart, about five seconds, before the test fails.
            for (int i = 0; i < 100; i++)
            {
                // DoEvents runs queued window messages first, so a hand-over queued to the UI
                // thread is applied before the check.
                Application.DoEvents();
                DataTable dt = Rows(list);
                if (dt != null && done(dt))
                    return dt;
                Thread.Sleep(50);
            }
            // Throwing XunitException makes the timeout read as a failed assertion.
            throw new Xunit.Sdk.XunitException("the list was not filled");
        }

        /// <summary>Opens a page as the menu does and raises its Load handler (the main window is not shown, so the form system does not).</summary>
        Form Open(string name, string load)
        {
            Form page = shop.Open(name);
            Ui.Call(page, load, page, EventArgs.Empty);
            return page;
        }

        /// <summary>Posts to the stand-in as the pages do and returns the reply's data; the call must succeed.</summary>
        static dynamic Post(string path, params string[] pairs)
        {
            var items = new List<FormItemModel>();
            // pairs alternate key and value and must have an even length; with an odd one the last
            // key has no value and pairs[i + 1] throws.
            for (int i = 0; i < pairs.Length; i += 2)
                items.Add(new FormItemModel { Key = pairs[i], Value = pairs[i + 1] });
            var headers = new Hashtable { { "userId", TorvaniaData.LoginID }, { "sessionId", TorvaniaData.SessionId }, { "sessionType", "1" } };
            // The reply is parsed untyped so callers can read fields such as customerId, saleSn or
            // loanSn off data dynamically.
            dynamic reply = JsonConvert.DeserializeObject(QTool.PostForm(TorvaniaData.RootURL + path, items, headers, "POST"));
            // Any code but 10000 fails the test here, before the caller touches data.
            Assert.Equal(10000, (int)reply.code);
            return reply.data;
        }

        /// <summary>A new customer of the shop, so that a test reads only its own documents.</summary>
        static int NewCustomer(string name)
        {
            // A six-character slice of a new GUID is appended so names from repeated runs are
            // unlikely to clash, and the journal search by name finds this customer.
            return (int)Post("/api/customer/saveCoCustomer", "shopId", TorvaniaData.ShopId.ToString(), "customerName", name + Guid.NewGuid().ToString("N").Substring(0, 6),
                "contactsName", "", "contactsTel", "", "creditLimit", "5000").customerId;
        }

        /// <summary>Saves a sale as the sale page does: 3 watermelons of 60 公斤 net at 2.5, and 4 boxes of apples at 80; 200 paid in cash.</summary>
        static string SaveSale(int customerId)
        {
            // The watermelon line is sent as unit 1, 3 pieces with weight 63 and weightReduce 1;
            // the report test expects this sale's line to show a weight of 60. The apples go as
            // unit 2, 4 boxes at 80.
            string goods = "[{\"goodsId\":2,\"goodsName\":\"西瓜\",\"supplierId\":2,\"cityId\":4602,\"unit\":1,\"goodsNumber\":3,\"weightReduce\":1,\"weight\":63,\"goodsPrice\":2.5,\"packRate\":2,\"weightRate\":2},"
                + "{\"goodsId\":3,\"goodsName\":\"红富士苹果\",\"supplierId\":3,\"cityId\":3706,\"unit\":2,\"goodsNumber\":4,\"goodsPrice\":80,\"packRate\":3,\"weightRate\":0}]";
            // type 0 is the kind the goods report's expected totals filter on; only the 200 in
            // cash is paid, which the journal shows as pay_money.
            return (string)Post("/api/shop/saveSale", "type", "0", "shopId", TorvaniaData.ShopId.ToString(), "customerId", customerId.ToString(), "salesmanId", "2",
                "admissionFee", "5", "fareFee", "10", "mantissaMoney", "0", "mantissaSupplierId", "0", "extraType", "0", "cash", "200", "wx", "0", "zfb", "0", "goodsList", goods).saleSn;
        }

        /// <summary>A loan of 500 and a repayment of 100 by WeChat and 50 in cash, as the loan and repayment pages save them.</summary>
        static string[] SaveLoanAndRepay(int customerId)
        {
            // The loan adds 500 to the customer's arrears and the repayment takes off 100 + 50 =
            // 150, leaving 350 together, which the void test relies on.
            string loan = (string)Post("/api/shopFinance/saveLoan", "customerId", customerId.ToString(), "shopId", TorvaniaData.ShopId.ToString(), "borrower", "借款人",
                "tel", "13700000009", "identityNumber", "", "loanAmount", "500", "remark", "周转", "repayTime", "1800000000").loanSn;
            string repay = (string)Post("/api/shopFinance/saveCustomerRepay", "shopId", TorvaniaData.ShopId.ToString(), "customerId", customerId.ToString(),
                "mantissaMoney", "0", "mantissaSupplierId", "0", "remark", "还款", "wx", "100", "zfb", "0", "cash", "50").repaySn;
            return new[] { loan, repay };
        }

        /// <summary>Opens 单据查询 and picks the customer in its customer box, as the user does; returns the page.</summary>
        Form OpenJournalOf(int customerId)
        {
            Form page = Open("单据查询", "SaleReport_Load");
            // The name comes from the server's record, including its random suffix, so the search
            // below can only match this customer.
            string name = shop.Server.Data.Customer(customerId).customerName;
            Ui.Field<STextBox>(page, "sTextBox_customername").HTxt = name;
            // Setting the name must make the qCustomers1 suggestion list offer a row with that
            // customer_name; the test fails here if it does not.
            Assert.Contains(Rows(Ui.Field<Control>(Ui.Field<QCustomers>(page, "qCustomers1"), "supplierTips1")).Rows.Cast<DataRow>(), r => (string)r["customer_name"] == name);
            Ui.Call(page, "qCustomers1_OnItemSelect", customerId.ToString(), name);
            return page;
        }

        /// <summary>The journal rows a page shows, by document number.</summary>
        static Dictionary<string, DataRow> Journal(Form page)
        {
            // ToDictionary throws on a repeated order_number, so each document must appear once in
            // the list.
            return Rows(Ui.Field<SaleReportList>(page, "saleReportList1")).Rows.Cast<DataRow>().ToDictionary(r => (string)r["order_number"]);
        }

        [Fact]
        public void CustomerFormAddsACustomerFindsItAndChangesItsCreditLimit()
        {
            Form page = Open("客户资料", "CustomerForm_Load");
            CustomerList list = Ui.Field<CustomerList>(page, "customerList1");
            // Waits for the first fill before editing so a late fill cannot replace rows asserted
            // later.
            WaitRows(list, dt => dt.Rows.Count > 0);

            // pButton3_Click starts a new entry and pButton2_Click saves it; the same save button
            // is used below for the edit.
            Ui.Call(page, "pButton3_Click", page, EventArgs.Empty);
            Ui.Field<STextBox>(page, "sTextBox_name").HTxt = "寿光酒楼";
            Ui.Field<STextBox>(page, "sTextBox_shou").HTxt = "3000";
            Ui.Field<STextBox>(page, "sTextBox_contact").HTxt = "马六";
            Ui.Field<STextBox>(page, "sTextBox_mobile").HTxt = "13711112222";
            Ui.Call(page, "pButton2_Click", page, EventArgs.Empty);
            Assert.Equal("成功", ShopFixture.Shown.Last());
            // Single fails if the name already exists, so 寿光酒楼 must not be in the data before this
            // test.
            var saved = shop.Server.Data.customers.Single(c => c.customerName == "寿光酒楼");
            Assert.Equal(3000f, saved.creditLimit);

            // Typing in the keyword box offers the matching customers; picking one filters the list.
            Ui.Field<STextBox>(page, "sTextBox_keyword").HTxt = "酒楼";
            DataTable offered = WaitRows(Ui.Field<Control>(Ui.Field<QCustomers>(page, "qCustomers1"), "supplierTips1"), dt => dt.Rows.Count > 0);
            Assert.Equal("寿光酒楼", offered.Rows.Cast<DataRow>().Single()["customer_name"]);
            Ui.Call(page, "qCustomers1_OnItemSelect", saved.customerId.ToString(), "寿光酒楼");
            // After the pick the list is refilled with only the chosen customer, so the wait is
            // for exactly one row.
            DataTable rows = WaitRows(list, dt => dt.Rows.Count == 1);
            Assert.Equal("13711112222", rows.Rows[0]["mobile"]);

            Ui.Call(page, "customerList1_OnItemSelect", saved.customerId.ToString(), "寿光酒楼");
            // Picking the customer in the list loads it into the edit boxes; sTextBox_shou then
            // shows the credit limit as "3000".
            Assert.Equal("3000", Ui.Field<STextBox>(page, "sTextBox_shou").HTxt);
            Ui.Field<STextBox>(page, "sTextBox_shou").HTxt = "4500";
            Ui.Call(page, "pButton2_Click", page, EventArgs.Empty);
            // saved is the server's own record, so the new limit is visible on it as soon as the
            // save returns.
            Assert.Equal(4500f, saved.creditLimit);
            // The list refreshes on its own thread; the wait ends once the first row's max_limit,
            // read as float, shows the new limit.
            WaitRows(list, dt => (float)dt.Rows[0]["max_limit"] == 4500f);
        }

        [Fact]
        public void CustomerFormRefusesACustomerWithoutName()
        {
            Form page = shop.Open("客户资料");
            int before = shop.Server.Data.customers.Count;
            Ui.Call(page, "pButton3_Click", page, EventArgs.Empty);
            // Only the credit limit is filled and the name stays empty, so the save is refused
            // with 失败 and the customer count is unchanged.
            Ui.Field<STextBox>(page, "sTextBox_shou").HTxt = "100";
            Ui.Call(page, "pButton2_Click", page, EventArgs.Empty);
            Assert.Equal("失败", ShopFixture.Shown.Last());
            Assert.Equal(before, shop.Server.Data.customers.Count);
        }

        [Fact]
        public void SaleGoodsReportTotalsTheStoredLinesAndOpensTheirSales()
        {
            string sn = SaveSale(NewCustomer("统计客户"));
            Form page = Open("销售商品统计", "SaleGoodsReport_Load");

            // The watermelon row (supplier 2, 公斤) totals every valid line of it stored today.
            var stored = shop.Server.Data.sales.Where(x => x.type == 0 && !shop.Server.Data.saleVoids.Any(v => v.saleSn == x.saleSn))
                .SelectMany(x => x.goodsList).Where(g => g.goodsId == 2 && g.supplierId == 2 && g.unit == 1).ToList();
            DataRow row = Rows(Ui.Field<SaleGoodsList>(page, "saleGoodsList1")).Rows.Cast<DataRow>().Single(r => (string)r["goodsName"] == "西瓜");
            Assert.Equal("公斤", row["unit"]);
            // Each total is compared as text because the list stores its cells as strings.
            Assert.Equal(stored.Sum(g => g.goodsNumber).ToString(), row["goodsNumber"]);
            Assert.Equal(stored.Sum(g => g.goodsWeight).ToString(), row["goodsWeight"]);
            Assert.Equal(stored.Sum(g => g.totalAmount).ToString(), row["totalMoney"]);

            // Picking the row lists the sales behind it; picking one of them shows it in SaleDialog.
            Ui.Call(page, "saleGoodsList1_OnItemSelect_1", "2", "2", "公斤");
            DataTable orders = Rows(Ui.Field<SaleOrderList>(page, "saleOrderList1"));
            Assert.Equal(stored.Count, orders.Rows.Count);
            // The new sale must appear among the orders with weight "60", against the 63 it was
            // sent with.
            Assert.Contains(orders.Rows.Cast<DataRow>(), r => (string)r["saleSn"] == sn && (string)r["goodsWeight"] == "60");
            // The select handler opens SaleDialog modally; Dialogs.Modal runs the checks while it
            // is open.
            Dialogs.Modal<SaleDialog>(() => Ui.Call(page, "saleOrderList1_OnItemSelect", sn, 0, 0), dialog =>
            {
                Assert.Contains(sn, Ui.Field<Label>(dialog, "label_sn").Text);
                DataTable lines = Rows(Ui.Field<SaleShowBox>(dialog, "saleShowBox1"));
                Assert.Equal(new[] { "西瓜", "红富士苹果" }, lines.Rows.Cast<DataRow>().Select(r => (string)r["goods_name"]));
            });
        }

        [Fact]
        public void SaleGoodsReportPrintsItsTableToThePdfPrinter()
        {
            SaveSale(NewCustomer("打印客户"));
            Form page = Open("销售商品统计", "SaleGoodsReport_Load");
            DateTime since = DateTime.Now;
            Ui.Call(page, "label15_Click", page, EventArgs.Empty);
            // The table prints under 销售表, which Pdf.Printed matches among printouts made after
            // since.
            string text = Pdf.Printed(since, "销售表");
            Assert.Contains("西瓜", text);
            Assert.Contains("红富士苹果", text);
        }

        [Fact]
        public void SaleReportListsTheCustomersSaleLoanAndRepayment()
        {
            int customer = NewCustomer("单据客户");
            string sale = SaveSale(customer);
            string[] bills = SaveLoanAndRepay(customer);
            var stored = shop.Server.Data.sales.Single(x => x.saleSn == sale);

            Form page = OpenJournalOf(customer);
            var rows = Journal(page);
            // Order is ignored; the journal holds exactly the customer's three documents because
            // the customer is new.
            Assert.Equal(new[] { sale, bills[0], bills[1] }.OrderBy(x => x), rows.Keys.OrderBy(x => x));
            // Worked for the sale: owe_money is totalArrears − preArrears as stored, pay_money the
            // 200 in cash, all values compared as ints.
            Assert.Equal(new object[] { 0, (int)stored.preArrears, (int)(stored.totalArrears - stored.preArrears), 200, (int)stored.totalArrears },
                new[] { "bill_type", "pre_owe_money", "owe_money", "pay_money", "all_owe_money" }.Select(c => rows[sale][c]));
            Assert.Equal(new object[] { 1, 500, 0 }, new[] { "bill_type", "owe_money", "pay_money" }.Select(c => rows[bills[0]][c]));
            // The repayment shows owe_money −150 and pay_money 150, i.e. 100 + 50, and its running
            // total equals the customer's arrears after all three documents.
            Assert.Equal(new object[] { 2, -150, 150, (int)shop.Server.Data.Customer(customer).totalArrears },
                new[] { "bill_type", "owe_money", "pay_money", "all_owe_money" }.Select(c => rows[bills[1]][c]));
            Assert.Equal("共3张单", Ui.Field<Label>(page, "label_number").Text);

            // Only loans, then only voided ones.
            Ui.Field<PcoComBox>(page, "pcoComBox_class").setTxt("借款单");
            // pButton1_Click reruns the query with the chosen type and status filters.
            Ui.Call(page, "pButton1_Click", page, EventArgs.Empty);
            Assert.Equal(new[] { bills[0] }, Journal(page).Keys);
            Ui.Field<PcoComBox>(page, "pcoComBox_status").setTxt("作废");
            Ui.Call(page, "pButton1_Click", page, EventArgs.Empty);
            // No loan of this customer is voided yet, so the voided filter leaves nothing.
            Assert.Empty(Journal(page));
        }

        [Fact]
        public void SaleReportVoidsASaleOnceGivenAReasonAndALoanOnceConfirmed()
        {
            int customer = NewCustomer("作废客户");
            float before = shop.Server.Data.Customer(customer).totalArrears;
            string sale = SaveSale(customer);
            string loan = SaveLoanAndRepay(customer)[0];
            Form page = OpenJournalOf(customer);

            // The sale row is selected with 1 as second argument, which opens TipsTxtBox to take a
            // void reason.
            Dialogs.Modal<TipsTxtBox>(() => Ui.Call(page, "saleReportList1_OnItemSelect", sale, 1, 0), box =>
            {
                Ui.Call(box, "button_ok_Click", box, EventArgs.Empty);
                Assert.Equal("请输入作废原因", ShopFixture.Shown.Last());
                // An empty reason is refused with a message and the box stays open; the second OK
                // with a reason goes through.
                Assert.True(box.Visible);
                Ui.Field<TextBox>(box, "textBox_remark").Text = "开错单";
                Ui.Call(box, "button_ok_Click", box, EventArgs.Empty);
            });
            Assert.Equal("操作成功", ShopFixture.Shown.Last());
            Assert.Equal("开错单", shop.Server.Data.saleVoids.Single(v => v.saleSn == sale).remark);
            // The voided sale drops out of the default journal view.
            Assert.False(Journal(page).ContainsKey(sale));
            // The sale's debt is gone again: what is left is the loan of 500 less the repayment of 150.
            Assert.Equal(before + 350, shop.Server.Data.Customer(customer).totalArrears, 2);

            // For the loan, third argument 1, the void asks for confirmation in a plain Form;
            // answering Yes lets it go through.
            Dialogs.Modal<Form>(() => Ui.Call(page, "saleReportList1_OnItemSelect", loan, 1, 1), box => box.DialogResult = DialogResult.Yes);
            Assert.Equal("操作成功", ShopFixture.Shown.Last());
            Assert.Equal(0, shop.Server.Data.loans.Single(x => x.loanSn == loan).loanStatus);
            // Worked: removing the loan's 500 from before + 350 leaves before − 150, the repayment
            // alone; compared to 2 decimal places.
            Assert.Equal(before - 150, shop.Server.Data.Customer(customer).totalArrears, 2);

            Ui.Field<PcoComBox>(page, "pcoComBox_status").setTxt("作废");
            Ui.Call(page, "pButton1_Click", page, EventArgs.Empty);
            // With status 作废 the journal lists exactly the voided sale and loan, not the
            // repayment.
            Assert.Equal(new[] { loan, sale }.OrderBy(x => x), Journal(page).Keys.OrderBy(x => x));
        }

        [Fact]
        public void SaleReportOpensEachDocumentInItsDialog()
        {
            int customer = NewCustomer("查看客户");
            string sale = SaveSale(customer);
            string[] bills = SaveLoanAndRepay(customer);
            Form page = OpenJournalOf(customer);

            // 本欠 is what the sale added to the customer's arrears (fare and admission fees in).
            var saved = shop.Server.Data.sales.Single(s => s.saleSn == sale);
            // Second argument 0 opens the document; the third gives its kind, 0 sale, 1 loan, 2
            // repayment, as bill_type does in the journal.
            Dialogs.Modal<SaleDialog>(() => Ui.Call(page, "saleReportList1_OnItemSelect", sale, 0, 0), d =>
            {
                Assert.Equal(2, Rows(Ui.Field<SaleShowBox>(d, "saleShowBox1")).Rows.Count);
                // The expected text ends in a space, so the label must show the exact value and
                // not a longer number that starts with it.
                Assert.Contains("本欠金额：" + (saved.totalArrears - saved.preArrears) + " ", Ui.Field<Label>(d, "label_owe").Text);
            });
            var loan = shop.Server.Data.loans.Single(l => l.loanSn == bills[0]);
            Dialogs.Modal<OutBillDialog>(() => Ui.Call(page, "saleReportList1_OnItemSelect", bills[0], 0, 1), d =>
            {
                Assert.Equal("500", Ui.Field<OutBillBox>(d, "outBillBox1").Money);
                // createTime is Unix seconds; the label must show it with an eight-hour offset
                // from the epoch, to the minute.
                Assert.Equal(new DateTime(1970, 1, 1, 8, 0, 0).AddSeconds(loan.createTime).ToString("yyyy-MM-dd HH:mm"), Ui.Field<Label>(d, "label_time").Text);
            });
            Dialogs.Modal<InBillDialog>(() => Ui.Call(page, "saleReportList1_OnItemSelect", bills[1], 0, 2),
                d => Assert.Equal(bills[1], Ui.Field<Label>(d, "label_sn").Text));
        }

        [Fact]
        public void SaleReportPrintsTheSummaryOfACustomersGoods()
        {
            int customer = NewCustomer("汇总客户");
            SaveSale(customer);
            Form page = OpenJournalOf(customer);
            DateTime since = DateTime.Now;
            // The preview's print button prints its document (Mono's preview window only logs "do print here").
            Dialogs.Modal<PrintPreviewDialog>(() => Ui.Call(page, "label15_Click", page, EventArgs.Empty), preview => preview.Document.Print());
            // The summary prints under the customer's name, so Pdf.Printed finds this test's
            // printout only.
            string text = Pdf.Printed(since, shop.Server.Data.Customer(customer).customerName);
            Assert.Contains("西瓜", text);
            Assert.Contains("红富士苹果", text);
            Assert.Contains("总合计", text);
        }

        [Fact]
        public void SaleReportButtonsOpenTheLoanAndRepaymentPages()
        {
            Form page = shop.Open("单据查询");
            Ui.Call(page, "pButton3_Click", page, EventArgs.Empty);
            // pButton3_Click switches the main window to the loan page and pButton2_Click to the
            // repayment page; CurrentPage shows which one is open.
            Assert.IsType<OutBillForm>(shop.Main.CurrentPage);
            page = shop.Open("单据查询");
            Ui.Call(page, "pButton2_Click", page, EventArgs.Empty);
            Assert.IsType<InBill>(shop.Main.CurrentPage);
        }
    }
}

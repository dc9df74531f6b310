using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MileDor;
using Newtonsoft.Json;
using SelriLio;
using ShopServer;
using TorvaniaDB;
using ValnoVia;
using Xunit;

namespace ShopClient.Tests
{
    /// <summary>MileDor's bills: loan (借款单), repayment (还款单), loss (报损单), stock-take (盘点单) and the two reprint dialogs.</summary>
    [Collection("shop")]
    public class MileDorBillsTests : IDisposable
    {
        readonly ShopFixture shop;
        /// <summary>The origins the loss and stock-take pages remember (ReadDist), put back afterwards.</summary>
        readonly string[] dists = { TorvaniaData.ReadDist("loss", 1), TorvaniaData.ReadDist("loss", 0), TorvaniaData.ReadDist("pan", 1), TorvaniaData.ReadDist("pan", 0) };

        public MileDorBillsTests(ShopFixture shop)
        {
            this.shop = shop;
            shop.Login();
            ShopFixture.Shown.Clear();
        }

        public void Dispose()
        {
            int id;
            TorvaniaData.WriteDist("loss", dists[0], int.TryParse(dists[1], out id) ? id : 0);
            TorvaniaData.WriteDist("pan", dists[2], int.TryParse(dists[3], out id) ? id : 0);
        }

        /// <summary>Opens the page as the menu does and raises its Load, which the window system raises once the page is on screen.</summary>
        static Form Open(ShopFixture shop, string name, string load)
        {
            Form page = shop.Open(name);
            Ui.Call(page, load, page, EventArgs.Empty);
            return page;
        }

        static void Type(Form page, string box, string text)
        {
            Ui.Field<STextBox>(page, box).HTxt = text;
        }

        static void Click(Form page, string handler)
        {
            Ui.Call(page, handler, page, EventArgs.Empty);
        }

        Customer Customer(string sn)
        {
            return shop.Server.Data.customers.First(c => c.customerSn == sn);
        }

        /// <summary>Types the customer code into 借款单 and presses Enter, as the clerk picks the customer.</summary>
        static Form LoanPage(ShopFixture shop, string customerSn)
        {
            Form page = Open(shop, "借款单", "OutBill_Load");
            Type(page, "sTextBox_customercode", customerSn);
            Ui.Call(page, "doCustomerNext");
            return page;
        }

        static Form RepayPage(ShopFixture shop, string customerSn)
        {
            Form page = Open(shop, "还款单", "InBill_Load");
            Type(page, "sTextBox_customercode", customerSn);
            Ui.Call(page, "sTextBox_customercode_OnNext");
            return page;
        }

        /// <summary>Types a goods code into 报损单, takes the offered goods and adds the line.</summary>
        static void AddLoss(Form page, string goodsSn, string count)
        {
            Type(page, "sTextBox_goodscode", goodsSn);
            Ui.Call(page, "doGoodsNext");
            Type(page, "sTextBox_count", count);
            Click(page, "pButton2_Click");
        }

        [Fact]
        public void LoanRaisesTheArrearsAndPrintsTheSlip()
        {
            Customer c = Customer("C002");
            float before = c.totalArrears;
            Form page = LoanPage(shop, "C002");
            Assert.Equal(c.contactsName, Ui.Field<STextBox>(page, "sTextBox_contact").HTxt);
            // 记账并打印 checks the form as 记账 does: without a phone nothing is posted.
            string tel = Ui.Field<STextBox>(page, "sTextBox_mobile").HTxt;
            Type(page, "sTextBox_mobile", "");
            Type(page, "sTextBox_money", "650");
            int loans = shop.Server.Data.loans.Count;
            Click(page, "label17_Click");
            Assert.Equal((loans, "请完善联系人信息"), (shop.Server.Data.loans.Count, ShopFixture.Shown.Last()));
            Type(page, "sTextBox_mobile", tel);
            Type(page, "sTextBox_reason", "进货周转");
            DateTime since = DateTime.Now;
            Click(page, "label17_Click");

            Loan loan = shop.Server.Data.loans.Last();
            Assert.Equal(new object[] { c.customerId, c.contactsName, 650f, "进货周转", before + 650 },
                new object[] { loan.customerId, loan.borrower, loan.loanAmount, loan.remark, c.totalArrears });
            string text = Pdf.Printed(since, loan.loanSn);
            Assert.Contains("借款单", text);
            Assert.Contains("￥650", text);
        }

        [Fact]
        public void RepaymentLowersTheArrearsAndPrintsTheSlip()
        {
            Customer c = Customer("C001");
            float before = c.totalArrears;
            Form page = RepayPage(shop, "C001");
            Assert.Equal(before.ToString(), Ui.Field<STextBox>(page, "sTextBox_pre_owe").HTxt);
            Type(page, "sTextBox_wx", "200");
            Type(page, "sTextBox_cash", "100");
            Type(page, "sTextBox_weishu", "15");
            Ui.Call(page, "qSupplier1_OnItemSelect", "1", "寿光蔬菜基地", "S001");
            DateTime since = DateTime.Now;
            Click(page, "label17_Click");

            Repay repay = shop.Server.Data.repays.Last();
            Assert.Equal(new object[] { c.customerId, 300f, 15f, "寿光蔬菜基地", before - 315 },
                new object[] { repay.customerId, repay.receiptMoney, repay.mantissaMoney, repay.supplierName, c.totalArrears });
            string text = Pdf.Printed(since, repay.repaySn);
            Assert.Contains("还款单", text);
            Assert.Contains("￥300", text);
            Assert.Contains("还款成功", ShopFixture.Shown);
        }

        [Fact]
        public void LossBillIsStoredWithItsLinesAndPrintedWithItsTotal()
        {
            Form page = Open(shop, "报损单", "LossBill_Load");
            AddLoss(page, "G003", "5");
            AddLoss(page, "G001", "3");
            // Ten lines a page: the eleven lines print on two pages, the total on the last.
            for (int i = 0; i < 9; i++)
                AddLoss(page, "G002", "1");
            DateTime since = DateTime.Now;
            Click(page, "label17_Click");

            Loss loss = shop.Server.Data.losses.Last();
            Assert.Equal(new[] { "3:5", "1:3", "2:1" }, loss.goodsList.Take(3).Select(l => l.goodsId + ":" + l.goodsNumber));
            Assert.Equal(11, loss.goodsList.Count);
            string text = Pdf.Printed(since, loss.lossSn);
            Assert.Contains("红富士苹果", text);
            Assert.Matches(@"合计\s+17\s", text);
        }

        [Fact]
        public void StockTakeIsStoredForTheSupplierAndPrinted()
        {
            Form page = Open(shop, "盘点单", "PanBill_Load");
            Type(page, "sTextBox_suppliercode", "S002");
            Ui.Call(page, "sTextBox_suppliercode_OnNext");
            Type(page, "sTextBox_goodscode", "G002");
            Ui.Field<QGoods>(page, "goodsTips1").doSelect();
            Type(page, "sTextBox_count", "12");
            Click(page, "pButton2_Click");
            DateTime since = DateTime.Now;
            Click(page, "label17_Click");

            Inventory take = shop.Server.Data.inventories.Last();
            Assert.Equal(2, take.supplierId);
            Assert.Equal(new[] { "2:12" }, take.goodsList.Select(l => l.goodsId + ":" + l.goodsNumber));
            string text = Pdf.Printed(since, take.inventorySn);
            Assert.Contains("西瓜", text);
            Assert.Contains("12", text);
        }

        /// <summary>GET with the session headers, as the callers of getLoan/getRepay send it.</summary>
        static dynamic Get(string path, string key, string value)
        {
            var headers = new Hashtable { { "userId", TorvaniaData.LoginID }, { "sessionId", TorvaniaData.SessionId }, { "sessionType", "1" } };
            var items = new List<FormItemModel> { new FormItemModel { Key = key, Value = value } };
            return JsonConvert.DeserializeObject(TorvaniaData.Http(TorvaniaData.RootURL + path, items, "GET", headers));
        }

        static T As<T>(object node)
        {
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(node));
        }

        /// <summary>Runs the export handler and answers its save dialog with a new file; returns the file.</summary>
        static string SaveAs(Form dialog, string handler)
        {
            string file = Path.Combine(Path.GetTempPath(), "miledor-" + Guid.NewGuid().ToString("N") + ".pdf");
            using (Dialogs.File(file))
                Ui.Call(dialog, handler, dialog, EventArgs.Empty);
            return file;
        }

        [Fact]
        public void LoanReprintWritesThePdfOfTheSavedLoan()
        {
            Form page = LoanPage(shop, "C001");
            Type(page, "sTextBox_money", "120");
            Click(page, "label_mark_Click");
            Loan loan = shop.Server.Data.loans.Last();

            // As SaleReport and CustomerDetail read it: loanInfo.data and shopBillDocument.data beside code.
            dynamic reply = Get("/api/shopFinance/getLoan", "loanSn", loan.loanSn);
            using (var dialog = new OutBillDialog())
            {
                dialog.setOrderInfo(As<WebLoadInfo>(reply.loanInfo.data), As<WebShopBillDoc>(reply.shopBillDocument.data));
                dialog.Show();
                string text = Pdf.Text(SaveAs(dialog, "label15_Click"));
                Assert.Contains(loan.loanSn, text);
                Assert.Contains("补打借款单", text);
                Assert.Contains("120", text);
                Assert.Contains(loan.shopTotalArrears.ToString(), text);
                Assert.Contains(loan.borrower, text);
            }
        }

        [Fact]
        public void RepaymentReprintPrintsAndWritesThePdf()
        {
            Form page = RepayPage(shop, "C001");
            Type(page, "sTextBox_zfb", "80");
            Click(page, "label_mark_Click");
            Repay repay = shop.Server.Data.repays.Last();

            // SaleReport reads data.repayInfo, CustomerDetail repayInfo.data: both carry the repayment.
            dynamic reply = Get("/api/shopFinance/getRepay", "repaySn", repay.repaySn);
            Assert.Equal(repay.repaySn, (string)reply.repayInfo.data.repaySn);
            using (var dialog = new InBillDialog())
            {
                dialog.setOrderInfo(As<WebRepayInfo>(reply.data.repayInfo), As<WebShopBillDoc>(reply.data.shopBillDocument));
                dialog.Show();
                DateTime since = DateTime.Now;
                Click(dialog, "label17_Click");
                Assert.Contains("补打还款单", Pdf.Printed(since, repay.repaySn));
                string text = Pdf.Text(SaveAs(dialog, "label15_Click"));
                Assert.Contains(repay.repaySn, text);
                Assert.Contains("￥80", text);
                Assert.Contains(repay.customerName, text);
            }
        }

        [Fact]
        public void LoanNeedsACustomerAndAnAmount()
        {
            Form page = Open(shop, "借款单", "OutBill_Load");
            Click(page, "label_mark_Click");
            page = LoanPage(shop, "C002");
            Click(page, "label_mark_Click");
            Type(page, "sTextBox_money", "90");
            Click(page, "label_mark_Click");
            // The saved loan clears the page, its customer too.
            Type(page, "sTextBox_money", "90");
            Click(page, "label_mark_Click");
            Assert.Equal(new[] { "请填写客户信息", "借款金额需大于0", "记账成功", "请填写客户信息" }, ShopFixture.Shown);
        }

        [Fact]
        public void RepaymentNeedsACustomerAndAnAmount()
        {
            Form page = Open(shop, "还款单", "InBill_Load");
            Type(page, "sTextBox_cash", "50");
            Click(page, "label_mark_Click");
            page = RepayPage(shop, "C002");
            Click(page, "label_mark_Click");
            Type(page, "sTextBox_cash", "50");
            Click(page, "label_mark_Click");
            Type(page, "sTextBox_cash", "50");
            Click(page, "label_mark_Click");
            Assert.Equal(new[] { "还款失败请选择客户", "还款失败请输入还款金额", "还款成功", "还款失败请选择客户" }, ShopFixture.Shown);
        }

        [Fact]
        public void LossAndStockTakeNeedTheirGoodsAndSupplier()
        {
            Form loss = Open(shop, "报损单", "LossBill_Load");
            Click(loss, "pButton2_Click");
            AddLoss(loss, "G001", "");
            Click(loss, "label_mark_Click");

            Form take = Open(shop, "盘点单", "PanBill_Load");
            Click(take, "label_mark_Click");
            Type(take, "sTextBox_suppliercode", "S001");
            Ui.Call(take, "sTextBox_suppliercode_OnNext");
            Click(take, "label_mark_Click");
            Type(take, "sTextBox_goodscode", "G004");
            Ui.Field<QGoods>(take, "goodsTips1").doSelect();
            Type(take, "sTextBox_count", "2");
            Click(take, "pButton2_Click");
            Click(take, "label_mark_Click");
            // The submitted stock-take clears the page, its supplier too.
            Type(take, "sTextBox_goodscode", "G004");
            Ui.Field<QGoods>(take, "goodsTips1").doSelect();
            Type(take, "sTextBox_count", "2");
            Click(take, "pButton2_Click");
            Click(take, "label_mark_Click");
            Assert.Equal(new[] { "请选择商品", "商品数量要大于0", "提交报损失败请添加报损商品",
                "提交失败请选择供应商", "提交失败请添加盘点商品", "提交成功", "提交失败请选择供应商" }, ShopFixture.Shown);
        }
    }
}

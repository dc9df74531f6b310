using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelriLio;
using ValnoVia;
using ZenleDor;
using Xunit;

namespace ShopClient.Tests
{
    [Collection("shop")]
    public class ZenleDorTests
    {
        readonly ShopFixture shop;

        public ZenleDorTests(ShopFixture shop)
        {
            this.shop = shop;
            // The vouchers draw the shop's logo, which the program keeps beside itself under webimage.
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage");
            Directory.CreateDirectory(dir);
            using (var logo = new Bitmap(16, 16))
                logo.Save(Path.Combine(dir, "logo.png"), ImageFormat.Png);
            ShopFixture.Shown.Clear();
        }

        static T Field<T>(object o, string name) => Ui.Field<T>(o, name);

        /// <summary>Opens the page as the menu does and raises its Load, as showing it would.</summary>
        Form Open(string name)
        {
            Form page = shop.Open(name);
            Ui.Call(page, "OnLoad", EventArgs.Empty);
            return page;
        }

        /// <summary>The page printed since then that holds expect, once its last-drawn text is there too.</summary>
        static string Printed(DateTime since, string expect, string last)
        {
            for (int i = 0; i < 50; i++)
            {
                string text = Pdf.Printed(since, expect);
                if (text.Contains(last))
                    return text;
                System.Threading.Thread.Sleep(200);
            }
            throw new Xunit.Sdk.XunitException("the page holding \"" + expect + "\" never held \"" + last + "\"");
        }

        /// <summary>Types into a search box and presses Enter in it, which takes the first suggestion.</summary>
        static void Pick(Form page, string box, string text, string tips)
        {
            Field<STextBox>(page, box).HTxt = text;
            object list = page.GetType().GetField(tips, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(page);
            list.GetType().GetMethod("doSelect").Invoke(list, null);
        }

        /// <summary>Records an income through 收入单's 记账 and returns the number the stand-in gave it.</summary>
        string RecordIncome(string handler, string money)
        {
            Form page = Open("收入单");
            Pick(page, "sTextBox_fee", "其他收入", "feeTips1");
            Field<STextBox>(page, "sTextBox_name").HTxt = handler;
            Field<STextBox>(page, "sTextBox_money").HTxt = money;
            Ui.Call(page, "label_mark_Click", page, EventArgs.Empty);
            Assert.Equal("提交成功", ShopFixture.Shown.Last());
            return shop.Server.Data.outlays.Last().outlaySn;
        }

        [Fact]
        public void FeeSettingAddsRenamesAndDisablesCategories()
        {
            Form page = Open("费用设置");
            Ui.Call(page, "pButton1_Click", page, EventArgs.Empty);
            Field<DTextBox>(page, "dTextBox2").ValueID = 1;
            Field<STextBox>(page, "sTextBox_code").HTxt = "冷库费";
            Ui.Call(page, "pButton2_Click", page, EventArgs.Empty);
            Assert.Equal("添加成功", ShopFixture.Shown.Last());
            var added = shop.Server.Data.expenses.Single(x => x.expenseName == "冷库费");
            Assert.Equal(1, added.expenseType);
            DataTable rows = Field<DataTable>(Field<FeeList>(page, "feeList1"), "_datatable");
            Assert.Contains(rows.Rows.Cast<DataRow>(), r => (string)r["fee_name"] == "冷库费" && (string)r["fee_type_str"] == "档口费用");

            // Disable it: pick the row, choose 禁用, save.
            Ui.Call(page, "feeList1_OnItemSelect", added.expenseId.ToString(), "档口费用", "冷库费", 1);
            Field<DTextBox>(page, "dTextBox1").ValueID = 0;
            Ui.Call(page, "pButton2_Click", page, EventArgs.Empty);
            Assert.Equal("修改成功", ShopFixture.Shown.Last());
            Assert.Equal(0, added.expenseStatus);

            // Renaming another, enabled row keeps it enabled: its own status goes with the rename.
            var rent = shop.Server.Data.expenses.Single(x => x.expenseName == "房租");
            Ui.Call(page, "feeList1_OnItemSelect", rent.expenseId.ToString(), "档口费用", "房租", 1);
            Field<STextBox>(page, "sTextBox_code").HTxt = "档口租金";
            Ui.Call(page, "pButton2_Click", page, EventArgs.Empty);
            Assert.Equal("档口租金", rent.expenseName);
            Assert.Equal(1, rent.expenseStatus);
            rent.expenseName = "房租";
        }

        [Fact]
        public void FeeSettingShowsWhyACategoryIsRefused()
        {
            Form page = Open("费用设置");
            Ui.Call(page, "pButton1_Click", page, EventArgs.Empty);
            Ui.Call(page, "pButton2_Click", page, EventArgs.Empty);
            Assert.Equal("添加失败请输入费用名称", ShopFixture.Shown.Last());
        }

        [Fact]
        public void IncomeIsRecordedAndItsVoucherPrinted()
        {
            Form page = Open("收入单");
            Pick(page, "sTextBox_code", "F001", "feeTips1");
            Field<STextBox>(page, "sTextBox_name").HTxt = "张三";
            Field<STextBox>(page, "sTextBox_money").HTxt = "150";
            Field<STextBox>(page, "sTextBox_remark").HTxt = "冷库出租";
            DateTime since = DateTime.Now;
            Ui.Call(page, "label17_Click", page, EventArgs.Empty);

            Assert.Equal("提交成功", ShopFixture.Shown.Last());
            var saved = shop.Server.Data.outlays.Last();
            Assert.Equal("其他收入", saved.expenseName);
            Assert.Equal("张三", saved.@operator);
            Assert.Equal(150f, saved.outlayMoney);
            string text = Printed(since, saved.outlaySn, "服务热线");
            Assert.Contains("收入单", text);
            Assert.Contains("冷库出租", text);
            Assert.Equal("", Field<STextBox>(page, "sTextBox_money").HTxt);
        }

        [Fact]
        public void IncomeNeedsACategoryAHandlerAndAnAmount()
        {
            Form page = Open("收入单");
            Ui.Call(page, "label_mark_Click", page, EventArgs.Empty);
            Assert.Equal("费用类别不能为空", ShopFixture.Shown.Last());
            Pick(page, "sTextBox_code", "F001", "feeTips1");
            Ui.Call(page, "label_mark_Click", page, EventArgs.Empty);
            Assert.Equal("经手人不能为空", ShopFixture.Shown.Last());
            Field<STextBox>(page, "sTextBox_name").HTxt = "张三";
            Field<STextBox>(page, "sTextBox_money").HTxt = "0";
            Ui.Call(page, "label17_Click", page, EventArgs.Empty);
            Assert.Equal("金额不能为零", ShopFixture.Shown.Last());
        }

        [Fact]
        public void SupplierFeeIsRecordedAndItsVoucherPrintedWithItsNumber()
        {
            Form page = Open("供应商费用");
            Pick(page, "sTextBox_code", "F004", "feeTips1");
            Ui.Call(page, "label_mark_Click", page, EventArgs.Empty);
            Assert.Equal("请选择供应商", ShopFixture.Shown.Last());

            Pick(page, "sTextBox_suppliername", "海南", "supplierTips1");
            Field<STextBox>(page, "sTextBox_money").HTxt = "80";
            DateTime since = DateTime.Now;
            Ui.Call(page, "label17_Click", page, EventArgs.Empty);

            Assert.Equal("提交成功", ShopFixture.Shown.Last());
            var saved = shop.Server.Data.outlays.Last();
            Assert.Equal(2, saved.supplierId);
            Assert.Equal("运费", saved.expenseName);
            string text = Printed(since, "单号：" + saved.outlaySn, "服务热线");
            Assert.Contains("海南瓜果合作社", text);
            Assert.Contains("支出金额", text);
        }

        [Fact]
        public void JournalListsViewsPrintsAndVoidsEntries()
        {
            string sn = RecordIncome("李四", "260");
            Form page = Open("收支管理");
            Field<DTextBox>(page, "dTextBox1").ValueID = 0;
            Ui.Call(page, "pButton1_Click", page, EventArgs.Empty);
            var list = Field<List<WebFeeInfo>>(page, "feelist");
            Assert.Equal(260, list.Single(x => x.outlaySn == sn).outlayMoney);
            Assert.All(list, x => Assert.Equal("收入", x.expenseTypestr));

            // 查看 opens the entry in InComeBillDialog, which prints it again.
            using (var dialog = new InComeBillDialog())
            {
                dialog.setOrderInfo(sn);
                DateTime since = DateTime.Now;
                Ui.Call(dialog, "label17_Click", dialog, EventArgs.Empty);
                Assert.Contains("李四", Printed(since, sn, "服务热线"));
            }

            // 打印 hands the list to IncomeDialog.
            using (var dialog = new IncomeDialog())
            {
                dialog.setList(list, "寿光蔬菜批发有限公司收支管理表", "");
                DateTime since = DateTime.Now;
                Ui.Call(dialog, "pButton2_Click", dialog, EventArgs.Empty);
                Assert.Contains(sn, Printed(since, "收支管理表", "合计"));
            }

            // 删除, confirmed.
            Ui.Call(page, "unCheckOrder", sn);
            Assert.Equal("删除操作成功", ShopFixture.Shown.Last());
            Assert.Equal(0, shop.Server.Data.outlays.Single(x => x.outlaySn == sn).outlayStatus);
            Ui.Call(page, "pButton1_Click", page, EventArgs.Empty);
            Assert.DoesNotContain(Field<List<WebFeeInfo>>(page, "feelist"), x => x.outlaySn == sn);
        }

        [Fact]
        public void SupplierTransferIsSubmittedSummedViewedAndDeleted()
        {
            Form page = Open("供应商转账");
            Field<DTextBox>(page, "dTextBox1").ValueID = -1;
            Ui.Call(page, "pButton1_Click", page, EventArgs.Empty);
            float before = float.Parse(Field<string>(Field<TransBar>(page, "transBar1"), "data2"));

            Ui.Call(page, "pButton2_Click", page, EventArgs.Empty);
            Assert.Equal("请选择供应商", ShopFixture.Shown.Last());
            Pick(page, "sTextBox_suppliercode", "S001", "supplierTips1");
            Ui.Call(page, "pButton2_Click", page, EventArgs.Empty);
            Assert.Equal("请填写金额", ShopFixture.Shown.Last());
            Field<STextBox>(page, "sTextBox_money").HTxt = "500";
            Field<STextBox>(page, "sTextBox_remark").HTxt = "本周货款";
            Ui.Call(page, "pButton2_Click", page, EventArgs.Empty);
            Assert.Equal("成功", ShopFixture.Shown.Last());
            var saved = shop.Server.Data.transfers.Last();
            Assert.Equal(1, saved.supplierId);
            Assert.Equal(500f, saved.applyMoney);

            // The boxes are cleared, and so is the supplier they named.
            Field<STextBox>(page, "sTextBox_money").HTxt = "300";
            Ui.Call(page, "pButton2_Click", page, EventArgs.Empty);
            Assert.Equal("请选择供应商", ShopFixture.Shown.Last());

            Ui.Call(page, "pButton1_Click", page, EventArgs.Empty);
            Assert.Equal(before + 500, float.Parse(Field<string>(Field<TransBar>(page, "transBar1"), "data2")));
            Assert.Contains(Field<List<WebTransInfo>>(page, "weblist"), x => x.transferSn == saved.transferSn);

            Ui.Call(page, "supplierTranList1_OnItemSelect", saved.transferSn, 0);
            Assert.Equal("500", Field<STextBox>(page, "sTextBox2").HTxt);
            Assert.Equal("本周货款", Field<STextBox>(page, "sTextBox1").HTxt);

            Ui.Call(page, "unCheckOrder", saved.transferSn);
            Assert.Equal("删除操作成功", ShopFixture.Shown.Last());
            Assert.Equal(0, saved.transferStatus);
            Assert.Equal(before, float.Parse(Field<string>(Field<TransBar>(page, "transBar1"), "data2")));
        }

        [Fact]
        public void ArrearsPrintListsTheCustomersWhoOwe()
        {
            Form page = Open("客户欠款");
            // The headings stretch with the rows the page lays out across its width.
            Control head = Field<Control>(page, "unPayHead1"), sheet = Field<Control>(page, "unpaySheet1");
            Assert.NotEqual(975, page.Width);
            Assert.InRange(sheet.Parent.Left + sheet.Right - head.Right, -3, 3);
            var rows = Field<List<WebUnpayInfo>>(page, "ulist");
            int owes = Convert.ToInt32((double)shop.Server.Data.customers.Single(x => x.customerName == "潍坊超市").totalArrears);
            Assert.Equal(owes, rows.Single(x => x.customerName == "潍坊超市").totalArrears);
            Assert.Equal(rows.Where(x => x.customerName != "总合计").Sum(x => x.totalArrears), rows.Last().totalArrears);

            DateTime since = DateTime.Now;
            Ui.Call(page, "pButton_sale_Click", page, EventArgs.Empty);
            string text = Printed(since, "客户欠款", "总合计");
            Assert.Contains("潍坊超市", text);
            Assert.Contains(owes.ToString(), text);
        }
    }
}

/*
 * Drives the sale page (NSaleForm) and the pre-sale list by setting box text and calling private
 * handlers, on the shared "shop" fixture. Fill picks a customer and adds lines. OnDialog and
 * Answer queue an action on Application.Idle for the next modal form, because ShowDialog blocks
 * the calling handler. Such an action must therefore be registered before the click that opens the
 * dialog. Tests check the sales stored on the server, customer arrears, shown messages and printed
 * slip text. The offline part writes into a temp local database and restores the path and
 * LoginMode in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MileDor;
using SelriLio;
using SelroNia;
using TorvaniaDB;
using ValnoVia;
using Xunit;

namespace ShopClient.Tests
{
    /// <summary>The sale page (销售单) with its checkout and pre-sale dialogs, and the pre-sale list (预销售单).</summary>
    [Collection("shop")]
    public class MileDorSaleTests
    {
        readonly ShopFixture shop;

        public MileDorSaleTests(ShopFixture shop)
        {
            this.shop = shop;
            ShopFixture.Shown.Clear();
        }

        /// <summary>Opens the page from the menu and raises its Load, as showing it on screen does.</summary>
        static Form Open(ShopFixture shop, string name)
        {
            Form page = shop.Open(name);
            // Calling the protected OnLoad raises Load with the page as sender.
            Ui.Call(page, "OnLoad", EventArgs.Empty);
            return page;
        }

        static void Type(Form page, string box, string text)
        {
            Ui.Field<STextBox>(page, box).HTxt = text;
        }

        /// <summary>Picks the customer by number and adds lines of (goods code, pieces, price, extra boxes) as the cashier does.</summary>
        static NSaleForm Fill(ShopFixture shop, string customerSn, params string[][] lines)
        {
            NSaleForm page = (NSaleForm)Open(shop, "销售单");
            Type(page, "sTextBox_number", customerSn);
            Ui.Call(page, "doCustomerNext");
            foreach (string[] line in lines)
            {
                Type(page, "sTextBox_goodscode", line[0]);
                Ui.Call(page, "codeDoNext");
                Type(page, "sTextBox_buycount", line[1]);
                Type(page, "sTextBox_price", line[2]);
                // After the code, pieces and price, any further entries come as pairs of box name
                // and text; a lone trailing entry is skipped by i + 1 < Length.
                for (int i = 3; i + 1 < line.Length; i += 2)
                    Type(page, line[i], line[i + 1]);
                // pButton2 adds the line to the page's list.
                Ui.Call(page, "pButton2_Click", page, EventArgs.Empty);
            }
            return page;
        }

        /// <summary>When the next modal form of type T is up, runs act on it (the test thread has no other message loop).</summary>
        static void OnDialog<T>(Action<T> act) where T : Form
        {
            EventHandler idle = null;
            // A modal form runs its own message loop, which raises Idle, so this handler runs
            // while ShowDialog waits. It returns until the wanted form is visible and modal.
            idle = (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (dialog == null)
                    return;
                // Unhooking before act makes the action run only once, even if act causes more
                // idle passes.
                Application.Idle -= idle;
                act(dialog);
            };
            Application.Idle += idle;
        }

        /// <summary>Answers the next message box (MessageBox.Show) with the given button.</summary>
        static void Answer(DialogResult result)
        {
            // Takes the first visible modal form of any type; setting DialogResult on a modal form
            // closes it with that result.
            OnDialog<Form>(box => box.DialogResult = result);
        }

        /// <summary>The rows the pre-sale list shows.</summary>
        static List<DataRow> Rows(Form list)
        {
            // The list's private _datatable holds the rows shown in the pre-sale list.
            return Ui.Field<DataTable>(Ui.Field<SalePreList>(list, "salePreList1"), "_datatable").Rows.Cast<DataRow>().ToList();
        }

        static List<OrderItemInfo> Lines(Form page)
        {
            // _list holds the page's sale lines, which each sale or pre-sale empties.
            return Ui.Field<List<OrderItemInfo>>(page, "_list");
        }

        [Fact]
        public void CheckoutSavesTheSaleRaisesTheArrearsAndPrintsTheSlip()
        {
            var customer = shop.Server.Data.Customer(1);
            // Arrears before the sale, for checking how much this sale adds.
            float before = customer.totalArrears;
            // 大白菜 keeps its own weigh fee, 1 per 100 of the 230 net, rounded up.
            NSaleForm page = Fill(shop, "C001",
                new[] { "G003", "10", "50" },
                new[] { "G001", "4", "1.5", "sTextBox_bangzhong", "260", "sTextBox_che", "30" });
            // A line reopened from the list and added back keeps its origin.
            Ui.Call(page, "saleBox1_OnItemSelect", "0", 0);
            Ui.Call(page, "pButton2_Click", page, EventArgs.Empty);
            // 红富士苹果: 10 × 50 plus 3 per piece packaging gives 530. 大白菜: 260 gross less 30 is 230
            // net, × 1.5 = 345, plus a 3 weigh fee gives 348.
            float[] lines = Lines(page).Select(l => l.Sub_total).ToArray();
            Assert.Equal(new[] { 530f, 348f }, lines);
            // 20 added to 530 + 348 gives a total amount of 898; 4 taken off gives 894 to pay.
            // Paying 500 + 100 leaves 294 owing.
            Type(page, "sTextBox_shanlun", "20");
            Type(page, "sTextBox_cash", "500");
            Type(page, "sTextBox_wxpay", "100");
            Type(page, "sTextBox_wei", "4");
            DateTime since = DateTime.Now;
            // The OK action is registered before the sale click, since the dialog opens inside
            // that click and blocks it.
            OnDialog<BoxSaleDialog>(d => Ui.Call(d, "pButton_ok_Click", d, EventArgs.Empty));
            Ui.Call(page, "pButton_sale_Click", page, EventArgs.Empty);

            var sale = shop.Server.Data.sales.Last();
            Assert.Equal(0, sale.type);
            Assert.Equal(1, sale.customerId);
            Assert.Equal(new[] { "红富士苹果", "大白菜" }, sale.goodsList.Select(g => g.goodsName));
            // Each line keeps the origin it was added with, including the line reopened and added
            // back.
            Assert.Equal(new[] { 3706, 3707 }, sale.goodsList.Select(g => g.cityId));
            Assert.Equal(lines, sale.goodsList.Select(g => g.totalAmount));
            Assert.Equal(898f, sale.totalAmount);
            Assert.Equal(894f, sale.totalMoney);
            Assert.Equal(before + 294, customer.totalArrears);
            Assert.Contains("记账成功，点击确定继续", ShopFixture.Shown);
            Assert.Empty(Lines(page));
            string slip = Pdf.Printed(since, sale.saleSn);
            Assert.Contains("红富士苹果", slip);
            Assert.Contains("大白菜", slip);
            Assert.Contains("本欠金额：294", slip);
            // 包装 and 过磅 are the line's money: 3 × 10 pieces, and 3 for the 230 net.
            Assert.Contains("50元/件 30 0 530", slip);
            Assert.Contains("1.5元/斤 0 3 348", slip);

            // The next sale starts from nothing: no customer, payment or debt is left over.
            Assert.All(new[] { "sTextBox_cash", "sTextBox_wxpay", "sTextBox_wei", "sTextBox_money", "sTextBox_all_qian", "sTextBox_able" },
                box => Assert.Equal("", Ui.Field<STextBox>(page, box).HTxt));
            Type(page, "sTextBox_number", "C001");
            Ui.Call(page, "doCustomerNext");
            // After the customer is picked again, 总欠 shows the raised arrears and 可用 the rest of
            // the 5000 limit.
            Assert.Equal(customer.totalArrears.ToString(), Ui.Field<STextBox>(page, "sTextBox_all_qian").HTxt);
            Assert.Equal((5000 - customer.totalArrears).ToString(), Ui.Field<STextBox>(page, "sTextBox_able").HTxt);
        }

        [Fact]
        public void APreSaleIsListedOpenedInTheSalePageAndDeleted()
        {
            // 6 pieces of G004 at 40 come to 246, 6 more than 6 × 40. Paying 100 by WeChat leaves
            // 146 of it owing.
            NSaleForm page = Fill(shop, "C001", new[] { "G004", "6", "40" });
            Type(page, "sTextBox_wxpay", "100");
            OnDialog<PreSaleDialog>(d => Ui.Call(d, "pButton_ok_Click", d, EventArgs.Empty));
            Ui.Call(page, "pButton_pre_Click", page, EventArgs.Empty);
            var pre = shop.Server.Data.sales.Last();
            // type 1 marks a pre-sale, and 0 a sale.
            Assert.Equal(1, pre.type);
            Assert.Contains("预开单成功", ShopFixture.Shown);
            Assert.Empty(Lines(page));
            // No customer is left picked: the next line's 总欠 is that line alone.
            Type(page, "sTextBox_goodscode", "G003");
            Ui.Call(page, "codeDoNext");
            Type(page, "sTextBox_buycount", "1");
            Type(page, "sTextBox_price", "50");
            Ui.Call(page, "pButton2_Click", page, EventArgs.Empty);
            // 50 for one piece plus 3 packaging: with no customer picked, nothing is owed besides
            // this line.
            Assert.Equal("53", Ui.Field<STextBox>(page, "sTextBox_all_qian").HTxt);

            int owes = (int)shop.Server.Data.Customer(1).totalArrears;
            Form list = Open(shop, "预销售单");
            DataRow row = Rows(list).Single(r => r["order_number"].ToString() == pre.saleSn);
            Assert.Equal("潍坊超市", row["customer_name"]);

            // Picking customer 2 filters the list to that customer, so customer 1's pre-sale
            // disappears.
            Ui.Call(list, "qCustomers1_OnItemSelect", "2", "青州饭店");
            Assert.DoesNotContain(Rows(list), r => r["order_number"].ToString() == pre.saleSn);

            // Checking a pre-sale opens it in a sale page that becomes the main window's current
            // page.
            Ui.Call(list, "salePreList1_OnCheck", pre.saleSn);
            NSaleForm opened = Assert.IsType<NSaleForm>(shop.Main.CurrentPage);
            Assert.Equal("潍坊超市", Ui.Field<STextBox>(opened, "sTextBox_name").HTxt);
            Assert.Equal("100", Ui.Field<STextBox>(opened, "sTextBox_wxpay").HTxt);
            OrderItemInfo line = Assert.Single(Lines(opened));
            Assert.Equal("土豆", line.Goods_name);
            Assert.Equal(6f, line.Jian_count);
            Assert.Equal(246f, line.Sub_total);
            // 总欠 and 可用 with the lines in: the arrears, less the 100 paid, plus the 246; the credit limit is 5000.
            Assert.Equal((owes + 146).ToString(), Ui.Field<STextBox>(opened, "sTextBox_all_qian").HTxt);
            Assert.Equal((5000 - owes - 146).ToString(), Ui.Field<STextBox>(opened, "sTextBox_able").HTxt);

            list = Open(shop, "预销售单");
            // The delete confirmation is modal, so the Yes answer is queued before the call.
            Answer(DialogResult.Yes);
            Ui.Call(list, "salePreList1_OnDelete", pre.saleSn);
            Assert.Contains("删除成功", ShopFixture.Shown);
            Assert.DoesNotContain(shop.Server.Data.sales, s => s.saleSn == pre.saleSn);
            Assert.DoesNotContain(Rows(list), r => r["order_number"].ToString() == pre.saleSn);

            // Offline the pre-sale is kept in the local database with what it leaves owing.
            string db = PosDB.DBFile;
            PosDB.DBFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".db");
            try
            {
                page = Fill(shop, "C001", new[] { "G004", "6", "40" });
                Type(page, "sTextBox_wxpay", "100");
                // LoginMode is switched after Fill, so the customer and goods still come from the
                // server and only the pre-sale save goes to the local database.
                TorvaniaData.LoginMode = 0;
                Ui.Call(page, "pButton_pre_Click", page, EventArgs.Empty);
                var saved = new PosDB().getData(new OrderInfo(), "pre_orders", "id>0");
                // It owes 246 − 100 = 146, and the whole debt is the earlier debt plus those 146.
                Assert.Equal((146, saved.Pre_owe_money + 146), (saved.Owe_money, saved.All_owe_money));
                Assert.Contains("预开单成功", ShopFixture.Shown);
            }
            finally
            {
                TorvaniaData.LoginMode = 1;
                PosDB.DBFile = db;
            }
        }

        [Fact]
        public void ThePageRefusesWhatItCannotSave()
        {
            NSaleForm page = (NSaleForm)Open(shop, "销售单");
            Ui.Call(page, "pButton_sale_Click", page, EventArgs.Empty);
            Ui.Call(page, "pButton_pre_Click", page, EventArgs.Empty);
            Type(page, "sTextBox_number", "C002");
            Ui.Call(page, "doCustomerNext");
            Ui.Call(page, "pButton_sale_Click", page, EventArgs.Empty);
            Ui.Call(page, "pButton2_Click", page, EventArgs.Empty);
            Type(page, "sTextBox_goodscode", "G003");
            Ui.Call(page, "codeDoNext");
            Ui.Call(page, "pButton2_Click", page, EventArgs.Empty);
            // Each message matches one step: sale and pre-sale without a customer, sale with
            // customer C002 but no lines, adding with no goods picked, and adding with goods but
            // no count or price.
            Assert.Equal(new[] { "请选择客户", "请选择客户", "请添加商品", "请选择供应商", "金额不能为0" }, ShopFixture.Shown);
            Assert.Empty(Lines(page));

            ShopFixture.Shown.Clear();
            // Command 202 names a sale the server does not have, and answers with just one
            // message.
            TorvaniaData.BDActionCommands.Command(new HongCommand { Code = 202, Msg = "no-such-sale", Title = "销售管理", Name = "销售单" });
            Assert.Equal("预销售单有误!", Assert.Single(ShopFixture.Shown));
        }
    }
}

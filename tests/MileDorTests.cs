using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MileDor;
using TorvaniaDB;
using ValnoVia;
using Xunit;

namespace ShopClient.Tests
{
    [Collection("shop")]
    public class MileDorTests
    {
        readonly ShopFixture shop;

        public MileDorTests(ShopFixture shop)
        {
            this.shop = shop;
            ShopFixture.Shown.Clear();
        }

        /// <summary>The rows a list control was last given.</summary>
        static DataTable Rows(Control list)
        {
            return Ui.Field<DataTable>(list, "_datatable");
        }

        /// <summary>Waits for a page's worker thread to hand a list its rows.</summary>
        static DataTable WaitRows(Control list, Func<DataTable, bool> done)
        {
            for (int i = 0; i < 100; i++)
            {
                Application.DoEvents();
                DataTable dt = Rows(list);
                if (dt != null && done(dt))
                    return dt;
                Thread.Sleep(50);
            }
            throw new Xunit.Sdk.XunitException("the list was not filled");
        }

        /// <summary>Opens a page as the menu does and raises its Load handler (the main window is not shown, so the form system does not).</summary>
        Form Open(string name, string load)
        {
            Form page = shop.Open(name);
            Ui.Call(page, load, page, EventArgs.Empty);
            return page;
        }

        [Fact]
        public void CustomerFormAddsACustomerFindsItAndChangesItsCreditLimit()
        {
            Form page = Open("客户资料", "CustomerForm_Load");
            CustomerList list = Ui.Field<CustomerList>(page, "customerList1");
            WaitRows(list, dt => dt.Rows.Count > 0);

            Ui.Call(page, "pButton3_Click", page, EventArgs.Empty);
            Ui.Field<STextBox>(page, "sTextBox_name").HTxt = "寿光酒楼";
            Ui.Field<STextBox>(page, "sTextBox_shou").HTxt = "3000";
            Ui.Field<STextBox>(page, "sTextBox_contact").HTxt = "马六";
            Ui.Field<STextBox>(page, "sTextBox_mobile").HTxt = "13711112222";
            Ui.Call(page, "pButton2_Click", page, EventArgs.Empty);
            Assert.Equal("成功", ShopFixture.Shown.Last());
            var saved = shop.Server.Data.customers.Single(c => c.customerName == "寿光酒楼");
            Assert.Equal(3000f, saved.creditLimit);

            // Typing in the keyword box offers the matching customers; picking one filters the list.
            Ui.Field<STextBox>(page, "sTextBox_keyword").HTxt = "酒楼";
            DataTable offered = WaitRows(Ui.Field<Control>(Ui.Field<QCustomers>(page, "qCustomers1"), "supplierTips1"), dt => dt.Rows.Count > 0);
            Assert.Equal("寿光酒楼", offered.Rows.Cast<DataRow>().Single()["customer_name"]);
            Ui.Call(page, "qCustomers1_OnItemSelect", saved.customerId.ToString(), "寿光酒楼");
            DataTable rows = WaitRows(list, dt => dt.Rows.Count == 1);
            Assert.Equal("13711112222", rows.Rows[0]["mobile"]);

            Ui.Call(page, "customerList1_OnItemSelect", saved.customerId.ToString(), "寿光酒楼");
            Assert.Equal("3000", Ui.Field<STextBox>(page, "sTextBox_shou").HTxt);
            Ui.Field<STextBox>(page, "sTextBox_shou").HTxt = "4500";
            Ui.Call(page, "pButton2_Click", page, EventArgs.Empty);
            Assert.Equal(4500f, saved.creditLimit);
            WaitRows(list, dt => (float)dt.Rows[0]["max_limit"] == 4500f);
        }

        [Fact]
        public void CustomerFormRefusesACustomerWithoutName()
        {
            Form page = shop.Open("客户资料");
            int before = shop.Server.Data.customers.Count;
            Ui.Call(page, "pButton3_Click", page, EventArgs.Empty);
            Ui.Field<STextBox>(page, "sTextBox_shou").HTxt = "100";
            Ui.Call(page, "pButton2_Click", page, EventArgs.Empty);
            Assert.Equal("失败", ShopFixture.Shown.Last());
            Assert.Equal(before, shop.Server.Data.customers.Count);
        }
    }
}

/*
 * Tests the settings file writer and two client pages: shop details, read from the server when
 * logged in and from the local database offline, and the handover query, which lists and exports
 * shifts for a date range. Page tests share one ShopFixture via the "shop" collection, reach
 * private controls and handlers by name through Ui, and read shown messages from
 * ShopFixture.Shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BasicForm;
using SelriLio;
using TorvaniaDB;
using ValnoVia;
using Xunit;

namespace ShopClient.Tests
{
    public class BasicFormTests
    {
        [Fact]
        public void SettingFileWritesOnlyTheGivenPairs()
        {
            // A random name under the temp folder does not exist yet, so the first save must also
            // create the folder.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var file = new SettingFile();

            Assert.True(file.saveXMLconfig(dir, "set.xml", new List<string> { "user", "old", "keep", "1" }));
            // This save lists only user, and the asserts show the file is rewritten rather than
            // merged: keep from the first save is gone.
            Assert.True(file.saveXMLconfig(dir, "set.xml", new List<string> { "user", "13800000000" }));

            var doc = new XmlDocument();
            doc.Load(Path.Combine(dir, "set.xml"));
            XmlNode root = doc.SelectSingleNode("Hongs");
            Assert.Equal("13800000000", root.SelectSingleNode("user").InnerText);
            Assert.Null(root.SelectSingleNode("keep"));
        }

        [Fact]
        public void SettingFileRefusesAnOddList()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // The list holds name/value pairs, so a single item has no value and the save returns
            // false.
            Assert.False(new SettingFile().saveXMLconfig(dir, "set.xml", new List<string> { "user" }));
        }
    }

    [Collection("shop")]
    public class BasicFormPageTests
    {
        readonly ShopFixture shop;

        public BasicFormPageTests(ShopFixture shop)
        {
            this.shop = shop;
            // Shown is static and shared, so it is emptied here for the Single() checks to see
            // only this test's messages.
            ShopFixture.Shown.Clear();
        }

        static string[] Boxes(Setting page)
        {
            return new[] { "pTextBox_name", "pTextBox_address", "pTextBox_contact", "pTextBox_tel", "pTextBox_start", "pTextBox_billtime" }
                .Select(b => Ui.Field<PTextBox>(page, b).HTxt).ToArray();
        }

        [Fact]
        public void SettingShowsTheLoggedInShop()
        {
            var page = (Setting)shop.Open("档口资料");
            Assert.Equal(new[] { "一号档口", "山东省寿光市农产品物流园A区18号", "王建国", "13800000000", "2023-01-01 00:00:00", "06:00:00 至  明天06:00:00" }, Boxes(page));
        }

        [Fact]
        public void SettingOfflineShowsTheLocalShopAndSavesAnEdit()
        {
            string db = PosDB.DBFile;
            // The local database and login mode are switched so the page reads the row written
            // below; finally restores both because they are static and shared.
            PosDB.DBFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db");
            TorvaniaData.LoginMode = 0;
            try
            {
                // Start_time is Unix seconds, and 1672502400 is 2023-01-01 00:00:00 at UTC+8, the
                // text expected in the start box.
                new PosDB().UpdateData("shop_info", new ShopInfo { Id = 1, Shop_name = "本地档口", Address = "本地地址", Contact = "李四", Tel = "0536-1", Start_time = "1672502400", Bill_time = "0" });
                var page = (Setting)shop.Open("档口资料");
                Assert.Equal(new[] { "本地档口", "本地地址", "李四", "0536-1", "2023-01-01 00:00:00" }, Boxes(page).Take(5));

                // Reopening the page after setting the tel box must show 0536-2, so the edit
                // reaches the local row with no save call in between.
                Ui.Field<PTextBox>(page, "pTextBox_tel").HTxt = "0536-2";
                page = (Setting)shop.Open("档口资料");
                Assert.Equal(new[] { "本地档口", "本地地址", "李四", "0536-2", "2023-01-01 00:00:00" }, Boxes(page).Take(5));
            }
            finally
            {
                TorvaniaData.LoginMode = 1;
                PosDB.DBFile = db;
            }
        }

        TakeQuery OpenTakeQuery()
        {
            var page = (TakeQuery)shop.Open("交班查询");
            // Load runs before the dates are set, so any defaults it applies give way to the
            // 2024-03-01 to 2024-03-03 range.
            Ui.Call(page, "TakeQuery_Load", page, EventArgs.Empty);
            Ui.Field<DateTimePicker>(page, "dateTimePickerbegindate").Value = new DateTime(2024, 3, 1);
            Ui.Field<DateTimePicker>(page, "dateTimePickerenddate").Value = new DateTime(2024, 3, 3);
            return page;
        }

        [Fact]
        public void TakeQueryListsTheHandoversOfThePeriod()
        {
            TakeQuery page = OpenTakeQuery();
            Assert.Equal(new[] { "王建国", "张敏", "刘强" }, Ui.Field<List<string>>(Ui.Field<DTextBox>(page, "dTextBox1"), "_items"));

            Ui.Call(page, "pButton1_Click", page, EventArgs.Empty);

            // The shift not yet handed over (no next worker) is left out.
            DataTable rows = Ui.Field<DataTable>(Ui.Field<TakeList>(page, "takeList1"), "_datatable");
            Assert.Equal(new[] { "张敏>王建国", "刘强>张敏", "张敏>刘强" }, rows.Rows.Cast<DataRow>().Select(r => r["workername"] + ">" + r["nextworkername"]));
            // Row 0 is the 2024-03-02 20:00 handover from 张敏 to 王建国, with cash 4120.
            Assert.Equal(new object[] { 4120, 22, 2, 0, "2024-03-02 20:00" }, new[] { "cash", "salenumber", "loannumber", "repaynumber", "timestr" }.Select(c => rows.Rows[0][c]));
            Assert.Equal(1, rows.Rows[1]["isdiff"]);

            // A begin date after the end date makes the query show one error message instead of
            // listing.
            Ui.Field<DateTimePicker>(page, "dateTimePickerbegindate").Value = new DateTime(2024, 3, 4);
            Ui.Call(page, "pButton1_Click", page, EventArgs.Empty);
            Assert.Equal("时间间距错误", ShopFixture.Shown.Single());
        }

        [Fact]
        public void TakeQueryExportsTheReceiptsOfTheChosenOperator()
        {
            TakeQuery page = OpenTakeQuery();
            Ui.Field<DTextBox>(page, "dTextBox1").HTxt = "张敏";
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xls");
            // Dialogs.File answers the save dialog with this path while the using block lasts.
            using (Dialogs.File(file))
                Ui.Call(page, "label15_Click", page, EventArgs.Empty);

            Assert.Equal("完成", ShopFixture.Shown.Single());
            string[] lines = File.ReadAllLines(file);
            // After the header, the export lists 张敏's shifts oldest first, unlike the query list,
            // and only five columns are compared.
            Assert.Equal(new[] { "2024-03-01,20:00,张敏,刘强,3260", "2024-03-02,20:00,张敏,王建国,4120" }, lines.Skip(1).Take(2).Select(l => string.Join(",", l.Split(',').Take(5))));
            // The total row sums the cash column: 3260 + 4120 = 7380.
            Assert.StartsWith("合计,,,,7380", lines[3]);
        }
    }
}

/*
 * Drives the purchase pages (进货单, 进货查询, 供应商资料) by setting box text and calling their private
 * handlers, as a user's typing, Enter presses and clicks would. The tests run against a shared
 * ShopFixture whose test server keeps stored notes in shop.Server.Data.consigns. Open raises a
 * page's Load, NewNote picks the supplier, AddLine adds goods lines and AddPhoto uploads an image
 * through a scripted file dialog. SaveNote chains these into one stored note that most tests then
 * query, void, print or export. Messages the pages show pile up in the static ShopFixture.Shown,
 * so each test asserts only on what it produced after the constructor clears it. The offline test
 * swaps PosDB.DBFile and LoginMode and restores both in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlvaTia;
using SelriLio;
using TorvaniaDB;
using ValnoVia;
using Xunit;

namespace ShopClient.Tests
{
    /// <summary>
    /// Tests in one xUnit collection share a single ShopFixture instance and never run in parallel
    /// with each other. The static Shown list and the server's growing note list depend on that.
    /// </summary>
    [Collection("shop")]
    public class AlvaTiaTests
    {
        /// <summary>
        /// Server data persists from test to test, so tests compare note counts with a count taken
        /// before, and take the newest note with Last(), rather than expecting fixed totals.
        /// </summary>
        readonly ShopFixture shop;

        public AlvaTiaTests(ShopFixture shop)
        {
            this.shop = shop;
            // xUnit builds a new instance for every test, so this clears Shown once per test.
            // Whole-list checks such as the two 请选择供应商 entries then see nothing left over from
            // earlier tests.
            ShopFixture.Shown.Clear();
        }

        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes, so every call yields a fresh name in
        /// the temp folder. These files are not deleted here.
        /// </summary>
        static string TempFile(string ext)
        {
            return Path.Combine(Path.GetTempPath(), "alvatia-" + Guid.NewGuid().ToString("N") + ext);
        }

        static DataTable Rows(object list)
        {
            // Reads the list control's private _datatable, the rows it displays, so tests can
            // check search results without touching the grid.
            return Ui.Field<DataTable>(list, "_datatable");
        }

        /// <summary>Opens the page from the menu and raises its Load, as showing it does.</summary>
        T Open<T>(string name, string load) where T : Form
        {
            // The handler name differs per page (BuyForm_Load, BuyQueryForm_Load), so the caller
            // passes it, and the page itself is passed as the sender.
            var page = (T)shop.Open(name);
            Ui.Call(page, load, page, EventArgs.Empty);
            return page;
        }

        /// <summary>Opens 进货单 and picks the supplier by its code, as typing it and pressing Enter does.</summary>
        BuyForm NewNote(string supplierSn)
        {
            var form = Open<BuyForm>("进货单", "BuyForm_Load");
            // Setting HTxt alone only fills the box; the OnNext call that follows is what looks up
            // the supplier code and picks the supplier.
            Ui.Field<STextBox>(form, "sTextBox_suppliercode").HTxt = supplierSn;
            Ui.Call(form, "sTextBox_suppliercode_OnNext");
            return form;
        }

        /// <summary>Adds a goods line: picks the goods by code, fills the counts and the price, then presses 添加.</summary>
        static void AddLine(BuyForm form, string goodsSn, string count, string weight, string price)
        {
            Ui.Field<STextBox>(form, "sTextBox_goodscode").HTxt = goodsSn;
            // doGoodsCodeNext takes no arguments and resolves the code in the box into the picked
            // goods, whose id the line then carries.
            Ui.Call(form, "doGoodsCodeNext");
            Ui.Field<STextBox>(form, "sTextBox_buycount").HTxt = count;
            Ui.Field<STextBox>(form, "sTextBox_weight").HTxt = weight;
            Ui.Field<STextBox>(form, "sTextBox_price").HTxt = price;
            Ui.Call(form, "pButton1_Click", form, EventArgs.Empty);
        }

        /// <summary>Adds a photo of the paper original through 添加原始单 (uploaded at once).</summary>
        static void AddPhoto(BuyForm form)
        {
            // An 8×8 blank PNG is enough as a photo; only its upload and the URL returned for it
            // are checked.
            string photo = TempFile(".png");
            using (var bmp = new Bitmap(8, 8))
                bmp.Save(photo, ImageFormat.Png);
            // The file dialog that label34_Click opens is answered inside this using scope, so the
            // click gets the photo's path without a user.
            using (Dialogs.File(photo))
                Ui.Call(form, "label34_Click", form, EventArgs.Empty);
        }

        /// <summary>Saves a two-line note of 寿光蔬菜基地 (S001) with one photo through 进货单; returns it as stored.</summary>
        ShopServer.Consign SaveNote()
        {
            BuyForm form = NewNote("S001");
            Ui.Call(form, "sTextBox_from_Enter", form, EventArgs.Empty);
            // In the origin picker: 山东省, then its third city.
            DistTips dist = Ui.Field<DistTips>(form, "distTips1");
            // The picker's rows start 74 px down and are 24 px high, so y = 74 + 12 hits the
            // middle of the first row and x = 10 its left side.
            Ui.Call(dist, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 10, 74 + 12, 0));
            // The third city's row centre lies at 74 + 2 × 24 + 12 = 134. Without this check, a
            // picker too short to draw that row would let the next click miss silently.
            Assert.True(dist.Height > 74 + 2 * 24, "the third city is drawn");
            Ui.Call(dist, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, dist.Width - 10, 74 + 2 * 24 + 12, 0));
            AddLine(form, "G001", "2", "50", "1.5");
            AddLine(form, "G003", "3", "0", "40");
            AddPhoto(form);
            // The count is taken just before the save, so the assertion below proves exactly one
            // note was added whatever earlier tests stored.
            int before = shop.Server.Data.consigns.Count;
            // label16_Click is the plain save, and label17_Click the save with printing, as the
            // later tests use them.
            Ui.Call(form, "label16_Click", form, EventArgs.Empty);
            Assert.Equal("成功", ShopFixture.Shown.Last());
            Assert.Equal(before + 1, shop.Server.Data.consigns.Count);
            // The note is appended at the end, so Last() is the one just saved, and callers may
            // change this server-side object directly.
            return shop.Server.Data.consigns.Last();
        }

        [Fact]
        public void BuyFormSavesTheNoteWithItsLinesOriginAndPhoto()
        {
            ShopServer.Consign note = SaveNote();

            // Supplier S001 has id 1 on the test server.
            Assert.Equal(1, note.supplierId);
            Assert.Equal(new[] { "大白菜", "红富士苹果" }, note.goodsList.Select(g => g.goodsName));
            // 斤 goes by weight (50 × 1.5), 件 by pieces (3 × 40); the origin picked stays for the next line.
            Assert.Equal(new[] { 75f, 120f }, note.goodsList.Select(g => g.goodsMoney));
            // The origin was picked once, before the first line, yet both lines carry 潍坊市.
            Assert.Equal(new[] { "潍坊市", "潍坊市" }, note.goodsList.Select(g => g.cityName));
            string photo = Assert.Single(note.imgList);
            // The stored photo is the URL the server returned for the upload, not the local temp
            // path.
            Assert.StartsWith(shop.Server.BaseUrl + "/file/img/", photo);
        }

        [Fact]
        public void BuyFormSaveAndPrintKeepsThePhotoAndPrintsTheNote()
        {
            BuyForm form = NewNote("S002");
            AddLine(form, "G002", "4", "36", "2.5");
            AddPhoto(form);
            // The time before the click is passed to Pdf.Printed together with the note number, to
            // find the text printed by this click.
            DateTime since = DateTime.Now;

            Ui.Call(form, "label17_Click", form, EventArgs.Empty);

            ShopServer.Consign note = shop.Server.Data.consigns.Last();
            Assert.Equal("海南瓜果合作社", note.supplierName);
            Assert.Single(note.imgList);
            string text = Pdf.Printed(since, note.consignSn);
            Assert.Contains("西瓜", text);
            Assert.Contains("海南瓜果合作社", text);
        }

        [Fact]
        public void BuyFormRefusesANoteWithoutSupplierOrLines()
        {
            var form = Open<BuyForm>("进货单", "BuyForm_Load");
            int before = shop.Server.Data.consigns.Count;
            Ui.Call(form, "label16_Click", form, EventArgs.Empty);
            Ui.Call(form, "label17_Click", form, EventArgs.Empty);
            // Without a supplier, save and save-and-print stop at the same message. The list holds
            // exactly those two, so nothing else was shown.
            Assert.Equal(new[] { "请选择供应商", "请选择供应商" }, ShopFixture.Shown);

            form = NewNote("S001");
            // Supplier S001 is picked but no line is added, so the save fails and no note is
            // stored.
            Ui.Call(form, "label16_Click", form, EventArgs.Empty);
            Assert.Equal("失败", ShopFixture.Shown.Last());
            Assert.Equal(before, shop.Server.Data.consigns.Count);
        }

        [Fact]
        public void BuyFormLineNeedsNameAndCountAndAGoodsPickedFromTheList()
        {
            BuyForm form = NewNote("S001");
            // The first click has an empty name and the second has a name but no count. The two
            // messages show that the name is checked before the count.
            Ui.Call(form, "pButton1_Click", form, EventArgs.Empty);
            Ui.Field<STextBox>(form, "sTextBox_goodsname").HTxt = "白菜";
            Ui.Call(form, "pButton1_Click", form, EventArgs.Empty);
            Assert.Equal(new[] { "商品名称不能为空!", "数量不能为空！" }, ShopFixture.Shown);

            // A line typed after a picked one does not take the picked goods' id: the backend refuses it.
            AddLine(form, "G001", "1", "10", "2");
            Ui.Field<STextBox>(form, "sTextBox_goodsname").HTxt = "白菜";
            Ui.Field<STextBox>(form, "sTextBox_buycount").HTxt = "1";
            Ui.Call(form, "pButton1_Click", form, EventArgs.Empty);
            // Counted after both lines are in, so the comparison covers only the save attempt.
            int before = shop.Server.Data.consigns.Count;
            Ui.Call(form, "label16_Click", form, EventArgs.Empty);
            Assert.Equal("失败", ShopFixture.Shown.Last());
            Assert.Equal(before, shop.Server.Data.consigns.Count);
        }

        [Fact]
        public void BuyFormOfflineSavesIntoTheLocalDatabase()
        {
            // PosDB.DBFile is global, so the old path is kept for the finally block; a fresh temp
            // database starts with no rows.
            string db = PosDB.DBFile;
            PosDB.DBFile = TempFile(".db");
            // LoginMode 0 makes the page work against the local database; the finally block sets
            // it back to 1 so later tests in the collection use the test server again.
            TorvaniaData.LoginMode = 0;
            try
            {
                // The new database is empty, so the supplier L01 and the goods LG1 are inserted
                // first for NewNote and AddLine to find by code.
                new PosDB().InsertData("suppliers", new SupplierInfo { Supplier_code = "L01", Supplier_name = "本地供应商", Short_name = "本地" });
                new PosDB().InsertData("goods", new GoodsInfo { Name = "韭菜", Goods_code = "LG1", Unit = "斤" });
                BuyForm form = NewNote("L01");
                AddLine(form, "LG1", "3", "20", "2");
                Ui.Call(form, "label16_Click", form, EventArgs.Empty);

                Assert.Equal("保存进货单成功", ShopFixture.Shown.Last());
                var order = new PosDB().getData(new BuyOrderInfo(), "buy_orders", "id>0");
                // 40 is the weight 20 × price 2, since 斤 goods go by weight, and 3 is the piece
                // count.
                Assert.Equal(("本地供应商", 3, 40f), (order.Supplier_name, order.All_count, order.All_money));
                var item = new PosDB().getData(new BuyOrderItemInfo(), "buy_order_items", "order_id=" + order.Id);
                Assert.Equal(("韭菜", 20), (item.Name, item.Weight));

                var query = Open<BuyQueryForm>("进货查询", "BuyQueryForm_Load");
                // The temp database holds just this one order, so the query page's first row must
                // be it.
                Assert.Equal(order.Order_number, Rows(Ui.Field<BuyList>(query, "buyList1")).Rows[0]["order_number"]);
            }
            finally
            {
                TorvaniaData.LoginMode = 1;
                PosDB.DBFile = db;
            }
        }

        [Fact]
        public void BuyQueryListsTheNotesOfTheSupplierAndVoidsOne()
        {
            ShopServer.Consign note = SaveNote();
            var query = Open<BuyQueryForm>("进货查询", "BuyQueryForm_Load");
            // Picking S001 as the keyword and then searching limits the list to that supplier's
            // notes, which the check two lines down confirms for every row.
            Ui.Field<STextBox>(query, "sTextBox_keyword").HTxt = "S001";
            Ui.Call(query, "sTextBox_keyword_OnNext");
            Ui.Call(query, "pButton1_Click", query, EventArgs.Empty);
            DataTable rows = Rows(Ui.Field<BuyList>(query, "buyList1"));
            Assert.Contains(note.consignSn, rows.Rows.Cast<DataRow>().Select(r => (string)r["order_number"]));
            Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.Equal("寿光蔬菜基地", r["supplier_name"]));

            // In buyList1_OnItemSelect the second argument picks the action: 0 opens the note, 1
            // voids it, 2 shows its photos. Here the confirmation tip is answered with pButton1.
            using (Dialogs.When<TipDialog>(tip => Ui.Call(tip, "pButton1_Click", tip, EventArgs.Empty)))
                Ui.Call(query, "buyList1_OnItemSelect", note.consignSn, 1);

            Assert.Equal("作废操作成功", ShopFixture.Shown.Last());
            // note is the server's own stored object, so the void shows up on it directly: status
            // 0 is voided and 1 is kept.
            Assert.Equal(0, note.consignStatus);
            // Searching again drops the voided note from the list.
            Ui.Call(query, "pButton1_Click", query, EventArgs.Empty);
            Assert.DoesNotContain(note.consignSn, Rows(Ui.Field<BuyList>(query, "buyList1")).Rows.Cast<DataRow>().Select(r => (string)r["order_number"]));

            // Voiding it again is refused with the backend's reason.
            using (Dialogs.When<TipDialog>(tip => Ui.Call(tip, "pButton1_Click", tip, EventArgs.Empty)))
                Ui.Call(query, "buyList1_OnItemSelect", note.consignSn, 1);
            Assert.Equal("该进货单已作废", ShopFixture.Shown.Last());
        }

        [Fact]
        public void BuyQueryCancelledVoidKeepsTheNote()
        {
            ShopServer.Consign note = SaveNote();
            var query = Open<BuyQueryForm>("进货查询", "BuyQueryForm_Load");
            // pButton2 cancels the confirmation, so the note stays at status 1.
            using (Dialogs.When<TipDialog>(tip => Ui.Call(tip, "pButton2_Click", tip, EventArgs.Empty)))
                Ui.Call(query, "buyList1_OnItemSelect", note.consignSn, 1);
            Assert.Equal(1, note.consignStatus);
        }

        [Fact]
        public void BuyQueryOpensTheNoteInBuyDialogWhichPrintsAndExportsIt()
        {
            ShopServer.Consign note = SaveNote();
            var query = Open<BuyQueryForm>("进货查询", "BuyQueryForm_Load");
            string pdf = TempFile(".pdf");
            List<BuyOrderItemInfo> shown = null;
            DateTime since = DateTime.Now;
            // The callback runs while BuyDialog is up. It reads the lines, prints (label17),
            // exports to the chosen PDF (label15), then closes the dialog so OnItemSelect can
            // return.
            using (Dialogs.When<BuyDialog>(d =>
            {
                shown = Ui.Field<List<BuyOrderItemInfo>>(d, "itemlist");
                Ui.Call(d, "label17_Click", d, EventArgs.Empty);
                using (Dialogs.File(pdf))
                    Ui.Call(d, "label15_Click", d, EventArgs.Empty);
                d.Close();
            }))
                Ui.Call(query, "buyList1_OnItemSelect", note.consignSn, 0);

            Assert.Equal(new[] { "大白菜", "红富士苹果" }, shown.Select(i => i.Name));
            Assert.Equal(new[] { "斤", "件" }, shown.Select(i => i.Unit));
            Assert.Contains("红富士苹果", Pdf.Printed(since, note.consignSn));
            string text = Pdf.Text(pdf);
            // 195 is the note's total, 75 for 大白菜 plus 120 for 红富士苹果.
            Assert.True(text.Contains(note.consignSn) && text.Contains("大白菜") && text.Contains("195"), text);
        }

        [Fact]
        public void BuyQueryShowsTheOriginalPhotosOrSaysThereAreNone()
        {
            ShopServer.Consign note = SaveNote();
            var query = Open<BuyQueryForm>("进货查询", "BuyQueryForm_Load");
            List<string> photos = null;
            // The PicDialog's list must equal the stored photo URLs one for one.
            using (Dialogs.When<PicDialog>(d => { photos = Ui.Field<List<string>>(d, "imglist"); d.Close(); }))
                Ui.Call(query, "buyList1_OnItemSelect", note.consignSn, 2);
            Assert.Equal(note.imgList, photos);

            // This note of S003 gets no photo, so asking for its photos only shows a message.
            BuyForm form = NewNote("S003");
            AddLine(form, "G004", "1", "50", "30");
            Ui.Call(form, "label16_Click", form, EventArgs.Empty);
            query = Open<BuyQueryForm>("进货查询", "BuyQueryForm_Load");
            Ui.Call(query, "buyList1_OnItemSelect", shop.Server.Data.consigns.Last().consignSn, 2);
            Assert.Equal("没有原始单", ShopFixture.Shown.Last());

            // An unknown note number, with action 0, yields 进货单不存在 instead of a dialog.
            Ui.Call(query, "buyList1_OnItemSelect", "JH-NONE", 0);
            Assert.Equal("进货单不存在", ShopFixture.Shown.Last());
        }

        [Fact]
        public void BuyQueryExportsTheNotesOfThePeriod()
        {
            ShopServer.Consign note = SaveNote();
            var query = Open<BuyQueryForm>("进货查询", "BuyQueryForm_Load");
            string file = TempFile(".xls");
            // The export's file dialog gets the .xls path. The file is then read back as lines of
            // comma-separated text.
            using (Dialogs.File(file))
                Ui.Call(query, "pictureBox1_Click", query, EventArgs.Empty);

            Assert.Equal("完成", ShopFixture.Shown.Last());
            // Each goods line of a note is exported as its own row beginning with the note number,
            // so this note gives two rows.
            string[] lines = File.ReadAllLines(file).Where(l => l.StartsWith(note.consignSn)).ToArray();
            Assert.Equal(2, lines.Length);
            // The fields are name, pieces, weight, price, unit and money: 件 goods go by pieces, 3
            // × 40 = 120.
            Assert.Contains("红富士苹果,3,0,40,件,120", lines[1]);
        }

        [Fact]
        public void BuyListDialogTotalsTheSavedNotesAndPrintsThem()
        {
            // A goods name with quotes in it comes through as it is.
            SaveNote().goodsList[0].goodsName = "大白菜\"精品\"";
            var query = Open<BuyQueryForm>("进货查询", "BuyQueryForm_Load");
            // These are today's notes that are not voided; createTime counts seconds from
            // 1970-01-01 08:00. The summary must total exactly this set.
            var today = shop.Server.Data.consigns.Where(c => c.consignStatus == 1 && new DateTime(1970, 1, 1, 8, 0, 0).AddSeconds(c.createTime).Date == DateTime.Today).ToList();
            WebBuyList summary = null;
            DateTime since = DateTime.Now;
            using (Dialogs.When<BuyListDialog>(d =>
            {
                // webdata is read before the buttons are pressed, so the totals checked are those
                // the dialog was opened with.
                summary = Ui.Field<WebBuyList>(d, "webdata");
                Ui.Call(d, "pButton2_Click", d, EventArgs.Empty);
                Ui.Call(d, "pButton1_Click", d, EventArgs.Empty);
            }))
                Ui.Call(query, "pictureBox3_Click", query, EventArgs.Empty);

            Assert.Equal(today.Sum(c => c.totalNumber), summary.totalNumber);
            // Sums of floats can differ in the last bits, so the money is compared to 2 decimal
            // places.
            Assert.Equal(today.Sum(c => c.totalMoney), summary.totalMoney, 2);
            Assert.Equal(today.Sum(c => c.goodsList.Count), summary.goodsList.Sum(d => d.goodsList.Count));
            Assert.Contains(summary.goodsList.SelectMany(d => d.goodsList), g => g.goodsName == "大白菜\"精品\"");
            // The print is found by its period heading, today to today, such as
            // 2024-03-01至2024-03-01 when run on that day.
            string text = Pdf.Printed(since, DateTime.Today.ToString("yyyy-MM-dd") + "至" + DateTime.Today.ToString("yyyy-MM-dd"));
            Assert.Contains("总合计", text);
            Assert.Contains("寿光蔬菜基地", text);
            Assert.Contains(TorvaniaData.CompanyName, text);
        }

        [Fact]
        public void SupplierFormListsSearchesAndOpensTheDetail()
        {
            var form = Open<SupplierForm>("供应商资料", "SupplierForm_Load");
            // The test server holds three suppliers, S001 to S003.
            Assert.Equal(3, Rows(Ui.Field<SupplierList>(form, "supplierList1")).Rows.Count);

            Ui.Field<STextBox>(form, "sTextBox_keyword").HTxt = "S002";
            Ui.Call(form, "sTextBox_keyword_OnNext");
            DataTable rows = Rows(Ui.Field<SupplierList>(form, "supplierList1"));
            Assert.Equal("海南瓜果合作社", Assert.Single(rows.Rows.Cast<DataRow>())["supplier_name"]);
            Assert.Equal("每月15号", rows.Rows[0]["pay_time"]);

            string[] detail = null;
            using (Dialogs.When<SupplierDetail>(d => { detail = Ui.Field<Label[]>(d, "values").Select(l => l.Text).ToArray(); d.Close(); }))
                Ui.Call(form, "supplierList1_OnItemSelect", "2");
            Assert.Equal(new[] { "S002", "海南瓜果合作社", "陈小林", "13900000002", "每月15号", "启用" }, detail.Take(6));
        }
    }
}

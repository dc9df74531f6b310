/*
 * Hosts the application after login. A fixed Pages table gives each menu group, page name and page
 * factory. startmainform builds one MeauBox per group from that table, and openPage creates the
 * chosen page, embeds it as a borderless child that fills panel_content, and disposes the previous
 * page. Control starts in the Shown handler, which runs showLogin: a login that sets isLogin to 1
 * builds the menus, and any other outcome closes the window. Commands from BDActionCommands are
 * moved onto the UI thread, then either return to login (999) or open the named page, and 202 also
 * hands Msg to the sale form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BasicForm;
using Newtonsoft.Json.Linq;
using SelriLio;
using TorvaniaDB;
using ValnoVia;

namespace SelroNia
{
    /// <summary>
    /// 主窗口：先登录，然后左侧为菜单分组，右侧显示选中的页面。
    /// 接收 BDActionCommands 的命令：按命令的 Name 打开页面，999 返回登录。
    /// </summary>
    public class Formmain : Form, IgetActoionCommand
    {
        /// <summary>菜单项：分组、页面名称、创建页面</summary>
        class MenuPage
        {
            public string Group;
            public string Name;
            /// <summary>
            /// openPage calls Create on every open and disposes the old page, so a page instance is
            /// never reused.
            /// </summary>
            public Func<Form> Create;
        }

        /// <summary>
        /// startmainform numbers menuindex by walking GroupBy, which keeps groups in first-seen
        /// order. That number equals the Pages position only while each group's entries stay
        /// contiguous, as they are here. Lookups go by Name, and with duplicate names
        /// FirstOrDefault takes the first match.
        /// </summary>
        static readonly List<MenuPage> Pages = new List<MenuPage>
        {
            new MenuPage { Group = "销售管理", Name = "销售单", Create = () => new MileDor.NSaleForm() },
            new MenuPage { Group = "销售管理", Name = "预销售单", Create = () => new MileDor.PreSaleQuery() },
            new MenuPage { Group = "销售管理", Name = "单据查询", Create = () => new MileDor.SaleReport() },
            new MenuPage { Group = "销售管理", Name = "销售商品统计", Create = () => new MileDor.SaleGoodsReport() },
            new MenuPage { Group = "进货管理", Name = "进货单", Create = () => new AlvaTia.BuyForm() },
            new MenuPage { Group = "进货管理", Name = "进货查询", Create = () => new AlvaTia.BuyQueryForm() },
            new MenuPage { Group = "进货管理", Name = "报损单", Create = () => new MileDor.LossBill() },
            new MenuPage { Group = "进货管理", Name = "盘点单", Create = () => new MileDor.PanBill() },
            new MenuPage { Group = "财务管理", Name = "借款单", Create = () => new MileDor.OutBillForm() },
            new MenuPage { Group = "财务管理", Name = "还款单", Create = () => new MileDor.InBill() },
            new MenuPage { Group = "财务管理", Name = "收入单", Create = () => new ZenleDor.InComeBill() },
            new MenuPage { Group = "财务管理", Name = "供应商费用", Create = () => new ZenleDor.SupplierFeeForm() },
            new MenuPage { Group = "财务管理", Name = "收支管理", Create = () => new ZenleDor.InComeForm() },
            new MenuPage { Group = "财务管理", Name = "供应商转账", Create = () => new ZenleDor.SupplierTransfer() },
            new MenuPage { Group = "财务管理", Name = "费用设置", Create = () => new ZenleDor.FeeSetting() },
            new MenuPage { Group = "报表管理", Name = "档口报表", Create = () => new SelbeBex.DailyReport() },
            new MenuPage { Group = "报表管理", Name = "客户往来", Create = () => new SelbeBex.CustomerDetail() },
            new MenuPage { Group = "报表管理", Name = "客户欠款", Create = () => { ZenleDor.UnPayDialog d = new ZenleDor.UnPayDialog(); d.setTime(DateTime.Today.ToString("yyyyMMdd"), DateTime.Today.ToString("yyyyMMdd"), "", DateTime.Today.ToString("yyyy-MM-dd") + " 至 " + DateTime.Today.ToString("yyyy-MM-dd")); return d; } },
            new MenuPage { Group = "基础资料", Name = "客户资料", Create = () => new MileDor.CustomerForm() },
            new MenuPage { Group = "基础资料", Name = "供应商资料", Create = () => new AlvaTia.SupplierForm() },
            new MenuPage { Group = "基础资料", Name = "档口资料", Create = () => new Setting() },
            new MenuPage { Group = "基础资料", Name = "交班查询", Create = () => new TakeQuery() },
        };

        private Panel panel_top;
        private Label label_title;
        private Panel panel_menu;
        private Panel panel_content;
        /// <summary>
        /// One MeauBox per group, rebuilt by startmainform; openPage updates the selection on every
        /// box.
        /// </summary>
        private List<MeauBox> menus = new List<MeauBox>();

        /// <summary>当前显示的页面</summary>
        public Form CurrentPage { get; private set; }

        public Formmain()
        {
            Program.mainform = this;
            this.Text = "档口管理";
            // 主窗口占满屏幕：页面按设计尺寸排版，需要这么大。
            this.StartPosition = FormStartPosition.Manual;
            this.Bounds = Screen.PrimaryScreen.WorkingArea;
            this.panel_content = new Panel { Dock = DockStyle.Fill, BackColor = Color.FromArgb(240, 242, 245) };
            this.panel_menu = new Panel { Dock = DockStyle.Left, Width = 194, AutoScroll = true, BackColor = Color.White };
            this.label_title = new Label { Dock = DockStyle.Fill, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleLeft, Font = new Font("微软雅黑", 12F) };
            this.panel_top = new Panel { Dock = DockStyle.Top, Height = 48, BackColor = Color.FromArgb(24, 144, 255) };
            this.panel_top.Controls.Add(this.label_title);
            // Fill is added first and Top last. The last-added docked control claims its edge
            // first, so the top bar spans the full width, the menu sits below it on the left, and
            // the content fills the rest.
            this.Controls.Add(this.panel_content);
            this.Controls.Add(this.panel_menu);
            this.Controls.Add(this.panel_top);
            // Login runs on Shown rather than in the constructor, so the modal dialog opens over a
            // visible owner.
            this.Shown += (s, e) => showLogin();
            // Paired with UnRegister in Dispose; commands may arrive on other threads, and
            // getActionCommand handles that case.
            TorvaniaData.BDActionCommands.Register(this);
        }

        /// <summary>登录成功时由登录线程调用：单据抬头、销售单抬头和档口资料取自登录返回的档口。</summary>
        public static void loadShopDocs(JToken shop)
        {
            // The same shop token is read into three types, and each one takes the fields it
            // declares.
            TorvaniaData._SHOPBILL_ = shop.ToObject<WebShopBillDoc>();
            TorvaniaData._SALEBILL_ = shop.ToObject<WebShopSaleReportInfo>();
            TorvaniaData._SHOPINFO_ = shop.ToObject<ShopInfo>();
            // 单据上的 logo 和二维码从程序目录下的 webimage 读取，文件名取地址最后一个 / 之后的部分。
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage");
            Directory.CreateDirectory(dir);
            foreach (string url in new[] { TorvaniaData._SHOPBILL_.coLogo, TorvaniaData._SHOPBILL_.qrUrl, TorvaniaData._SALEBILL_.coLogo, TorvaniaData._SALEBILL_.qrUrl })
            {
                // Null or empty addresses are skipped. For example, an address ending in
                // /a/logo.png is saved as logo.png; an address with no / gives LastIndexOf -1, so
                // the whole string becomes the file name.
                if (!string.IsNullOrEmpty(url))
                    TorvaniaData.HttpDownload(url, null, Path.Combine(dir, url.Substring(url.LastIndexOf("/") + 1)), "GET", null);
            }
        }

        /// <summary>显示登录框；登录成功后打开主界面，否则退出。</summary>
        private void showLogin()
        {
            // Any open page is disposed first, so returning through command 999 leaves no page
            // behind the dialog.
            closePage();
            // Reset so that only a login completed while this dialog is open reads as 1 below.
            TorvaniaData.isLogin = 0;
            using (LoginForm login = new LoginForm())
            {
                login.ShowDialog(this);
            }
            // Closing the dialog any other way leaves isLogin at 0, and the main window closes.
            if (TorvaniaData.isLogin == 1)
                startmainform();
            else
                this.Close();
        }

        /// <summary>按登录的档口建立菜单。</summary>
        public void startmainform()
        {
            this.label_title.Text = "  " + TorvaniaData.CompanyName + " - " + TorvaniaData.ShopName + "    " + TorvaniaData.LoginName;
            // Old boxes are disposed before rebuilding; Dispose removes each one from panel_menu,
            // so logging in again does not stack duplicate menus.
            foreach (MeauBox box in menus)
                box.Dispose();
            menus.Clear();
            int index = 0;
            foreach (IGrouping<string, MenuPage> group in Pages.GroupBy(p => p.Group))
            {
                // Each group becomes a two-column table for MeauBox.setData: menuname holds the
                // page name and menuindex holds the running index.
                DataTable rows = new DataTable();
                rows.Columns.Add("menuname");
                rows.Columns.Add("menuindex");
                foreach (MenuPage page in group)
                    rows.Rows.Add(page.Name, index++);
                MeauBox box = new MeauBox { Dock = DockStyle.Top };
                box.setTitle(group.Key, 0);
                box.setData(rows);
                // -1 starts each box with nothing selected.
                box.setSelectIndex(-1);
                box.OnItemSelect += menu_OnItemSelect;
                menus.Add(box);
            }
            // Dock Top 的控件后加的在上面，所以倒序加入。
            for (int i = menus.Count - 1; i >= 0; i--)
                this.panel_menu.Controls.Add(menus[i]);
        }

        /// <summary>
        /// Passes itemnumber to openPage, which looks it up as a page name; the other arguments are
        /// not used.
        /// </summary>
        private void menu_OnItemSelect(string title, string itemnumber, int menuindex, string msg)
        {
            openPage(itemnumber);
        }

        /// <summary>在内容区打开名为 name 的页面，返回该页面；没有这个页面时提示并返回 null。</summary>
        public Form openPage(string name)
        {
            // An unknown name, a null one included, shows the not-open message and returns before
            // closePage, so the current page stays open.
            MenuPage page = Pages.FirstOrDefault(p => p.Name == name);
            if (page == null)
            {
                TorvaniaData.ShowBox("“" + name + "”暂未开放");
                return null;
            }
            closePage();
            Form form = page.Create();
            // TopLevel must be false before the form can be added to a panel as a child control.
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            this.panel_content.Controls.Add(form);
            // 先按内容区排好大小再显示：页面在 Load 里按自己的大小取数据（Mono 在 Load 之后才停靠）。
            form.Size = this.panel_content.ClientSize;
            form.Show();
            CurrentPage = form;
            // 菜单只高亮当前页面（菜单项的 menuindex 即它在 Pages 中的位置）。
            foreach (MeauBox box in menus)
            {
                box.setSelectIndex(Pages.IndexOf(page));
                box.Invalidate();
            }
            return form;
        }

        /// <summary>
        /// Disposing the page also removes it from panel_content; CurrentPage is cleared so a
        /// second call does nothing.
        /// </summary>
        private void closePage()
        {
            if (CurrentPage != null)
            {
                CurrentPage.Dispose();
                CurrentPage = null;
            }
        }

        public void getActionCommand(object hobject)
        {
            // Off the UI thread, the method re-posts itself with BeginInvoke and returns at once,
            // so the command runs later on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<object>(getActionCommand), hobject);
                return;
            }
            TorvaniaCommand command = hobject as TorvaniaCommand;
            // Anything that is not a TorvaniaCommand, null included, is ignored; a HongCommand
            // passes this check.
            if (command == null)
                return;
            if (command.Code == 999)
            {
                showLogin();
                return;
            }
            // Every other code, 201 and the CommandOption values included, only opens
            // command.Name. Code 202 also forwards Msg, but only when the opened page is a sale
            // form; if openPage returns null, nothing more happens.
            Form page = openPage(command.Name);
            if (command.Code == 202 && page is MileDor.NSaleForm sale)
                sale.PreSale(command.Msg);
        }

        protected override void Dispose(bool disposing)
        {
            // Runs whether disposing is true or false, so BDActionCommands stops delivering to
            // this form before base disposal.
            TorvaniaData.BDActionCommands.UnRegister(this);
            base.Dispose(disposing);
        }
    }
}

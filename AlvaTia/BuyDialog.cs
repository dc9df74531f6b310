/*
 * Shows one purchase order in a borderless window and lets the user export it to PDF or print it.
 * setOrderInfo has to run before the user exports or prints. It stores the order and its items,
 * recomputes the totals, and fills the on-screen grid and header labels; the PDF export and the
 * print handler both read these same fields. The Load handler fills the company name, logo, QR
 * code, address and hotline from HongData._SHOPBILL_. When the user prints, the click handler
 * resets the page counters, and each PrintPage call draws one page of up to twelve rows and then
 * advances pageindex.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using HongDB;
using JallaVia;
using SelriLio;
using ValnoVia;

namespace AlvaTia
{
    /// <summary>
    /// 进货单详情：显示一张进货单（抬头、供应商、单号、日期、商品行），可导出为 PDF 或打印（A6）。
    /// </summary>
    public class BuyDialog : Form
    {
        private Panel panel_top;
        private Button bt_close;
        private Panel panel_bill;
        private PictureBox pictureBox4;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label_supplier;
        private Label label1;
        private Label label_sn;
        private Label label25;
        private Label label_time;
        private BuyBox buyBox1;
        private TorvaniaLine hongLine1;
        private PictureBox pictureBox5;
        private Label label28;
        private ALabel aLabel1;
        private Label label30;
        private Label label33;
        private Panel panel_menu;
        private PictureBox pictureBox1;
        private Label label15;
        private PictureBox pictureBox3;
        private Label label17;
        private PrintDocument print_re;
        /// <summary>
        /// Drag state for the borderless window. The top panel's mouse handlers move the form by
        /// the cursor's change in position since the last event.
        /// </summary>
        private Point m_mousePos = new Point();
        private bool m_isMouseDown = false;
        /// <summary>
        /// Start out as an empty order and an empty list. setOrderInfo replaces both with the
        /// caller's objects.
        /// </summary>
        private BuyOrderInfo orderinfo = new BuyOrderInfo();
        private List<BuyOrderItemInfo> itemlist = new List<BuyOrderItemInfo>();
        /// <summary>
        /// Horizontal offset added to every x coordinate in print_re_PrintPage. It moves the whole
        /// printed layout to the right.
        /// </summary>
        private int marginLeft = 200;
        /// <summary>
        /// One-based paging state for printing. label17_Click sets it, and print_re_PrintPage
        /// advances it once per page.
        /// </summary>
        private int pagecount = 0;
        private int pageindex = 0;
        private int pagesize = 12;

        public BuyDialog()
        {
            InitializeComponent();
        }

        /// <summary>显示这张单；合计件数、金额由商品行算出。</summary>
        public void setOrderInfo(BuyOrderInfo _info, List<BuyOrderItemInfo> _items)
        {
            // Keeps the caller's own object, so the totals set below are written into it as well.
            orderinfo = _info;
            itemlist = _items;
            // Any totals already on the order are discarded and rebuilt from the item rows. For
            // example, rows with Buy_count 3 and 5 and Sub_total 30 and 50 give All_count 8 and
            // All_money 80. The print totals row uses these values.
            orderinfo.All_count = 0;
            orderinfo.All_money = 0;
            DataTable dt = QTool.MakeTable(new BuyOrderItemInfo());
            for (int i = 0; i < _items.Count; i++)
            {
                orderinfo.All_count += _items[i].Buy_count;
                orderinfo.All_money += _items[i].Sub_total;
                dt.Rows.Add(QTool.EntityTable(dt, _items[i]));
            }
            buyBox1.setData(dt);
            label_supplier.Text = _info.Supplier_name;
            label_sn.Text = _info.Order_number;
            label_time.Text = _info.Buy_time_str;
        }

        private void BuyDialog_Load(object sender, EventArgs e)
        {
            label18.Text = HongData._SHOPBILL_.coName;
            // Only the part of coLogo after the last "/" is kept and looked up in the local
            // webimage folder. If the string has no "/", LastIndexOf returns -1, so the whole
            // string is used. The image is loaded only when that file exists.
            string logo = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", HongData._SHOPBILL_.coLogo.Substring(HongData._SHOPBILL_.coLogo.LastIndexOf("/") + 1));
            if (System.IO.File.Exists(logo))
            {
                pictureBox4.Image = Image.FromFile(logo);
            }
            string qr = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", HongData._SHOPBILL_.qrUrl.Substring(HongData._SHOPBILL_.qrUrl.LastIndexOf("/") + 1));
            if (System.IO.File.Exists(qr))
            {
                pictureBox5.Image = Image.FromFile(qr);
            }
            aLabel1.Txt = HongData._SHOPBILL_.shopAddress;
            label33.Text = HongData._SHOPBILL_.complaintName + " " + HongData._SHOPBILL_.complaintTel;
            // Centres the logo and title together across the bill panel, with the title placed
            // right after the logo. For example, a panel 484 wide, a logo 51 wide and a label 200
            // wide put the logo at x 116 and the title at 167.
            pictureBox4.Location = new Point((panel_bill.Width - pictureBox4.Width - label18.Width) / 2, pictureBox4.Location.Y);
            label18.Location = new Point(pictureBox4.Location.X + pictureBox4.Width, label18.Location.Y);
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void panel_top_MouseDown(object sender, MouseEventArgs e)
        {
            m_mousePos = Cursor.Position;
            m_isMouseDown = true;
        }

        private void panel_top_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_isMouseDown)
            {
                Point pt = Cursor.Position;
                // m_mousePos is refreshed after every move, so each step adds only the change
                // since the previous event.
                Location = new Point(Location.X + (pt.X - m_mousePos.X), Location.Y + (pt.Y - m_mousePos.Y));
                m_mousePos = Cursor.Position;
            }
        }

        private void panel_top_MouseUp(object sender, MouseEventArgs e)
        {
            m_isMouseDown = false;
        }

        /// <summary>导出：另存为 PDF。</summary>
        private void label15_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "PDF文件(*.pdf)|*.pdf";
            // The order number is added to the suggested file name. The PDF is built from the
            // orderinfo and itemlist stored by setOrderInfo.
            sfd.FileName = "进货单" + orderinfo.Order_number;
            sfd.AddExtension = true;
            if (sfd.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(sfd.FileName))
            {
                return;
            }
            try
            {
                new PDFTool().printToPDF(sfd.FileName, orderinfo, itemlist);
                HongData.ShowBox("导出完毕!");
            }
            catch (Exception ex)
            {
                // Any failure during export is reported with its message in a message box instead
                // of being raised.
                HongData.ShowBox("导出失败" + ex.Message);
            }
        }

        /// <summary>打印：每页 12 行。</summary>
        private void label17_Click(object sender, EventArgs e)
        {
            // Page count is the number of items divided by twelve, rounded up, with a minimum of
            // one. For example, 25 items give 3 pages, and an empty list still prints one page
            // that holds only the totals row.
            pagecount = Math.Max(1, (int)Math.Ceiling(itemlist.Count / (float)pagesize));
            // Must be reset before Print. Otherwise a second print would start after the last page
            // of the previous run.
            pageindex = 1;
            try
            {
                print_re.Print();
            }
            catch
            {
            }
        }

        private void print_re_PrintPage(object sender, PrintPageEventArgs e)
        {
            print_re.DefaultPageSettings.PaperSize = new PaperSize("A6", 413, 582);
            float width = 413;
            float height = 582;
            Brush black = Brushes.Black;
            Pen dash = new Pen(black);
            dash.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            Pen solid = new Pen(black);
            Font f1 = new Font("微软雅黑", 14f, FontStyle.Bold);
            Font f2 = new Font("微软雅黑", 12f, FontStyle.Bold);
            Font f3 = new Font("微软雅黑", 10f, FontStyle.Bold);
            Font f4 = new Font("微软雅黑", 8f, FontStyle.Bold);
            string title = HongData._SHOPBILL_.coName;
            // Centres the title plus 50 units for the 40-wide logo and its gap inside the 413-wide
            // layout. The logo is drawn at x and the title 50 to its right.
            float x = (width - (e.Graphics.MeasureString(title, f1).Width + 50f)) / 2f;
            if (pictureBox4.Image != null)
            {
                e.Graphics.DrawImage(pictureBox4.Image, new Rectangle((int)x + marginLeft, 5, 40, 40));
            }
            e.Graphics.DrawString(title, f1, black, x + marginLeft + 50f, 10f);
            e.Graphics.DrawString("进货单", f2, black, width / 2f - e.Graphics.MeasureString("进货单", f2).Width / 2f + marginLeft, 45f);
            int top = 70;
            e.Graphics.DrawString("供应商：" + orderinfo.Supplier_name, f4, black, 1 + marginLeft, top + 2);
            e.Graphics.DrawString("单号：" + orderinfo.Order_number, f4, black, 105 + marginLeft, top + 2);
            e.Graphics.DrawString("日期：" + orderinfo.Buy_time_str, f4, black, 290 + marginLeft, top + 2);
            string[] heads = { "商品名称", "件数", "重量", "单价/单位", "金额", "产地" };
            // Column x positions, one for each header, in the same order as the cells built for
            // each item row.
            int[] xs = { 5, 100, 150, 200, 300, 350 };
            for (int i = 0; i < heads.Length; i++)
            {
                e.Graphics.DrawString(heads[i], f3, black, xs[i] + marginLeft, top + 22);
            }
            e.Graphics.DrawLine(solid, 2 + marginLeft, top + 45, (int)width - 2 + marginLeft, top + 45);
            int row = 0;
            // Selects this page's slice of items. With 25 items, page 2 covers indexes 12 to 23
            // and page 3 covers only index 24.
            int end = Math.Min(pageindex * pagesize, itemlist.Count);
            for (int i = (pageindex - 1) * pagesize; i < end; i++, row++)
            {
                BuyOrderItemInfo item = itemlist[i];
                string[] cells = { item.Name, item.Buy_count.ToString(), item.Weight.ToString(), item.Price + "元/" + item.Unit, item.Sub_total.ToString(), item.Origin };
                for (int c = 0; c < cells.Length; c++)
                {
                    // Rows are 27 units apart, starting just below the solid header rule at top +
                    // 45.
                    e.Graphics.DrawString(cells[c], f3, black, xs[c] + marginLeft, top + 47 + 27 * row);
                }
                e.Graphics.DrawLine(dash, 2 + marginLeft, top + 45 + 27 * (row + 1), (int)width - 2 + marginLeft, top + 45 + 27 * (row + 1));
            }
            // The totals row is drawn only on the last page, on the row slot after the last item.
            // It uses the order-wide totals rather than this page's items.
            if (pageindex == pagecount)
            {
                e.Graphics.DrawString("合计", f3, black, 5 + marginLeft, top + 47 + 27 * row);
                e.Graphics.DrawString(orderinfo.All_count.ToString(), f3, black, 100 + marginLeft, top + 47 + 27 * row);
                e.Graphics.DrawString(orderinfo.All_money.ToString(), f3, black, 300 + marginLeft, top + 47 + 27 * row);
                e.Graphics.DrawLine(solid, 2 + marginLeft, top + 45 + 27 * (row + 1), (int)width - 2 + marginLeft, top + 45 + 27 * (row + 1));
            }
            if (pictureBox5.Image != null)
            {
                e.Graphics.DrawImage(pictureBox5.Image, new Rectangle(5 + marginLeft, (int)height - 67, 55, 55));
            }
            e.Graphics.DrawString("扫一扫关", f3, black, 70 + marginLeft, height - 56);
            e.Graphics.DrawString("注公众号", f3, black, 70 + marginLeft, height - 41);
            e.Graphics.DrawString("销售地址：" + HongData._SHOPBILL_.shopAddress, f4, black, 135 + marginLeft, height - 66);
            e.Graphics.DrawString("服务热线：" + HongData._SHOPBILL_.complaintName + " " + HongData._SHOPBILL_.complaintTel, f3, black, 135 + marginLeft, height - 30);
            // Page label such as "2/3", right-aligned so that it ends at x 390 within the layout.
            string page = pageindex + "/" + pagecount;
            e.Graphics.DrawString(page, f4, black, 390 - e.Graphics.MeasureString(page, f4).Width + marginLeft, height - 25);
            // Advances to the next page. More pages are requested only while pageindex has not
            // gone past pagecount.
            pageindex++;
            e.HasMorePages = pageindex <= pagecount;
        }

        private void InitializeComponent()
        {
            panel_top = new Panel();
            bt_close = new Button();
            panel_bill = new Panel();
            pictureBox4 = new PictureBox();
            label18 = new Label();
            label19 = new Label();
            label20 = new Label();
            label_supplier = new Label();
            label1 = new Label();
            label_sn = new Label();
            label25 = new Label();
            label_time = new Label();
            buyBox1 = new BuyBox();
            hongLine1 = new TorvaniaLine();
            pictureBox5 = new PictureBox();
            label28 = new Label();
            aLabel1 = new ALabel();
            label30 = new Label();
            label33 = new Label();
            panel_menu = new Panel();
            pictureBox1 = new PictureBox();
            label15 = new Label();
            pictureBox3 = new PictureBox();
            label17 = new Label();
            print_re = new PrintDocument();
            SuspendLayout();
            Font bold = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
            Font song = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            Font yahei = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            panel_top.BackColor = Color.FromArgb(24, 144, 255);
            panel_top.Controls.Add(bt_close);
            panel_top.Dock = DockStyle.Top;
            panel_top.Size = new Size(969, 37);
            panel_top.MouseDown += new MouseEventHandler(panel_top_MouseDown);
            panel_top.MouseMove += new MouseEventHandler(panel_top_MouseMove);
            panel_top.MouseUp += new MouseEventHandler(panel_top_MouseUp);
            bt_close.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bt_close.FlatStyle = FlatStyle.Flat;
            bt_close.FlatAppearance.BorderSize = 0;
            bt_close.ForeColor = Color.White;
            bt_close.Location = new Point(936, 4);
            bt_close.Size = new Size(28, 28);
            bt_close.TabStop = false;
            bt_close.Text = "×";
            bt_close.Click += new EventHandler(bt_close_Click);
            panel_bill.BackColor = Color.White;
            panel_bill.Controls.AddRange(new Control[] { pictureBox4, label18, label19, label20, label_supplier, label1, label_sn, label25, label_time, buyBox1, hongLine1, pictureBox5, label28, aLabel1, label30, label33 });
            panel_bill.Location = new Point(246, 52);
            panel_bill.Size = new Size(484, 660);
            pictureBox4.Location = new Point(49, 24);
            pictureBox4.Size = new Size(51, 50);
            pictureBox4.SizeMode = PictureBoxSizeMode.Zoom;
            label18.AutoSize = true;
            label18.Font = new Font("宋体", 21.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label18.Location = new Point(102, 38);
            label19.AutoSize = true;
            label19.Font = new Font("宋体", 18f, FontStyle.Bold, GraphicsUnit.Point, 134);
            label19.Location = new Point(200, 75);
            label19.Text = "进货单";
            label20.AutoSize = true;
            label20.Font = bold;
            label20.Location = new Point(19, 106);
            label20.Text = "供应商：";
            label_supplier.AutoSize = true;
            label_supplier.Font = bold;
            label_supplier.Location = new Point(80, 106);
            label1.AutoSize = true;
            label1.Font = bold;
            label1.Location = new Point(19, 128);
            label1.Text = "单号：";
            label_sn.AutoSize = true;
            label_sn.Font = bold;
            label_sn.Location = new Point(66, 128);
            label25.AutoSize = true;
            label25.Font = bold;
            label25.Location = new Point(300, 106);
            label25.Text = "日期：";
            label_time.AutoSize = true;
            label_time.Font = bold;
            label_time.Location = new Point(345, 106);
            buyBox1.Location = new Point(13, 152);
            buyBox1.Size = new Size(458, 127);
            hongLine1.LineColor = Color.Black;
            hongLine1.LineDash = System.Drawing.Drawing2D.DashStyle.Dash;
            hongLine1.LineWeight = 1f;
            hongLine1.Location = new Point(23, 568);
            hongLine1.Size = new Size(439, 10);
            pictureBox5.Location = new Point(22, 580);
            pictureBox5.Size = new Size(51, 50);
            pictureBox5.SizeMode = PictureBoxSizeMode.Zoom;
            label28.AutoSize = true;
            label28.Font = song;
            label28.Location = new Point(155, 581);
            label28.Text = "销售地址：";
            aLabel1.Font = song;
            aLabel1.HColor = Color.Black;
            aLabel1.HSpace = -3f;
            aLabel1.Location = new Point(227, 580);
            aLabel1.Size = new Size(235, 35);
            aLabel1.Txt = "";
            label30.AutoSize = true;
            label30.Font = song;
            label30.Location = new Point(156, 622);
            label30.Text = "服务热线：";
            label33.AutoSize = true;
            label33.Font = song;
            label33.Location = new Point(226, 622);
            panel_menu.BackColor = Color.White;
            panel_menu.Controls.AddRange(new Control[] { pictureBox1, label15, pictureBox3, label17 });
            panel_menu.Location = new Point(730, 593);
            panel_menu.Size = new Size(125, 119);
            pictureBox1.Cursor = Cursors.Hand;
            pictureBox1.Location = new Point(10, 28);
            pictureBox1.Size = new Size(25, 25);
            pictureBox1.Click += new EventHandler(label15_Click);
            label15.AutoSize = true;
            label15.Cursor = Cursors.Hand;
            label15.Font = yahei;
            label15.Location = new Point(37, 32);
            label15.Text = "导出";
            label15.Click += new EventHandler(label15_Click);
            pictureBox3.Cursor = Cursors.Hand;
            pictureBox3.Location = new Point(10, 70);
            pictureBox3.Size = new Size(25, 25);
            pictureBox3.Click += new EventHandler(label17_Click);
            label17.AutoSize = true;
            label17.Cursor = Cursors.Hand;
            label17.Font = yahei;
            label17.Location = new Point(37, 72);
            label17.Text = "打印";
            label17.Click += new EventHandler(label17_Click);
            print_re.PrintPage += new PrintPageEventHandler(print_re_PrintPage);
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(240, 242, 245);
            ClientSize = new Size(969, 737);
            Controls.Add(panel_bill);
            Controls.Add(panel_menu);
            Controls.Add(panel_top);
            FormBorderStyle = FormBorderStyle.None;
            Name = "BuyDialog";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "进货单";
            Load += new EventHandler(BuyDialog_Load);
            ResumeLayout(false);
        }
    }
}

/*
 * Shows one stored sale bill in a borderless window and lets the user export it to PDF or print it
 * on A6 paper. setOrderInfo stores the order, its items and the bill header info, then fills the
 * on-screen labels and list; the export and print handlers later read those same fields. Printing
 * draws pagesize items per page, with pagecount and pageindex carried across successive PrintPage
 * calls. Dragging the top panel moves the window through its three mouse handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using JallaVia;
using TorvaniaDB;
using ValnoVia;

namespace SelriLio
{
    /// <summary>
    /// 补打销售单：显示一张已存的销售单（单据查询、销售商品统计、客户往来打开它），
    /// 可打印（A6，同开单时的销售单）或导出 PDF（PDFTool.printToPDF_Sale）。仿 OutBillDialog。
    /// </summary>
    public class SaleDialog : Form
    {
        private Panel panel_top;
        private Button bt_close;
        private Panel panel_menu;
        private Label label15;
        private Label label17;
        private PrintDocument print_re;
        private Panel panel_bill;
        private PictureBox pictureBox4;
        private Label label18;
        private Label label19;
        private Label label_sn;
        private Label label_time;
        private Label label_customer;
        private SaleShowBox saleShowBox1;
        private Panel panel_sum;
        private Label label_fee;
        private Label label_owe;
        private Label label_money;
        private Label label_pay;
        private Label label_remark;
        private Label label_address;
        private Label label_tel;
        /// <summary>
        /// Order, items and bill header set by setOrderInfo and read again by export and printing.
        /// </summary>
        private DetailOrderInfo orderinfo;
        private List<OrderItemInfo> itemlist = new List<OrderItemInfo>();
        private WebShopSaleReportInfo docinfo;
        /// <summary>
        /// Cursor screen position at the last drag step; it is updated on every move so each step
        /// shifts the window by only the new delta.
        /// </summary>
        private Point m_mousePos = new Point();
        private bool m_isMouseDown = false;
        /// <summary>
        /// Horizontal offset added to every x coordinate drawn on the printed bill.
        /// </summary>
        private int marginLeft = 200;
        /// <summary>打印：每页行数、页数、当前页</summary>
        private int pagesize = 8;
        /// <summary>
        /// Set before printing starts; pageindex is 1-based and advances at the end of each printed
        /// page.
        /// </summary>
        private int pagecount = 0;
        private int pageindex = 0;

        public SaleDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 显示一张销售单。_doc 是销售单抬头（getSale 的 shopSaleDocument），不给时用登录时取得的 _SALEBILL_。
        /// </summary>
        public void setOrderInfo(DetailOrderInfo _order, List<OrderItemInfo> _items, WebShopSaleReportInfo _doc = null)
        {
            // Stored before the labels are filled, because oweMoney reads orderinfo.
            this.orderinfo = _order;
            this.itemlist = _items;
            this.docinfo = _doc ?? TorvaniaData._SALEBILL_;
            this.label18.Text = this.docinfo.coName;
            this.label_sn.Text = "单号：" + _order.saleSn;
            this.label_time.Text = "日期：" + _order.saleTimestr;
            this.label_customer.Text = "客户：" + _order.customerName;
            this.label_fee.Text = "三轮车费：" + _order.fareFee + "    出场费：" + _order.admissionFee;
            // The current debt is computed here rather than read from the order.
            this.label_owe.Text = "前欠金额：" + _order.preArrears + "    本欠金额：" + this.oweMoney() + "    总欠金额：" + _order.totalArrears;
            this.label_money.Text = "金额：" + _order.totalAmount;
            this.label_pay.Text = "微信：" + _order.wx + "    支付宝：" + _order.zfb + "    现金：" + _order.cash + "    销售员：" + _order.salesmanName;
            this.label_remark.Text = "备注：" + _order.remark;
            this.label_address.Text = "销售地址：" + this.docinfo.shopAddress;
            this.label_tel.Text = "服务热线：" + this.docinfo.complaintName + " " + this.docinfo.complaintTel;
            this.showList(_items);
        }

        /// <summary>本欠：货款减去微信、支付宝、现金实收（同 PDFTool.printToPDF_Sale）。</summary>
        private int oweMoney()
        {
            // For example, totalMoney 500 with wx 100, zfb 50 and cash 200 gives 150.
            return this.orderinfo.totalMoney - (this.orderinfo.wx + this.orderinfo.zfb + this.orderinfo.cash);
        }

        private void showList(List<OrderItemInfo> _list)
        {
            // The blank OrderItemInfo only supplies the schema, one column per public member.
            DataTable dt = QTool.MakeTable(new OrderItemInfo());
            for (int i = 0; i < _list.Count; i++)
            {
                // Items without a goods name are left out of the on-screen list.
                if (string.IsNullOrEmpty(_list[i].Goods_name))
                {
                    continue;
                }
                dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
            }
            this.saleShowBox1.setData(dt);
        }

        private void SaleDialog_Load(object sender, EventArgs e)
        {
            // The logo shows only if a local copy exists, and the printed bill reuses this same
            // image.
            string logo = this.imagePath(this.docinfo == null ? null : this.docinfo.coLogo);
            if (logo != null)
            {
                this.pictureBox4.Image = Image.FromFile(logo);
            }
        }

        /// <summary>图片 URL 的文件名在程序目录 webimage 下的路径；没有这个文件时为 null。</summary>
        private string imagePath(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }
            // Only the text after the last slash is used, so "a/b/logo.png" maps to
            // webimage\logo.png under the program folder; text with no slash is used whole because
            // LastIndexOf returns -1.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", url.Substring(url.LastIndexOf("/") + 1));
            return File.Exists(path) ? path : null;
        }

        private void saleShowBox1_Resize(object sender, EventArgs e)
        {
            // Keeps the totals panel 10 px below the item list as the list grows.
            this.panel_sum.Top = this.saleShowBox1.Bottom + 10;
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void panel_top_MouseDown(object sender, MouseEventArgs e)
        {
            this.m_mousePos = Cursor.Position;
            this.m_isMouseDown = true;
        }

        private void panel_top_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_isMouseDown)
            {
                Point pt = Cursor.Position;
                // Moves by the change in screen cursor position since the last step, so the window
                // moving under the cursor does not skew the drag.
                this.Location = new Point(base.Location.X + (pt.X - this.m_mousePos.X), base.Location.Y + (pt.Y - this.m_mousePos.Y));
                this.m_mousePos = Cursor.Position;
            }
        }

        private void panel_top_MouseUp(object sender, MouseEventArgs e)
        {
            this.m_isMouseDown = false;
            base.Focus();
        }

        /// <summary>导出：选一个文件名，写成 PDF。</summary>
        private void label15_Click(object sender, EventArgs e)
        {
            string filepath = "";
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "PDF文件(*.pdf)|*.pdf";
            sfd.FileName = "补打销售单";
            sfd.AddExtension = true;
            // Cancelling leaves the path empty, and the method returns without exporting.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                filepath = sfd.FileName;
            }
            if (string.IsNullOrEmpty(filepath))
            {
                return;
            }
            PDFTool tool = new PDFTool();
            try
            {
                tool.printToPDF_Sale(filepath, this.orderinfo, this.itemlist);
                TorvaniaData.ShowBox("导出完毕!");
            }
            catch (Exception ex)
            {
                TorvaniaData.ShowBox("导出失败" + ex.ToString());
            }
        }

        /// <summary>打印到默认打印机。</summary>
        private void label17_Click(object sender, EventArgs e)
        {
            // For example, 17 items at 8 per page gives ceil(2.125) = 3 pages; an empty list still
            // gets one page so the header and footer print. pageindex is reset so that printing
            // again starts from page 1.
            this.pagecount = Math.Max(1, (int)Math.Ceiling((float)this.itemlist.Count / (float)this.pagesize));
            this.pageindex = 1;
            try
            {
                // Print raises PrintPage once per page until HasMorePages comes back false.
                this.print_re.Print();
            }
            catch (Exception ex)
            {
                TorvaniaData.ShowBox("打印失败" + ex.Message);
            }
        }

        private void print_re_PrintPage(object sender, PrintPageEventArgs e)
        {
            this.A6Bill(e, this.orderinfo, this.itemlist);
        }

        /// <summary>A6 销售单，版式同开单时打印的销售单（NSaleForm.A6Bill）。</summary>
        private void A6Bill(PrintPageEventArgs e, DetailOrderInfo _order, List<OrderItemInfo> _itemlist)
        {
            // PaperSize is in hundredths of an inch, so 413 by 582 is about A6; the width also
            // drives the centering below.
            this.print_re.DefaultPageSettings.PaperSize = new PaperSize("A6", 413, 582);
            this.print_re.DefaultPageSettings.Margins.Left = marginLeft;
            float _weight = this.print_re.DefaultPageSettings.PaperSize.Width;
            float _height = this.print_re.DefaultPageSettings.PaperSize.Height;
            Brush _brush = Brushes.Black;
            Pen _pen = new Pen(_brush);
            _pen.DashStyle = DashStyle.Dash;
            Pen _pen2 = new Pen(_brush);
            Font _font1 = new Font("微软雅黑", 14f, FontStyle.Bold);
            Font _titleFont1 = new Font("微软雅黑", 12f, FontStyle.Bold);
            Font _font2 = new Font("微软雅黑", 10f, FontStyle.Bold);
            Font _font3 = new Font("微软雅黑", 8f, FontStyle.Bold);

            // 抬头
            e.Graphics.DrawString(this.docinfo.documentTitle, _font3, _brush, 2 + marginLeft, 5);
            e.Graphics.DrawString(this.docinfo.titleSupplement, _font3, _brush, 2 + marginLeft, 25);
            string _txt1 = "单号:" + _order.saleSn;
            float _txtValue1 = e.Graphics.MeasureString(_txt1, _font3).Width;
            e.Graphics.DrawString(_txt1, _font3, _brush, _weight - _txtValue1 - 5 + marginLeft, 25);
            float _co_value = e.Graphics.MeasureString(this.docinfo.coName, _font1).Width;
            // Centers the logo and the company name as one block: a 40 px logo, a 10 px gap, then
            // the name at +50. For example, a 413 px page with a 200 px name gives (413 - 250) / 2
            // = 81.5.
            float _con_left = (_weight - (_co_value + 50)) / 2;
            if (this.pictureBox4.Image != null)
            {
                e.Graphics.DrawImage(this.pictureBox4.Image, new Rectangle((int)_con_left + marginLeft, 45, 40, 40));
            }
            e.Graphics.DrawString(this.docinfo.coName, _font1, _brush, _con_left + marginLeft + 50, 55);
            string _bill_title = "补打销售单";
            float _bill_title_width = e.Graphics.MeasureString(_bill_title, _titleFont1).Width;
            e.Graphics.DrawString(_bill_title, _titleFont1, _brush, (_weight / 2) - (_bill_title_width / 2) + marginLeft, 90);

            // The table starts at y 115: the customer and date line, headers at +22, a rule at
            // +45, then rows from +47 every 20 px.
            int _per_height = 115;
            e.Graphics.DrawString("客户：" + _order.customerName, _font3, _brush, 1 + marginLeft, _per_height + 2);
            e.Graphics.DrawString("日期：" + _order.saleTimestr, _font3, _brush, 310 + marginLeft, _per_height + 2);
            string[] heads = { "商品名称", "件数", "重量", "单价", "包装", "过磅", "合计", "产地" };
            // Shared x positions for the headers and the row cells, index for index.
            int[] xs = { 5, 70, 100, 150, 220, 250, 300, 350 };
            for (int h = 0; h < heads.Length; h++)
            {
                e.Graphics.DrawString(heads[h], _font3, _brush, xs[h] + marginLeft, _per_height + 22);
            }
            e.Graphics.DrawLine(_pen2, 2 + marginLeft, _per_height + 45, (int)_weight - 2 + marginLeft, _per_height + 45);

            // 本页的行
            int _first = (pageindex - 1) * pagesize;
            int _last = Math.Min(pageindex * pagesize, _itemlist.Count);
            int _line_num = 0;
            for (int i = _first; i < _last; i++)
            {
                OrderItemInfo it = _itemlist[i];
                float y = _per_height + 47 + 20 * _line_num;
                // 包装费按件；过磅费斤、公斤按每百重量，其它按件（同 SaleShowBox）
                float pack = it.Pack_fee * it.Jian_count;
                // For 斤 or 公斤, Guo_fee 2 and Weight 375 give 7.5, which the int cast truncates to
                // 7; any other unit multiplies by Jian_count instead.
                int guo = (it.Unit == "斤" || it.Unit == "公斤") ? (int)(it.Guo_fee * it.Weight / 100f) : (int)(it.Guo_fee * it.Jian_count);
                string[] cells = { it.Goods_name, it.Jian_count.ToString(), it.Weight.ToString(), it.Price + "元/" + it.Unit,
                    pack.ToString(), guo.ToString(), it.Sub_total.ToString(), it.Origin };
                for (int c = 0; c < cells.Length; c++)
                {
                    e.Graphics.DrawString(cells[c], _font3, _brush, xs[c] + marginLeft, y);
                }
                // A dashed rule is drawn under each row.
                e.Graphics.DrawLine(_pen, 2 + marginLeft, _per_height + 45 + 20 * (_line_num + 1), (int)_weight - 2 + marginLeft, _per_height + 45 + 20 * (_line_num + 1));
                _line_num++;
            }
            // The totals row appears only on the last page, right under that page's rows.
            if (pagecount == pageindex)
            {
                float y = _per_height + 47 + 20 * _line_num;
                e.Graphics.DrawString("合计", _font3, _brush, 5 + marginLeft, y);
                e.Graphics.DrawString(_order.totalNumber.ToString(), _font3, _brush, 70 + marginLeft, y);
                e.Graphics.DrawString(_order.totalMoney.ToString(), _font3, _brush, 300 + marginLeft, y);
            }

            // 尾部
            e.Graphics.DrawString("三轮车费：" + _order.fareFee, _font3, _brush, 5 + marginLeft, _height - 160);
            e.Graphics.DrawString("出场费：" + _order.admissionFee, _font3, _brush, 120 + marginLeft, _height - 160);
            e.Graphics.DrawString("金额：" + _order.totalAmount, _font2, _brush, 220 + marginLeft, _height - 160);
            e.Graphics.DrawString("前欠金额：" + _order.preArrears, _font3, _brush, 5 + marginLeft, _height - 120);
            e.Graphics.DrawString("本欠金额：" + this.oweMoney(), _font3, _brush, 120 + marginLeft, _height - 120);
            e.Graphics.DrawString("总欠金额：" + _order.totalArrears, _font2, _brush, 220 + marginLeft, _height - 120);
            e.Graphics.DrawLine(_pen2, 2 + marginLeft, (int)_height - 80, (int)_weight - 2 + marginLeft, (int)_height - 80);
            string qr = this.imagePath(this.docinfo.qrUrl);
            if (qr != null)
            {
                // The QR image is loaded and disposed on each page it is drawn.
                using (Image img = Image.FromFile(qr))
                {
                    e.Graphics.DrawImage(img, new Rectangle(5 + marginLeft, (int)_height - 67, 55, 55));
                }
            }
            e.Graphics.DrawString("销售地址：" + this.docinfo.shopAddress, _font3, _brush, 70 + marginLeft, _height - 66);
            e.Graphics.DrawString("销售人员：" + _order.salesmanName, _font3, _brush, 70 + marginLeft, _height - 48);
            e.Graphics.DrawString("服务热线：" + this.docinfo.complaintName + " " + this.docinfo.complaintTel, _font3, _brush, 70 + marginLeft, _height - 30);
            string _pageTxt = pageindex + "/" + pagecount;
            int _pageWidth = (int)e.Graphics.MeasureString(_pageTxt, _font3).Width;
            // Page number, right-aligned to x 390.
            e.Graphics.DrawString(_pageTxt, _font3, _brush, 390 - _pageWidth + marginLeft, _height - 15);

            // Advancing past pagecount sets HasMorePages to false, which ends the print job.
            pageindex++;
            e.HasMorePages = pageindex <= pagecount;
        }

        /// <summary>
        /// Builds the controls in code; the seven summary labels are laid out in a loop 26 px
        /// apart, and only the amount label is bold.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_top = new Panel();
            this.bt_close = new Button();
            this.panel_menu = new Panel();
            this.label15 = new Label();
            this.label17 = new Label();
            this.print_re = new PrintDocument();
            this.panel_bill = new Panel();
            this.pictureBox4 = new PictureBox();
            this.label18 = new Label();
            this.label19 = new Label();
            this.label_sn = new Label();
            this.label_time = new Label();
            this.label_customer = new Label();
            this.saleShowBox1 = new SaleShowBox();
            this.panel_sum = new Panel();
            this.label_fee = new Label();
            this.label_owe = new Label();
            this.label_money = new Label();
            this.label_pay = new Label();
            this.label_remark = new Label();
            this.label_address = new Label();
            this.label_tel = new Label();
            this.panel_top.SuspendLayout();
            this.panel_menu.SuspendLayout();
            this.panel_bill.SuspendLayout();
            this.panel_sum.SuspendLayout();
            this.SuspendLayout();
            // panel_top
            this.panel_top.BackColor = Color.FromArgb(24, 144, 255);
            this.panel_top.Controls.Add(this.bt_close);
            this.panel_top.Dock = DockStyle.Top;
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new Size(860, 37);
            this.panel_top.MouseDown += new MouseEventHandler(this.panel_top_MouseDown);
            this.panel_top.MouseMove += new MouseEventHandler(this.panel_top_MouseMove);
            this.panel_top.MouseUp += new MouseEventHandler(this.panel_top_MouseUp);
            // bt_close
            this.bt_close.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatStyle = FlatStyle.Flat;
            this.bt_close.ForeColor = Color.White;
            this.bt_close.Location = new Point(826, 6);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new Size(26, 26);
            this.bt_close.TabStop = false;
            this.bt_close.Text = "×";
            this.bt_close.Click += new EventHandler(this.bt_close_Click);
            // panel_menu
            this.panel_menu.BackColor = Color.White;
            this.panel_menu.Controls.Add(this.label15);
            this.panel_menu.Controls.Add(this.label17);
            this.panel_menu.Location = new Point(720, 560);
            this.panel_menu.Name = "panel_menu";
            this.panel_menu.Size = new Size(120, 100);
            // label15
            this.label15.AutoSize = true;
            this.label15.Cursor = Cursors.Hand;
            this.label15.Font = new Font("微软雅黑", 10.5f);
            this.label15.Location = new Point(30, 20);
            this.label15.Name = "label15";
            this.label15.Text = "导出";
            this.label15.Click += new EventHandler(this.label15_Click);
            // label17
            this.label17.AutoSize = true;
            this.label17.Cursor = Cursors.Hand;
            this.label17.Font = new Font("微软雅黑", 10.5f);
            this.label17.Location = new Point(30, 60);
            this.label17.Name = "label17";
            this.label17.Text = "打印";
            this.label17.Click += new EventHandler(this.label17_Click);
            // print_re
            this.print_re.PrintPage += new PrintPageEventHandler(this.print_re_PrintPage);
            // panel_bill
            this.panel_bill.AutoScroll = true;
            this.panel_bill.BackColor = Color.White;
            this.panel_bill.Controls.Add(this.pictureBox4);
            this.panel_bill.Controls.Add(this.label18);
            this.panel_bill.Controls.Add(this.label19);
            this.panel_bill.Controls.Add(this.label_sn);
            this.panel_bill.Controls.Add(this.label_time);
            this.panel_bill.Controls.Add(this.label_customer);
            this.panel_bill.Controls.Add(this.saleShowBox1);
            this.panel_bill.Controls.Add(this.panel_sum);
            this.panel_bill.Location = new Point(20, 52);
            this.panel_bill.Name = "panel_bill";
            this.panel_bill.Size = new Size(680, 608);
            // pictureBox4
            this.pictureBox4.Location = new Point(170, 8);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(51, 50);
            this.pictureBox4.SizeMode = PictureBoxSizeMode.Zoom;
            // label18
            this.label18.AutoSize = true;
            this.label18.Font = new Font("宋体", 18f, FontStyle.Bold);
            this.label18.Location = new Point(225, 18);
            this.label18.Name = "label18";
            // label19
            this.label19.AutoSize = true;
            this.label19.Font = new Font("宋体", 14f, FontStyle.Bold);
            this.label19.Location = new Point(280, 58);
            this.label19.Name = "label19";
            this.label19.Text = "补打销售单";
            // label_sn, label_time, label_customer
            this.label_customer.AutoSize = true;
            this.label_customer.Font = new Font("宋体", 10.5f, FontStyle.Bold);
            this.label_customer.Location = new Point(20, 92);
            this.label_customer.Name = "label_customer";
            this.label_sn.AutoSize = true;
            this.label_sn.Font = new Font("宋体", 10.5f, FontStyle.Bold);
            this.label_sn.Location = new Point(250, 92);
            this.label_sn.Name = "label_sn";
            this.label_time.AutoSize = true;
            this.label_time.Font = new Font("宋体", 10.5f, FontStyle.Bold);
            this.label_time.Location = new Point(480, 92);
            this.label_time.Name = "label_time";
            // saleShowBox1
            this.saleShowBox1.Location = new Point(20, 115);
            this.saleShowBox1.Name = "saleShowBox1";
            this.saleShowBox1.Size = new Size(630, 130);
            this.saleShowBox1.Resize += new EventHandler(this.saleShowBox1_Resize);
            // panel_sum
            this.panel_sum.Controls.Add(this.label_fee);
            this.panel_sum.Controls.Add(this.label_owe);
            this.panel_sum.Controls.Add(this.label_money);
            this.panel_sum.Controls.Add(this.label_pay);
            this.panel_sum.Controls.Add(this.label_remark);
            this.panel_sum.Controls.Add(this.label_address);
            this.panel_sum.Controls.Add(this.label_tel);
            this.panel_sum.Location = new Point(20, 255);
            this.panel_sum.Name = "panel_sum";
            this.panel_sum.Size = new Size(630, 200);
            Label[] sums = { this.label_fee, this.label_owe, this.label_money, this.label_pay, this.label_remark, this.label_address, this.label_tel };
            string[] names = { "label_fee", "label_owe", "label_money", "label_pay", "label_remark", "label_address", "label_tel" };
            for (int i = 0; i < sums.Length; i++)
            {
                sums[i].AutoSize = true;
                sums[i].Font = new Font("宋体", 10.5f, i == 2 ? FontStyle.Bold : FontStyle.Regular);
                sums[i].Location = new Point(0, 5 + 26 * i);
                sums[i].Name = names[i];
            }
            // SaleDialog
            this.BackColor = Color.FromArgb(240, 242, 245);
            this.ClientSize = new Size(860, 680);
            this.Controls.Add(this.panel_bill);
            this.Controls.Add(this.panel_menu);
            this.Controls.Add(this.panel_top);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SaleDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SaleDialog";
            this.Load += new EventHandler(this.SaleDialog_Load);
            this.panel_top.ResumeLayout(false);
            this.panel_menu.ResumeLayout(false);
            this.panel_menu.PerformLayout();
            this.panel_sum.ResumeLayout(false);
            this.panel_sum.PerformLayout();
            this.panel_bill.ResumeLayout(false);
            this.panel_bill.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Confirms a sale, saves it to the server and prints an A6 sale slip. setOrderInfo must run first.
 * It stores the local order, the web order and both item lists, and fills the summary labels and
 * the item grid. On confirm, the web items are serialized into the web order and posted. The
 * returned sale number is written to the order before printing so that it appears on the slip.
 * CheckResult becomes 1 only after a successful save and print.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using SelriLio;
using TorvaniaDB;
using ValnoVia;

namespace MileDor
{
    /// <summary>
    /// 结账：显示销售单，确认后保存（/api/shop/saveSale，type 0）并打印 A6 销售单；成功时 CheckResult 为 1。
    /// </summary>
    public class BoxSaleDialog : Form
    {
        /// <summary>
        /// Read by the caller after the dialog closes. It stays 0 when the user cancels or the save
        /// fails.
        /// </summary>
        public int CheckResult = 0;
        private OrderInfo order;
        private WebOrderInfo webOrder;
        private List<OrderItemInfo> items;
        private List<WebGoodsInfo> webItems;
        /// <summary>
        /// Shared cursor into items across PrintPage calls. Each page continues where the previous
        /// one stopped.
        /// </summary>
        private int printIndex = 0;
        private Label label_customer;
        private Label label_money;
        private Panel panel_items;
        private SaleShowBox saleShowBox1;
        private PButton pButton_ok;
        private PButton pButton_cancel;
        private PrintDocument print_order;

        public BoxSaleDialog()
        {
            InitializeComponent();
        }

        public void setOrderInfo(OrderInfo _order, WebOrderInfo _webOrder, List<OrderItemInfo> _items, List<WebGoodsInfo> _webItems)
        {
            order = _order;
            webOrder = _webOrder;
            items = _items;
            webItems = _webItems;
            label_customer.Text = "客户：" + order.Customer_name + "    日期：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            label_money.Text = "金额：" + order.Total_money + "    三轮车费：" + order.Sanlun + "    出场费：" + order.Chuchang + "    尾数：" + order.Weishu
                + "\n实收：" + order.Pay_money + "    前欠：" + order.Pre_owe_money + "    本欠：" + order.Owe_money + "    总欠：" + order.All_owe_money;
            DataTable dt = QTool.MakeTable(new OrderItemInfo());
            foreach (OrderItemInfo item in items)
            {
                dt.Rows.Add(QTool.EntityTable(dt, item));
            }
            saleShowBox1.setData(dt);
        }

        private void pButton_ok_Click(object sender, EventArgs e)
        {
            // The goods list travels as a JSON string inside the web order. It is rebuilt from
            // webItems on every attempt.
            webOrder.goodsList = JsonConvert.SerializeObject(webItems);
            Hashtable hd = new Hashtable();
            hd.Add("userId", TorvaniaData.LoginID);
            hd.Add("sessionId", TorvaniaData.SessionId);
            hd.Add("sessionType", "1");
            string res = QTool.PostForm(TorvaniaData.RootURL + "/api/shop/saveSale", TorvaniaData.transData(webOrder), hd, "POST", null, null, null, 20000);
            dynamic json = JsonConvert.DeserializeObject<dynamic>(res);
            if ((int)json.code != 10000)
            {
                // On a failure code the dialog stays open and nothing is printed, so the user can
                // try again or cancel.
                TorvaniaData.ShowBox("开单失败" + json.msg);
                return;
            }
            // Must happen before Print, because the slip header draws order.Order_number.
            order.Order_number = json.data.saleSn;
            // Reset so that the print starts from the first item even if an earlier print job
            // already moved the cursor.
            printIndex = 0;
            print_order.Print();
            CheckResult = 1;
            TorvaniaData.ShowBox("记账成功，点击确定继续");
            Close();
        }

        private void pButton_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A6 销售单：抬头、客户与单号，每页 12 行商品，末页合计，页脚为费用、欠款与档口地址。
        /// 坐标以磅（1/72 英寸）为单位，排在 A6 纸（297×419 磅）内。
        /// </summary>
        private void print_order_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            g.PageUnit = GraphicsUnit.Point;
            Font big = new Font("微软雅黑", 11f, FontStyle.Bold);
            Font font = new Font("微软雅黑", 7f);
            WebShopSaleReportInfo doc = TorvaniaData._SALEBILL_;
            g.DrawString(doc.documentTitle + "  " + doc.titleSupplement, font, Brushes.Black, 6, 6);
            g.DrawString(doc.coName, big, Brushes.Black, 6, 20);
            g.DrawString("单号:" + order.Order_number, font, Brushes.Black, 180, 24);
            g.DrawString("销售单", big, Brushes.Black, 120, 40);
            g.DrawString("客户：" + order.Customer_name, font, Brushes.Black, 6, 62);
            g.DrawString("日期：" + DateTime.Now.ToString("yyyy-MM-dd"), font, Brushes.Black, 180, 62);
            string[] heads = { "商品名称", "件数", "重量", "单价", "包装", "过磅", "合计", "产地" };
            int[] xs = { 6, 74, 98, 124, 172, 196, 222, 254 };
            for (int i = 0; i < heads.Length; i++)
            {
                g.DrawString(heads[i], font, Brushes.Black, xs[i], 78);
            }
            g.DrawLine(Pens.Black, 4, 92, 292, 92);
            float y = 95;
            // Draws at most twelve rows per page, 14 points apart from y 95. The rows end by about
            // y 263, above the fixed footer at y 300.
            for (int n = 0; n < 12 && printIndex < items.Count; n++, printIndex++, y += 14)
            {
                OrderItemInfo it = items[printIndex];
                // 包装费按件；过磅费斤、公斤按每百重量进位，其它按件（同开单时的金额、SaleDialog 补打）
                float pack = it.Pack_fee * it.Jian_count;
                // Example: a Guo_fee of 2 on 150 斤 gives ceil(3.0) = 3. For other units, 1.5 × 3
                // pieces gives 4.5, which the int cast truncates to 4.
                int guo = (it.Unit == "斤" || it.Unit == "公斤") ? (int)Math.Ceiling(it.Guo_fee * it.Weight / 100) : (int)(it.Guo_fee * it.Jian_count);
                string[] cells = { it.Goods_name, it.Jian_count.ToString(), it.Weight.ToString(), it.Price + "元/" + it.Unit, pack.ToString(), guo.ToString(), it.Sub_total.ToString(), it.Origin };
                for (int i = 0; i < cells.Length; i++)
                {
                    g.DrawString(cells[i], font, Brushes.Black, xs[i], y);
                }
            }
            // Pages continue while items remain. The totals row is added only on the last page and
            // sums every item, not just that page's rows.
            e.HasMorePages = printIndex < items.Count;
            if (!e.HasMorePages)
            {
                g.DrawLine(Pens.Black, 4, y + 1, 292, y + 1);
                g.DrawString("合计", font, Brushes.Black, 6, y + 4);
                g.DrawString(items.Sum(x => x.Jian_count).ToString(), font, Brushes.Black, 74, y + 4);
                g.DrawString(items.Sum(x => x.Sub_total).ToString(), font, Brushes.Black, 222, y + 4);
            }
            // The fee and debt footer is drawn at fixed positions on every page.
            g.DrawString("三轮车费：" + order.Sanlun + "    出场费：" + order.Chuchang + "    尾数：" + order.Weishu + "    金额：" + order.Total_money, font, Brushes.Black, 6, 300);
            g.DrawString("前欠金额：" + order.Pre_owe_money + "    本欠金额：" + order.Owe_money + "    总欠金额：" + order.All_owe_money, font, Brushes.Black, 6, 316);
            g.DrawLine(Pens.Black, 4, 336, 292, 336);
            g.DrawString("销售地址：" + doc.shopAddress, font, Brushes.Black, 6, 344);
            g.DrawString("服务热线：" + doc.complaintName + " " + doc.complaintTel, font, Brushes.Black, 6, 360);
        }

        /// <summary>
        /// The A6 paper size uses the PaperSize units of hundredths of an inch, with zero margins.
        /// The print handler switches to points for its own coordinates.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_customer = new Label();
            this.label_money = new Label();
            this.panel_items = new Panel();
            this.saleShowBox1 = new SaleShowBox();
            this.pButton_ok = new PButton();
            this.pButton_cancel = new PButton();
            this.print_order = new PrintDocument();
            this.panel_items.SuspendLayout();
            this.SuspendLayout();
            this.label_customer.Font = new Font("微软雅黑", 10.5F);
            this.label_customer.Location = new Point(16, 12);
            this.label_customer.Size = new Size(700, 26);
            this.label_customer.Name = "label_customer";
            this.panel_items.AutoScroll = true;
            this.panel_items.Location = new Point(16, 44);
            this.panel_items.Size = new Size(728, 330);
            this.panel_items.Name = "panel_items";
            this.panel_items.Controls.Add(this.saleShowBox1);
            this.saleShowBox1.BackColor = Color.White;
            this.saleShowBox1.Location = new Point(0, 0);
            this.saleShowBox1.Size = new Size(708, 150);
            this.saleShowBox1.Name = "saleShowBox1";
            this.label_money.Font = new Font("微软雅黑", 10.5F);
            this.label_money.Location = new Point(16, 382);
            this.label_money.Size = new Size(728, 52);
            this.label_money.Name = "label_money";
            this.pButton_ok.HText = "结账并打印";
            this.pButton_ok.Location = new Point(480, 446);
            this.pButton_ok.Size = new Size(125, 39);
            this.pButton_ok.Name = "pButton_ok";
            this.pButton_ok.Click += new EventHandler(this.pButton_ok_Click);
            this.pButton_cancel.HText = "取消";
            this.pButton_cancel.Back = Color.FromArgb(144, 147, 153);
            this.pButton_cancel.Location = new Point(619, 446);
            this.pButton_cancel.Size = new Size(125, 39);
            this.pButton_cancel.Name = "pButton_cancel";
            this.pButton_cancel.Click += new EventHandler(this.pButton_cancel_Click);
            this.print_order.DefaultPageSettings.PaperSize = new PaperSize("A6", 413, 582);
            this.print_order.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            this.print_order.PrintPage += new PrintPageEventHandler(this.print_order_PrintPage);
            this.BackColor = Color.White;
            this.ClientSize = new Size(760, 500);
            this.Controls.Add(this.label_customer);
            this.Controls.Add(this.panel_items);
            this.Controls.Add(this.label_money);
            this.Controls.Add(this.pButton_ok);
            this.Controls.Add(this.pButton_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "BoxSaleDialog";
            this.Text = "结账";
            this.panel_items.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

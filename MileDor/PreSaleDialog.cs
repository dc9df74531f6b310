/*
 * Shows a pre-sale order for review and, when the user confirms, posts it to the shop's saveSale
 * endpoint. setOrderInfo must run before the dialog is used, because it stores the web order and
 * web goods that the OK handler sends. The display-only OrderInfo and OrderItemInfo values fill
 * just the labels and the item box. If the reply code is not 10000, the server's message is shown,
 * the dialog stays open and CheckResult is left as it was.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using SelriLio;
using TorvaniaDB;
using ValnoVia;

namespace MileDor
{
    /// <summary>
    /// 预开单：显示预销售单，确认后保存（/api/shop/saveSale，type 1）；成功时 CheckResult 为 1。
    /// </summary>
    public class PreSaleDialog : Form
    {
        /// <summary>
        /// Stays 0 when the dialog is cancelled, closed or the save fails.
        /// </summary>
        public int CheckResult = 0;
        private WebOrderInfo webOrder;
        private List<WebGoodsInfo> webItems;
        private Label label_customer;
        private Label label_money;
        private Panel panel_items;
        private PreSaleBox preSaleBox1;
        private PButton pButton_ok;
        private PButton pButton_cancel;

        public PreSaleDialog()
        {
            InitializeComponent();
        }

        public void setOrderInfo(OrderInfo _order, WebOrderInfo _webOrder, List<OrderItemInfo> _items, List<WebGoodsInfo> _webItems)
        {
            webOrder = _webOrder;
            webItems = _webItems;
            label_customer.Text = "客户：" + _order.Customer_name + "    单号：" + _webOrder.saleSn;
            label_money.Text = "金额：" + _order.Total_money + "    三轮车费：" + _order.Sanlun + "    出场费：" + _order.Chuchang + "    尾数：" + _order.Weishu + "    实收：" + _order.Pay_money;
            // The table's columns come from an empty OrderItemInfo, so every item row added
            // through EntityTable fits the same layout.
            DataTable dt = QTool.MakeTable(new OrderItemInfo());
            foreach (OrderItemInfo item in _items)
            {
                dt.Rows.Add(QTool.EntityTable(dt, item));
            }
            preSaleBox1.setData(dt);
        }

        private void pButton_ok_Click(object sender, EventArgs e)
        {
            // The goods travel as a JSON string inside the order, so goodsList is rebuilt from
            // webItems on every OK press.
            webOrder.goodsList = JsonConvert.SerializeObject(webItems);
            // The session values go in their own table, apart from the order's fields that
            // transData turns into the request data.
            Hashtable hd = new Hashtable();
            hd.Add("userId", TorvaniaData.LoginID);
            hd.Add("sessionId", TorvaniaData.SessionId);
            hd.Add("sessionType", "1");
            string res = QTool.PostForm(TorvaniaData.RootURL + "/api/shop/saveSale", TorvaniaData.transData(webOrder), hd, "POST", null, null, null, 20000);
            dynamic json = JsonConvert.DeserializeObject<dynamic>(res);
            // Any code other than 10000 keeps the dialog open, so the user can press OK again or
            // cancel.
            if ((int)json.code != 10000)
            {
                TorvaniaData.ShowBox("预开单失败" + json.msg);
                return;
            }
            CheckResult = 1;
            TorvaniaData.ShowBox("预开单成功");
            Close();
        }

        private void pButton_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label_customer = new Label();
            this.label_money = new Label();
            this.panel_items = new Panel();
            this.preSaleBox1 = new PreSaleBox();
            this.pButton_ok = new PButton();
            this.pButton_cancel = new PButton();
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
            this.panel_items.Controls.Add(this.preSaleBox1);
            this.preSaleBox1.BackColor = Color.White;
            this.preSaleBox1.Location = new Point(0, 0);
            this.preSaleBox1.Size = new Size(708, 150);
            this.preSaleBox1.Name = "preSaleBox1";
            this.label_money.Font = new Font("微软雅黑", 10.5F);
            this.label_money.Location = new Point(16, 382);
            this.label_money.Size = new Size(728, 52);
            this.label_money.Name = "label_money";
            this.pButton_ok.HText = "保存预销售单";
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
            this.Name = "PreSaleDialog";
            this.Text = "预开单";
            this.panel_items.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

/*
 * A customer-detail form: it searches a shop's customers, lists them as suggestions, and scrolls a
 * detail list inside a panel. On load it fills the type dropdown and routes mouse-wheel input on
 * panel2 to torvaniaBar2, whose OnSetY callback moves custDetailList1. getCustomer sends the
 * shared TorvaniaData session and shop values to the customer list endpoint and maps the JSON
 * reply to CustomerInfo objects, which showCustomer loads into customerTips1. Picking a suggestion
 * asks the server for that customer, then stores its id and shows its name in the keyword box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using SelriLio;
using TorvaniaDB;
using ValnoVia;
using Newtonsoft.Json;
using JallaVia;

namespace SelbeBex
{
    public partial class CustomerDetail : Form
    {
        private System.Windows.Forms.Panel panel1;
        private ValnoVia.DTextBox dTextBox1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label4;
        private ValnoVia.PButton pButton1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateTimePickerenddate;
        private System.Windows.Forms.DateTimePicker dateTimePickerbegindate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private ValnoVia.STextBox sTextBox_keyword;
        private ValnoVia.CustomerTips customerTips1;
        private ValnoVia.CustDetailTitle custDetailTitle1;
        private ValnoVia.CustDetailList custDetailList1;
        private ValnoVia.TorvaniaBar torvaniaBar2;
        private System.Drawing.Printing.PrintDocument print_rebill;

        List<OrderInfo> orderlist = new List<OrderInfo>();
        /// <summary>
        /// Stays 0 until a suggestion is picked and the server returns that customer's id.
        /// </summary>
        int customer_id = 0; int marginLeft = 10;
        int pagecount = 0; int pagesize = 30; int pageindex = 0;
        String mtitle = "客户欠款单";
        String msubtitle = "";
        float x_begin = 0f;
        int listindex = 0;
        private System.ComponentModel.IContainer components = null;

        public CustomerDetail()
        {
            InitializeComponent();
        }

        private void CustomerDetail_Load(object sender, EventArgs e)
        {
            // Moves the dropdown from its container onto the form and raises it, so it draws above
            // the sibling panels.
            this.dTextBox1.Parent = this;
            this.dTextBox1.BringToFront();
            // The first entry carries -1 and comes before the three typed entries, which carry 0,
            // 1 and 2.
            this.dTextBox1.AddItem("全部", -1);
            this.dTextBox1.AddItem("销售单", 0);
            this.dTextBox1.AddItem("借款单", 1);
            this.dTextBox1.AddItem("还款单", 2);
            // Wheel input over the list panel goes to the scroll bar, which then calls
            // torvaniaBar2_OnSetY with the new offset.
            panel2.MouseWheel += new MouseEventHandler(doMouseWheel_2);
            this.doEvent();
        }

        private void doMouseWheel_2(object sender, MouseEventArgs e)
        {
            this.torvaniaBar2.setDelta(e.Delta);
        }
        private void torvaniaBar2_OnSetY(int y)
        {
            // y is the list's new top edge inside panel2; scrolling down makes it more negative.
            this.custDetailList1.Location = new Point(0, y);
            // True once the list's bottom edge is within 50 pixels of the parent's bottom. With a
            // 400-pixel parent, y = -600 and a 1000-pixel list, 400 + 600 = 1000 > 950, so the bar
            // is reset with the current panel and list heights.
            if (this.custDetailList1.Parent.Height - this.custDetailList1.Location.Y > this.custDetailList1.Height - 50)
            {
                this.torvaniaBar2.setData(panel2.Height, custDetailList1.Height);
            }
        }
        private void sTextBox_keyword_doTextChanged(string txt)
        {
          
        }
        void showCustomer(List<CustomerInfo> _list)
        {
            DataTable dt = QTool.MakeTable(new CustomerInfo());
            for (int i = 0; i < _list.Count; i++)
            {
                // Customers with a null or empty name are skipped, so they never show in the
                // suggestions.
                if (string.IsNullOrEmpty(_list[i].Customer_name)) continue;
                dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
            }
            this.customerTips1.setData(dt);
        }
        public List<CustomerInfo> getCustomer(string name, string shopcode)
        {
            // Session identity goes in the request headers, apart from the form fields.
            Hashtable loginhd = new Hashtable();
            loginhd.Add("userId", TorvaniaData.LoginID);
            loginhd.Add("sessionId", TorvaniaData.SessionId);
            loginhd.Add("sessionType", "1");
            // shopId and customerStatus "1" are always sent; the name and code filters are added
            // only when non-empty, so empty arguments list every matching customer of the shop.
            List<FormItemModel> formdata = new List<FormItemModel>();
            FormItemModel shop = new FormItemModel();
            shop.Key = "shopId";
            shop.Value = TorvaniaData.ShopId.ToString();
            formdata.Add(shop);
            if (!string.IsNullOrEmpty(name))
            {
                FormItemModel namemodel = new FormItemModel();
                namemodel.Key = "customerName";
                namemodel.Value = name;
                formdata.Add(namemodel);
            }
            if (!string.IsNullOrEmpty(shopcode))
            {
                FormItemModel namemodel = new FormItemModel();
                namemodel.Key = "customerSn";
                namemodel.Value = shopcode;
                formdata.Add(namemodel);
            }
            FormItemModel orderStatus = new FormItemModel();
            orderStatus.Key = "customerStatus";
            orderStatus.Value = "1";
            formdata.Add(orderStatus);
            //返回结果字符串
            string result = TorvaniaData.Http(TorvaniaData.RootURL + @"/api/customer/listShopCustomer",
                formdata, "GET", loginhd);
            //解析结果集
            dynamic json = JsonConvert.DeserializeObject<object>(result);
            int reCode = json.code;
            
            List<CustomerInfo> customerlist = new List<CustomerInfo>();
            // Only code 10000 yields a list. Any other code returns null rather than an empty
            // list, so callers must check for null.
            if (reCode == 10000)
            {
                // Each element of data gives its customerId, customerName and customerSn; other
                // fields in the reply are ignored.
                int rowcount = json.data.Count;
                for (int i = 0; i < rowcount; i++)
                {
                    CustomerInfo customer = new CustomerInfo();
                    customer.Id = json.data[i].customerId;
                    customer.Customer_name = json.data[i].customerName;
                    customer.Customer_number = json.data[i].customerSn;
                    customerlist.Add(customer);
                }
                return customerlist;
            }
            else
            { 
                return null;
            }
           
        }

        private void sTextBox_keyword_doKeyUp(KeyEventArgs e)
        {
            
        }
      
        private void customerTips1_OnItemSelect(string id,string name)
        {
            // A lookup happens only when LoginMode is 1; in any other mode the selection does
            // nothing and the suggestions stay open.
            if (TorvaniaData.LoginMode == 1)
            {
                Hashtable loginhd = new Hashtable();
                loginhd.Add("userId", TorvaniaData.LoginID);
                loginhd.Add("sessionId", TorvaniaData.SessionId);
                loginhd.Add("sessionType", "1");
                List<FormItemModel> formdata = new List<FormItemModel>();
                FormItemModel orderId = new FormItemModel();
                orderId.Key = "customerId";
                orderId.Value = id;
                formdata.Add(orderId);
                //返回结果字符串
                string result = TorvaniaData.Http(TorvaniaData.RootURL + @"/api/customer/getCoCustomer",
                    formdata, "GET", loginhd);
                //解析结果集
                dynamic json = JsonConvert.DeserializeObject<object>(result);
                int reCode = json.code;
                // On a failed reply the suggestions close, and customer_id and the keyword text
                // keep their old values.
                if (reCode != 10000)
                {
                    this.customerTips1.Hide();
                }
                else
                {
                    // The id and name come from the server reply, not from the id and name passed
                    // in by the suggestion list.
                    this.customer_id = json.data.customerId;
                    this.sTextBox_keyword.HTxt = json.data.customerName;
                    this.customerTips1.Hide();
                }
            }
        }

    }

    
}

/*
 * Lays out and fills an inbound-bill form, then offers customer suggestions as the user types a
 * customer code. On load it stamps a minute-precision time and centres the bill and menu panels.
 * It then fills shop details and images from the shared TorvaniaData._SHOPBILL_ settings. Each
 * code change, unless the checking flag is 1, shows or hides the customerTips1 popup. The popup is
 * filled from the web API when LoginMode is 1 and from the local customers table otherwise, with
 * both paths ending in showCustomer.
 */
using System;
using System.Windows.Forms;
using ValnoVia;
using TorvaniaDB;
using System.Data;
using SelriLio;
using System.IO;
using System.Drawing;
using JallaVia;
using System.Drawing.Printing;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections;

namespace MileDor
{
    public partial class InBill : Form
    {
        private TorvaniaLine torvaniaLine1;
        private HLabel hLabel11;
        private HLabel hLabel9;
        private HLabel hLabel8;
        private STextBox sTextBox_remark;
        private STextBox sTextBox_weishu;
        private STextBox sTextBox_able;
        private HLabel hLabel4;
        private STextBox sTextBox_all_owe;
        private HLabel hLabel3;
        private STextBox sTextBox_pre_owe;
        private HLabel hLabel2;
        private HLabel hLabel1;
        private STextBox sTextBox_customername;
        private STextBox sTextBox_customercode;
        private HLabel hLabel5;
        private QCustomers customerTips1;
        private Label label1;
        private Panel panel_bill;
        private Label label2;
        private Label label33;
        private Label label30;
        private Label label28;
        private Label label27;
        private Label label26;
        private PictureBox pictureBox5;
        private Label label_time;
        private Label label25;
        private Label label22;
        private Label label19;
        private Label label18;
        private PictureBox pictureBox4;
        private Panel panel2;
        private Panel panel_menu;
        private PictureBox pictureBox3;
        private Label label17;
        private PictureBox pictureBox2;
        private Label label_mark;
        private Panel panel1;
        private Label label12;
        private InBillBox inBillBox1;
        private ALabel aLabel1;
        private PrintDocument print_inbill;
        private STextBox sTextBox_supplier;
        private QSupplier qSupplier1;
        private HLabel hLabel10;
        private STextBox sTextBox_cash;
        private HLabel hLabel6;
        private STextBox sTextBox_zfb;
        private HLabel hLabel7;
        private STextBox sTextBox_wx;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Load time as "yyyy-MM-dd HH:mm"; stays empty until InBill_Load runs.
        /// </summary>
        string rtime = "";
        int customer_id = -1;
        int checking = 0;  //检测客户信息， 如果客户信息，被后台的文字改变，则不触发datachange事件
        string billsn = "";
        int marginLeft = 200;
        int suppleirid=0;
        public InBill()
        {
            InitializeComponent();
        }

        private void InBill_Load(object sender, EventArgs e)
        {
            // The same string goes to the visible label and to inBillBox1.RTime, so both always
            // show one identical timestamp.
            rtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            label_time.Text = rtime;
            inBillBox1.RTime = rtime;
            // Layout runs before LoadInfo, because LoadInfo centres the logo inside panel_bill's
            // current width.
            doFixedBox();
            LoadInfo();
        }

        private void doFixedBox() {
            // Centres panel_bill in the form with 200 px reserved for the menu. For example, a
            // form 1400 wide with an 800-wide bill gives 400, so the bill's left edge is 200.
            int lavg_left = this.Width - panel_bill.Width - 200;
            int lavg_top = this.Height - panel_bill.Height ;
            int menu_t = this.Height - panel_menu.Height;
            panel_bill.Location = new System.Drawing.Point(lavg_left / 2, lavg_top / 2);
            // The menu sits directly right of the bill, bottom-aligned with it. With the numbers
            // above, x = 200 + 800 = 1000 and y = bill top + bill height − menu height.
            panel_menu.Location = new System.Drawing.Point(lavg_left / 2 + panel_bill.Width, panel_bill.Location.Y + panel_bill.Height - panel_menu.Height);
        }

        private void LoadInfo() {
            label18.Text = TorvaniaData._SHOPBILL_.coName;
            // Keeps only the text after the last "/". If there is no "/", LastIndexOf gives -1, so
            // the start index is 0 and the whole value is used as the file name.
            string fn = TorvaniaData._SHOPBILL_.coLogo.Substring(TorvaniaData._SHOPBILL_.coLogo.LastIndexOf("/") + 1);
            string filePath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "webimage", fn);
            // Images are read only from the local "webimage" folder beside the executable. If the
            // file is missing, the picture box keeps whatever image it already had.
            if (File.Exists(filePath))
            {
                this.pictureBox4.Image = Image.FromFile(filePath);
            }
            string qrfn = TorvaniaData._SHOPBILL_.qrUrl.Substring(TorvaniaData._SHOPBILL_.qrUrl.LastIndexOf("/") + 1);
            string qrpath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "webimage", qrfn);
            if (File.Exists(qrpath))
            {
                this.pictureBox5.Image = Image.FromFile(qrpath);
            }
            this.aLabel1.Txt  = TorvaniaData._SHOPBILL_.shopAddress;
            this.label33.Text = TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaData._SHOPBILL_.complaintTel;

            int myw = label18.Width;
            // Centres logo and company name as one group in panel_bill. Example: a panel 800 wide,
            // a logo 60 wide and a label 200 wide give x = (800 − 60 − 200) / 2 = 270. The label
            // then starts at 330.
            pictureBox4.Location = new System.Drawing.Point((panel_bill.Width - this.pictureBox4.Width - myw) / 2, pictureBox4.Location.Y);
            label18.Location = new System.Drawing.Point((this.pictureBox4.Location.X + this.pictureBox4.Width), label18.Location.Y);
               
        }

        #region 客户信息（编号/姓名）

        private void sTextBox_customercode_doTextChanged(string txt)
        {
            // Set while code elsewhere writes into the box, so programmatic text does not reopen
            // the popup.
            if (checking == 1) {
                return;
            }
            // Whitespace-only input counts as empty and just hides the suggestions.
            if (string.IsNullOrEmpty(txt.Trim()))
            {
                this.customerTips1.Hide();
            }
            else
            {
                this.customerTips1.Show();
                // Pins the popup to the top edge, 10 px left of panel2.
                this.customerTips1.Location = new Point(this.Width - this.panel2.Width - this.customerTips1.Width - 10, 0);
                this.customerTips1.BringToFront();
                if (TorvaniaData.LoginMode == 1)
                {
                    // Searches by code only: the name argument is empty, so only customerSn is
                    // sent.
                    List<CustomerInfo> rs = getCustomer("", txt.Trim());
                    // A failed API call leaves the popup showing the previous results.
                    if (rs == null)
                        return;
                    showCustomer(rs);
                    this.customerTips1.Show();
                    this.customerTips1.BringToFront();
                }
                else
                {
                    PosDB posdb = new PosDB();
                    List<CustomerInfo> _list = new List<CustomerInfo>();
                    for (int i = 0; i < 10; i++)
                    {
                        _list.Add(new CustomerInfo ());
                    }
                    // Doubles single quotes so typed text stays inside the SQL literal; for
                    // example, O'Neil becomes 'O''Neil'. The surrounding % wildcards match the
                    // code anywhere in customer_number.
                    string where = "customer_number like '%" + txt.Trim().Replace("'", "''") + "%'";
                    // Requests page 1 with a page size of 10, passing the ten blank entries built
                    // above.
                    List<CustomerInfo> rs = posdb.GetPageList<CustomerInfo>(_list, "customers", where, 10, 1);
                    showCustomer(rs);
                }
                
            }
        }

        /// <summary>
        /// Builds shopId, optional customerName and customerSn, and customerStatus=1 as GET form
        /// items. The ht table carries the login id and session id. Any non-empty argument narrows
        /// the search.
        /// </summary>
        public List<CustomerInfo> getCustomer(string name, string shopcode) {
            Hashtable ht = new Hashtable();
            ht.Add("userId", TorvaniaData.LoginID);
            ht.Add("sessionId", TorvaniaData.SessionId);
            ht.Add("sessionType", "1");
            List<FormItemModel> forms = new List<FormItemModel>();
            FormItemModel shopItem = new FormItemModel();
            shopItem.Key = "shopId";
            shopItem.Value = TorvaniaData.ShopId.ToString();
            forms.Add(shopItem);
            if (!string.IsNullOrEmpty(name))
            {
                FormItemModel nameItem = new FormItemModel();
                nameItem.Key = "customerName";
                nameItem.Value = name;
                forms.Add(nameItem);
            }
            if (!string.IsNullOrEmpty(shopcode))
            {
                FormItemModel snItem = new FormItemModel();
                snItem.Key = "customerSn";
                snItem.Value = shopcode;
                forms.Add(snItem);
            }
            FormItemModel statusItem = new FormItemModel();
            statusItem.Key = "customerStatus";
            statusItem.Value = "1";
            forms.Add(statusItem);

            string res = TorvaniaData.Http(TorvaniaData.RootURL + "/api/customer/listShopCustomer", forms, "GET", ht);
            dynamic rs = JsonConvert.DeserializeObject<dynamic>(res);
            int ncode = rs.code;
            List<CustomerInfo> _list = new List<CustomerInfo>();
            // Only response code 10000 counts as success; any other code returns null rather than
            // an empty list.
            if (ncode != 10000)
            { return null; }
            else {
                // Copies id, name and customer number from each element of the data array, in
                // response order.
                int count = rs.data.Count;
                for (int i = 0; i < count; i++) {
                    CustomerInfo info = new CustomerInfo();
                    info.Id = rs.data[i].customerId;
                    info.Customer_name = rs.data[i].customerName;
                    info.Customer_number = rs.data[i].customerSn;
                    _list.Add(info);
                }
                return _list;
            }
        }

        private void showCustomer(List<CustomerInfo> _list)
        {
            // The table's columns come from QTool.MakeTable applied to a blank CustomerInfo.
            DataTable dt = QTool.MakeTable(new CustomerInfo());
            for (int i = 0; i < _list.Count; i++)
            {
                // Entries with a null or empty Customer_name are dropped. A list of only nameless
                // entries therefore sends an empty table to the popup.
                if (string.IsNullOrEmpty(_list[i].Customer_name))
                {
                    continue;
                }
                dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
            }
            customerTips1.setData(dt);
        }
        #endregion 
    }
}

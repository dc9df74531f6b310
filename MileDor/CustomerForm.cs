/*
 * Manages customers in two modes chosen by HongData.LoginMode: when it is 1, lists, lookups and
 * saves go through HTTP endpoints with session headers, and otherwise they go through PosDB on the
 * local "customers" table. The left panel shows a keyword-filtered list in customerList1, which
 * hongBar2 scrolls inside pPanel1. The right panel edits one customer, and the shared customer_id
 * decides whether pButton2 adds or updates. In web mode, network calls run on worker threads that
 * store results in _biglist or tablelist and then hop back to the UI thread through BeginInvoke.
 * Typing in the keyword box also drives a type-ahead popup, qCustomers1, whose selection refills
 * the list.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Threading;
using HongDB;
using SelriLio;
using Newtonsoft.Json;

namespace MileDor
{
    public partial class CustomerForm : Form
    {
        /// <summary>
        /// Zero puts the side panel in add mode, and any other value is the id being edited.
        /// customerList1_OnItemSelect sets it and FormClear resets it.
        /// </summary>
        int customer_id = 0;
        /// <summary>
        /// Written by ThreadList on a worker thread and read by showList on the UI thread. It is
        /// null when the fetch threw, and showList then leaves the grid unchanged.
        /// </summary>
        List<CustomerInfo> _biglist = new List<CustomerInfo>();
        /// <summary>
        /// Nothing in this file changes pageindex, so local mode always reads page 1, the first
        /// pagesize (100) matching rows.
        /// </summary>
        int pageindex = 1;
        int pagesize = 100;
        /// <summary>
        /// Total matching rows from the last getSQLpage call.
        /// </summary>
        int count = 0;
        /// <summary>
        /// WHERE fragment written by queryString and read by getSQLpage, so queryString must run
        /// first.
        /// </summary>
        string querystring = "";
        /// <summary>
        /// Set to 1 while qCustomers1_OnItemSelect writes the chosen name into the keyword box. If
        /// that assignment raises doTextChanged, no new search starts and the popup is not
        /// reopened.
        /// </summary>
        int checking = 0;
        /// <summary>
        /// Search results written by ThreadGetCustomer and rendered by showCustomer on the UI
        /// thread.
        /// </summary>
        List<CustomerInfo> tablelist = new List<CustomerInfo>();

        /// <summary>
        /// Parameterless delegate used by showList and showCustomer to re-run themselves on the UI
        /// thread.
        /// </summary>
        public delegate void VInvoke();

        public CustomerForm()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
           
        }
        #region 测试数据
        public void setMoData()
        {
            List<CustomerInfo> ls = new List<CustomerInfo>();
            for (int i = 0; i < 100;i++ )
            {
                CustomerInfo ci = new CustomerInfo();
                ci.Id = i;
                ci.Contact = "张先生";
                ci.Customer_name = "客户" + i;
                ci.Customer_number = (i).ToString("000");
                ci.Unpay_money = 0;
                ci.Max_limit = 1000;
                ci.Mobile = "13800000000";
                ci.Status = "启用";
                ls.Add(ci);
            }
            DataTable dt = QTool.MakeTable(new CustomerInfo());
            for (int i = 0; i < ls.Count; i++)
            {
                dt.Rows.Add(QTool.EntityTable(dt, ls[i]));
            }
            customerList1.setData(dt);
        }
        #endregion

        /// <summary>
        /// The list is filled before the wheel handler and box sizes are set. Wheel deltas over
        /// pPanel1 go to hongBar2, which moves the list through OnSetY.
        /// </summary>
        private void CustomerForm_Load(object sender, EventArgs e)
        {
            loadData();
            this.pPanel1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.doMouseWheel);
            customerList1.setBox(pPanel1.Height, customerList1.Height);

        }
        private void doMouseWheel(object sender, MouseEventArgs e)
        {
            // hongBar2 turns the wheel delta into a new offset and reports it back through
            // hongBar2_OnSetY.
            hongBar2.setDelta(e.Delta);
            
           
        }
        private void customerList1_OnSetY(int y)
        {
             
        }
  

        /// <summary>
        /// Branches first on customer_id (add or update), then on LoginMode. The web branches
        /// return early, so the FormClear at the end runs only for local saves.
        /// </summary>
        private void pButton2_Click(object sender, EventArgs e)
        {
            if (customer_id == 0)
            {//add
                if (HongData.LoginMode == 1)
                {//网上
                    WebInsertCustomer();
                    return;
                }
                //本地
                PosDB pdb = new PosDB();
                CustomerInfo ci = new CustomerInfo();
                ci.Contact = this.sTextBox_contact.HTxt;
                ci.Customer_name = this.sTextBox_name.HTxt;
                // The credit limit text is converted with toFixFloat before storing.
                ci.Max_limit = QTool.toFixFloat(this.sTextBox_shou.HTxt);
                ci.Mobile = this.sTextBox_mobile.HTxt;
                ci.Status = "启用";
                // InsertData returning -1 is treated as failure, and any other value as success.
                int id=pdb.InsertData("customers", ci);
                if (id == -1)
                {
                    HongData.ShowBox("新增失败");
                }
                else
                {
                    HongData.ShowBox("新增成功");
                }
                // The list is reloaded whether the insert succeeded or not.
                loadData();
            }
            else
            {//update
                if (HongData.LoginMode == 1)
                {//网上
                    WebUpdateLimit();
                    return;
                }
                //本地
                PosDB pdb = new PosDB();
                CustomerInfo ci = new CustomerInfo();
                // The update is keyed by customer_id, and Status is written again with the same
                // value used on insert.
                ci.Id = customer_id;
                ci.Contact = this.sTextBox_contact.HTxt;
                ci.Customer_name = this.sTextBox_name.HTxt;
                ci.Max_limit = QTool.toFixFloat(this.sTextBox_shou.HTxt);
                ci.Mobile = this.sTextBox_mobile.HTxt;
                ci.Status = "启用";
                pdb.UpdateData("customers", ci);
                HongData.ShowBox("修改完成");
                loadData();
            }
            // Reached by local add and local update alike, returning the panel to add mode.
            FormClear();
        }
        /// <summary>
        /// Posts shop id, name, contact, credit limit and phone as form fields. The limit is sent
        /// as raw text, while local mode converts it with toFixFloat. Only reply code 10000 counts
        /// as success, which clears the panel but does not reload the list.
        /// </summary>
        private void WebInsertCustomer()
        {
            Hashtable headers = new Hashtable();
            headers.Add("userId", HongData.LoginID);
            headers.Add("sessionId", HongData.SessionId);
            headers.Add("sessionType", "1");
            List<FormItemModel> paramList = new List<FormItemModel>();
            FormItemModel fi = new FormItemModel();
            fi.Key = "shopId"; fi.Value = HongData.ShopId.ToString();
            paramList.Add(fi);
            FormItemModel fi2 = new FormItemModel();
            fi2.Key = "customerName"; fi2.Value = this.sTextBox_name.HTxt;
            paramList.Add(fi2);
            FormItemModel fi3 = new FormItemModel();
            fi3.Key = "contactsName"; fi3.Value = this.sTextBox_contact.HTxt;
            paramList.Add(fi3);
            FormItemModel fi4 = new FormItemModel();
            fi4.Key = "creditLimit"; fi4.Value = this.sTextBox_shou.HTxt;
            paramList.Add(fi4);
            FormItemModel fi5 = new FormItemModel();
            fi5.Key = "contactsTel"; fi5.Value = this.sTextBox_mobile.HTxt;
            paramList.Add(fi5);
           
            // The response text is parsed as dynamic JSON, and its code field decides the outcome.
            string ret = QTool.PostForm(HongData.RootURL + "/api/customer/saveCoCustomer", paramList, headers, "POST");
            dynamic reply = JsonConvert.DeserializeObject(ret);
            int code = reply.code;
            if (code == 10000)
            {
                HongData.ShowBox("成功");
                FormClear();
            }
            else
            {
                HongData.ShowBox("失败");
            }
        }
        /// <summary>
        /// Sends only shopId, customerId and creditLimit, so a web-mode edit changes just the
        /// credit limit. That is the one field customerList1_OnItemSelect leaves enabled. On
        /// success the list reloads, but the panel stays in update mode because FormClear is not
        /// called.
        /// </summary>
        private void WebUpdateLimit()
        {
            Hashtable headers = new Hashtable();
            headers.Add("userId", HongData.LoginID);
            headers.Add("sessionId", HongData.SessionId);
            headers.Add("sessionType", "1");
            List<FormItemModel> paramList = new List<FormItemModel>();
            FormItemModel fi = new FormItemModel();
            fi.Key = "shopId"; fi.Value = HongData.ShopId.ToString();
            paramList.Add(fi);
            FormItemModel fi2 = new FormItemModel();
            fi2.Key = "customerId"; fi2.Value = customer_id.ToString();
            paramList.Add(fi2);
            FormItemModel fi3 = new FormItemModel();
            fi3.Key = "creditLimit"; fi3.Value = this.sTextBox_shou.HTxt;
            paramList.Add(fi3);
            string ret = QTool.PostForm(HongData.RootURL + "/api/customer/updateCustomerCreditLimit", paramList, headers, "POST");
            dynamic reply = JsonConvert.DeserializeObject(ret);
            int code = reply.code;
            if (code == 10000)
            {
                HongData.ShowBox("成功");
                loadData();
            }
            else
            {
                HongData.ShowBox("失败");
            }
        }
        /// <summary>
        /// Empties the four boxes, sets customer_id to 0 and restores the button caption the
        /// designer sets. The boxes' Enabled flags are left as they are.
        /// </summary>
        private void FormClear()
        {
            this.sTextBox_contact.HTxt = "";
            this.sTextBox_mobile.HTxt = "";
            this.sTextBox_name.HTxt = "";
            this.sTextBox_shou.HTxt = "";
            customer_id = 0;
            this.pButton2.HText = "添加";
        }


        private void pButton1_Click(object sender, EventArgs e)
        {
            loadData();
        }

        /// <summary>
        /// Web mode starts a worker thread and returns at once, so the list is filled later by
        /// showList. Local mode rebuilds querystring from the keyword and reads the page
        /// synchronously.
        /// </summary>
        private void loadData()
        {
            if (HongData.LoginMode == 1)
            {//网上
                Thread td = new Thread(new ThreadStart(ThreadList));
                td.Start();
                return;
            }

            string keyword = this.sTextBox_keyword.HTxt;
            queryString(keyword);
            getSQLpage(pageindex, pagesize);
        }
        /// <summary>
        /// Any exception becomes a null _biglist. A null from getCustomerList for a non-10000 code
        /// has the same effect: showList keeps the old rows.
        /// </summary>
        private void ThreadList()
        {
            try
            {
                _biglist = getCustomerList();
            }
            catch (Exception)
            {
                _biglist = null;
            }
            showList();
        }
        /// <summary>
        /// Builds a GET request for the shop's customers, adding customerName only when the keyword
        /// is not empty. customerStatus is always "-2". Each element of reply.data becomes a
        /// CustomerInfo, with its status mapped through IntToStatus and its arrears copied.
        /// </summary>
        private List<CustomerInfo> getCustomerList()
        {
            Hashtable headers = new Hashtable();
            headers.Add("userId", HongData.LoginID);
            headers.Add("sessionId", HongData.SessionId);
            headers.Add("sessionType", "1");

            List<FormItemModel> paramList = new List<FormItemModel>();
            FormItemModel fi = new FormItemModel();
            fi.Key = "shopId"; fi.Value = HongData.ShopId.ToString();
            paramList.Add(fi);
            if (!string.IsNullOrEmpty(this.sTextBox_keyword.HTxt))
            {
                FormItemModel fi2 = new FormItemModel();
                fi2.Key = "customerName"; fi2.Value = this.sTextBox_keyword.HTxt;
                paramList.Add(fi2);
            }
            FormItemModel fi3 = new FormItemModel();
            fi3.Key = "customerStatus"; fi3.Value = "-2";
            paramList.Add(fi3);
            string ret = HongData.Http(HongData.RootURL + "/api/customer/listShopCustomer", paramList, "GET", headers);
            dynamic reply = JsonConvert.DeserializeObject(ret);
            int code = reply.code;
            List<CustomerInfo> ls = new List<CustomerInfo>();
            if (code != 10000)
            {
                // A failure code yields null rather than an empty list.
                return null;
            }
            int count = reply.data.Count;
            for (int i = 0; i < count; i++)
            {
                CustomerInfo ci = new CustomerInfo();
                ci.Id = reply.data[i].customerId;
                ci.Customer_number = reply.data[i].customerSn;
                ci.Customer_name = reply.data[i].customerName;
                ci.Max_limit = reply.data[i].creditLimit;
                ci.Contact = reply.data[i].contactsName;
                ci.Mobile = reply.data[i].contactsTel;
                ci.Status = HongData.IntToStatus(reply.data[i].customerStatus);
                ci.Unpay_money = reply.data[i].totalArrears;
                ls.Add(ci);
            }
            return ls;
        }

        /// <summary>
        /// Fetches one customer by id, also sending the keyword as customerName when it is not
        /// empty. It returns null on a non-10000 code. Status is assigned directly here, not
        /// through IntToStatus, and arrears are not read.
        /// </summary>
        private CustomerInfo getCustomerInfo(int id)
        {
            Hashtable headers = new Hashtable();
            headers.Add("userId", HongData.LoginID);
            headers.Add("sessionId", HongData.SessionId);
            headers.Add("sessionType", "1");

            List<FormItemModel> paramList = new List<FormItemModel>();
            FormItemModel fi = new FormItemModel();
            fi.Key = "shopId"; fi.Value = HongData.ShopId.ToString();
            paramList.Add(fi);
            if (!string.IsNullOrEmpty(this.sTextBox_keyword.HTxt))
            {
                FormItemModel fi2 = new FormItemModel();
                fi2.Key = "customerName"; fi2.Value = this.sTextBox_keyword.HTxt;
                paramList.Add(fi2);
            }
            FormItemModel fi3 = new FormItemModel();
            fi3.Key = "customerId"; fi3.Value = id.ToString();
            paramList.Add(fi3);
            string ret = HongData.Http(HongData.RootURL + "/api/customer/getShopCustomer", paramList, "GET", headers);
            dynamic reply = JsonConvert.DeserializeObject(ret);
            int code = reply.code;
            List<CustomerInfo> ls = new List<CustomerInfo>();
            if (code != 10000)
            {
                return null;
            }

            CustomerInfo ci = new CustomerInfo();
            ci.Id = reply.data.customerId;
            ci.Customer_number = reply.data.customerSn;
            ci.Customer_name = reply.data.customerName;
            ci.Max_limit = reply.data.creditLimit;
            ci.Contact = reply.data.contactsName;
            ci.Mobile = reply.data.contactsTel;
            ci.Status = reply.data.customerStatus;
            return ci;
        }


        /// <summary>
        /// Counts matching rows, then clears the grid with setData(null) when the count does not
        /// reach the first row of the requested page. With pagesize 100: count 80 on page 2 gives
        /// 80 &lt;= 100, so the grid is cleared; count 150 on page 2 passes and page 2 is read;
        /// count 0 on page 1 gives 0 &lt;= 0, so the grid is cleared.
        /// </summary>
        private void getSQLpage(int _pageindex, int _pagesize)
        {
            PosDB pdb = new PosDB();
            count = pdb.getCount("customers", querystring);
            if (count >= _pageindex * _pagesize)
            {//足够
            }
            else
            {
                if (count <= (_pageindex - 1) * _pagesize)
                {
                    customerList1.setData(null);
                    return;
                }
            }
            int page = count / pagesize;
            if ((count % pagesize) > 0) { page++; }
            List<CustomerInfo> ls = new List<CustomerInfo>();
            // GetPageList is handed _pagesize fresh CustomerInfo instances along with the table
            // name, the filter and the page numbers.
            for (int i = 0; i < _pagesize; i++)
            {
                ls.Add(new CustomerInfo());
            }
            List<CustomerInfo> pagelist = pdb.GetPageList<CustomerInfo>(ls, "customers", querystring, _pagesize, _pageindex);
            DataTable dt = QTool.MakeTable(new CustomerInfo());
            for (int i = 0; i < pagelist.Count; i++)
            {
                // Rows with an empty Customer_name are left out of the table.
                if (string.IsNullOrEmpty(pagelist[i].Customer_name)) { continue; }
                dt.Rows.Add(QTool.EntityTable(dt, pagelist[i]));
            }
            customerList1.setData(dt);
        }

        /// <summary>
        /// An empty keyword gives "rowid&gt;0", which matches every row. Otherwise it is a
        /// substring LIKE on customer_name with single quotes doubled, so O'Neil becomes O''Neil
        /// inside the literal.
        /// </summary>
        private void queryString(string _keyword)
        {
            if (string.IsNullOrEmpty(_keyword))
            {
                querystring = "rowid>0";
            }
            else
            {
                querystring = " customer_name like '%" + _keyword.Replace("'", "''") + "%'  ";
            }
        }

        /// <summary>
        /// When called from a worker thread, it queues itself through BeginInvoke and returns. The
        /// queued call then builds the DataTable from _biglist on the UI thread.
        /// </summary>
        private void showList()
        {
            if (customerList1.InvokeRequired)
            {
                VInvoke vinvo = new VInvoke(showList);
                this.BeginInvoke(vinvo);
                return;
            }
            List<CustomerInfo> ls = _biglist;
            // A null list, from a failed or rejected fetch, keeps the rows already shown.
            if (ls == null) { return; }
            DataTable dt = QTool.MakeTable(new CustomerInfo());
            for (int i = 0; i < ls.Count; i++)
            {
                if (string.IsNullOrEmpty(ls[i].Customer_name)) { continue; }
                dt.Rows.Add(QTool.EntityTable(dt, ls[i]));
            }
            customerList1.setData(dt);
            
        }

        /// <summary>
        /// Raised by the four edit boxes through OnNext. Sending Tab moves focus to the next
        /// control in tab order.
        /// </summary>
        public void doNext()
        {
            SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Loads the chosen customer into the side panel and switches pButton2 to update mode. Web
        /// mode disables name, mobile and contact so only the credit limit can be edited. Local
        /// mode leaves the Enabled flags unchanged.
        /// </summary>
        private void customerList1_OnItemSelect(string id, string name)
        {
             
            CustomerInfo ci = new CustomerInfo();
            if (HongData.LoginMode == 1)
            {//网上
                this.sTextBox_name.Enabled = false;
                this.sTextBox_mobile.Enabled = false;
                this.sTextBox_contact.Enabled = false;

                ci = getCustomerInfo(HongData.toInt(id));
                // On a failed fetch the panel keeps its previous contents and customer_id.
                if (ci == null) { return; }
                this.sTextBox_name.HTxt = ci.Customer_name;
                this.sTextBox_shou.HTxt = ci.Max_limit.ToString();
                this.sTextBox_contact.HTxt = ci.Contact;
                this.sTextBox_mobile.HTxt = ci.Mobile;
                this.customer_id = ci.Id;
                this.pButton2.HText = "修改";
                return;
            }
            //本地
            PosDB pdb = new PosDB();
            
            // The id string is converted with HongData.toInt and inserted into the "id=" filter.
            ci = pdb.getData<CustomerInfo>(ci, "customers", "id=" + HongData.toInt(id));
            this.sTextBox_name.HTxt = ci.Customer_name;
            this.sTextBox_shou.HTxt = ci.Max_limit.ToString();
            this.sTextBox_contact.HTxt = ci.Contact;
            this.sTextBox_mobile.HTxt = ci.Mobile;
            this.customer_id = ci.Id;
            this.pButton2.HText = "修改";
        }



        /// <summary>
        /// Returns to add mode and re-enables the three boxes that the designer and web-mode
        /// selection disable, so a new customer can be typed.
        /// </summary>
        private void pButton3_Click(object sender, EventArgs e)
        {

            FormClear();
            this.sTextBox_name.Enabled = true;
            this.sTextBox_mobile.Enabled = true;
            this.sTextBox_contact.Enabled = true;
        }

        /// <summary>
        /// Moves the list to the offset reported by the scrollbar. When the parent's height minus
        /// the list's top exceeds the list height minus 50, the sizes are sent to hongBar2 again.
        /// Example: parent 377, y -300, list 700 gives 677 &gt; 650, so setData runs.
        /// </summary>
        private void hongBar2_OnSetY(int y)
        {
            customerList1.Location = new Point(1, y);
            if ((customerList1.Parent.Height - customerList1.Location.Y) > customerList1.Height - 50)
            {
                hongBar2.setData(pPanel1.Height, customerList1.Height);
            }
        }
        /// <summary>
        /// Runs when the list's size changes, and does nothing while pPanel1 is under 10 px tall.
        /// The bar is placed 17 px from panel1's right edge at top 120, matching pPanel1's top,
        /// with pPanel1's height.
        /// </summary>
        private void customerList1_Resize(object sender, EventArgs e)
        {
            if (pPanel1.Height < 10)
            {
                return;
            }
            hongBar2.Location = new Point(panel1.Width - 17, 120);
            hongBar2.Height = pPanel1.Height;
            // A list taller than the viewport shows the bar with fresh sizes. Otherwise the list
            // snaps back to the top and the bar hides.
            if (customerList1.Height > pPanel1.Height)
            {
                hongBar2.setData(pPanel1.Height, customerList1.Height);
                hongBar2.Height = pPanel1.Height;
                hongBar2.Show();
            }
            else
            {
                customerList1.Location = new Point(1, 0);
                hongBar2.Hide();
            }
        }


        /// <summary>
        /// Up and Down move the popup's highlight only while it is visible, and focus then returns
        /// to the keyword box.
        /// </summary>
        private void sTextBox_keyword_doKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (qCustomers1.Visible)
                {
                    qCustomers1.doUp();
                    sTextBox_keyword.doFoucs();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                if (qCustomers1.Visible)
                {
                    qCustomers1.doDown();
                    sTextBox_keyword.doFoucs();
                }
            }
        }

        /// <summary>
        /// Type-ahead runs only in web mode. Whitespace-only text hides the popup, and any other
        /// change starts a search thread.
        /// </summary>
        private void sTextBox_keyword_doTextChanged(string txt)
        {
            if (HongData.LoginMode == 1)
            {
                if (checking == 1)
                {
                    return;
                }
                if (string.IsNullOrEmpty(txt.Trim()))
                {
                    qCustomers1.Hide();
                    return;
                }

                Thread td = new Thread(new ThreadStart(ThreadGetCustomer));
                td.Start();
            }
        }
        /// <summary>
        /// Searches across the company (coId) rather than the shop, and maps only id, number and
        /// name for the popup.
        /// </summary>
        public List<CustomerInfo> getCustomer(string name)
        {
            Hashtable headers = new Hashtable();
            headers.Add("userId", HongData.LoginID);
            headers.Add("sessionId", HongData.SessionId);
            headers.Add("sessionType", "1");

            List<FormItemModel> paramList = new List<FormItemModel>();
            FormItemModel fi = new FormItemModel();
            fi.Key = "coId"; fi.Value = HongData.CompanyId.ToString();
            paramList.Add(fi);
            if (!string.IsNullOrEmpty(name))
            {
                FormItemModel fi2 = new FormItemModel();
                fi2.Key = "keywords"; fi2.Value = name;
                paramList.Add(fi2);
            }
            string ret = HongData.Http(HongData.RootURL + "/api/customer/searchCustomer", paramList, "GET", headers);
            dynamic reply = JsonConvert.DeserializeObject(ret);
            int code = reply.code;
            List<CustomerInfo> ls = new List<CustomerInfo>();
            if (code != 10000)
            {
                return null;
            }

            int count = reply.data.Count;
            for (int i = 0; i < count; i++)
            {
                CustomerInfo ci = new CustomerInfo();
                ci.Id = reply.data[i].customerId;
                ci.Customer_number = reply.data[i].customerSn;
                ci.Customer_name = reply.data[i].customerName;
                ls.Add(ci);
            }
            return ls;
        }

        private void showCustomer()
        {
            // Asked of the form: the popup is still hidden, has no window yet and so (under Mono)
            // would not report a call from the search thread.
            if (this.InvokeRequired)
            {
                VInvoke vinvo = new VInvoke(showCustomer);
                this.BeginInvoke(vinvo);
                return;
            }
            // Builds the popup's table from tablelist, skipping nameless entries, then shows it
            // above the list.
            List<CustomerInfo> ls = tablelist;
            DataTable dt = QTool.MakeTable(new CustomerInfo());
            for (int i = 0; i < ls.Count; i++)
            {
                if (string.IsNullOrEmpty(ls[i].Customer_name)) { continue; }
                dt.Rows.Add(QTool.EntityTable(dt, ls[i]));
            }
            qCustomers1.setData(dt);
            qCustomers1.Show();
            qCustomers1.BringToFront();
        }

        /// <summary>
        /// Runs on a worker thread with the trimmed keyword. A null result leaves tablelist and the
        /// popup as they were.
        /// </summary>
        private void ThreadGetCustomer()
        {
            string name = sTextBox_keyword.HTxt;
            List<CustomerInfo> ls = getCustomer(name.Trim());
            if (ls == null) { return; }
            tablelist = ls;
            this.showCustomer();
        }
        

        /// <summary>
        /// The keyword box's OnNext asks qCustomers1 to select its current item.
        /// </summary>
        private void sTextBox_keyword_OnNext()
        {
            qCustomers1.doSelect();
        }

        /// <summary>
        /// The checking flag brackets only the name assignment. Hiding the popup and calling
        /// loadData then refill the list, filtered by the chosen name now in the keyword box.
        /// </summary>
        private void qCustomers1_OnItemSelect(string id, string name)
        {
            checking = 1;
            sTextBox_keyword.HTxt = name;
            checking = 0;
            qCustomers1.Hide();
            loadData();
        }

        /// <summary>
        /// Passes the viewport height and the list's current offset to the list after each move.
        /// </summary>
        private void customerList1_LocationChanged(object sender, EventArgs e)
        {
            customerList1.setPosition(customerList1.Parent.Height, customerList1.Location.Y);
        }

    }
}

/*
 * Shows a shop's pre-sale orders from the web API in a list form, and lets the user filter them by
 * customer, delete one or pass one on as a command. On load, on ReFreshData, after a delete and
 * after a customer pick, getWebOrder requests the orders that match the keyword box text, and
 * showList turns them into a DataTable for salePreList1. Typing in the keyword box starts a worker
 * thread that searches customers. showCustomer then moves back to the UI thread to fill and raise
 * the qCustomers1 popup. Picking a customer writes the name into the box while the checking flag
 * is raised, then reloads the orders. A second path, loadData and getSQLpage, pages the local
 * pre_orders table into the same list.
 */
using HongDB;
using ValnoVia;
using SelriLio;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace MileDor
{
    public class PreSaleQuery : Form
    {
        private SalePreTitle salePreTitle1;
        private SalePreList salePreList1;
        private PPanel pPanel1;
        /// <summary>
        /// Paging state and the last row total, used only by the SQLite path in getSQLpage.
        /// </summary>
        private int pageindex = 1, pagesize = 100, count = 0; 
        /// <summary>
        /// Filter text handed to PosDB; queryString sets it.
        /// </summary>
        private string querystring = "";
        private HLabel hLabel1;
        private QCustomers qCustomers1;
        private Label label14;
        private STextBox sTextBox_keyword;
        /// <summary>
        /// checking is 1 only while qCustomers1_OnItemSelect writes into the keyword box.
        /// customerid is -1 until a customer is picked.
        /// </summary>
        private int checking, customerid;
        /// <summary>
        /// Written by the search worker thread and read on the UI thread by showCustomer.
        /// </summary>
        List<CustomerInfo> tablelist = new List<CustomerInfo>();
        private IContainer components = null;

        /// <summary>
        /// Lets showCustomer pass itself to BeginInvoke.
        /// </summary>
        public delegate void VInvoke();

        public PreSaleQuery()
        {
            InitializeComponent();
            // These defaults mean that no customer is picked and that text changes trigger
            // searches.
            checking = 0;
            customerid = -1;
        }

        private void pPanel1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void salePreTitle1_Load(object sender, EventArgs e)
        {
        }

        private void PreSaleQuery_Load(object sender, EventArgs e)
        {
            showList(getWebOrder());
        }
        /// <summary>
        /// 获取网络订单
        /// </summary>
        /// <returns></returns>
        private List<SelriLio.OrderInfo> getWebOrder()
        {
            Hashtable header_par = new Hashtable();
            // getWebOrder, deleteOrder and getCustomer all send these same three session headers.
            header_par.Add("userId", HongData.LoginID);
            header_par.Add("sessionId", HongData.SessionId);
            header_par.Add("sessionType", "1");

            List<FormItemModel> @params = new List<FormItemModel>();
            FormItemModel fim = new FormItemModel();
            fim.Key = "shopId";
            fim.Value = HongData.ShopId.ToString();
            @params.Add(fim);
            fim = new FormItemModel();
            fim.Key = "keywords";
            // The keyword box text is sent as is. After a customer pick it holds that customer's
            // name, which narrows the orders to that name.
            fim.Value = sTextBox_keyword.HTxt;
            @params.Add(fim);
            fim = new FormItemModel();
            fim.Key = "orderType";
            fim.Value = "-1";
            @params.Add(fim);

            //参数一：http请求链接
            //参数二：请求参数的字符
            //参数三：请求方式
            //参数四：请求头

            string _result = HongData.Http(HongData.RootURL + "/api/shop/getOrderNumberAndPreSaleOrder", @params, "GET", header_par);
            dynamic ob = JsonConvert.DeserializeObject<dynamic>(_result);
            int code = (int)ob.code;
            List<SelriLio.OrderInfo> orinfo = new List<SelriLio.OrderInfo>();
            // 10000 is the only code treated as success. Any other code returns null, which
            // showList shows as an empty list.
            if (code != 10000)
            {
                return null;
            }
            else
            {
                int count = (int)ob.data.preSaleOrderList.Count;
                for (int i = 0; i < count; i++)
                {
                    SelriLio.OrderInfo row = new SelriLio.OrderInfo();
                    // Id is the 1-based position in the response, not a server id.
                    row.Id = (int)i + 1;
                    row.Order_number = (string)ob.data.preSaleOrderList[i].saleSn;
                    row.Customer_name = (string)ob.data.preSaleOrderList[i].customerName;
                    row.Opman = (string)ob.data.preSaleOrderList[i].operatorName;
                    // The API value is multiplied by 1000 before TimeStampToDateTime converts it,
                    // so 1234 becomes 1234000.
                    long ss = (long)ob.data.preSaleOrderList[i].createTime * 1000;
                    row.Saletime = HongData.TimeStampToDateTime(ss).ToString("yyyy-MM-dd HH:mm:ss");
                    orinfo.Add(row);
                }
                return orinfo;
            }
        }
        /// <summary>
        /// 获取SQLite数据
        /// </summary>
        private void loadData()
        {
            // queryString must run first, because getSQLpage reads querystring for both the count
            // and the page query.
            this.queryString();
            this.getSQLpage(pageindex, pagesize);
        }

        /// <summary>
        /// 获取SQLite订单
        /// </summary>
        /// <param name="_pageindex">页码</param>
        /// <param name="_pagesize">每页数据</param>
        private void getSQLpage(int _pageindex, int _pagesize)
        {
            PosDB db = new PosDB();
            count = db.getCount("pre_orders", querystring);
            hLabel1.Txt = "预销售单：" + count.ToString() + "张";
            // The page is filled when at least one row lies beyond the earlier pages. For example,
            // with page 1, size 100 and count 30, 30 > 0 holds.
            if (count >= _pageindex * _pagesize || count > (_pageindex - 1) * _pagesize)
            {
                int pageCount = count / pagesize;
                if (count % pagesize > 0)
                {
                    pageCount++;

                }
                List<OrderInfo> pages = new List<OrderInfo>();
                // In that example _pagesize shrinks to 30, so 30 empty OrderInfo objects are built
                // for GetPageList to receive.
                if(_pagesize > count)
                {
                    _pagesize = count;
                }
                for (int i = 0; i < _pagesize; i++)
                {
                    pages.Add(new OrderInfo());
                }
                List<OrderInfo> list = db.GetPageList<OrderInfo>(pages, "pre_orders", querystring, _pagesize, _pageindex);
                showList(list);



            }
            else
            {
                // If a page is past the end, the list is cleared.
                salePreList1.setData(null);
            }
        }
        /// <summary>
        /// 数据筛选
        /// </summary>
        private void queryString()
        {
            // Every row with a positive id is matched, newest id first.
            querystring = "id>0 order by id desc";
        }
        /// <summary>
        /// 显示数据
        /// </summary>
        /// <param name="_list"></param>
        private void showList(List<OrderInfo> _list)
        {
            if (_list == null)
            {
                // A null list, which means the web request failed, is shown as an empty table.
                _list = new List<OrderInfo>();
            }
            DataTable dt = QTool.MakeTable(new OrderInfo());
            for (int i = 0; i < _list.Count; i++)
            {
                // Rows with no order number are left out of the table.
                if (string.IsNullOrEmpty(_list[i].Order_number))
                {
                    continue;
                }
                dt.Rows.Add(QTool.EntityTable(dt, (dynamic)_list[i]));
            }
            // The label counts every list entry, including any left out above for a blank order
            // number.
            hLabel1.Txt = "预销售单：" + _list.Count.ToString() + "张";
            salePreList1.setData(dt);
        }
        public void ReFreshData()
        {
            // Public entry point that lets other code reload the orders from the server.
            showList(getWebOrder());
        }
        private void salePreList1_OnItemSelect(string id)
        {
        }

        private void salePreList1_OnCheck(string id)
        {
            HongCommand cmd = new HongCommand();
            // Code 202 with the clicked item's id in Msg is handed to
            // HongData.BDActionCommands.Command.
            cmd.Code = 202;
            cmd.Msg = id;
            cmd.Title = "销售管理";
            cmd.Name = "销售单";
            HongData.BDActionCommands.Command(cmd);
        }

        private void salePreList1_OnDelete(string id)
        {
            // Deletion runs only after the user confirms with Yes.
            if (MessageBox.Show("确定删除?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                deleteOrder(id);
            }
        }
        /// <summary>
        /// The string received is sent as the saleSn form field to deletePreSale by POST.
        /// </summary>
        private void deleteOrder(string sn)
        {
            Hashtable header_par = new Hashtable();
            header_par.Add("userId", HongData.LoginID);
            header_par.Add("sessionId", HongData.SessionId);
            header_par.Add("sessionType", "1");


            List<FormItemModel> @params = new List<FormItemModel>();

            FormItemModel fim = new FormItemModel();
            fim.Key = "saleSn";
            fim.Value = sn;
            @params.Add(fim);
            string _result = QTool.PostForm(HongData.RootURL + "/api/shop/deletePreSale", @params, header_par);
            dynamic ob = JsonConvert.DeserializeObject<dynamic>(_result);
            int code = (int)ob.code;
            if (code == 10000)
            {
                HongData.ShowBox("删除成功");
                // After a successful delete the list is fetched again from the server, so it
                // reflects the deletion.
                showList(getWebOrder());
            }
            else
            {
                HongData.ShowBox("删除失败");
            }
        }

        private void sTextBox_keyword_doTextChanged(string txt)
        {
            // A name written back by qCustomers1_OnItemSelect starts no new search.
            if (checking == 1)
            {
                return;
            }
            // Each text change starts its own thread. Several searches can overlap, and whichever
            // finishes last sets tablelist.
            System.Threading.Thread tst = new Thread(ThreadGetCustomer);//创建线程
            tst.Start();
        }
        void ThreadGetCustomer()
        {
            string keyword = sTextBox_keyword.HTxt;
            // The keyword is trimmed, so text made only of spaces searches with no keywords field.
            List<CustomerInfo> list = getCustomer(keyword.Trim());
            if(list == null)
            {
                // A failed search leaves the popup and tablelist as they were.
                return;
            }
            tablelist = list;
            showCustomer();
        }
        /// <summary>
        /// 获取客户的API
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public List<CustomerInfo> getCustomer(string name)
        {
            Hashtable header_par = new Hashtable();
            header_par.Add("userId", HongData.LoginID);
            header_par.Add("sessionId", HongData.SessionId);
            header_par.Add("sessionType", "1");

            List<FormItemModel> @params = new List<FormItemModel>();
            FormItemModel fim = new FormItemModel();
            // The search is limited to the logged-in company. keywords is added only when the name
            // is non-empty.
            fim.Key = "coId";
            fim.Value = HongData.CompanyId.ToString();
            @params.Add(fim);
            if (!string.IsNullOrEmpty(name))
            {
                fim = new FormItemModel();
                fim.Key = "keywords";
                fim.Value = name;
                @params.Add(fim);
            }
            string _result = HongData.Http(HongData.RootURL + "/api/customer/searchCustomer", @params, "GET", header_par);
            dynamic ob = JsonConvert.DeserializeObject<dynamic>(_result);
            int code = (int)ob.code;
            List<CustomerInfo> customerInfos = new List<CustomerInfo>();
            if (code != 10000)
            {
                // As with the orders, any code other than 10000 returns null.
                return null;
            }
            else
            {
                int count = (int)ob.data.Count;
                for (int i = 0; i < count; i++)
                {
                    CustomerInfo row = new CustomerInfo();
                    // Unlike the order rows, customer Id is the server's customerId.
                    // qCustomers1_OnItemSelect later parses it back with int.Parse.
                    row.Id = (int)ob.data[i].customerId;
                    row.Customer_name = (string)ob.data[i].customerName;
                    row.Customer_number = (string)ob.data[i].customerSn;
                    customerInfos.Add(row);
                }
                return customerInfos;
            }
        }
        private void showCustomer()
        {
            // The customer search finishes on a worker thread. The first call re-posts itself to
            // the form's UI thread with BeginInvoke and returns at once; only the UI-thread pass
            // builds and shows the table. The form is asked, not the hidden popup: under Mono a
            // control without a window answers false from any thread.
            if (InvokeRequired)
            {
                VInvoke vi = new VInvoke(showCustomer);
                BeginInvoke(vi);
                return;
            }
            // The list is copied to a local first, so that a worker thread replacing tablelist
            // during the loop does not affect this pass.
            List<CustomerInfo> table = tablelist;
            DataTable dt = QTool.MakeTable(new CustomerInfo());
            for (int i = 0; i < table.Count; i++)
            {
                if (string.IsNullOrEmpty(table[i].Customer_name))
                {
                    continue;
                }
                dt.Rows.Add(QTool.EntityTable(dt, (dynamic)table[i]));
            }
            qCustomers1.setData(dt);
            // The popup is added to the form last, which puts it at the back of the z-order.
            // BringToFront lifts it above the order list.
            qCustomers1.Show();
            qCustomers1.BringToFront();
        }
        private void sTextBox_keyword_doKeyUp(KeyEventArgs e)
        {
        }

        private void sTextBox_keyword_OnNext()
        {
        }

        private void qCustomers1_OnItemSelect(string id, string name)
        {
            checking = 1;
            sTextBox_keyword.HTxt = name;
            // int.Parse throws if the popup hands back a non-numeric id.
            customerid = int.Parse(id);
            checking = 0;
            // The popup is hidden before the reload, and the orders are fetched with the chosen
            // name as the keyword.
            qCustomers1.Hide();
            showList(getWebOrder());

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires the controls. qCustomers1 starts hidden and appears only through
        /// showCustomer.
        /// </summary>
        private void InitializeComponent()
        {
            this.salePreTitle1 = new ValnoVia.SalePreTitle();
            this.salePreList1 = new ValnoVia.SalePreList();
            this.pPanel1 = new ValnoVia.PPanel();
            this.hLabel1 = new ValnoVia.HLabel();
            this.qCustomers1 = new ValnoVia.QCustomers();
            this.label14 = new System.Windows.Forms.Label();
            this.sTextBox_keyword = new ValnoVia.STextBox();
            this.pPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // salePreTitle1
            // 
            this.salePreTitle1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.salePreTitle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.salePreTitle1.Location = new System.Drawing.Point(12, 56);
            this.salePreTitle1.Name = "salePreTitle1";
            this.salePreTitle1.Size = new System.Drawing.Size(773, 33);
            this.salePreTitle1.TabIndex = 0;
            this.salePreTitle1.Load += new System.EventHandler(this.salePreTitle1_Load);
            // 
            // salePreList1
            // 
            this.salePreList1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.salePreList1.BackColor = System.Drawing.Color.White;
            this.salePreList1.Location = new System.Drawing.Point(0, 0);
            this.salePreList1.Name = "salePreList1";
            this.salePreList1.Size = new System.Drawing.Size(772, 36);
            this.salePreList1.TabIndex = 1;
            this.salePreList1.OnItemSelect += new ValnoVia.SalePreList.selectInvoke(this.salePreList1_OnItemSelect);
            this.salePreList1.OnDelete += new ValnoVia.SalePreList.DeleteInvoke(this.salePreList1_OnDelete);
            this.salePreList1.OnCheck += new ValnoVia.SalePreList.CheckInvoke(this.salePreList1_OnCheck);
            // 
            // pPanel1
            // 
            this.pPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pPanel1.borderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(239)))), ((int)(((byte)(242)))));
            this.pPanel1.Controls.Add(this.salePreList1);
            this.pPanel1.Location = new System.Drawing.Point(12, 89);
            this.pPanel1.Name = "pPanel1";
            this.pPanel1.Size = new System.Drawing.Size(776, 349);
            this.pPanel1.TabIndex = 2;
            this.pPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.pPanel1_Paint);
            // 
            // hLabel1
            // 
            this.hLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hLabel1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hLabel1.HColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.hLabel1.HSpace = -4F;
            this.hLabel1.Location = new System.Drawing.Point(635, 4);
            this.hLabel1.Margin = new System.Windows.Forms.Padding(4);
            this.hLabel1.Name = "hLabel1";
            this.hLabel1.Size = new System.Drawing.Size(148, 23);
            this.hLabel1.TabIndex = 3;
            this.hLabel1.Txt = "预销售单：100张";
            // 
            // qCustomers1
            // 
            this.qCustomers1.borderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.qCustomers1.Location = new System.Drawing.Point(258, 23);
            this.qCustomers1.Name = "qCustomers1";
            this.qCustomers1.Size = new System.Drawing.Size(283, 407);
            this.qCustomers1.TabIndex = 30;
            this.qCustomers1.Visible = false;
            this.qCustomers1.OnItemSelect += new ValnoVia.QCustomers.selectInvoke(this.qCustomers1_OnItemSelect);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(98)))), ((int)(((byte)(102)))));
            this.label14.Location = new System.Drawing.Point(14, 26);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(37, 20);
            this.label14.TabIndex = 29;
            this.label14.Text = "客户";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sTextBox_keyword
            // 
            this.sTextBox_keyword.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sTextBox_keyword.HBackColor = System.Drawing.Color.White;
            this.sTextBox_keyword.HBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.sTextBox_keyword.HTxt = "";
            this.sTextBox_keyword.IsNumber = 0;
            this.sTextBox_keyword.IsPassword = 0;
            this.sTextBox_keyword.Location = new System.Drawing.Point(64, 26);
            this.sTextBox_keyword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sTextBox_keyword.Name = "sTextBox_keyword";
            this.sTextBox_keyword.Size = new System.Drawing.Size(187, 23);
            this.sTextBox_keyword.TabIndex = 28;
            this.sTextBox_keyword.OnNext += new ValnoVia.STextBox.NextInvoke(this.sTextBox_keyword_OnNext);
            this.sTextBox_keyword.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(this.sTextBox_keyword_doTextChanged);
            this.sTextBox_keyword.doKeyUp += new ValnoVia.STextBox.KeyUpInvoke(this.sTextBox_keyword_doKeyUp);
            // 
            // PreSaleQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.sTextBox_keyword);
            this.Controls.Add(this.hLabel1);
            this.Controls.Add(this.salePreTitle1);
            this.Controls.Add(this.pPanel1);
            this.Controls.Add(this.qCustomers1);
            this.Name = "PreSaleQuery";
            this.Text = "PreSaleQuery";
            this.Load += new System.EventHandler(this.PreSaleQuery_Load);
            this.pPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

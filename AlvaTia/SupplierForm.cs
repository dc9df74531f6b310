/*
 * Shows a supplier list in one of two modes. When HongData.LoginMode is 1, suppliers come from
 * HTTP GET calls sent with the session headers. Otherwise they come one page at a time from the
 * local "suppliers" table through PosDB. Both paths turn a SupplierInfo list into a DataTable
 * through QTool and pass it to supplierList1.setData, and passing null clears the list. In web
 * mode, typing in the keyword box fills the qSupplier1 dropdown, and picking an entry reloads the
 * list by that name. hongBar2 acts as a scrollbar that moves supplierList1 vertically inside
 * pPanel1.
 */
using ValnoVia;
using SelriLio;
using HongDB;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaTia
{
    public class SupplierForm : Form
    {
        private int supplier_id = 0;
        private PPanel pPanel1;
        private Panel panel1;
        private SupplierTitle supplierTitle1;
        private SupplierList supplierList1;
        /// <summary>
        /// Local paging state: pageindex counts from 1, pagesize is the number of rows per page,
        /// and count keeps the total that getCount last returned.
        /// </summary>
        private int pageindex = 1;
        private int pagesize = 100;
        private int count = 0;
        private Label label14;
        private STextBox sTextBox_keyword;
        private TorvaniaBar hongBar2;
        private QSupplier qSupplier1;
        /// <summary>
        /// Filter text that queryString builds and getSQLpage reads, so queryString has to run
        /// before each page load.
        /// </summary>
        private string querystring = "";
        private IContainer components;

        public SupplierForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Uses the same mode branch as the form's Load handler: in web mode it fetches the trimmed
        /// keyword, and otherwise it reruns the local paged query.
        /// </summary>
        private void pButton1_Click(object sender, EventArgs e)
        {
            if (HongData.LoginMode == 1)
            {
                showList(getWebSuppliers(sTextBox_keyword.HTxt.Trim()));
                return;
            }
            loadData();
        }

        /// <summary>
        /// Reloads only in web mode and does nothing in any other mode; the dropdown selection
        /// handler calls it.
        /// </summary>
        private void doEvent()
        {
            if (HongData.LoginMode == 1)
            {
                showList(this.getWebSuppliers(this.sTextBox_keyword.HTxt.Trim()));
            }
        }

        /// <summary>
        /// Calls the listSupplier endpoint with coId, supplierName and supplierStatus "-1", and
        /// sends supplierName even when it is empty. It returns null whenever the response code is
        /// not 10000, and showList then treats null as an empty list.
        /// </summary>
        private List<SupplierInfo> getWebSuppliers(string name)
        {
            Hashtable headers = new Hashtable();
            headers.Add("userId", HongData.LoginID);
            headers.Add("sessionId", HongData.SessionId);
            headers.Add("sessionType", "1");
            List<FormItemModel> formList = new List<FormItemModel>();
            FormItemModel coIdValuePair = new FormItemModel();
            coIdValuePair.Key = "coId";
            coIdValuePair.Value = HongData.CompanyId.ToString();
            formList.Add(coIdValuePair);
            FormItemModel nameValuePair = new FormItemModel();
            nameValuePair.Key = "supplierName";
            nameValuePair.Value = name;
            formList.Add(nameValuePair);
            FormItemModel firstValuePair = new FormItemModel();
            firstValuePair.Key = "supplierStatus";
            firstValuePair.Value = "-1";
            formList.Add(firstValuePair);
            string returnValue = HongData.Http(HongData.RootURL + "/api/supplier/listSupplier", formList, "GET", headers);
            // The response is read as dynamic, so each assignment below converts the JSON value to
            // the target type at run time.
            var returnData = JsonConvert.DeserializeObject<dynamic>(returnValue);
            int code = returnData.code;
            List<SupplierInfo> ret = new List<SupplierInfo>();
            if (code != 10000)
            {
                return null;
            }
            int count = returnData.data.Count;
            for (int i = 0; i < count; i++)
            {
                var s = new SupplierInfo();
                s.Id = returnData.data[i].supplierId;
                s.Supplier_name = returnData.data[i].supplierName;
                s.Supplier_code = returnData.data[i].supplierSn;
                s.Short_name = returnData.data[i].supplierName;
                s.Contact = returnData.data[i].contactsName;
                s.Mobile = returnData.data[i].contactsTel;
                // paymentType selects how Pay_time is built from paymentTime, as traced in the
                // branches below.
                int id = returnData.data[i].paymentType;
                int wk = returnData.data[i].paymentTime;
                string p = "";
                // paymentType 0 yields a fixed prefix plus one suffix for each paymentTime from 1
                // to 7. Any other paymentTime keeps the prefix alone.
                if (id == 0)
                {
                    p = "\u6BCF\u5468";

                    switch (wk)
                    {
                        case 1:
                            p += "\u4E00";
                            break;
                        case 2:
                            p += "\u4E8C";
                            break;
                        case 3:
                            p += "\u4E09";
                            break;
                        case 4:
                            p += "\u56DB";
                            break;
                        case 5:
                            p += "\u4E94";
                            break;
                        case 6:
                            p += "\u516D";
                            break;
                        case 7:
                            p += "\u65E5";
                            break;
                    }
                }
                // paymentType 1 puts the number between a prefix and a suffix, so paymentTime 15
                // gives prefix + "15" + suffix. Any paymentType other than 0 or 1 leaves Pay_time
                // empty.
                if (id == 1)
                {
                    p = "\u6BCF\u6708" + wk.ToString() + "\u53F7";
                }
                s.Pay_time = p;
                s.Short_name = returnData.data[i].supplierName;
                s.Ctime = returnData.data[i].createTime;
                // Status 1 and 0 map to fixed labels, and any other value is stored as the raw
                // JSON value.
                int ii = returnData.data[i].supplierStatus;
                if (ii == 1)
                {
                    s.Status = "\u542F\u7528";
                }
                else if (ii == 0)
                {
                    s.Status = "\u505C\u7528";
                }
                else
                {
                    s.Status = returnData.data[i].supplierStatus;
                }
                ret.Add(s);
            }
            return ret;
        }

        /// <summary>
        /// Unlike the web paths, the keyword is not trimmed here before queryString builds the
        /// filter.
        /// </summary>
        private void loadData()
        {
            string keyword = sTextBox_keyword.HTxt;
            queryString(keyword);
            getSQLpage(pageindex, pagesize);
        }

        /// <summary>
        /// Counts matching rows, returns early with a cleared list when the page starts past the
        /// end, and otherwise loads the page and shows it.
        /// </summary>
        private void getSQLpage(int _pageindex, int _pagesize)
        {
            PosDB pDB = new PosDB();
            count = pDB.getCount("suppliers", querystring);
            // Clears the list when the requested page starts at or beyond the last row. With
            // pagesize 100 and pageindex 2, count 100 clears the list, while count 150 goes on to
            // load rows.
            if (count < _pageindex * _pagesize && count <= (_pageindex - 1) * _pagesize)
            {
                supplierList1.setData(null);
                return;
            }
            // Page count by ceiling division: for count 250 and pagesize 100, 250/100 is 2, and
            // the remainder of 50 raises it to 3.
            int pagesize_ = count / pagesize;
            if (count % pagesize > 0)
            {
                pagesize_++;
            }
            // GetPageList receives _pagesize blank entries. showList skips any entry whose
            // Supplier_name stays empty, so entries that were not filled never appear.
            List<SupplierInfo> pc = new List<SupplierInfo>();
            for (int i = 0; i < _pagesize; i++)
            {
                pc.Add(new SupplierInfo());
            }
            List<SupplierInfo> lp = pDB.GetPageList(pc, "suppliers", querystring, _pagesize, _pageindex);
            showList(lp);
        }

        /// <summary>
        /// An empty keyword gives "rowid&gt;0", which matches every row with a positive rowid. Any
        /// other keyword gives a LIKE match with single quotes doubled, so O'Neil becomes
        /// '%O''Neil%'.
        /// </summary>
        private void queryString(string _keyword)
        {
            if (string.IsNullOrEmpty(_keyword))
            {
                querystring = "rowid>0";
                return;
            }
            querystring = " supplier_name like '%" + _keyword.Replace("'", "''") + "%'  ";
        }

        /// <summary>
        /// The table columns come from a blank SupplierInfo. Entries with an empty Supplier_name
        /// are dropped, and null clears the list instead of building a table.
        /// </summary>
        private void showList(List<SupplierInfo> _list)
        {
            if (_list == null)
            {
                supplierList1.setData(null);
                return;
            }
            else
            {
                DataTable dt = QTool.MakeTable(new SupplierInfo());
                for (int i = 0; i < _list.Count; i++)
                {
                    if (string.IsNullOrEmpty(_list[i].Supplier_name))
                    {
                        continue;
                    }
                    else
                    {
                        dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
                    }
                }
                supplierList1.setData(dt);
            }
        }

        /// <summary>
        /// Forwards the wheel delta from pPanel1 to hongBar2 so wheel scrolling moves the list,
        /// then loads data the same way the search button does.
        /// </summary>
        private void SupplierForm_Load(object sender, EventArgs e)
        {
            pPanel1.MouseWheel += new MouseEventHandler(doMouseWheel_2);
            if (HongData.LoginMode == 1)
            {
                showList(getWebSuppliers(sTextBox_keyword.HTxt.Trim()));
                return;
            }
            loadData();
        }

        private void doMouseWheel_2(object sender, MouseEventArgs e)
        {
            hongBar2.setDelta(e.Delta);
        }

        /// <summary>
        /// Sends a TAB keystroke so focus moves to the next control in tab order.
        /// </summary>
        public void doNext()
        {
            SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// In web mode the item is fetched and SupplierDetail opens modally with the numeric id;
        /// int.Parse throws if id is not an integer. In local mode the row is read with an "id="
        /// filter.
        /// </summary>
        private void supplierList1_OnItemSelect(string id)
        {
            SupplierInfo su = new SupplierInfo();
            if (HongData.LoginMode == 1)
            {
                su = getWebSupplier(id);

                SupplierDetail sd = new SupplierDetail();
                sd.setId(int.Parse(id));
                sd.ShowDialog();
                return;
            }
            PosDB pos = new PosDB();
            su = pos.getData(su, "suppliers", "id=" + id);
        }

        /// <summary>
        /// Calls getSupplier with one supplierId and reads data as a single object rather than an
        /// array. It returns null unless the code is 10000, and it sets Pay_time to empty while
        /// leaving Short_name, Status and Ctime unset.
        /// </summary>
        private SupplierInfo getWebSupplier(string id)
        {
            Hashtable headers = new Hashtable();
            headers.Add("userId", HongData.LoginID);
            headers.Add("sessionId", HongData.SessionId);
            headers.Add("sessionType", "1");
            List<FormItemModel> formList = new List<FormItemModel>();
            FormItemModel coIdValuePair = new FormItemModel();
            coIdValuePair.Key = "supplierId";
            coIdValuePair.Value = id;
            formList.Add(coIdValuePair);

            string returnValue = HongData.Http(HongData.RootURL + "/api/supplier/getSupplier", formList, "GET", headers);
            var returnData = JsonConvert.DeserializeObject<dynamic>(returnValue);
            int code = returnData.code;
            if (code != 10000)
            {
                return null;
            }
            var s = new SupplierInfo();
            s.Id = returnData.data.supplierId;
            s.Supplier_name = returnData.data.supplierName;
            s.Supplier_code = returnData.data.supplierSn;
            s.Contact = returnData.data.contactsName;
            s.Mobile = returnData.data.contactsTel;
            s.Pay_time = "";
            return s;
        }

        /// <summary>
        /// Does nothing while pPanel1 is under 10 px tall. The bar is pinned 17 px from the right
        /// edge of panel1 at y 102, which is also pPanel1's top, so bar and viewport line up.
        /// </summary>
        private void supplierList1_Resize(object sender, EventArgs e)
        {
            if (pPanel1.Height < 10)
                return;
            hongBar2.Location = new Point(panel1.Width - 17, 102);
            hongBar2.Height = pPanel1.Height;
            if (supplierList1.Height < 2)
                return;
            // When the list is taller than the viewport, for example 800 px against 395 px, the
            // bar receives both heights and is shown. Otherwise the list goes back to y 0 and the
            // bar is hidden.
            if (supplierList1.Height > pPanel1.Height)
            {
                hongBar2.setData(pPanel1.Height, supplierList1.Height);
                hongBar2.Height = pPanel1.Height;
                hongBar2.Show();
                return;
            }
            else
            {
                supplierList1.Location = new Point(1, 0);
                hongBar2.Hide();
                return;
            }
        }

        /// <summary>
        /// Moves the list to the y value the bar reports. It then passes both heights to the bar
        /// again when the visible space below the list top exceeds the list height minus 50. For
        /// example, with a parent of 395, y of -400 and height 800, 395 + 400 = 795 is more than
        /// 750, so the bar gets the heights again.
        /// </summary>
        private void hongBar2_OnSetY(int y)
        {
            supplierList1.Location = new Point(1, y);
            if (supplierList1.Parent.Height - supplierList1.Location.Y > supplierList1.Height - 50)
            {
                hongBar2.setData(pPanel1.Height, supplierList1.Height);
            }
        }

        /// <summary>
        /// Passes the text box's OnNext event to the dropdown so it selects its current entry.
        /// </summary>
        private void sTextBox_keyword_OnNext()
        {
            qSupplier1.doSelect();
        }

        /// <summary>
        /// Up and Down move the dropdown highlight only while it is visible, and focus then goes
        /// back to the text box so typing continues there.
        /// </summary>
        private void sTextBox_keyword_doKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (qSupplier1.Visible)
                {
                    qSupplier1.doUp();
                    sTextBox_keyword.doFoucs();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                if (qSupplier1.Visible)
                {
                    qSupplier1.doDown();
                    sTextBox_keyword.doFoucs();
                }
            }
        }

        /// <summary>
        /// Active in web mode only. Blank text hides the dropdown; any other change sends one
        /// search request and shows the dropdown. When the search returns null, the dropdown keeps
        /// its earlier rows.
        /// </summary>
        private void sTextBox_keyword_doTextChanged(string txt)
        {
            if (HongData.LoginMode != 1)
            {
                return;
            }
            if (sTextBox_keyword.HTxt.Trim() == "")
            {
                qSupplier1.Hide();
                return;
            }
            List<SupplierInfo> supplierList = new List<SupplierInfo>();
            supplierList = getWebSuppliers(sTextBox_keyword.HTxt.Trim(), "");
            showSupplier(supplierList);
            qSupplier1.Show();
        }

        /// <summary>
        /// Calls searchSupplier with coId and supplierStatus "-1", and adds keywords and supplierSn
        /// only when they are non-empty. Each result item is mapped to SupplierInfo the same way as
        /// in the listSupplier version.
        /// </summary>
        private List<SupplierInfo> getWebSuppliers(string name, string sn)
        {
            Hashtable headers = new Hashtable();
            headers.Add("userId", HongData.LoginID);
            headers.Add("sessionId", HongData.SessionId);
            headers.Add("sessionType", "1");
            List<FormItemModel> formList = new List<FormItemModel>();
            FormItemModel coIdValuePair = new FormItemModel();
            coIdValuePair.Key = "coId";
            coIdValuePair.Value = HongData.CompanyId.ToString();
            formList.Add(coIdValuePair);
            if (!string.IsNullOrEmpty(name))
            {
                FormItemModel nva = new FormItemModel();
                nva.Key = "keywords";
                nva.Value = name;
                formList.Add(nva);
            }
            if (!string.IsNullOrEmpty(sn))
            {
                FormItemModel snva = new FormItemModel();
                snva.Key = "supplierSn";
                snva.Value = sn;
                formList.Add(snva);
            }
            FormItemModel firstValuePair = new FormItemModel();
            firstValuePair.Key = "supplierStatus";
            firstValuePair.Value = "-1";
            formList.Add(firstValuePair);
            string returnValue = HongData.Http(HongData.RootURL + "/api/supplier/searchSupplier", formList, "GET", headers);
            var returnData = JsonConvert.DeserializeObject<dynamic>(returnValue);
            int code = returnData.code;
            List<SupplierInfo> ret = new List<SupplierInfo>();
            if (code != 10000)
            {
                return null;
            }
            int count = returnData.data.Count;
            for (int i = 0; i < count; i++)
            {
                var s = new SupplierInfo();
                s.Id = returnData.data[i].supplierId;
                s.Supplier_name = returnData.data[i].supplierName;
                s.Supplier_code = returnData.data[i].supplierSn;
                s.Short_name = returnData.data[i].supplierName;
                s.Contact = returnData.data[i].contactsName;
                s.Mobile = returnData.data[i].contactsTel;
                int id = returnData.data[i].paymentType;
                int wk = returnData.data[i].paymentTime;
                string p = "";
                if (id == 0)
                {
                    p = "\u6BCF\u5468";

                    switch (wk)
                    {
                        case 1:
                            p += "\u4E00";
                            break;
                        case 2:
                            p += "\u4E8C";
                            break;
                        case 3:
                            p += "\u4E09";
                            break;
                        case 4:
                            p += "\u56DB";
                            break;
                        case 5:
                            p += "\u4E94";
                            break;
                        case 6:
                            p += "\u516D";
                            break;
                        case 7:
                            p += "\u65E5";
                            break;
                    }
                }
                if (id == 1)
                {
                    p = "\u6BCF\u6708" + wk.ToString() + "\u53F7";
                }
                s.Pay_time = p;
                s.Short_name = returnData.data[i].supplierName;
                s.Ctime = returnData.data[i].createTime;
                int ww = returnData.data[i].supplierStatus;
                if (ww == 1)
                {
                    s.Status = "\u542F\u7528";
                }
                else if (ww == 0)
                {
                    s.Status = "\u505C\u7528";
                }
                else
                {
                    s.Status = returnData.data[i].supplierStatus;
                }
                ret.Add(s);
            }
            return ret;
        }

        /// <summary>
        /// Null returns without calling setData, so qSupplier1 keeps whatever rows it had before.
        /// </summary>
        private void showSupplier(List<SupplierInfo> _list)
        {
            if (_list == null)
            {
                return;
            }
            DataTable dt = QTool.MakeTable(new SupplierInfo());
            for (int i = 0; i < _list.Count; i++)
            {
                if (string.IsNullOrEmpty(_list[i].Supplier_name))
                {
                    continue;
                }
                dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
            }
            qSupplier1.setData(dt);
        }

        /// <summary>
        /// Writes the chosen name into the keyword box, reloads the list through doEvent and then
        /// closes the dropdown.
        /// </summary>
        private void qSupplier1_OnItemSelect(string id, string name, string sn)
        {
            this.sTextBox_keyword.HTxt = name;
            this.doEvent();
            this.qSupplier1.Hide();
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, and then runs the base Form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// qSupplier1 is added to panel1 first, which gives it the lowest z-order index and places
        /// it in front of the list it overlaps. supplierList1 is anchored at the top but not the
        /// bottom, so its height can exceed pPanel1 and the bar moves it by changing Location.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new Panel();
            qSupplier1 = new QSupplier();
            hongBar2 = new TorvaniaBar();
            label14 = new Label();
            sTextBox_keyword = new STextBox();
            pPanel1 = new PPanel();
            supplierList1 = new SupplierList();
            supplierTitle1 = new SupplierTitle();
            panel1.SuspendLayout();
            pPanel1.SuspendLayout();
            SuspendLayout();
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel1.BackColor = Color.White;
            panel1.Controls.Add(qSupplier1);
            panel1.Controls.Add(hongBar2);
            panel1.Controls.Add(label14);
            panel1.Controls.Add(sTextBox_keyword);
            panel1.Controls.Add(pPanel1);
            panel1.Controls.Add(supplierTitle1);
            panel1.Location = new Point(-1, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(963, 509);
            panel1.TabIndex = 7;
            qSupplier1.borderColor = Color.FromArgb(200, 200, 200);
            qSupplier1.Location = new Point(270, 17);
            qSupplier1.Name = "qSupplier1";
            qSupplier1.Size = new Size(283, 466);
            qSupplier1.TabIndex = 28;
            qSupplier1.Visible = false;
            qSupplier1.OnItemSelect += new QSupplier.selectInvoke(qSupplier1_OnItemSelect);
            hongBar2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            hongBar2.BackColor = Color.FromArgb(255, 255, 192);
            hongBar2.Location = new Point(934, 102);
            hongBar2.Name = "hongBar2";
            hongBar2.Size = new Size(10, 395);
            hongBar2.TabIndex = 27;
            hongBar2.Visible = false;
            hongBar2.OnSetY += new TorvaniaBar.setContentPosition(hongBar2_OnSetY);
            label14.AutoSize = true;
            label14.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label14.ForeColor = Color.FromArgb(96, 98, 102);
            label14.Location = new Point(21, 17);
            label14.Name = "label14";
            label14.Size = new Size(79, 20);
            label14.TabIndex = 23;
            label14.Text = "供应商查询";
            label14.TextAlign = ContentAlignment.MiddleCenter;
            sTextBox_keyword.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            sTextBox_keyword.HBackColor = Color.White;
            sTextBox_keyword.HBorderColor = Color.FromArgb(200, 200, 200);
            sTextBox_keyword.HTxt = "";
            sTextBox_keyword.IsNumber = 0;
            sTextBox_keyword.IsPassword = 0;
            sTextBox_keyword.Location = new Point(102, 17);
            sTextBox_keyword.Margin = new Padding(3, 4, 3, 4);
            sTextBox_keyword.Name = "sTextBox_keyword";
            sTextBox_keyword.Size = new Size(187, 23);
            sTextBox_keyword.TabIndex = 22;
            sTextBox_keyword.OnNext += new STextBox.NextInvoke(sTextBox_keyword_OnNext);
            sTextBox_keyword.doTextChanged += new STextBox.TextChangedInvoke(sTextBox_keyword_doTextChanged);
            sTextBox_keyword.doKeyUp += new STextBox.KeyUpInvoke(sTextBox_keyword_doKeyUp);
            pPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pPanel1.borderColor = Color.FromArgb(237, 239, 242);
            pPanel1.Controls.Add(supplierList1);
            pPanel1.Location = new Point(21, 102);
            pPanel1.Name = "pPanel1";
            pPanel1.Size = new Size(907, 395);
            pPanel1.TabIndex = 5;
            supplierList1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            supplierList1.BackColor = Color.White;
            supplierList1.Location = new Point(1, 0);
            supplierList1.Name = "supplierList1";
            supplierList1.Size = new Size(905, 34);
            supplierList1.TabIndex = 3;
            supplierList1.OnItemSelect += new SupplierList.selectInvoke(supplierList1_OnItemSelect);
            supplierList1.Resize += new EventHandler(supplierList1_Resize);
            supplierTitle1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            supplierTitle1.BackColor = Color.FromArgb(237, 243, 255);
            supplierTitle1.Location = new Point(21, 68);
            supplierTitle1.Name = "supplierTitle1";
            supplierTitle1.Size = new Size(907, 34);
            supplierTitle1.TabIndex = 2;
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(964, 509);
            Controls.Add(panel1);
            Name = "SupplierForm";
            Text = "SupplierList";
            Load += new EventHandler(SupplierForm_Load);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            pPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}

/*
 * Shows a filtered list of supplier transfers fetched page by page from the shop-finance web API,
 * when the login mode is 1. doEvent runs on load and on pButton1 clicks. It resets paging, has
 * loadData put the rows from getSupplierTransferSummation into weblist, then has loadWebData
 * append pages from getWebTransList. Both loaders share weblist and listindex, the offset for the
 * next page request. After each load the whole weblist is handed to showList, and mouse-wheel
 * motion over panel2 is forwarded to torvaniaBar1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValnoVia;
using JallaVia;
using SelriLio;
using Newtonsoft.Json;
using TorvaniaDB;
namespace ZenleDor
{
    public partial class SupplierTransfer : Form
    {
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label4;
        private ValnoVia.PButton pButton1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateTimePickerenddate;
        private System.Windows.Forms.DateTimePicker dateTimePickerbegindate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private ValnoVia.DTextBox dTextBox1;
        private System.Windows.Forms.Panel panel4;
        private ValnoVia.STextBox sTextBox_remark;
        private ValnoVia.STextBox sTextBox_money;
        private System.Windows.Forms.Label label12;
        private ValnoVia.PButton pButton2;
        private System.Windows.Forms.Panel panel5;
        private ValnoVia.HLabel hLabel2;
        private ValnoVia.HLabel hLabel1;
        private ValnoVia.STextBox sTextBox_suppliername;
        private ValnoVia.STextBox sTextBox_suppliercode;
        private System.Windows.Forms.Label label5;
        private ValnoVia.STextBox sTextBox_customername;
        private System.Windows.Forms.Label label8;
        private ValnoVia.SupplierTranTitle supplierTranTitle1;
        private ValnoVia.SupplierTranList supplierTranList1;
        private ValnoVia.HLabel hLabel6;
        private ValnoVia.HLabel hLabel5;
        private ValnoVia.HLabel hLabel3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ValnoVia.TorvaniaBar torvaniaBar1;
        private ValnoVia.SupplierTips supplierTips1;
        private ValnoVia.QSupplier qSupplier1;
        private ValnoVia.TransBar transBar1;
        private System.Windows.Forms.Panel panel6;
        private ValnoVia.HLabel hLabel9;
        private ValnoVia.STextBox sTextBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private ValnoVia.HLabel hLabel4;
        private ValnoVia.HLabel hLabel7;
        private ValnoVia.HLabel hLabel8;
        private ValnoVia.STextBox sTextBox1;
        private ValnoVia.STextBox sTextBox2;
        private System.Windows.Forms.Label label1;
        private ValnoVia.PButton pButton3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components = null;
        public SupplierTransfer()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Offset sent as "start" for the next page. It equals the number of weblist rows whose
        /// transferStatus is not 100, so rows with status 100 never advance paging.
        /// </summary>
        private int listindex = 0;
        /// <summary>
        /// Every row shown so far. Rows are only ever appended, and doEvent clears the list before
        /// a fresh search.
        /// </summary>
        private List<WebTransInfo> weblist = new List<WebTransInfo>();
        private void SupplierTransfer_Load(object sender, EventArgs e)
        {

            // The ValueID of the chosen item becomes the transferStatus request parameter: -1 all,
            // 0 voided, 1 approved, 2 pending review, 3 rejected.
            this.dTextBox1.AddItem("全部", -1);
            this.dTextBox1.AddItem("已作废", 0);
            this.dTextBox1.AddItem("审核通过", 1);
            this.dTextBox1.AddItem("待审核", 2);
            this.dTextBox1.AddItem("审核不通过", 3);
            // The initial filter is approved (1); both the text and ValueID are set so the display
            // and the sent value agree.
            this.dTextBox1.HTxt = "审核通过";
            this.dTextBox1.ValueID = 1;
            this.dTextBox1.Parent = this;
            this.dTextBox1.BringToFront();
            // The wheel delta goes to torvaniaBar1, which is expected to scroll the list inside
            // panel2.
            panel2.MouseWheel += new System.Windows.Forms.MouseEventHandler(doMouseWheel_2);
            doEvent();
        }
        void doMouseWheel_2(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            torvaniaBar1.setDelta(e.Delta);
        }
        private void pButton1_Click(object sender, EventArgs e)
        {
            doEvent();
        }
        private void doEvent()
        {
            // Outside login mode 1 nothing is cleared or loaded, so the previous list stays on
            // screen.
            if (TorvaniaData.LoginMode == 1)
            {
                // The offset is reset and the list is moved back to the top before reloading, so a
                // new search never continues the old paging.
                listindex = 0;
                weblist.Clear();
                supplierTranList1.Location = new Point(1, 0);
                loadData();
                loadWebData();
                // If the first page does not fill the visible panel, one more page is requested.
                // Only a single extra page is fetched, even if the list is still short.
                if (supplierTranList1.Height < panel2.Height)
                {
                    loadWebData();
                }
            }
        }
        void loadWebData()
        {
            // The API is asked for records from offset listindex. A null result means the call
            // failed, and the current list is simply redrawn.
            List<WebTransInfo> list = getWebTransList(listindex);
            if (list == null)
            {
                showList(weblist);
                return;
            }
            int index2 = 0;
            if (weblist != null)
            {
                index2 = weblist.Count;
            }
            // The insert position is weblist.Count, so the new page is appended at the end.
            weblist.InsertRange(index2, list);
            int index = 0;
            // Example: if weblist holds 1 row with status 100 and 20 other rows, listindex becomes
            // 20, and the next request starts at 20.
            for (int i = 0; i < weblist.Count; i++)
            {
                if (weblist[i].transferStatus == 100)
                {
                }
                else
                    index++;
            }
            listindex = index;
            showList(weblist);
        }
        void loadData()
        {
            // Same append-and-recount steps as loadWebData, but the rows come from
            // getSupplierTransferSummation.
            List<WebTransInfo> list = getSupplierTransferSummation();
            if (list == null)
            {
                showList(weblist);
                return;
            }
            int index2 = 0;
            if (weblist != null)
            {
                index2 = weblist.Count;
            }
            weblist.InsertRange(index2, list);
            int index = 0;
            for (int i = 0; i < weblist.Count; i++)
            {
                if (weblist[i].transferStatus == 100)
                {
                }
                else
                    index++;
            }
            listindex = index;
            showList(weblist);
        }
        int searchsupplierid = 0;
        int supplier_id = 0;
        int checking = 0;
        /// <summary>
        /// Supplier filter for the request; values of 0 or less leave supplierId out, so transfers
        /// of all suppliers are listed.
        /// </summary>
        int searchid = 0;
        string tpicurl = "";
        List<string> piclist = new List<string>();
        /// <summary>
        /// Returns one page of transfers beginning at start. It returns null when the response code
        /// is not 10000, and an empty list when the data array is empty. An empty list appends
        /// nothing and leaves listindex unchanged.
        /// </summary>
        private List<WebTransInfo> getWebTransList(int start)
        {
            // Session identification is sent as headers, and the filters are sent as form items.
            Hashtable httpHeaders = new Hashtable();
            httpHeaders.Add("userId", TorvaniaData.LoginID);
            httpHeaders.Add("sessionId", TorvaniaData.SessionId);
            httpHeaders.Add("sessionType", "1");
            List<FormItemModel> postParams = new List<FormItemModel>();
            FormItemModel fim = new FormItemModel();
            fim.Key = "shopId";
            fim.Value = TorvaniaData.ShopId+"";
            postParams.Add(fim);
            FormItemModel fim1 = new FormItemModel();
            fim1.Key = "timeBegin";
            // Both ends of the range are sent as yyyyMMdd with no time part, such as 20240105.
            fim1.Value = this.dateTimePickerbegindate.Value.ToString("yyyyMMdd");
            postParams.Add(fim1);
            FormItemModel fim2 = new FormItemModel();
            fim2.Key = "timeEnd";
            fim2.Value = this.dateTimePickerenddate.Value.ToString("yyyyMMdd");
            postParams.Add(fim2);
            FormItemModel fim21 = new FormItemModel();
            fim21.Key = "transferStatus";
            fim21.Value = this.dTextBox1.ValueID + "";
            postParams.Add(fim21);
            if (searchid > 0)
            {
                FormItemModel fim31 = new FormItemModel();
                fim31.Key = "supplierId";
                fim31.Value = searchid + "";
                postParams.Add(fim31);
            }
            
            // start is always sent, so the first page uses 0.
            FormItemModel fim3 = new FormItemModel();
            fim3.Key = "start";
            fim3.Value = start+"";
            postParams.Add(fim3);
            // The request is a synchronous GET, so the form waits until the server answers.
            String json = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shopFinance/listSupplierTransfer", postParams, "GET", httpHeaders);
            dynamic resObject = JsonConvert.DeserializeObject<dynamic>(json);
            List<WebTransInfo> tempproductList = new List<WebTransInfo>();
            // Only code 10000 counts as success; any other code yields null.
            if (resObject.code != 10000)
            {
                return null;
            }
            else
            {
                int count = resObject.data.Count;
                for (int i = 0; i < count; i++)
                {
                    WebTransInfo product = new WebTransInfo();
                    // Each element of data is re-serialized and then deserialized into
                    // WebTransInfo, which turns the dynamic JSON object into the typed model.
                    String productString = JsonConvert.SerializeObject(resObject.data[i]);
                    product = JsonConvert.DeserializeObject<WebTransInfo>(productString);
                    tempproductList.Add(product);
                }
                
                return tempproductList;
            }
        }
    }
}

/*
 * Records a payment to a supplier under a shop expense category and can print a proof-of-payment
 * slip for it. Typing in the supplier name or code boxes, or in the expense code or name boxes,
 * queries the web API (only when LoginMode is 1) and fills a pop-up suggestion list. Picking an
 * entry stores supplier_id or expenseId and copies its text into the boxes and into inComeBox1,
 * the on-screen bill preview. The two submit labels validate those ids and the amount, then post
 * the record; on success one of them also prints through print_bill, whose PrintPage handler
 * redraws the bill from inComeBox1 and the shop details, and ClearBox then resets the form. The
 * shared checking flag makes the text handlers skip lookups while the code itself rewrites the
 * boxes.
 */
using TorvaniaDB;
using ValnoVia;
using SelriLio;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ZenleDor
{
    public class SupplierFeeForm : Form
    {
        private Panel panel_menu;
        private PictureBox pictureBox3;
        private Label label17;
        private PictureBox pictureBox2;
        private Label label_mark;
        private Panel panel2;
        private HLabel hLabel1;
        private STextBox sTextBox_suppliercode;
        private Label label1;
        private Label label2;
        private Panel panel_bill;
        /// <summary>
        /// Bill preview that mirrors the entered supplier, fee type, money and remark; submission
        /// and printing both read their values from here rather than from the text boxes.
        /// </summary>
        private InComeBox inComeBox1;
        private Label label_time;
        private Label label25;
        private Label label22;
        private Label label19;
        private Label label18;
        private PictureBox pictureBox4;
        private HLabel hLabel4;
        private HLabel hLabel5;
        private HLabel hLabel12;
        private HLabel hLabel13;
        private STextBox sTextBox_remark;
        private STextBox sTextBox_money;
        private STextBox sTextBox_fee;
        private STextBox sTextBox_code;
        private Label label4;
        private Label label3;
        private PButton pButton2;
        private Label label5;
        private HLabel hLabel2;
        private STextBox sTextBox_suppliername;
        /// <summary>
        /// Pop-up list of supplier matches; its OnItemSelect sets supplier_id and fills both
        /// supplier boxes.
        /// </summary>
        private QSupplier supplierTips1;
        /// <summary>
        /// Pop-up list of expense matches; its OnItemSelect sets expenseId and fills both expense
        /// boxes.
        /// </summary>
        private QFee feeTips1;
        /// <summary>
        /// Its PrintPage event is wired to print_bill_PrintPage, so each Print() call draws the
        /// slip through A6Bill.
        /// </summary>
        private PrintDocument print_bill;
        private ALabel aLabel1;
        private TorvaniaLine torvaniaLine1;
        private Label label33;
        private Label label30;
        private Label label28;
        private Label label27;
        private Label label26;
        private PictureBox pictureBox5;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The time shown here is taken once, when the form is built, and A6Bill prints it as the
        /// slip date on every bill submitted from this form instance.
        /// </summary>
        public SupplierFeeForm()
        {
            InitializeComponent();
            label_time.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
        }

        /// <summary>
        /// Centres the panels first and then fills in the shop details, so LoadInfo's logo
        /// placement works from panel_bill's final size.
        /// </summary>
        private void InComeBill_Load(object sender, EventArgs e)
        {
            doFixedBox();
            LoadInfo();
        }
        /// <summary>
        /// Centres panel_bill in the form while reserving 200 px on the right, then docks
        /// panel_menu to panel_bill's right edge, aligned with its bottom. For a form 1037 by 717
        /// with the 484 by 660 panel: wwidth = 1037 − 484 − 200 = 353, so x = 176; wheight = 57, so
        /// y = 28; the menu goes to (660, 28 + 660 − 86 = 602).
        /// </summary>
        private void doFixedBox()
        {
            int wwidth = this.Width - panel_bill.Width - 200;
            int wheight = this.Height - panel_bill.Height;
            panel_bill.Location = new Point(wwidth / 2, wheight / 2);
            panel_menu.Location = new Point(wwidth / 2 + panel_bill.Width, panel_bill.Location.Y + panel_bill.Height - panel_menu.Height);
        }
        /// <summary>
        /// Fills the bill header and footer from the shop settings. For the logo and QR code, only
        /// the part of each URL after its last "/" is used, and the image is looked up in the
        /// webimage folder under the application directory. If that file is missing, the logo box
        /// stays empty and the QR box keeps its designer image.
        /// </summary>
        private void LoadInfo()
        {
            label18.Text = TorvaniaData._SHOPBILL_.coName;
            string imgname = TorvaniaData._SHOPBILL_.coLogo.Substring(TorvaniaData._SHOPBILL_.coLogo.LastIndexOf("/") + 1);
            string fullfilename = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", imgname);
            if (System.IO.File.Exists(fullfilename))
            {
                pictureBox4.Image = System.Drawing.Image.FromFile(fullfilename);
            }
            string qrname = TorvaniaData._SHOPBILL_.qrUrl.Substring(TorvaniaData._SHOPBILL_.qrUrl.LastIndexOf("/") + 1);
            string fullqrfilename = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", qrname);
            if (System.IO.File.Exists(fullqrfilename))
            {
                pictureBox5.Image = Image.FromFile(fullqrfilename);
            }
            aLabel1.Txt = TorvaniaData._SHOPBILL_.shopAddress;
            label33.Text = TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaData._SHOPBILL_.complaintTel;
            // Centres the logo and company name together as one unit. With a name 313 wide: (484 −
            // 51 − 313) / 2 = 60 for the logo, and the name starts at 60 + 51 = 111.
            int tw = label18.Width;
            pictureBox4.Location = new Point((panel_bill.Width - pictureBox4.Width - tw) / 2, pictureBox4.Location.Y);
            label18.Location = new Point(pictureBox4.Location.X + pictureBox4.Width, label18.Location.Y);
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Re-runs the centring so the bill and its menu stay in the middle whenever the form size
        /// changes.
        /// </summary>
        private void InComeBill_Resize(object sender, EventArgs e)
        {
            doFixedBox();
        }

        private void pButton2_Click(object sender, EventArgs e)
        {

        }

        private void sTextBox_customercode_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Supplier code box handler: searches by supplier code only. In any other login mode the
        /// list stays empty, so the pop-up shows with no rows.
        /// </summary>
        private void sTextBox_name_doTextChanged(string txt)
        {
            // Set to 1 while supplier selection or ClearBox writes into the boxes, so those
            // programmatic changes do not start a new lookup.
            if (checking == 1)
                return;
            List<SupplierInfo> _list = new List<SupplierInfo>();
            if (TorvaniaData.LoginMode == 1)
            {
                _list = getWebSuppliers("", txt.Trim());
            }
            showSupplier(_list);
            supplierTips1.Show();
            feeTips1.Hide();
            supplierTips1.BringToFront();
        }
        /// <summary>
        /// Turns the supplier list into a DataTable for the pop-up, skipping entries with no name.
        /// A null list, which getWebSuppliers returns on an API error, leaves the pop-up's current
        /// rows untouched.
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
                    continue;
                dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
            }
            supplierTips1.setData(dt);
        }
        /// <summary>
        /// Queries the supplier list endpoint with the session headers, the company id, the
        /// optional name and code filters, and supplierStatus -1. It returns null when the response
        /// code is not 10000; otherwise it maps each data element to a SupplierInfo.
        /// </summary>
        private List<SupplierInfo> getWebSuppliers(string name, string sn)
        {
            Hashtable header = new Hashtable();
            header.Add("userId", TorvaniaData.LoginID);
            header.Add("sessionId", TorvaniaData.SessionId);
            header.Add("sessionType", "1");

            List<FormItemModel> model = new List<FormItemModel>();
            FormItemModel _coid = new FormItemModel();
            _coid.Key = "coId";
            _coid.Value = TorvaniaData.CompanyId.ToString();
            model.Add(_coid);
            // Empty filters are left out of the request rather than sent as blank values.
            if (!string.IsNullOrEmpty(name))
            {
                FormItemModel _fname = new FormItemModel();
                _fname.Key = "supplierName";
                _fname.Value = name;
                model.Add(_fname);
            }
            if (!string.IsNullOrEmpty(sn))
            {
                FormItemModel _fsn = new FormItemModel();
                _fsn.Key = "supplierSn";
                _fsn.Value = sn;
                model.Add(_fsn);
            }

            FormItemModel _fstatus = new FormItemModel();
            _fstatus.Key = "supplierStatus";
            _fstatus.Value = "-1";
            model.Add(_fstatus);
            string boby = TorvaniaData.Http(TorvaniaData.RootURL + "/api/supplier/listSupplier", model, "GET", header);
            dynamic jsonObject = JsonConvert.DeserializeObject(boby);
            int code = jsonObject.code;
            List<SupplierInfo> _list = new List<SupplierInfo>();
            if (code != 10000)
            {
                return null;
            }
            int _count = jsonObject.data.Count;
            for (int i = 0; i < _count; i++)
            {
                SupplierInfo _supplier = new SupplierInfo();
                _supplier.Id = jsonObject.data[i].supplierId;
                _supplier.Supplier_name = jsonObject.data[i].supplierName;
                _supplier.Supplier_code = jsonObject.data[i].supplierSn;
                _supplier.Short_name = jsonObject.data[i].supplierName;
                _supplier.Contact = jsonObject.data[i].contactsName;
                _supplier.Mobile = jsonObject.data[i].contactsTel;
                // Builds a readable payment-time text. Type 0 means weekly, and the weekday 1 to 7
                // chooses the suffix; a day outside 1 to 7 leaves only the weekly prefix. Type 1
                // means monthly, so type 1 with day 15 gives "每月15号". Any other type gives an
                // empty string.
                int _type = jsonObject.data[i].paymentType;
                int _wday = jsonObject.data[i].paymentTime;
                string _time = "";
                if (_type == 0)
                {
                    _time = "每周";
                    switch (_wday)
                    {
                        case 1:
                            _time += "一"; break;
                        case 2:
                            _time += "二"; break;
                        case 3:
                            _time += "三"; break;
                        case 4:
                            _time += "四"; break;
                        case 5:
                            _time += "五"; break;
                        case 6:
                            _time += "六"; break;
                        case 7:
                            _time += "日"; break;

                    }
                }
                if (_type == 1)
                {
                    _time = "每月" + _wday.ToString() + "号";
                }
                _supplier.Pay_time = _time;
                _supplier.Short_name = jsonObject.data[i].supplierName;
                _supplier.Ctime = jsonObject.data[i].createTime;
                // Status 1 and 0 are mapped to display words; any other status value is stored as
                // it came from the JSON.
                int status = jsonObject.data[i].supplierStatus;
                if (status == 1)
                    _supplier.Status = "启用";
                else
                if (status == 0)
                    _supplier.Status = "停用";
                else
                    _supplier.Status = jsonObject.data[i].supplierStatus;
                _list.Add(_supplier);
            }
            return _list;
        }
        /// <summary>
        /// Expense code box handler: shows the fee pop-up, hides the supplier pop-up, and searches
        /// expenses of type 2 by the code in the box. An empty or failed result clears the pop-up
        /// through ShowList(null).
        /// </summary>
        private void sTextBox_code_doTextChanged(string txt)
        {

            if (checking == 1)
            {
                return;
            }
            feeTips1.Show();
            feeTips1.BringToFront();
            supplierTips1.Hide();

            List<FeeInfo> _list = new List<FeeInfo>();
            if (TorvaniaData.LoginMode == 1)
            {
                List<WebShopFeeInfo> _webList = getFeeList("", sTextBox_code.HTxt.Trim(),2);
                if(_webList==null|| _webList.Count == 0)
                {
                    ShowList(null);
                }
                else
                {
                    int count = _webList.Count;
                    for(int i =0;i< count; i++)
                    {
                        FeeInfo info = new FeeInfo();
                        info.Fee_code = _webList[i].expenseSn;
                        info.Fee_name = _webList[i].expenseName;
                        info.Id = _webList[i].expenseId;
                        _list.Add(info);
                    }
                    ShowList(_list);
                }
            }
            
        }
        /// <summary>
        /// Like getWebSuppliers, but filters by shop id, the optional name and code, the given
        /// expenseType, and expenseStatus -1. It returns null unless the response code is 10000.
        /// </summary>
        private List<WebShopFeeInfo> getFeeList(string name, string sn,int expenseType)
        {
            Hashtable header = new Hashtable();
            header.Add("userId", TorvaniaData.LoginID);
            header.Add("sessionId", TorvaniaData.SessionId);
            header.Add("sessionType", "1");

            List<FormItemModel> model = new List<FormItemModel>();
            FormItemModel _shopId = new FormItemModel();
            _shopId.Key = "shopId";
            _shopId.Value = TorvaniaData.ShopId.ToString();
            model.Add(_shopId);
            if (!string.IsNullOrEmpty(name))
            {
                FormItemModel _fname = new FormItemModel();
                _fname.Key = "expenseName";
                _fname.Value = name;
                model.Add(_fname);
            }
            if (!string.IsNullOrEmpty(sn))
            {
                FormItemModel _fsn = new FormItemModel();
                _fsn.Key = "expenseSn";
                _fsn.Value = sn;
                model.Add(_fsn);
            }


            FormItemModel _ftype = new FormItemModel();
            _ftype.Key = "expenseType";
            _ftype.Value = expenseType.ToString();
            model.Add(_ftype);

            FormItemModel _fstatus = new FormItemModel();
            _fstatus.Key = "expenseStatus";
            _fstatus.Value = "-1";
            model.Add(_fstatus);
            string boby = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shopFinance/listShopExpense", model, "GET", header);
            dynamic jsonObject = JsonConvert.DeserializeObject(boby);
            int code = jsonObject.code;
            List<WebShopFeeInfo> _list = new List<WebShopFeeInfo>();
            if (code != 10000)
            {
                return null;
            }
            int _count = jsonObject.data.Count;
            for (int i = 0; i < _count; i++)
            {
                WebShopFeeInfo _fee = new WebShopFeeInfo();
                _fee.expenseId = jsonObject.data[i].expenseId;
                _fee.expenseName = jsonObject.data[i].expenseName;
                _fee.expenseSn = jsonObject.data[i].expenseSn;
                _fee.expenseType = jsonObject.data[i].expenseType;
                _list.Add(_fee);
            }
            return _list;
        }
        /// <summary>
        /// A null list clears the fee pop-up. Otherwise rows with an empty fee name are dropped
        /// before the table is handed over.
        /// </summary>
        private void ShowList(List<FeeInfo> _list)
        {
            if (_list == null)
            {
                feeTips1.setData(null);
            }
            else
            {
                DataTable dt = QTool.MakeTable(new FeeInfo());
                for (int i = 0; i < _list.Count; i++)
                {
                    if (string.IsNullOrEmpty(_list[i].Fee_name))
                        continue;
                    dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
                }
                feeTips1.setData(dt);
            }

        }

        /// <summary>
        /// Keeps the preview's amount in step with the money box; the submit handlers validate and
        /// post this mirrored value.
        /// </summary>
        private void sTextBox_money_doTextChanged(string txt)
        {
            inComeBox1.Money = sTextBox_money.HTxt;
        }

        private void sTextBox_remark_doTextChanged(string txt)
        {
            inComeBox1.Remark = sTextBox_remark.HTxt;
        }

        /// <summary>
        /// Stores the chosen expense id, which both submit handlers require to be non-zero. It then
        /// fills the code and name boxes, updates the preview, and moves focus to the amount box.
        /// int.Parse throws if the pop-up passes a non-numeric id.
        /// </summary>
        private void feeTips1_OnItemSelect(string eid, string name, string code)
        {
            expenseId = int.Parse(eid);
            sTextBox_code.HTxt = code;
            sTextBox_fee.HTxt = name;
            feeTips1.Hide();
            inComeBox1.FeeType = name;
            sTextBox_money.Focus();
        }
        /// <summary>
        /// Id of the chosen supplier; 0 means none chosen and blocks submission.
        /// </summary>
        int supplier_id = 0;
        /// <summary>
        /// Guard flag read by the lookup handlers; 1 suppresses searches during programmatic text
        /// changes.
        /// </summary>
        private int checking = 0;
        /// <summary>
        /// Id of the chosen expense category; 0 means none chosen and blocks submission.
        /// </summary>
        int expenseId = 0;
        /// <summary>
        /// Raises checking while writing both supplier boxes, so their text-changed handlers do not
        /// search again and reopen the list just closed. Focus then moves on to the expense code
        /// box.
        /// </summary>
        private void supplierTips1_OnItemSelect(string id, string name, string sn)
        {
            checking = 1;
            sTextBox_suppliername.HTxt = name;
            sTextBox_suppliercode.HTxt = sn;
            supplierTips1.Hide();
            inComeBox1.CustomerName = name;
            supplier_id = int.Parse(id);
            checking = 0;
            sTextBox_code.Focus();
        }
        /// <summary>
        /// Outlay number returned by the save call; set just before printing so the slip shows it,
        /// and cleared again by ClearBox.
        /// </summary>
        string orderSn = "";
        /// <summary>
        /// Mirrors the typed name into the preview before the checking test, so the preview updates
        /// even during programmatic writes. Only the lookup is skipped then; this one searches by
        /// name only.
        /// </summary>
        private void sTextBox_suppliername_doTextChanged(string txt)
        {
            inComeBox1.CustomerName = txt;
            if (checking == 1)
                return;

            List<SupplierInfo> _list = new List<SupplierInfo>();
            if (TorvaniaData.LoginMode == 1)
            {
                _list = getWebSuppliers(txt.Trim(), "");
            }
            showSupplier(_list);
            supplierTips1.Show();
            feeTips1.Hide();
            supplierTips1.BringToFront();
        }

        /// <summary>
        /// Up and Down move the highlight in the visible supplier pop-up, then return focus to this
        /// box so typing can continue.
        /// </summary>
        private void sTextBox_suppliercode_doKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (supplierTips1.Visible)
                {
                    supplierTips1.doUp();
                    sTextBox_suppliercode.doFoucs();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                if (supplierTips1.Visible)
                {
                    supplierTips1.doDown();
                    sTextBox_suppliercode.doFoucs();
                }
            }
        }

        private void sTextBox_suppliername_doKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (supplierTips1.Visible)
                {
                    supplierTips1.doUp();
                    sTextBox_suppliername.doFoucs();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                if (supplierTips1.Visible)
                {
                    supplierTips1.doDown();
                    sTextBox_suppliername.doFoucs();
                }
            }
        }

        /// <summary>
        /// Marks the arrow keys as input keys, so the list control receives them instead of
        /// WinForms using them to move focus.
        /// </summary>
        private void supplierTips1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    e.IsInputKey = true;
                    break;
            }
        }

        private void feeTips1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    e.IsInputKey = true;
                    break;
            }
        }


        /// <summary>
        /// Same Up and Down handling as the supplier boxes, applied to the fee pop-up.
        /// </summary>
        private void sTextBox_code_doKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (feeTips1.Visible)
                {
                    feeTips1.doUp();
                    sTextBox_code.doFoucs();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                if (feeTips1.Visible)
                {
                    feeTips1.doDown();
                    sTextBox_code.doFoucs();
                }
            }
        }
        private void print_bill_PrintPage(object sender, PrintPageEventArgs e)
        {
            A6Bill(e);
        }


        /// <summary>
        /// Horizontal offset added to every x coordinate drawn on the slip.
        /// </summary>
        int marginLeft = 200;
        /// <summary>
        /// Draws the whole slip on a 413 × 582 paper size, shifting every x by marginLeft. The
        /// header is centred from measured text widths, and the date and outlay number go on one
        /// line. Below that is a four-row table with 34-unit rows starting at y 135, then the
        /// signature line and the footer with QR code, address and hotline.
        /// </summary>
        private void A6Bill(PrintPageEventArgs e)
        {
            print_bill.DefaultPageSettings.PaperSize = new PaperSize("A4", 413, 582);
            print_bill.DefaultPageSettings.Margins.Left = 200;
            float paperwidth = print_bill.DefaultPageSettings.PaperSize.Width;
            float paperheight = print_bill.DefaultPageSettings.PaperSize.Height;
            Brush b = Brushes.Black;
            Pen p = new Pen(b);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            Pen p_solid = new Pen(b);
            StringFormat sf = new StringFormat();
            Font f14 = new Font("微软雅黑", 14, FontStyle.Bold);
            Font f12 = new Font("微软雅黑", 12, FontStyle.Bold);
            Font f10 = new Font("微软雅黑", 10, FontStyle.Bold);
            Font f8 = new Font("微软雅黑", 8, FontStyle.Bold);
            Font f6 = new Font("微软雅黑", 6, FontStyle.Bold);
            //1 标题，l公司名称+logo
            string shortname = TorvaniaData._SHOPBILL_.coName;
            float shortname_width = e.Graphics.MeasureString(shortname, f14).Width;
            // Centres the name plus a 50-unit slot for the 40-wide logo and its gap. With a name
            // 200 wide: (413 − 250) / 2 = 81.5, so the logo is drawn at 81 and the text at 131.5,
            // each plus marginLeft.
            float shortname_x = (paperwidth - (shortname_width + 50)) / 2;
            // The logo is drawn only if LoadInfo found a file for it; the name is drawn either
            // way.
            if (this.pictureBox4.Image != null)
            {
                e.Graphics.DrawImage(this.pictureBox4.Image, new Rectangle((int)shortname_x + marginLeft, 5, 40, 40));
            }
            e.Graphics.DrawString(shortname, f14, b, new PointF(shortname_x + marginLeft + 50, 10), sf);

            //2 标题 客户
            string title = "支付证明";
            float title_width = e.Graphics.MeasureString(title, f12).Width;
            e.Graphics.DrawString(title, f12, b, new PointF(paperwidth / 2 - title_width / 2 + marginLeft, 45), sf);
            //供应商
            string subtitle = "(供应商费用)";
            float subtitle_width = e.Graphics.MeasureString(subtitle, f10).Width;
            e.Graphics.DrawString(subtitle, f10, b, new PointF(paperwidth / 2 - subtitle_width / 2 + marginLeft, 65), sf);
            //2 表头
            int topline = 90;
            string txtdate = "日期：" + label_time.Text;
            e.Graphics.DrawString(txtdate, f10, b, new PointF(1 + marginLeft, topline + 12), sf);
            string txtcode = "单号：" + orderSn;
            e.Graphics.DrawString(txtcode, f10, b, new PointF(200 + marginLeft, topline + 12), sf);
            //3 内容
            for (int i = 0; i < 5; i++)
            {
                e.Graphics.DrawLine(p_solid, new Point(2 + marginLeft, topline + 45 + i * 34), new Point((int)paperwidth - 2 + marginLeft, topline + 45 + i * 34));
            }
            e.Graphics.DrawLine(p_solid, new Point(2 + marginLeft, topline + 45), new Point(2 + marginLeft, topline + 45 + 136));
            e.Graphics.DrawLine(p_solid, new Point((int)paperwidth - 2 + marginLeft, topline + 45), new Point((int)paperwidth - 2 + marginLeft, topline + 45 + 136));
            e.Graphics.DrawLine(p_solid, new Point((int)(paperwidth * 0.2) + marginLeft, topline + 45), new Point((int)(paperwidth * 0.2) + marginLeft, topline + 45 + 136));

            // Row index y places the text at 107 + y × 34: row 1 at 141, inside the 135–169 band;
            // row 6 at 311 falls below the table for the signature captions.
            writeTxt(e, "供应商", 2, 1, (int)(paperwidth * 0.2));
            writeTxt(e, "费用类别", 2, 2, (int)(paperwidth * 0.2));
            writeTxt(e, "支出金额", 2, 3, (int)(paperwidth * 0.2));
            writeTxt(e, "备注", 2, 4, (int)(paperwidth * 0.2));

            writeTxt_c(e, "经手人(签名)：", (int)(paperwidth * 0) + 6, 6, (int)(paperwidth * 0));

            writeTxt(e, "审批人(签名)：", (int)(paperwidth * 0.5), 6, (int)(paperwidth * 0.3));

            // The values come from inComeBox1, not from the text boxes. They are left-aligned just
            // right of the label column divider, at 82 + 2.
            writeTxt_c(e, inComeBox1.CustomerName, (int)(paperwidth * 0.2), 1, (int)(paperwidth * 0.2));
            writeTxt_c(e, inComeBox1.FeeType, (int)(paperwidth * 0.2), 2, (int)(paperwidth * 0.2));
            writeTxt_c(e, inComeBox1.Money, (int)(paperwidth * 0.2), 3, (int)(paperwidth * 0.2));
            writeTxt_c(e, inComeBox1.Remark, (int)(paperwidth * 0.2), 4, (int)(paperwidth * 0.2));


            // Footer separator 80 units above the paper bottom; the QR code and text lines are
            // placed relative to the paper height.
            e.Graphics.DrawLine(p_solid, new Point(2 + marginLeft, (int)paperheight - 80), new Point((int)paperwidth - 2 + marginLeft, (int)paperheight - 80));
            //6 底部文字
            e.Graphics.DrawImage(this.pictureBox5.Image, new Rectangle(5 + marginLeft, (int)paperheight - 67, 55, 55));

            string txtscan = "扫一扫关";
            e.Graphics.DrawString(txtscan, f10, b, new PointF(70 + marginLeft, (int)paperheight - 56), sf); ;
            string txtfollow = "注公众号";
            e.Graphics.DrawString(txtfollow, f10, b, new PointF(70 + marginLeft, (int)paperheight - 41), sf); ;
            if (TorvaniaData._SHOPBILL_.shopAddress.Length > 14)
            {
                string txtaddress = "销售地址：" + TorvaniaData._SHOPBILL_.shopAddress.Substring(0, 14);
                e.Graphics.DrawString(txtaddress, f10, b, new PointF(135 + marginLeft, (int)paperheight - 66), sf); ;
                string txtaddress_rest = TorvaniaData._SHOPBILL_.shopAddress.Substring(14, TorvaniaData._SHOPBILL_.shopAddress.Length - 14);
                e.Graphics.DrawString(txtaddress_rest, f10, b, new PointF(135 + marginLeft, (int)paperheight - 48), sf);
            }
            else
            {
                string txtaddress = "销售地址：" + TorvaniaData._SHOPBILL_.shopAddress;
                e.Graphics.DrawString(txtaddress, f10, b, new PointF(135 + marginLeft, (int)paperheight - 66), sf);
            }
            string txthotline = "服务热线：" + TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaData._SHOPBILL_.complaintTel;
            e.Graphics.DrawString(txthotline, f10, b, new PointF(135 + marginLeft, (int)paperheight - 30), sf); ;

        }
        /// <summary>
        /// Centres txt inside a column that starts at x and is boxwidth wide: x + boxwidth/2 −
        /// textWidth/2. Row y maps to a vertical position the same way for both writeTxt helpers.
        /// </summary>
        private void writeTxt(PrintPageEventArgs e, string txt, int x, int y, int boxwidth)
        {
            int topline = 90;
            Brush b = Brushes.Black;
            Pen p = new Pen(b);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            StringFormat sf = new StringFormat();
            Font f12 = new Font("微软雅黑", 12, FontStyle.Bold);
            float txt_width = e.Graphics.MeasureString(txt, f12).Width;
            e.Graphics.DrawString(txt, f12, b, new PointF(x + boxwidth / 2 - txt_width / 2 + marginLeft, topline + 17 + y * 34), sf);

        }
        /// <summary>
        /// Left-aligns txt at x + 2 on the row given by y; used for the value column and the left
        /// signature caption.
        /// </summary>
        private void writeTxt_c(PrintPageEventArgs e, string txt, int x, int y, int boxwidth)
        {
            int topline = 90;
            Brush b = Brushes.Black;
            Pen p = new Pen(b);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            StringFormat sf = new StringFormat();
            Font f12 = new Font("微软雅黑", 12, FontStyle.Bold);

            e.Graphics.DrawString(txt, f12, b, new PointF(x + marginLeft + 2, topline + 17 + y * 34), sf);
        }

        /// <summary>
        /// Validates, saves the outlay, and prints the slip. Checks run in order: expense, then
        /// supplier, then a non-zero amount as read by toInt, each stopping at its first failure
        /// with a message. The form posts shop, expense, supplier, money and remark.
        /// </summary>
        private void label17_Click(object sender, EventArgs e)
        {
            //先检查数据
            if (expenseId == 0)
            {
                TorvaniaData.ShowBox("费用类别不能为空");
                return;
            }
            if (supplier_id == 0)
            {
                TorvaniaData.ShowBox("请选择供应商");
                return;
            }
            if (TorvaniaData.toInt(inComeBox1.Money) == 0)
            {
                TorvaniaData.ShowBox("金额不能为零");
                return;
            }
            Hashtable header = new Hashtable();
            header.Add("userId", TorvaniaData.LoginID);
            header.Add("sessionId", TorvaniaData.SessionId);
            header.Add("sessionType", "1");

            List<FormItemModel> model = new List<FormItemModel>();
            FormItemModel _shopId = new FormItemModel();
            _shopId.Key = "shopId";
            _shopId.Value = TorvaniaData.ShopId.ToString();
            model.Add(_shopId);
            FormItemModel _expenseId = new FormItemModel();
            _expenseId.Key = "expenseId";
            _expenseId.Value = expenseId.ToString();
            model.Add(_expenseId);
            FormItemModel _supplierId = new FormItemModel();
            _supplierId.Key = "supplierId";
            _supplierId.Value = supplier_id.ToString();
            model.Add(_supplierId);

            FormItemModel _expenseMoney = new FormItemModel();
            _expenseMoney.Key = "outlayMoney";
            _expenseMoney.Value = inComeBox1.Money;
            model.Add(_expenseMoney);

            FormItemModel _remark = new FormItemModel();
            _remark.Key = "remark";
            _remark.Value = inComeBox1.Remark;
            model.Add(_remark);

            string boby = QTool.PostForm(TorvaniaData.RootURL + "/app/shopFinance/saveShopOutlay", model, header,"POST", null, null, null, 20000);
            dynamic jsonObject = JsonConvert.DeserializeObject(boby);
            int code = jsonObject.code;
            // Only code 10000 counts as saved; any other code shows the server's msg and keeps the
            // entered data for another try.
            if (code == 10000)
            {
                // orderSn must be set before Print, because PrintPage draws it onto the slip.
                orderSn = jsonObject.data.outlaySn;
                try
                {
                    print_bill.Print();
                    TorvaniaData.ShowBox("提交成功");
                    this.ClearBox();
                }
                catch (Exception ex)
                {
                    TorvaniaData.ShowBox("提交成功，打印失败：" + ex.Message);
                    this.ClearBox();
                }
                
            }
            else
            {
                TorvaniaData.ShowBox("提交失败" + jsonObject.msg);

            }

        }

        /// <summary>
        /// Same validation and save as label17_Click, but without printing. The returned outlay
        /// number is stored and then reset right away by ClearBox.
        /// </summary>
        private void label_mark_Click(object sender, EventArgs e)
        {
            //先检查数据
            if (expenseId == 0)
            {
                TorvaniaData.ShowBox("费用类别不能为空");
                return;
            }
            if (supplier_id == 0)
            {
                TorvaniaData.ShowBox("请选择供应商");
                return;
            }
            if (TorvaniaData.toInt(inComeBox1.Money) == 0)
            {
                TorvaniaData.ShowBox("金额不能为零");
                return;
            }
            Hashtable header = new Hashtable();
            header.Add("userId", TorvaniaData.LoginID);
            header.Add("sessionId", TorvaniaData.SessionId);
            header.Add("sessionType", "1");

            List<FormItemModel> model = new List<FormItemModel>();
            FormItemModel _shopId = new FormItemModel();
            _shopId.Key = "shopId";
            _shopId.Value = TorvaniaData.ShopId.ToString();
            model.Add(_shopId);
            FormItemModel _expenseId = new FormItemModel();
            _expenseId.Key = "expenseId";
            _expenseId.Value = expenseId.ToString();
            model.Add(_expenseId);
            FormItemModel _supplierId = new FormItemModel();
            _supplierId.Key = "supplierId";
            _supplierId.Value = supplier_id.ToString();
            model.Add(_supplierId);

            FormItemModel _expenseMoney = new FormItemModel();
            _expenseMoney.Key = "outlayMoney";
            _expenseMoney.Value = inComeBox1.Money;
            model.Add(_expenseMoney);

            FormItemModel _remark = new FormItemModel();
            _remark.Key = "remark";
            _remark.Value = inComeBox1.Remark;
            model.Add(_remark);

            string boby = QTool.PostForm(TorvaniaData.RootURL + "/app/shopFinance/saveShopOutlay", model, header, "POST", null, null, null, 20000);
            dynamic jsonObject = JsonConvert.DeserializeObject(boby);
            int code = jsonObject.code;
            if (code == 10000)
            {
                orderSn = jsonObject.data.outlaySn;
                TorvaniaData.ShowBox("提交成功");
                this.ClearBox();
            }
            else
            {
                TorvaniaData.ShowBox("提交失败" + jsonObject.msg);

            }
        }
        /// <summary>
        /// Resets ids, the outlay number and all six text boxes with checking raised, so no lookup
        /// starts. The money, remark, fee and supplier-name handlers copy into inComeBox1 before
        /// their checking test, so the preview can follow these cleared values.
        /// </summary>
        private void ClearBox()
        {
            checking = 1;
            expenseId = 0;
            supplier_id = 0;
            orderSn = "";
            sTextBox_code.HTxt = "";
            sTextBox_fee.HTxt = "";
            sTextBox_suppliername.HTxt = "";
            sTextBox_suppliercode.HTxt = "";
            sTextBox_remark.HTxt = "";
            sTextBox_money.HTxt = "";
            checking = 0;
        }
        /// <summary>
        /// Used by both supplier boxes: commits the highlighted entry through the supplier pop-up's
        /// doSelect.
        /// </summary>
        private void sTextBox_suppliercode_OnNext()
        {
            this.supplierTips1.doSelect();
        }

        /// <summary>
        /// Used by both expense boxes: commits the highlighted entry through the fee pop-up's
        /// doSelect.
        /// </summary>
        private void sTextBox_code_OnNext()
        {
            this.feeTips1.doSelect();
        }

        private void sTextBox_fee_DockChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Expense name box handler: updates the preview's fee type even during programmatic
        /// writes, then searches expenses of type 2 by name. Its result handling matches
        /// sTextBox_code_doTextChanged.
        /// </summary>
        private void sTextBox_fee_doTextChanged(string txt)
        {
            inComeBox1.FeeType = sTextBox_fee.HTxt;
            if (checking == 1)
            {
                return;
            }
            feeTips1.Show();
            feeTips1.BringToFront();
            supplierTips1.Hide();

            List<FeeInfo> _list = new List<FeeInfo>();
            if (TorvaniaData.LoginMode == 1)
            {
                List<WebShopFeeInfo> _webList = getFeeList(sTextBox_fee.HTxt.Trim(),"",2);
                if (_webList == null || _webList.Count == 0)
                {
                    ShowList(null);
                }
                else
                {
                    int count = _webList.Count;
                    for (int i = 0; i < count; i++)
                    {
                        FeeInfo info = new FeeInfo();
                        info.Fee_code = _webList[i].expenseSn;
                        info.Fee_name = _webList[i].expenseName;
                        info.Id = _webList[i].expenseId;
                        _list.Add(info);
                    }
                    ShowList(_list);
                }
            }
        }

        /// <summary>
        /// Up and Down move the highlight in the visible fee pop-up, then return focus to the name
        /// box.
        /// </summary>
        private void sTextBox_fee_doKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (feeTips1.Visible)
                {
                    feeTips1.doUp();
                    sTextBox_fee.doFoucs();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                if (feeTips1.Visible)
                {
                    feeTips1.doDown();
                    sTextBox_fee.doFoucs();
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container when disposing managed resources, then lets
        /// Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds and wires every control. Each handler above runs only through the event hookups
        /// made here: the two submit labels, the text-changed, key-up and OnNext events of the four
        /// search boxes, the pop-ups' selection and arrow-key events, print_bill's PrintPage, and
        /// the form's Load and Resize.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SupplierFeeForm));
            panel_menu = new Panel();
            pictureBox3 = new PictureBox();
            label17 = new Label();
            pictureBox2 = new PictureBox();
            label_mark = new Label();
            panel2 = new Panel();
            hLabel2 = new HLabel();
            sTextBox_suppliername = new STextBox();
            pButton2 = new PButton();
            hLabel4 = new HLabel();
            hLabel5 = new HLabel();
            hLabel12 = new HLabel();
            hLabel13 = new HLabel();
            sTextBox_remark = new STextBox();
            sTextBox_money = new STextBox();
            sTextBox_fee = new STextBox();
            sTextBox_code = new STextBox();
            label4 = new Label();
            hLabel1 = new HLabel();
            sTextBox_suppliercode = new STextBox();
            label1 = new Label();
            label2 = new Label();
            panel_bill = new Panel();
            aLabel1 = new ALabel();
            torvaniaLine1 = new TorvaniaLine();
            label33 = new Label();
            label30 = new Label();
            label28 = new Label();
            label27 = new Label();
            label26 = new Label();
            pictureBox5 = new PictureBox();
            label5 = new Label();
            label3 = new Label();
            inComeBox1 = new InComeBox();
            label_time = new Label();
            label25 = new Label();
            label22 = new Label();
            label19 = new Label();
            label18 = new Label();
            pictureBox4 = new PictureBox();
            print_bill = new PrintDocument();
            supplierTips1 = new QSupplier();
            feeTips1 = new QFee();
            panel_menu.SuspendLayout();
            ((ISupportInitialize)pictureBox3).BeginInit();
            ((ISupportInitialize)pictureBox2).BeginInit();
            panel2.SuspendLayout();
            panel_bill.SuspendLayout();
            ((ISupportInitialize)pictureBox5).BeginInit();
            ((ISupportInitialize)pictureBox4).BeginInit();
            SuspendLayout();
            // 
            // panel_menu
            // 
            panel_menu.BackColor = Color.White;
            panel_menu.Controls.Add(pictureBox3);
            panel_menu.Controls.Add(label17);
            panel_menu.Controls.Add(pictureBox2);
            panel_menu.Controls.Add(label_mark);
            panel_menu.Location = new Point(502, 355);
            panel_menu.Name = "panel_menu";
            panel_menu.Size = new Size(125, 86);
            panel_menu.TabIndex = 41;
            // 
            // pictureBox3
            // 
            pictureBox3.Cursor = Cursors.Hand;
            pictureBox3.Image = (Image)resources.GetObject("pictureBox3.Image");
            pictureBox3.Location = new Point(10, 43);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(25, 25);
            pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox3.TabIndex = 5;
            pictureBox3.TabStop = false;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Cursor = Cursors.Hand;
            label17.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label17.Location = new Point(37, 47);
            label17.Name = "label17";
            label17.Size = new Size(79, 20);
            label17.TabIndex = 4;
            label17.Text = "记账并打印";
            label17.Click += label17_Click;
            // 
            // pictureBox2
            // 
            pictureBox2.Cursor = Cursors.Hand;
            pictureBox2.ErrorImage = (Image)resources.GetObject("pictureBox2.ErrorImage");
            pictureBox2.Image = (Image)resources.GetObject("pictureBox2.Image");
            pictureBox2.Location = new Point(10, 12);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(25, 25);
            pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox2.TabIndex = 3;
            pictureBox2.TabStop = false;
            // 
            // label_mark
            // 
            label_mark.AutoSize = true;
            label_mark.Cursor = Cursors.Hand;
            label_mark.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label_mark.Location = new Point(37, 16);
            label_mark.Name = "label_mark";
            label_mark.Size = new Size(37, 20);
            label_mark.TabIndex = 2;
            label_mark.Text = "记账";
            label_mark.Click += label_mark_Click;
            // 
            // panel2
            // 
            panel2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            panel2.BackColor = Color.White;
            panel2.Controls.Add(hLabel2);
            panel2.Controls.Add(sTextBox_suppliername);
            panel2.Controls.Add(pButton2);
            panel2.Controls.Add(hLabel4);
            panel2.Controls.Add(hLabel5);
            panel2.Controls.Add(hLabel12);
            panel2.Controls.Add(hLabel13);
            panel2.Controls.Add(sTextBox_remark);
            panel2.Controls.Add(sTextBox_money);
            panel2.Controls.Add(sTextBox_fee);
            panel2.Controls.Add(sTextBox_code);
            panel2.Controls.Add(label4);
            panel2.Controls.Add(hLabel1);
            panel2.Controls.Add(sTextBox_suppliercode);
            panel2.Controls.Add(label1);
            panel2.Location = new Point(709, 1);
            panel2.Name = "panel2";
            panel2.Size = new Size(325, 471);
            panel2.TabIndex = 42;
            // 
            // hLabel2
            // 
            hLabel2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            hLabel2.HColor = Color.FromArgb(96, 98, 102);
            hLabel2.HSpace = -5F;
            hLabel2.Location = new Point(21, 88);
            hLabel2.Margin = new Padding(4, 5, 4, 5);
            hLabel2.Name = "hLabel2";
            hLabel2.Size = new Size(91, 24);
            hLabel2.TabIndex = 96;
            hLabel2.Txt = "供应商名称";
            // 
            // sTextBox_suppliername
            // 
            sTextBox_suppliername.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            sTextBox_suppliername.HBackColor = Color.White;
            sTextBox_suppliername.HBorderColor = Color.FromArgb(200, 200, 200);
            sTextBox_suppliername.HTxt = "";
            sTextBox_suppliername.IsNumber = 0;
            sTextBox_suppliername.IsPassword = 0;
            sTextBox_suppliername.Location = new Point(136, 91);
            sTextBox_suppliername.Margin = new Padding(3, 4, 3, 4);
            sTextBox_suppliername.Name = "sTextBox_suppliername";
            sTextBox_suppliername.Size = new Size(166, 23);
            sTextBox_suppliername.TabIndex = 95;
            sTextBox_suppliername.OnNext += sTextBox_suppliercode_OnNext;
            sTextBox_suppliername.doTextChanged += sTextBox_suppliername_doTextChanged;
            sTextBox_suppliername.doKeyUp += sTextBox_suppliername_doKeyUp;
            // 
            // pButton2
            // 
            pButton2.Back = Color.FromArgb(24, 144, 255);
            pButton2.Cursor = Cursors.Hand;
            pButton2.HText = "添加";
            pButton2.isCheck = false;
            pButton2.Location = new Point(139, 344);
            pButton2.MatrixRound = 25;
            pButton2.Name = "pButton2";
            pButton2.Size = new Size(92, 31);
            pButton2.TabIndex = 94;
            pButton2.Visible = false;
            pButton2.Click += pButton2_Click;
            // 
            // hLabel4
            // 
            hLabel4.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            hLabel4.HColor = Color.FromArgb(96, 98, 102);
            hLabel4.HSpace = -3F;
            hLabel4.Location = new Point(21, 294);
            hLabel4.Margin = new Padding(4, 5, 4, 5);
            hLabel4.Name = "hLabel4";
            hLabel4.Size = new Size(89, 24);
            hLabel4.TabIndex = 93;
            hLabel4.Txt = "备注";
            // 
            // hLabel5
            // 
            hLabel5.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            hLabel5.HColor = Color.FromArgb(96, 98, 102);
            hLabel5.HSpace = -3F;
            hLabel5.Location = new Point(21, 250);
            hLabel5.Margin = new Padding(4, 5, 4, 5);
            hLabel5.Name = "hLabel5";
            hLabel5.Size = new Size(89, 24);
            hLabel5.TabIndex = 92;
            hLabel5.Txt = "支出金额";
            // 
            // hLabel12
            // 
            hLabel12.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            hLabel12.HColor = Color.FromArgb(96, 98, 102);
            hLabel12.HSpace = -3F;
            hLabel12.Location = new Point(21, 204);
            hLabel12.Margin = new Padding(4, 5, 4, 5);
            hLabel12.Name = "hLabel12";
            hLabel12.Size = new Size(89, 24);
            hLabel12.TabIndex = 91;
            hLabel12.Txt = "费用名称";
            // 
            // hLabel13
            // 
            hLabel13.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            hLabel13.HColor = Color.FromArgb(96, 98, 102);
            hLabel13.HSpace = -3F;
            hLabel13.Location = new Point(21, 163);
            hLabel13.Margin = new Padding(4, 5, 4, 5);
            hLabel13.Name = "hLabel13";
            hLabel13.Size = new Size(89, 24);
            hLabel13.TabIndex = 90;
            hLabel13.Txt = "费用编号";
            // 
            // sTextBox_remark
            // 
            sTextBox_remark.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            sTextBox_remark.HBackColor = Color.White;
            sTextBox_remark.HBorderColor = Color.FromArgb(200, 200, 200);
            sTextBox_remark.HTxt = "";
            sTextBox_remark.IsNumber = 0;
            sTextBox_remark.IsPassword = 0;
            sTextBox_remark.Location = new Point(134, 295);
            sTextBox_remark.Margin = new Padding(3, 4, 3, 4);
            sTextBox_remark.Name = "sTextBox_remark";
            sTextBox_remark.Size = new Size(166, 23);
            sTextBox_remark.TabIndex = 86;
            sTextBox_remark.doTextChanged += sTextBox_remark_doTextChanged;
            // 
            // sTextBox_money
            // 
            sTextBox_money.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            sTextBox_money.HBackColor = Color.White;
            sTextBox_money.HBorderColor = Color.FromArgb(200, 200, 200);
            sTextBox_money.HTxt = "";
            sTextBox_money.IsNumber = 1;
            sTextBox_money.IsPassword = 0;
            sTextBox_money.Location = new Point(134, 251);
            sTextBox_money.Margin = new Padding(3, 4, 3, 4);
            sTextBox_money.Name = "sTextBox_money";
            sTextBox_money.Size = new Size(166, 23);
            sTextBox_money.TabIndex = 85;
            sTextBox_money.doTextChanged += sTextBox_money_doTextChanged;
            // 
            // sTextBox_fee
            // 
            sTextBox_fee.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            sTextBox_fee.HBackColor = Color.White;
            sTextBox_fee.HBorderColor = Color.FromArgb(200, 200, 200);
            sTextBox_fee.HTxt = "";
            sTextBox_fee.IsNumber = 0;
            sTextBox_fee.IsPassword = 0;
            sTextBox_fee.Location = new Point(134, 207);
            sTextBox_fee.Margin = new Padding(3, 4, 3, 4);
            sTextBox_fee.Name = "sTextBox_fee";
            sTextBox_fee.Size = new Size(166, 23);
            sTextBox_fee.TabIndex = 84;
            sTextBox_fee.OnNext += sTextBox_code_OnNext;
            sTextBox_fee.doTextChanged += sTextBox_fee_doTextChanged;
            sTextBox_fee.doKeyUp += sTextBox_fee_doKeyUp;
            sTextBox_fee.DockChanged += sTextBox_fee_DockChanged;
            // 
            // sTextBox_code
            // 
            sTextBox_code.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            sTextBox_code.HBackColor = Color.White;
            sTextBox_code.HBorderColor = Color.FromArgb(200, 200, 200);
            sTextBox_code.HTxt = "";
            sTextBox_code.IsNumber = 0;
            sTextBox_code.IsPassword = 0;
            sTextBox_code.Location = new Point(134, 167);
            sTextBox_code.Margin = new Padding(3, 4, 3, 4);
            sTextBox_code.Name = "sTextBox_code";
            sTextBox_code.Size = new Size(166, 23);
            sTextBox_code.TabIndex = 83;
            sTextBox_code.OnNext += sTextBox_code_OnNext;
            sTextBox_code.doTextChanged += sTextBox_code_doTextChanged;
            sTextBox_code.doKeyUp += sTextBox_code_doKeyUp;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label4.ForeColor = Color.FromArgb(144, 147, 153);
            label4.Location = new Point(21, 127);
            label4.Name = "label4";
            label4.Size = new Size(65, 20);
            label4.TabIndex = 89;
            label4.Text = "费用详情";
            // 
            // hLabel1
            // 
            hLabel1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            hLabel1.HColor = Color.FromArgb(96, 98, 102);
            hLabel1.HSpace = -5F;
            hLabel1.Location = new Point(21, 45);
            hLabel1.Margin = new Padding(4, 5, 4, 5);
            hLabel1.Name = "hLabel1";
            hLabel1.Size = new Size(91, 24);
            hLabel1.TabIndex = 69;
            hLabel1.Txt = "供应商编号";
            // 
            // sTextBox_suppliercode
            // 
            sTextBox_suppliercode.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            sTextBox_suppliercode.HBackColor = Color.White;
            sTextBox_suppliercode.HBorderColor = Color.FromArgb(200, 200, 200);
            sTextBox_suppliercode.HTxt = "";
            sTextBox_suppliercode.IsNumber = 0;
            sTextBox_suppliercode.IsPassword = 0;
            sTextBox_suppliercode.Location = new Point(136, 48);
            sTextBox_suppliercode.Margin = new Padding(3, 4, 3, 4);
            sTextBox_suppliercode.Name = "sTextBox_suppliercode";
            sTextBox_suppliercode.Size = new Size(166, 23);
            sTextBox_suppliercode.TabIndex = 1;
            sTextBox_suppliercode.OnNext += sTextBox_suppliercode_OnNext;
            sTextBox_suppliercode.doTextChanged += sTextBox_name_doTextChanged;
            sTextBox_suppliercode.doKeyUp += sTextBox_suppliercode_doKeyUp;
            sTextBox_suppliercode.Load += sTextBox_customercode_Load;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label1.ForeColor = Color.FromArgb(144, 147, 153);
            label1.Location = new Point(21, 11);
            label1.Name = "label1";
            label1.Size = new Size(65, 20);
            label1.TabIndex = 19;
            label1.Text = "新增支付";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label2.Location = new Point(18, 309);
            label2.Name = "label2";
            label2.Size = new Size(113, 14);
            label2.TabIndex = 23;
            label2.Text = "经手人(签名)：";
            label2.Click += label2_Click;
            // 
            // panel_bill
            // 
            panel_bill.BackColor = Color.White;
            panel_bill.Controls.Add(aLabel1);
            panel_bill.Controls.Add(torvaniaLine1);
            panel_bill.Controls.Add(label33);
            panel_bill.Controls.Add(label30);
            panel_bill.Controls.Add(label28);
            panel_bill.Controls.Add(label27);
            panel_bill.Controls.Add(label26);
            panel_bill.Controls.Add(pictureBox5);
            panel_bill.Controls.Add(label5);
            panel_bill.Controls.Add(label3);
            panel_bill.Controls.Add(inComeBox1);
            panel_bill.Controls.Add(label2);
            panel_bill.Controls.Add(label_time);
            panel_bill.Controls.Add(label25);
            panel_bill.Controls.Add(label22);
            panel_bill.Controls.Add(label19);
            panel_bill.Controls.Add(label18);
            panel_bill.Controls.Add(pictureBox4);
            panel_bill.Location = new Point(102, 36);
            panel_bill.Name = "panel_bill";
            panel_bill.Size = new Size(484, 660);
            panel_bill.TabIndex = 40;
            // 
            // aLabel1
            // 
            aLabel1.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            aLabel1.HColor = Color.FromArgb(0, 0, 0);
            aLabel1.HSpace = -3F;
            aLabel1.Location = new Point(230, 587);
            aLabel1.Margin = new Padding(2);
            aLabel1.Name = "aLabel1";
            aLabel1.Size = new Size(235, 35);
            aLabel1.TabIndex = 48;
            aLabel1.Txt = "示例省示例市示例路1号";
            // 
            // torvaniaLine1
            // 
            torvaniaLine1.LineColor = Color.FromArgb(0, 0, 0);
            torvaniaLine1.LineDash = System.Drawing.Drawing2D.DashStyle.Dash;
            torvaniaLine1.LineWeight = 1F;
            torvaniaLine1.Location = new Point(26, 575);
            torvaniaLine1.Name = "torvaniaLine1";
            torvaniaLine1.Size = new Size(439, 10);
            torvaniaLine1.TabIndex = 47;
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label33.Location = new Point(229, 629);
            label33.Name = "label33";
            label33.Size = new Size(133, 14);
            label33.TabIndex = 46;
            label33.Text = "李先生 13000000000";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label30.Location = new Point(159, 629);
            label30.Name = "label30";
            label30.Size = new Size(77, 14);
            label30.TabIndex = 45;
            label30.Text = "投诉电话：";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label28.Location = new Point(158, 588);
            label28.Name = "label28";
            label28.Size = new Size(77, 14);
            label28.TabIndex = 44;
            label28.Text = "销售地址：";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label27.Location = new Point(81, 615);
            label27.Name = "label27";
            label27.Size = new Size(77, 14);
            label27.TabIndex = 43;
            label27.Text = "关注公众号";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label26.Location = new Point(90, 597);
            label26.Name = "label26";
            label26.Size = new Size(49, 14);
            label26.TabIndex = 42;
            label26.Text = "扫一扫";
            // 
            // pictureBox5
            // 
            pictureBox5.Image = (Image)resources.GetObject("pictureBox5.Image");
            pictureBox5.Location = new Point(25, 587);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new Size(51, 50);
            pictureBox5.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox5.TabIndex = 41;
            pictureBox5.TabStop = false;
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label5.AutoSize = true;
            label5.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label5.Location = new Point(198, 104);
            label5.Name = "label5";
            label5.Size = new Size(127, 16);
            label5.TabIndex = 26;
            label5.Text = "（供应商费用）";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label3.Location = new Point(246, 309);
            label3.Name = "label3";
            label3.Size = new Size(113, 14);
            label3.TabIndex = 25;
            label3.Text = "审批人(签名)：";
            // 
            // inComeBox1
            // 
            inComeBox1.CustomerName = null;
            inComeBox1.FeeType = null;
            inComeBox1.Location = new Point(13, 148);
            inComeBox1.Money = null;
            inComeBox1.Moneytitle = "支出金额";
            inComeBox1.Name = "inComeBox1";
            inComeBox1.Remark = null;
            inComeBox1.Size = new Size(452, 137);
            inComeBox1.TabIndex = 24;
            inComeBox1.Xtitle = "供应商";
            // 
            // label_time
            // 
            label_time.AutoSize = true;
            label_time.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label_time.Location = new Point(63, 122);
            label_time.Name = "label_time";
            label_time.Size = new Size(135, 14);
            label_time.TabIndex = 8;
            label_time.Text = "2020-05-30 13:20";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label25.Location = new Point(19, 122);
            label25.Name = "label25";
            label25.Size = new Size(52, 14);
            label25.TabIndex = 7;
            label25.Text = "日期：";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new Point(167, 104);
            label22.Name = "label22";
            label22.Size = new Size(0, 12);
            label22.TabIndex = 6;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new Font("宋体", 18F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label19.Location = new Point(205, 75);
            label19.Name = "label19";
            label19.Size = new Size(110, 24);
            label19.TabIndex = 2;
            label19.Text = "支付证明";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new Font("宋体", 21.75F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label18.Location = new Point(102, 38);
            label18.Name = "label18";
            label18.Size = new Size(313, 29);
            label18.TabIndex = 1;
            label18.Text = "示例商贸公司";
            // 
            // pictureBox4
            // 
            pictureBox4.BackColor = Color.White;
            pictureBox4.Location = new Point(49, 24);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new Size(51, 50);
            pictureBox4.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox4.TabIndex = 0;
            pictureBox4.TabStop = false;
            // 
            // print_bill
            // 
            print_bill.PrintPage += print_bill_PrintPage;
            // 
            // supplierTips1
            // 
            supplierTips1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            supplierTips1.BackColor = Color.White;
            supplierTips1.borderColor = Color.FromArgb(200, 200, 200);
            supplierTips1.Location = new Point(412, 2);
            supplierTips1.Name = "supplierTips1";
            supplierTips1.Size = new Size(295, 493);
            supplierTips1.TabIndex = 43;
            supplierTips1.Visible = false;
            supplierTips1.OnItemSelect += supplierTips1_OnItemSelect;
            supplierTips1.PreviewKeyDown += supplierTips1_PreviewKeyDown;
            // 
            // feeTips1
            // 
            feeTips1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            feeTips1.BackColor = Color.White;
            feeTips1.borderColor = Color.FromArgb(200, 200, 200);
            feeTips1.Location = new Point(469, 1);
            feeTips1.Name = "feeTips1";
            feeTips1.Size = new Size(236, 532);
            feeTips1.TabIndex = 44;
            feeTips1.Visible = false;
            feeTips1.OnItemSelect += feeTips1_OnItemSelect;
            feeTips1.PreviewKeyDown += feeTips1_PreviewKeyDown;
            // 
            // SupplierFeeForm
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1037, 717);
            Controls.Add(panel2);
            Controls.Add(supplierTips1);
            Controls.Add(panel_bill);
            Controls.Add(panel_menu);
            Controls.Add(feeTips1);
            Name = "SupplierFeeForm";
            Text = "InComeBill";
            Load += InComeBill_Load;
            Resize += InComeBill_Resize;
            panel_menu.ResumeLayout(false);
            panel_menu.PerformLayout();
            ((ISupportInitialize)pictureBox3).EndInit();
            ((ISupportInitialize)pictureBox2).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel_bill.ResumeLayout(false);
            panel_bill.PerformLayout();
            ((ISupportInitialize)pictureBox5).EndInit();
            ((ISupportInitialize)pictureBox4).EndInit();
            ResumeLayout(false);

        }
    }
}

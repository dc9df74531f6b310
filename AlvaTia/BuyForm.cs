using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelriLio;
using ValnoVia;
using System.Windows;
using Brushes = System.Drawing.Brushes;
using Pen = System.Drawing.Pen;
using Point = System.Drawing.Point;
using Bitmap = System.Drawing.Bitmap;
using Graphics = System.Drawing.Graphics;
using Color = System.Drawing.Color;
using HongDB;
using System.IO;
using Newtonsoft.Json;
using JallaVia;

namespace AlvaTia
{
    public partial class BuyForm : Form,IgetActoionCommand
    {
        public BuyForm()
        {
            InitializeComponent();
        }

        private Panel panel2;
        private STextBox sTextBox_suppliername;
        private STextBox sTextBox_suppliercode;
        private Label label1;
        private Panel panel1;
        private STextBox sTextBox_money;
        private STextBox sTextBox_price;
        private STextBox sTextBox_buycount;
        private STextBox sTextBox_from;
        private STextBox sTextBox_unit;
        private STextBox sTextBox_goodsname;
        private STextBox sTextBox_goodscode;
        private Label label12;
        private PButton pButton1;
        private Panel panel_bill;
        private Panel panel_menu;
        private PictureBox pictureBox3;
        private Label label17;
        private PictureBox pictureBox2;
        private Label label16;
        private Label label33;
        private Label label30;
        private Label label28;
        private Label label27;
        private Label label26;
        private PictureBox pictureBox5;
        private Label label_time;
        private Label label25;
        private Label label22;
        private Label label23;
        private Label label_supplier;
        private Label label20;
        private Label label19;
        private Label label18;
        private PictureBox pictureBox4;
        private BuyBox buyBox1;
        private Label label34;
        private PictureBox pictureBox6;
        private TorvaniaLine hongLine1;
        private QSupplier supplierTips1;
        private QGoods goodsTips1;
        private DistTips distTips1;
        private Panel panel_dist;
        private TorvaniaBar hongBar1;
        private HLabel hLabel2;
        private HLabel hLabel1;
        private HLabel hLabel10;
        private HLabel hLabel9;
        private HLabel hLabel8;
        private HLabel hLabel7;
        private HLabel hLabel6;
        private HLabel hLabel5;
        private HLabel hLabel4;
        private HLabel hLabel3;
        private STextBox sTextBox_weight;
        private PictureBox pictureBox7;
        private System.Drawing.Printing.PrintDocument print_re;
        private PrintPreviewDialog printPreviewDialog1;
        private TorvaniaBar hongBar2;
        private Panel panel3;
        private ALabel aLabel1;
        private PictureBox pictureBox9;
        private PictureBox pictureBox8;
        private PictureBox pictureBox1;
        private ToolTip toolTip1;

        /// <summary>
        /// Filled in BuyForm_Load with four picture boxes, in the order pictureBox7, pictureBox8,
        /// pictureBox9, pictureBox1.
        /// </summary>
        private List<PictureBox> boxlist = new List<PictureBox>();
        /// <summary>
        /// Index of the _list entry being edited; -1 means the next pButton1 click appends a new
        /// line instead of replacing one, and GoodsClear sets it back to -1.
        /// </summary>
        private int list_id = -1;
        /// <summary>
        /// Order lines entered on this form; showList renders them into buyBox1 and skips any entry
        /// whose Name is empty.
        /// </summary>
        private List<BuyOrderItemInfo> _list = new List<BuyOrderItemInfo>();
        private int supplier_id;
        /// <summary>
        /// Id of the goods row picked in doSelectGoods, copied into each new line's Id; GoodsClear
        /// resets it to 0.
        /// </summary>
        private int goods_id;
        /// <summary>
        /// Guard flag set to 1 while a selection writes into the text boxes, so the text-changed
        /// handlers return early instead of running a new search and reopening the tips.
        /// </summary>
        private int checking = 0;
        /// <summary>
        /// Id of the origin restored in BuyForm_Load, or 0; only a value above 0 makes
        /// pButton1_Click store the origin again.
        /// </summary>
        private int originid = 0;
        private int imageindex = 0;
        private string imagestr = "";
        private int pagecount = 1;
        private int pageindex = 0;
        private int pagesize = 12;
        private string orderNumber = "";
        private int marginLeft = 200;
        private IContainer components = null;


        /// <summary>
        /// Reloads the shop header when a registered setting command arrives, going through
        /// threadLoad so the calling thread does not matter.
        /// </summary>
        public void getActionCommand(object _hobject)
        {
            threadLoad();
        }

        private void threadLoad()
        {
            // Off the UI thread, BeginInvoke queues threadLoad on the UI thread and returns at
            // once; that queued call then takes the else branch.
            if (this.InvokeRequired)
            {
                VoidInvoke d = new VoidInvoke(threadLoad);
                this.BeginInvoke(d);
            }
            else
            {
                LoadInfo();
            }
        }

        private void BuyForm_Resize(object sender, EventArgs e)
        {
            doFixedBox();
        }

        private void doFixedBox()
        {
            // The extra 200 pixels are kept free so panel_bill and a strip to its right are
            // centred together, e.g. form 1200 wide and bill 600 wide gives mw 400 and X 200, form
            // 800 high and bill 500 high gives Y 150.
            int mw = this.Width - panel_bill.Width - 200;
            int mh = this.Height - panel_bill.Height;
            int mth = this.Height - panel_menu.Height;
            panel_bill.Location = new System.Drawing.Point(mw / 2, mh / 2);
            // panel_menu sits just right of panel_bill with its bottom edge lined up with the
            // bill's bottom edge.
            panel_menu.Location = new System.Drawing.Point(mw / 2 + panel_bill.Width, panel_bill.Location.Y + panel_bill.Height - panel_menu.Height);
        }

        /// <summary>
        /// Runs the layout first so the panels are placed before anything is drawn, then stamps the
        /// current time, hooks the wheel handlers, fills the shop header and registers the form so
        /// it can receive setting commands through getActionCommand.
        /// </summary>
        private void BuyForm_Load(object sender, EventArgs e)
        {
            doFixedBox();
            #region 标题
       
            label_time.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            #endregion
            panel_dist.MouseWheel += doMouseWheel;
            panel3.MouseWheel += doMouseWheel_2;
            LoadInfo();
            HongData.SettingCommands.Register(this);
            boxlist.Add(pictureBox7);
            boxlist.Add(pictureBox8);
            boxlist.Add(pictureBox9);
            boxlist.Add(pictureBox1);
            pButton1.GotFocus += doGet;
            pButton1.LostFocus += doLoss;

            // Index 1 of the stored "buy" entry holds the origin text and index 0 its id;
            // int.Parse runs before either field is set, so if it throws both the text box and
            // originid stay unchanged.
            string Origindata = HongData.ReadDist("buy",1);
            if (!string.IsNullOrEmpty(Origindata))
            {
                try
                {
                    int _org =int.Parse( HongData.ReadDist("buy", 0));
                    sTextBox_from.HTxt = Origindata;
                    originid = _org;
                }catch

                {
                    
                }
                
            }

        }

        private void doGet(object sender, EventArgs e)
        {

        }

        private void doLoss(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The logo and QR image names are the part after the last "/" of their URLs, looked up
        /// under the webimage folder beside the program; with no "/" the whole string is used, and
        /// a missing file leaves the picture box as it was.
        /// </summary>
        private void LoadInfo()
        {
            label18.Text = HongData._SHOPBILL_.coName;
            string _logoname = HongData._SHOPBILL_.coLogo.Substring(HongData._SHOPBILL_.coLogo.LastIndexOf("/") + 1);
            string _lurl = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", _logoname);
            if (System.IO.File.Exists(_lurl))
            {
                pictureBox4.Image = Image.FromFile(_lurl);
            }
            else
            {

            }
            string _qrname = HongData._SHOPBILL_.qrUrl.Substring(HongData._SHOPBILL_.qrUrl.LastIndexOf("/") + 1);
            string _qrurl = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", _qrname);
            if (System.IO.File.Exists(_qrurl))
            {
                pictureBox5.Image = Image.FromFile(_qrurl);
            }
            else
            {

            }

            aLabel1.Txt = HongData._SHOPBILL_.shopAddress;
            label33.Text = HongData._SHOPBILL_.complaintName + " " + HongData._SHOPBILL_.complaintTel;
            // Centres logo plus title as one block: bill 600 wide, logo 80 and title 200 gives
            // logo X 160 and title X 240.
            int titlewith = label18.Width;
            pictureBox4.Location = new Point((panel_bill.Width - pictureBox4.Width - titlewith) / 2, pictureBox4.Location.Y);
            label18.Location = new Point(pictureBox4.Location.X+pictureBox4.Width,label18.Location.Y);
            
        }

     

        private void buyBox1_Load(object sender, EventArgs e)
        {

        }

        private void panel_bill_Paint(object sender, PaintEventArgs e)
        {
          
        }

        /// <summary>
        /// Requires a goods name and a count, then turns the form fields into one order line; the
        /// amount comes from the money box as typed, not from price times count.
        /// </summary>
        private void pButton1_Click(object sender, EventArgs e)
        {
          
            if (string.IsNullOrEmpty(sTextBox_goodsname.HTxt))
            {
                HongData.ShowBox("商品名称不能为空!");
            }
            else if (string.IsNullOrEmpty(sTextBox_buycount.HTxt))
            {
                HongData.ShowBox("数量不能为空！");
            }
            else
            {
                BuyOrderItemInfo info = new BuyOrderItemInfo();
                info.Name = sTextBox_goodsname.HTxt;
                info.Origin = HongData.ShortString(sTextBox_from.HTxt);
                info.Origin_id = originid;
                info.Unit = sTextBox_unit.HTxt;
                info.Buy_count = HongData.toInt(sTextBox_buycount.HTxt);
                info.Weight = HongData.toInt(sTextBox_weight.HTxt);
                info.Price = HongData.toFloat(sTextBox_price.HTxt);
                info.Sub_total = HongData.toFloat(sTextBox_money.HTxt);
                info.Id = goods_id;
                info.Goods_code = sTextBox_goodscode.HTxt;
                
                // With list_id -1 the line is appended, otherwise it overwrites the entry at
                // list_id.
                if (list_id == -1)
                {
     
                    _list.Add(info);
                }
                else
                {
                    info.Id = goods_id;
                    _list[list_id] =info;
                }
                
                // The origin is remembered for the next session only when it has an id above 0.
                if (originid > 0) {
                    HongData.WriteDist("buy", info.Origin, info.Origin_id);
                }
                // After saving, the button goes back to its add label, the goods fields are
                // cleared, and focus returns to the goods code box ready for the next line.
                pButton1.HText = "添加";
                GoodsClear();
                goodsTips1.Hide();
                // GoodsClear has just emptied buyBox1 through showList(null), so this call must
                // come after it to refill the box with the current lines.
                showList(_list);
                sTextBox_goodscode.Focus();
            }
        }

        /// <summary>
        /// Returns the form to append mode and empties only the goods fields; supplier and origin
        /// fields keep their values across lines.
        /// </summary>
        private void GoodsClear()
        {
            list_id = -1;
            goods_id = 0;
            sTextBox_goodscode.HTxt = "";
            sTextBox_goodsname.HTxt = "";
            sTextBox_money.HTxt = "";
            sTextBox_unit.HTxt = "";
            sTextBox_price.HTxt = "";
            sTextBox_buycount.HTxt = "";
            sTextBox_weight.HTxt = "";
            showList(null);
        }

   

         

        /// <summary>
        /// The parameter hides the field of the same name; null empties buyBox1, otherwise a table
        /// built from a blank BuyOrderItemInfo gets one row per named entry.
        /// </summary>
        private void showList(List<BuyOrderItemInfo> _list)
        {
            if (_list == null)
            {
                buyBox1.setData(null);
                return;
            }
            DataTable dt = QTool.MakeTable(new BuyOrderItemInfo());

            for (int i = 0; i < _list.Count; i++)
            {
                if (string.IsNullOrEmpty(_list[i].Name))
                    continue;
                dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
            }
            buyBox1.setData(dt);
        }

        /// <summary>
        /// A null list returns without touching goodsTips1, so its previous rows stay shown.
        /// </summary>
        private void showGoods(List<GoodsInfo> _list)
        {
            if (_list == null)
            {
                
                return;
            }
            DataTable dt = QTool.MakeTable(new GoodsInfo());

            for (int i = 0; i < _list.Count; i++)
            {
                if (string.IsNullOrEmpty(_list[i].Name))
                    continue;
                dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
            }
            goodsTips1.setData(dt);
        }

        /// <summary>
        /// Same table building as showGoods, keyed on Supplier_name, feeding supplierTips1.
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
        /// type 0 loads the rows as provinces in distTips1, any other value loads them as cities.
        /// </summary>
        private void showProvinceList(List<CityInfo> _list,int type)
        {
            DataTable dt = QTool.MakeTable(new CityInfo());

            for (int i = 0; i < _list.Count; i++)
            {
                if (string.IsNullOrEmpty(_list[i].City_name))
                    continue;
                dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
            }
            if (type == 0)
            {
                distTips1.setPrivinceData(dt);
            }
            else {
                distTips1.setCityData(dt);
            }
        }

        /// <summary>
        /// checking stays 1 while the name box is written, so sTextBox_suppliername_doTextChanged
        /// does not search again for the chosen name.
        /// </summary>
        private void doSelectSupplier(string supplierid, string name, string code) {
            checking = 1;
            sTextBox_suppliername.HTxt = name;
            sTextBox_suppliercode.HTxt = code;
            supplierTips1.Hide();
            label_supplier.Text = name;
            supplier_id =int.Parse(supplierid );
            checking = 0;
        }

        /// <summary>
        /// LoginMode 1 searches on the web by the trimmed text; any other mode queries the local
        /// suppliers table.
        /// </summary>
        private void sTextBox_suppliername_doTextChanged(string txt)
        {
            if (checking == 1)
                return;
           
            List<SupplierInfo> list = new List<SupplierInfo>();
            if (HongData.LoginMode == 1)
            {
                list = getWebSuppliers(txt.Trim(),"");
            }
            else
            {

                PosDB pos = new PosDB();
                List<SupplierInfo> _list = new List<SupplierInfo>();
                // Ten blank SupplierInfo objects are passed to GetPageList together with page size
                // 10 and page 1.
                for (int i = 0; i < 10; i++)
                {
                    _list.Add(new SupplierInfo());
                }
                // Single quotes are doubled so the typed text stays inside the SQL literal, e.g.
                // a'b becomes a''b; a null txt is treated as empty.
                string wh = "supplier_name like '%" + (txt ?? "").Replace("'", "''") + "%'";
                list = pos.GetPageList(_list, "suppliers", wh, 10, 1);
            }
           
            showSupplier(list);
            supplierTips1.Show();
            // The supplier label follows the typed text even before a supplier is picked.
            label_supplier.Text = txt;
            
        }

        /// <summary>
        /// Reads id, name, goods_code and unit from the chosen row; the _goodsid argument is not
        /// used, and focus moves on to the count box.
        /// </summary>
        private void doSelectGoods(string _goodsid,DataRow dr) {
            checking = 1;
            goods_id = int.Parse(dr["id"].ToString());
            sTextBox_goodsname.HTxt = dr["name"].ToString();
            sTextBox_goodscode.HTxt = dr["goods_code"].ToString();
            sTextBox_unit.HTxt = dr["unit"].ToString();
            goodsTips1.Hide();
            checking = 0;
            sTextBox_buycount.Focus();
        }
        public void doNext()
        {
            // Sends a Tab key so focus moves to the next control in tab order.
            SendKeys.Send("{TAB}");
        }
        public void distNext()
        {
            // Hides the district panel and its bar before moving focus on.
            panel_dist.Hide();
            hongBar1.Hide();
            SendKeys.Send("{TAB}");
        }
        /// <summary>
        /// Hands the current goods tip selection to goodsTips1.doSelect.
        /// </summary>
        public void doGoodsCodeNext()
        {
            goodsTips1.doSelect();
        }

        /// <summary>
        /// Same search flow as the supplier box but against the goods table, matching on name.
        /// </summary>
        private void sTextBox_goodsname_doTextChanged(string txt)
        {
            if (checking == 1)
                return;
            List<GoodsInfo> list = new List<GoodsInfo>();
            if (HongData.LoginMode == 1)
            {
                list = getWebGoods(txt.Trim(), "");
            }
            else
            {

                PosDB pos = new PosDB();
                List<GoodsInfo> _list = new List<GoodsInfo>();
                for (int i = 0; i < 10; i++)
                {
                    _list.Add(new GoodsInfo());
                }
                string wh = "name like '%" + txt.Trim().Replace("'", "''") + "%'";
                list = pos.GetPageList(_list, "goods", wh, 10, 1);
            }

            showGoods(list);
            // The goods tips take the supplier tips' position and size, and the supplier tips are
            // then hidden so only one list is shown.
            goodsTips1.Location = supplierTips1.Location;
            goodsTips1.Show();
            goodsTips1.Size = supplierTips1.Size;
            supplierTips1.Hide();
        }
    }
}

/*
 * Runs a form that lays out a loss bill receipt and fills its shop header from
 * TorvaniaData._SHOPBILL_. On load it positions the receipt and menu panels, loads the header,
 * hooks the mouse wheel to two custom scroll bars, and restores a previously saved origin. Typing
 * in the goods-code box drives a suggestion popup. The text is looked up through getGoods, the
 * results are cached in TempGoodsList, and each named item is mapped to a GoodsLog row that
 * showGoodsLog turns into a DataTable for goodsLogTips1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorvaniaDB;
using Newtonsoft.Json;
using System.IO;
using System.Data;
using SelriLio;
using System.Drawing.Printing;

namespace MileDor
{
    public partial class LossBill : Form
    {
        private SelriLio.WebLossOrderInfo orderinfo;
        ValnoVia.TorvaniaLine torvaniaLine1;
        private Label label33;
        private Label label30;
        private Label label28;
        private Label label27;
        private Label label26;
        private PictureBox pictureBox5;
        private Label label_time;
        private Label label25;
        private Label label22;
        private Label label18;
        private PictureBox pictureBox4;
        private ValnoVia.HLabel hLabel3;
        private ValnoVia.STextBox sTextBox_orgin;
        private ValnoVia.HLabel hLabel2;
        private Panel panel_menu;
        private PictureBox pictureBox3;
        private Label label17;
        private PictureBox pictureBox2;
        private Label label_mark;
        private ValnoVia.HLabel hLabel1;
        private Label label19;
        private ValnoVia.STextBox sTextBox_goodscode;
        private Panel panel_bill;
        private ValnoVia.ALabel aLabel1;
        private ValnoVia.HLabel hLabel5;
        private ValnoVia.HLabel hLabel4;
        private Panel panel2;
        private ValnoVia.STextBox sTextBox_unit;
        private ValnoVia.STextBox sTextBox_goodsname;
        private Label label1;
        private PrintDocument print_inbill;
        private ValnoVia.HLabel hLabel6;
        private ValnoVia.STextBox sTextBox_remark;
        private ValnoVia.HLabel hLabel7;
        private ValnoVia.STextBox sTextBox_count;
        private ValnoVia.PButton pButton2;
        private ValnoVia.QGoodsLog goodsLogTips1;
        private Panel panel_dist;
        private ValnoVia.DistTips distTips1;
        private ValnoVia.TorvaniaBar torvaniaBar1;
        private ValnoVia.TorvaniaBar torvaniaBar2;
        private Panel panel3;
        private ValnoVia.LossBox lossBox1;
        private ValnoVia.HLabel hLabel8;
        private ValnoVia.STextBox sTextBox_weight;
        private ValnoVia.STextBox sTextBox_supplier;
        private ValnoVia.QSupplier qSupplier1;
        private List<GoodsInfo> TempGoodsList = new List<GoodsInfo>();
        /// <summary>
        /// While this equals 1, changes to the goods-code text are ignored and the suggestion popup
        /// is left as it is.
        /// </summary>
        int boxchecking = 0;

        /// <summary>
        /// Set on load from the saved origin entry, but only when that entry's id parses as an
        /// integer.
        /// </summary>
        int orginid = 0;
        int goodsid = 0;
        int supplierid = 0;
        private List<WebPanInfo> _losslist = new List<WebPanInfo>();
        int marginLeft = 200;
        private int pagecount = 0;//总分页量
        private int pagesize = 10;//分页量
        private int pageindex = 0;
        int goods_count = 0;
        private IContainer components = null;


        public LossBill()
        {
            InitializeComponent();

        }

        private void LossBill_Load(object sender, EventArgs e)
        {
            string now_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            label_time.Text = now_time;

            this.doFixedBox();
            this.LoadInfo();
            panel_dist.MouseWheel += doMouseWheel;
            panel3.MouseWheel += doMouseWheel_2;

            // Slot 1 of the saved "loss" entry holds the origin text and slot 0 its id. If parsing
            // the id throws, the catch swallows it and neither the text box nor orginid is set,
            // because both assignments come after the parse.
            String oristr = TorvaniaData.ReadDist("loss", 1);
            if (!String.IsNullOrEmpty(oristr))
            {
                try
                {
                    int oid = int.Parse(TorvaniaData.ReadDist("loss", 0));
                    sTextBox_orgin.HTxt = oristr;
                    orginid = oid;
                }
                catch { }
            }

        }

        #region 鼠标滚轮滚动事件

        private void doMouseWheel_2(object sender, MouseEventArgs e)
        {
            // The raw wheel delta, positive or negative, is passed straight to the bar that
            // scrolls panel3.
            torvaniaBar2.setDelta(e.Delta);
        }

        private void doMouseWheel(object sender, MouseEventArgs e)
        {
            torvaniaBar1.setDelta(e.Delta);
        }

        private void torvaniaBar1_OnSetY(int y)
        {
            distTips1.Location = new Point(0, y);

            // The bar's range is re-synced with the panel and tips heights only when the part of
            // the parent below the tips' top exceeds the tips height minus 100. For example, with
            // a parent of 400, y = -300 and tips 500 high, 700 > 400, so setData runs.
            if (distTips1.Parent.Height - distTips1.Location.Y > distTips1.Height - 100)
            {
                torvaniaBar1.setData(panel_dist.Height, distTips1.Height);
            }
        }

        #endregion

        /// <summary>
        /// 加载桌面小票参数
        /// </summary>
        private void doFixedBox()
        {
            // The 200 pixels reserve room for the menu beside the receipt. With a form 1200 wide
            // and a receipt 400 wide, px is 600, so the receipt sits at x = 300 and the menu at x
            // = 700, with its bottom aligned to the receipt's bottom.
            int px = this.Width - panel_bill.Width - 200;
            int py = this.Height - panel_bill.Height;
            panel_bill.Location = new Point(px / 2, py / 2);
            panel_menu.Location = new Point(px / 2 + panel_bill.Width, panel_bill.Location.Y + panel_bill.Height - panel_menu.Height);
        }

        private void LoadInfo()
        {
            label18.Text = TorvaniaData._SHOPBILL_.coName;


            // Only the part after the last '/' is kept and looked up under webimage in the base
            // directory. With no '/', LastIndexOf returns -1, so the whole string is used. A
            // missing file leaves the picture unchanged.
            string logo_name = TorvaniaData._SHOPBILL_.coLogo.Substring(TorvaniaData._SHOPBILL_.coLogo.LastIndexOf(@"/") + 1);
            string _file = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", logo_name);
            if (File.Exists(_file))
            {
                pictureBox4.Image = Image.FromFile(_file);
            }
            string qr_name = TorvaniaData._SHOPBILL_.qrUrl.Substring(TorvaniaData._SHOPBILL_.qrUrl.LastIndexOf(@"/") + 1);
            string _filePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", qr_name);
            if (File.Exists(_filePath))
            {
                pictureBox5.Image = Image.FromFile(_filePath);
            }
            aLabel1.Txt = TorvaniaData._SHOPBILL_.shopAddress;
            label33.Text = TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaData._SHOPBILL_.complaintTel;

            // The logo and shop name are centred as one block. With a panel 300 wide, a logo 40
            // wide and a label 100 wide, the logo goes to x = 80 and the label to x = 120.
            int _lengthonltxt = label18.Width;

            pictureBox4.Location = new Point((panel_bill.Width - pictureBox4.Width - _lengthonltxt) / 2, pictureBox4.Location.Y);
            label18.Location = new Point(pictureBox4.Location.X + pictureBox4.Width, label18.Location.Y);
        }

        #region 货号与提示框

        private void sTextBox_goodscode_doTextChanged(string txt)
        {
            if (boxchecking == 1)
            {

            }
            else
            {
                // Empty or whitespace-only text hides the popup and skips the lookup.
                if (string.IsNullOrEmpty(txt.Trim()))
                {
                    this.goodsLogTips1.Hide();
                    return;
                }

                this.goodsLogTips1.Show();
                this.goodsLogTips1.Width = 280;
                this.goodsLogTips1.BringToFront();

                List<GoodsInfo> _list1 = new List<GoodsInfo>();
                // Clear empties the previous cache list itself. Unless LoginMode is 1,
                // TempGoodsList stays that emptied list.
                if (TempGoodsList != null && TempGoodsList.Count > 0)
                {
                    TempGoodsList.Clear();
                }
                // A lookup runs only in LoginMode 1. In any other mode _list1 stays empty, so the
                // popup is shown with no rows.
                if (TorvaniaData.LoginMode == 1)
                {
                    _list1 = getGoods("", txt.Trim());
                    TempGoodsList = _list1;
                }

                // On a null result the method returns with the popup still visible and its earlier
                // data unchanged.
                if (_list1 == null)
                {
                    return;
                }
                List<GoodsLog> _list = new List<GoodsLog>();
                for (int _i = 0; _i < _list1.Count; _i++)
                {
                    // Items without a name are dropped, so they never reach the popup.
                    if (!String.IsNullOrEmpty(_list1[_i].Name))
                    {

                        GoodsLog goodlog = new GoodsLog();
                        goodlog.Name = _list1[_i].Name;
                        goodlog.Code = _list1[_i].Goods_code;
                        goodlog.Orgin = _list1[_i].CityName;
                        goodlog.Supplier_name = _list1[_i].SupplierName;

                        _list.Add(goodlog);
                    }
                }
                showGoodsLog(_list);
            }
        }

        /// <summary>
        /// 显示商品提示列表
        /// </summary>
        /// <param name="_list"></param>
        private void showGoodsLog(List<GoodsLog> _list)
        {
            // The columns come from a blank GoodsLog, and each named entry becomes one row through
            // EntityTable. Empty names are skipped here too, so any list passed in is filtered.
            DataTable dt = QTool.MakeTable(new GoodsLog());
            for (int _i = 0; _i < _list.Count; _i++)
            {
                if (string.IsNullOrEmpty(_list[_i].Name))
                {
                    continue;
                }
                dt.Rows.Add(QTool.EntityTable(dt, _list[_i]));
            }
            goodsLogTips1.setData(dt);
        }

        #endregion
    }
}

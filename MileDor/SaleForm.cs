/*
 * Defines the fields and constructor of a Windows Forms sale window, a partial class whose other
 * parts are not in this file. The control fields hold panels, bars, tip popups, text boxes,
 * labels, buttons and a print document. The other fields hold the working state of a sale: the
 * current order items, the selected goods, supplier, origin and customer ids, web and local order
 * objects, and paging values. The constructor only builds the controls.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using Newtonsoft.Json;
using HongDB;
using SelriLio;
using JallaVia;
using ValnoVia;

namespace MileDor
{
    public partial class SaleForm : Form
    {
        /// <summary>
        /// As fields these control references start null, so nothing may use them before the
        /// constructor has run InitializeComponent.
        /// </summary>
        private Panel panel1;
        private PPanel pPanel1;
        private Label label_title;
        private SaleTitle saleTitle1;
        private Label label_time;
        private Label label_customer;
        private SaleBox saleBox1;
        private CustomerTips customerTips1;
        private SupplierTips supplierTips1;
        private GoodsLogTips goodsLogTips1;
        private Panel panel_dist;
        private DistTips distTips1;
        private TorvaniaBar hongBar1;
        private TorvaniaBar hongBar2;
        private Panel panel3;
        private Panel panel2;
        private TorvaniaLine hongLine2;
        private TorvaniaLine hongLine1;
        private STextBox sTextBox_supplier;
        private STextBox sTextBox_alipay;
        private STextBox sTextBox_wxpay;
        private STextBox sTextBox_cash;
        private STextBox sTextBox_money;
        private STextBox sTextBox_wei;
        private STextBox sTextBox_shanlun;
        private Label label_unit;
        private STextBox sTextBox_price;
        private STextBox sTextBox_weight;
        private STextBox sTextBox_bang;
        private Label label20;
        private STextBox sTextBox_che;
        private STextBox sTextBox_bao;
        private Label label18;
        private STextBox sTextBox_bangzhong;
        private STextBox sTextBox_shui;
        private Label label_shui;
        private STextBox sTextBox_buycount;
        private STextBox sTextBox_orgin;
        private STextBox sTextBox_goodsname;
        private STextBox sTextBox_goodscode;
        private STextBox sTextBox_chu;
        private STextBox sTextBox_all_qian;
        private STextBox sTextBox_pre_qian;
        private STextBox sTextBox_name;
        private STextBox sTextBox_number;
        private PButton pButton2;
        private PButton pButton_pre;
        private PButton pButton_sale;
        private SaleBar saleBar1;
        private HLabel hLabel1;
        private DTextBox dTextBox1;
        private HLabel hLabel23;
        private STextBox sTextBox_able;
        private HLabel hLabel22;
        private HLabel hLabel21;
        private HLabel hLabel20;
        private HLabel hLabel19;
        private HLabel hLabel18;
        private HLabel hLabel16;
        private HLabel hLabel15;
        private HLabel hLabel14;
        private HLabel hLabel13;
        private HLabel hLabel12;
        private HLabel hLabel11;
        private HLabel hLabel10;
        private HLabel hLabel9;
        private HLabel hLabel8;
        private HLabel hLabel7;
        private HLabel hLabel6;
        private HLabel hLabel5;
        private HLabel hLabel4;
        private HLabel hLabel3;
        private HLabel hLabel2;
        private DTextBox dTextBox2;
        private PrintDocument print_order;
        private TorvaniaBar hongBar3;

        private int checking = 0;
        /// <summary>
        /// Created at declaration, so the item list is empty but never null from construction
        /// onward; the same holds for the web order, goods list and order objects below.
        /// </summary>
        private List<OrderItemInfo> _list = new List<OrderItemInfo>();

        private string goods_unit;

        /// <summary>
        /// Starts at -1, unlike the 0 that the supplier, goods and origin ids start at; customer_id
        /// and list_id share the -1 start.
        /// </summary>
        private int goods_sale_type = -1;
        /// <summary>
        /// A float initialised to 0.
        /// </summary>
        private float upmath = 0.00f;
        private int supplierid = 0;
        private int goodsid = 0;
        private int orginid = 0;
        private int customer_id = -1;

        private WebOrderInfo _tmpweborder = new WebOrderInfo();

        private int boxchecking = 0;

        private List<GoodsInfo> TempGoodsList = new List<GoodsInfo>();

        /// <summary>
        /// Paging starts with zero pages, index 0 and a page size of 12.
        /// </summary>
        private int pagecount = 0;
        private int pageindex = 0;
        private int pagesize = 12;
        /// <summary>
        /// A left margin of 200, kept with the paging and print fields.
        /// </summary>
        private int marginLeft = 200;

        private string orderNumber = "";

        private int list_id = -1;

        private OrderInfo _tmporder = new OrderInfo();

        /// <summary>
        /// The container starts null and is assigned only by code outside this file.
        /// </summary>
        private IContainer components = null;

        public SaleForm()
        {
            // Must run first in the constructor, since every control field stays null until it
            // does.
            InitializeComponent();
        }
    }
}

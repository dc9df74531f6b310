/*
 * Declares a Windows Forms window whose constructor only builds its controls through
 * InitializeComponent, and keeps the form's working state next to its control references. The
 * state fields start with fixed defaults. The lists and order objects are created empty, so they
 * are non-null from construction. Identifiers start at 0 or -1, and the paging counters start at 0
 * with a page size of 12. The control fields hold ValnoVia controls along with standard labels,
 * panels and a print document.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using SelriLio;
using HongDB;
using System.Data.SqlClient;
using JallaVia;
using System.Drawing.Printing;
namespace MileDor
{
    public partial class NSaleForm : System.Windows.Forms.Form
    {
        public NSaleForm()
        {
            // Creates and lays out the controls held in the fields below. Field initializers run
            // before this constructor body, so the lists and order objects already exist if a
            // control event fires during setup.
            InitializeComponent();

        }
        int checking = 0;
        string goods_unit;
        /// <summary>
        /// Created empty at construction, so code can add to it or count it without a null check.
        /// </summary>
        List<OrderItemInfo> _list = new List<OrderItemInfo>();
        /// <summary>
        /// Starts at -1 while several neighbouring ids start at 0, so a later value of 0 can be
        /// told apart from the untouched start.
        /// </summary>
        int goods_sale_type = -1;
        float upmath = 0;//倍数
        int supplierid = 0;
        int goodsid = 0;
        int orginid = 0;
        /// <summary>
        /// Like goods_sale_type and list_id, starts at -1 rather than 0.
        /// </summary>
        int customer_id = -1;
        /// <summary>
        /// Allocated eagerly, as _tmporder is, so the field is never null when the form opens.
        /// </summary>
        WebOrderInfo _tmpweborder = new WebOrderInfo();

        int boxchecking = 0;
        List<GoodsInfo> TempGoodsList = new List<GoodsInfo>();
        /// <summary>
        /// Paging state: pagecount and pageindex both start at 0, and pagesize fixes 12 entries per
        /// page.
        /// </summary>
        int pagecount = 0;
        int pageindex = 0;
        int pagesize = 12;
        int marginLeft = 200;
        string orderNumber = "";
        int list_id = -1;
        OrderInfo _tmporder = new OrderInfo();
        int preQain = 0;
        /// <summary>
        /// A float holding zero at start, so any comparison against it begins from 0.
        /// </summary>
        float creditLimit = 0f;
        int mainid = 0;

        /// <summary>
        /// Designer container for components that need disposing; it stays null unless
        /// InitializeComponent assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private ValnoVia.PPanel pPanel1;
        private System.Windows.Forms.Label label_title;
        private ValnoVia.SaleTitle saleTitle1;
        private System.Windows.Forms.Label label_time;
        private System.Windows.Forms.Label label_customer;
        private ValnoVia.SaleBox saleBox1;
        private ValnoVia.QCustomers customerTips1;
        private ValnoVia.QSupplier supplierTips1;
        private ValnoVia.QGoodsLog goodsLogTips1;
        private System.Windows.Forms.Panel panel_dist;
        private ValnoVia.DistTips distTips1;
        private ValnoVia.TorvaniaBar hongBar1;
        private ValnoVia.TorvaniaBar hongBar2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private ValnoVia.TorvaniaLine hongLine2;
        private ValnoVia.TorvaniaLine hongLine1;
        private ValnoVia.STextBox sTextBox_supplier;
        private ValnoVia.STextBox sTextBox_alipay;
        private ValnoVia.STextBox sTextBox_wxpay;
        private ValnoVia.STextBox sTextBox_cash;
        private ValnoVia.STextBox sTextBox_money;
        private ValnoVia.STextBox sTextBox_wei;
        private ValnoVia.STextBox sTextBox_shanlun;
        private System.Windows.Forms.Label label_unit;
        private ValnoVia.STextBox sTextBox_price;
        private ValnoVia.STextBox sTextBox_weight;
        private ValnoVia.STextBox sTextBox_bang;
        private System.Windows.Forms.Label label20;
        private ValnoVia.STextBox sTextBox_che;
        private ValnoVia.STextBox sTextBox_bao;
        private System.Windows.Forms.Label label18;
        private ValnoVia.STextBox sTextBox_bangzhong;
        private ValnoVia.STextBox sTextBox_shui;
        private System.Windows.Forms.Label label_shui;
        private ValnoVia.STextBox sTextBox_buycount;
        private ValnoVia.STextBox sTextBox_orgin;
        private ValnoVia.STextBox sTextBox_goodsname;
        private ValnoVia.STextBox sTextBox_goodscode;
        private ValnoVia.STextBox sTextBox_chu;
        private ValnoVia.STextBox sTextBox_all_qian;
        private ValnoVia.STextBox sTextBox_pre_qian;
        private ValnoVia.STextBox sTextBox_name;
        private ValnoVia.STextBox sTextBox_number;
        private ValnoVia.PButton pButton2;
        private ValnoVia.PButton pButton_pre;
        private ValnoVia.PButton pButton_sale;
        private ValnoVia.SaleBar saleBar1;
        private ValnoVia.HLabel hLabel1;
        private ValnoVia.HLabel hLabel23;
        private ValnoVia.STextBox sTextBox_able;
        private ValnoVia.HLabel hLabel22;
        private ValnoVia.HLabel hLabel21;
        private ValnoVia.HLabel hLabel20;
        private ValnoVia.HLabel hLabel19;
        private ValnoVia.HLabel hLabel18;
        private ValnoVia.HLabel hLabel16;
        private ValnoVia.HLabel hLabel15;
        private ValnoVia.HLabel hLabel14;
        private ValnoVia.HLabel hLabel13;
        private ValnoVia.HLabel hLabel12;
        private ValnoVia.HLabel hLabel11;
        private ValnoVia.HLabel hLabel10;
        private ValnoVia.HLabel hLabel9;
        private ValnoVia.HLabel hLabel8;
        private ValnoVia.HLabel hLabel7;
        private ValnoVia.HLabel hLabel6;
        private ValnoVia.HLabel hLabel5;
        private ValnoVia.HLabel hLabel4;
        private ValnoVia.HLabel hLabel3;
        private ValnoVia.HLabel hLabel2;
        private ValnoVia.DTextBox dTextBox2;
        /// <summary>
        /// Standard printing component; nothing is printed until its Print method is called and a
        /// PrintPage handler draws each page.
        /// </summary>
        private System.Drawing.Printing.PrintDocument print_order;
        private ValnoVia.TorvaniaBar hongBar3;
        private ValnoVia.QSupplier qSupplier1;
        private ValnoVia.ScoComBox pcoComBox_status;
    }
}

/*
 * Lets a user run a sales query over a date range and builds the order list in batches for
 * display. doEvent is the entry point: it fixes the date range, resets the shared cursor and the
 * collected list, then calls getOrderNumber and loadWebData. loadWebData fetches a batch starting
 * at listindex, appends it to _orderlist, advances listindex and redraws through showList. Because
 * listindex and _orderlist are shared, they must be reset together before a new query, or rows
 * from the old query remain.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ValnoVia;
using SelriLio;
using TorvaniaDB;
using System.Drawing.Printing;
using System.Drawing;
using Newtonsoft.Json;


namespace MileDor
{
    public partial class SaleReport : Form
    {
        private Panel panel1;
        private Label label3;
        private DateTimePicker dateTimePickerenddate;
        private DateTimePicker dateTimePickerbegindate;
        private Label label1;
        private Label label2;
        private Panel panel2;
        private Panel panel3;
        private PcoComBox pcoComBox_class;
        private Label label4;
        private SaleReportTitle saleReportTitle1;
        private PcoComBox pcoComBox_status;
        private Label label5;
        private SaleReportList saleReportList1;
        private STextBox sTextBox_customername;
        private TorvaniaBar hongBar2;
        private PrintDocument print_rebill;
        private QCustomers qCustomers1;
        private PButton pButton1;
        private Label label_number;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private Label label17;
        private Label label15;
        private PrintPreviewDialog printPreviewDialog1;
        private System.ComponentModel.IContainer components = null;

        public SaleReport()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// 订单记录
        /// </summary>
        List<OrderInfo> _orderlist = new List<OrderInfo>();
       

        /// <summary>
        /// 当前顺序
        /// </summary>
        int listindex = 0;

        /// <summary>
        /// 查询客户ID
        /// </summary>
        int customerid = 0;


        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

       

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// 当前页数
        /// </summary>
        int pageindex = 1;

        /// <summary>
        /// 每页数据量
        /// </summary>
        int pagesize = 100;

        /// <summary>
        /// 总记录数
        /// </summary>
        int count = 0;

        /// <summary>
        /// 查询条件
        /// </summary>
        string querystring = "";
        List<WebCustomerGoodsList> customerlist = new List<WebCustomerGoodsList>();

        /// <summary>
        /// 单据信息
        /// </summary>
        WebBilShopInfo billshopinfo = new WebBilShopInfo();

        /// <summary>
        /// 打印列表
        /// </summary>
        List<WebCustomerGoodsInfo> print_list = new List<WebCustomerGoodsInfo>();

        WebCustomerGoodsInfo total_info = new WebCustomerGoodsInfo();

        /// <summary>
        /// Reruns the search from the first record: only when TorvaniaData.LoginMode is 1,
        /// otherwise the call does nothing and the list keeps its old contents.
        /// </summary>
        private void doEvent()
        {
            if (TorvaniaData.LoginMode ==1)
            {
                // An inverted range is corrected by moving the end date up to the begin date. For
                // example, a begin date of the 10th and an end date of the 5th become the 10th for
                // both, so the query covers a single day.
                if (dateTimePickerbegindate.Value > dateTimePickerenddate.Value)
                {
                    dateTimePickerenddate.Value = dateTimePickerbegindate.Value;
                }
                // The cursor and the collected rows are reset as a pair. If only one were cleared,
                // new rows would either start from a stale offset or be appended after the old
                // query's rows.
                listindex = 0;
                _orderlist.Clear();
             
                // Returns the list control to its starting position inside its container before
                // new rows are shown.
                saleReportList1.Location = new Point(1, 0);
                getOrderNumber();
                loadWebData();
                if (saleReportList1.Height < panel2.Height)
                {
                    loadWebData();
                }
                else
                {
                    loadWebData();
                }
             
            }
           
            
        }

        private void loadWebData()
        {

            // Asks for the batch that begins at the current cursor, so each call continues where
            // the previous one stopped.
            List<OrderInfo> goodslist = getBuyOrderList("", listindex);
            // When no batch comes back, the rows already held are redrawn unchanged and the cursor
            // does not move.
            if (goodslist == null)
            {
                showList(_orderlist);
            }
            else
            {
                int indexvalue = 0;
                // Inserting at the current count appends the batch to the end. For example, with
                // 100 rows held and 40 returned, the batch goes in at index 100 and listindex
                // moves from 100 to 140.
                if (_orderlist != null)
                {
                    indexvalue = _orderlist.Count;
                }
                _orderlist.InsertRange(indexvalue, goodslist);

                listindex += goodslist.Count;
                showList(_orderlist);
               
            }
        }

        /// <summary>
        /// 打印模式
        /// 0 竖版销售单 一联
        /// 1 横版 增票单
        /// </summary>
        int printmode = 1;

        /// <summary>
        /// 左空
        /// </summary>
        int marginLeft = 10;

        /// <summary>
        /// 页数
        /// </summary>
        int pagecount = 0;

        /// <summary>
        /// 每页数量
        /// </summary>
        int printpagesize = 29;

        /// <summary>
        /// 当前打印页数
        /// </summary>
        int printpageindex = 0;

        /// <summary>
        /// 标题
        /// </summary>
        string mtitle = "";

        /// <summary>
        /// 副标题
        /// </summary>
        string msubtitle = "";
        /// <summary>
        /// 表格起始点
        /// </summary>
        float x_begin = 0;
    }
}

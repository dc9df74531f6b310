using Newtonsoft.Json;
using System.Collections.Generic;
using System.Windows.Forms;
using SelriLio;
using System.Collections;
using System.Drawing;
using ValnoVia;
/// <summary>
/// 查询订单
/// </summary>
namespace MileDor
{
    partial class SaleReport
    {
        //按进货单位查询
        private List<OrderInfo> getBuyOrderList(string txt, int start)
        {
            Hashtable headrs = new Hashtable();
            headrs.Add("userId", HongDB.HongData.LoginID);
            headrs.Add("sessionId", HongDB.HongData.SessionId);
            headrs.Add("sessionType", "1");

            List<SelriLio.FormItemModel> listform = new List<FormItemModel>();
            SelriLio.FormItemModel shopids = new SelriLio.FormItemModel();
            shopids.Key = "shopId";
            shopids.Value = HongDB.HongData.ShopId + "";
            listform.Add(shopids);

            SelriLio.FormItemModel _timeBegin = new SelriLio.FormItemModel();
            _timeBegin.Key = "timeBegin";
            _timeBegin.Value = dateTimePickerbegindate.Value.ToString("yyyyMMdd");
            listform.Add(_timeBegin);

            SelriLio.FormItemModel _timeEnd = new SelriLio.FormItemModel();
            _timeEnd.Key = "timeEnd";
            _timeEnd.Value = dateTimePickerenddate.Value.ToString("yyyyMMdd");
            listform.Add(_timeEnd);

            SelriLio.FormItemModel _start = new SelriLio.FormItemModel();
            _start.Key = "start";
            _start.Value = start + "";
            listform.Add(_start);

            if (!string.IsNullOrEmpty(this.sTextBox_customername.HTxt))
            {
                SelriLio.FormItemModel _customerId = new SelriLio.FormItemModel();
                _customerId.Key = "customerId";
                _customerId.Value = customerid + "";
                listform.Add(_customerId);
            }
            //状态
            SelriLio.FormItemModel _orderStatus = new SelriLio.FormItemModel();
            _orderStatus.Key = "orderStatus";
            int m_orderStatus = 1;
            string m_orderStatustxt = pcoComBox_status.getValue();
            if (m_orderStatustxt == "全部")
            {
                m_orderStatus = -1;
            }
            if (m_orderStatustxt == "作废")
            {
                m_orderStatus = 0;
            }
            _orderStatus.Value = m_orderStatus + "";
            listform.Add(_orderStatus);
            //类型
            SelriLio.FormItemModel _orderType = new SelriLio.FormItemModel();
            _orderType.Key = "orderType";
            int m_orderType = -3;
            string m_orderTypetxt = pcoComBox_class.getValue();
            if (m_orderTypetxt == "全部")
            {
                m_orderType = -2;
            }
            if (m_orderTypetxt == "销售单")
            {
                m_orderType = 0;
            }
            if (m_orderTypetxt == "借款单")
            {
                m_orderType = 1;
            }
            if (m_orderTypetxt == "还款单")
            {
                m_orderType = 2;
            }
            _orderType.Value = m_orderType + "";
            listform.Add(_orderType);
            string retstr = HongDB.HongData.Http(HongDB.HongData.RootURL + "/api/shop/listCustomerOrder", listform, "GET", headrs);
            dynamic obj = JsonConvert.DeserializeObject<dynamic>(retstr);
            int status = obj.code;
            List<OrderInfo> orderlist = new List<OrderInfo>();
            if (status == 10000)
            {
                int count = obj.data.Count;
                for (int i = 0; i < count; i++)
                {
                    OrderInfo item = new OrderInfo();
                    item.Id = i + 1;
                    item.Order_number = obj.data[i].orderSn;
                    item.Customer_id = obj.data[i].customerId;
                    item.Customer_name = obj.data[i].customerName;
                    item.Bill_type = HongDB.HongData.toInt(obj.data[i].orderType.ToString());
                    item.Owe_money = obj.data[i].shopCurrentArrears;
                    item.Pre_owe_money = obj.data[i].shopPreArrears;
                    long rtime = long.Parse(obj.data[i].createTime.ToString()) * 1000;
                    item.Rtime = HongDB.HongData.TimeStampToDateTime(rtime).ToString("yyyy-MM-dd HH:mm:ss");
                    item.All_owe_money = obj.data[i].shopTotalArrears;
                    item.Opman = obj.data[i].operatorName;
                    item.Pay_money = obj.data[i].receiptMoney;
                    orderlist.Add(item);
                }
            }
            else
            {
                return null;
            }
            return orderlist;
        }

        // 借款单、还款单两个按钮：本类没有声明，按它们的处理函数 pButton3_Click、pButton2_Click 补上。
        private PButton pButton2;
        private PButton pButton3;

        /// <summary>
        /// 单据查询的界面：上为日期、客户、单据类型、状态和查询，及单数、借款单、还款单和两种汇总打印；下为单据列表。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.dateTimePickerbegindate = new DateTimePicker();
            this.label2 = new Label();
            this.dateTimePickerenddate = new DateTimePicker();
            this.label3 = new Label();
            this.sTextBox_customername = new STextBox();
            this.label4 = new Label();
            this.pcoComBox_class = new PcoComBox();
            this.label5 = new Label();
            this.pcoComBox_status = new PcoComBox();
            this.pButton1 = new PButton();
            this.label_number = new Label();
            this.pButton3 = new PButton();
            this.pButton2 = new PButton();
            this.pictureBox2 = new PictureBox();
            this.label15 = new Label();
            this.pictureBox3 = new PictureBox();
            this.label17 = new Label();
            this.qCustomers1 = new QCustomers();
            this.panel3 = new Panel();
            this.saleReportTitle1 = new SaleReportTitle();
            this.panel2 = new Panel();
            this.saleReportList1 = new SaleReportList();
            this.hongBar2 = new TorvaniaBar();
            this.print_rebill = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new PrintPreviewDialog();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1：查询条件和按钮
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dateTimePickerbegindate);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dateTimePickerenddate);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.sTextBox_customername);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.pcoComBox_class);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.pcoComBox_status);
            this.panel1.Controls.Add(this.pButton1);
            this.panel1.Controls.Add(this.label_number);
            this.panel1.Controls.Add(this.pButton3);
            this.panel1.Controls.Add(this.pButton2);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            this.panel1.Size = new Size(1080, 104);
            Label[] labels = { this.label1, this.label2, this.label3, this.label4, this.label5, this.label_number, this.label15, this.label17 };
            string[] names = { "label1", "label2", "label3", "label4", "label5", "label_number", "label15", "label17" };
            string[] texts = { "日期", "至", "客户", "类型", "状态", "共0张单", "按客户打印", "按价格打印" };
            Point[] places = { new Point(20, 22), new Point(196, 22), new Point(366, 22), new Point(576, 22), new Point(756, 22),
                new Point(20, 66), new Point(846, 66), new Point(956, 66) };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                labels[i].ForeColor = Color.FromArgb(96, 98, 102);
                labels[i].Location = places[i];
                labels[i].Name = names[i];
                labels[i].Text = texts[i];
            }
            this.label15.Cursor = Cursors.Hand;
            this.label15.Click += new System.EventHandler(this.label15_Click);
            this.label17.Cursor = Cursors.Hand;
            this.label17.Click += new System.EventHandler(this.label17_Click);
            // 
            // dateTimePickerbegindate / dateTimePickerenddate
            // 
            this.dateTimePickerbegindate.CustomFormat = "yyyy-MM-dd";
            this.dateTimePickerbegindate.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerbegindate.Location = new Point(62, 19);
            this.dateTimePickerbegindate.Name = "dateTimePickerbegindate";
            this.dateTimePickerbegindate.Size = new Size(126, 23);
            this.dateTimePickerbegindate.ValueChanged += new System.EventHandler(this.dateTimePickerbegindate_ValueChanged);
            this.dateTimePickerenddate.CustomFormat = "yyyy-MM-dd";
            this.dateTimePickerenddate.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerenddate.Location = new Point(222, 19);
            this.dateTimePickerenddate.Name = "dateTimePickerenddate";
            this.dateTimePickerenddate.Size = new Size(126, 23);
            this.dateTimePickerenddate.ValueChanged += new System.EventHandler(this.dateTimePickerenddate_ValueChanged);
            // 
            // sTextBox_customername
            // 
            this.sTextBox_customername.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.sTextBox_customername.HBackColor = Color.White;
            this.sTextBox_customername.HBorderColor = Color.FromArgb(200, 200, 200);
            this.sTextBox_customername.HTxt = "";
            this.sTextBox_customername.IsNumber = 0;
            this.sTextBox_customername.IsPassword = 0;
            this.sTextBox_customername.Location = new Point(410, 20);
            this.sTextBox_customername.Name = "sTextBox_customername";
            this.sTextBox_customername.Size = new Size(150, 23);
            this.sTextBox_customername.OnNext += new STextBox.NextInvoke(this.sTextBox_customername_OnNext);
            this.sTextBox_customername.doTextChanged += new STextBox.TextChangedInvoke(this.sTextBox_customername_doTextChanged);
            this.sTextBox_customername.doKeyUp += new STextBox.KeyUpInvoke(this.sTextBox_customername_doKeyUp);
            // 
            // pcoComBox_class / pcoComBox_status
            // 
            this.pcoComBox_class.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.pcoComBox_class.Location = new Point(620, 14);
            this.pcoComBox_class.Name = "pcoComBox_class";
            this.pcoComBox_class.Size = new Size(120, 34);
            this.pcoComBox_status.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.pcoComBox_status.Location = new Point(800, 14);
            this.pcoComBox_status.Name = "pcoComBox_status";
            this.pcoComBox_status.Size = new Size(120, 34);
            // 
            // pButton1（查询）/ pButton3（借款单）/ pButton2（还款单）
            // 
            PButton[] buttons = { this.pButton1, this.pButton3, this.pButton2 };
            string[] bnames = { "pButton1", "pButton3", "pButton2" };
            string[] btexts = { "查询", "借款单", "还款单" };
            Point[] bplaces = { new Point(946, 16), new Point(620, 60), new Point(720, 60) };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Back = Color.FromArgb(24, 144, 255);
                buttons[i].Cursor = Cursors.Hand;
                buttons[i].HText = btexts[i];
                buttons[i].isCheck = false;
                buttons[i].Location = bplaces[i];
                buttons[i].MatrixRound = 10;
                buttons[i].Name = bnames[i];
                buttons[i].Size = new Size(80, 31);
            }
            this.pButton1.Click += new System.EventHandler(this.pButton1_Click);
            this.pButton1.ChangeUICues += new UICuesEventHandler(this.pButton1_ChangeUICues);
            this.pButton3.Click += new System.EventHandler(this.pButton3_Click);
            this.pButton2.Click += new System.EventHandler(this.pButton2_Click);
            // 
            // pictureBox2 / pictureBox3：两种汇总打印的图标位
            // 
            this.pictureBox2.Location = new Point(824, 68);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(20, 20);
            this.pictureBox3.Location = new Point(934, 68);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(20, 20);
            // 
            // qCustomers1：客户候选框（在窗体上，盖住下面的列表）
            // 
            this.qCustomers1.borderColor = Color.FromArgb(200, 200, 200);
            this.qCustomers1.Location = new Point(410, 46);
            this.qCustomers1.Name = "qCustomers1";
            this.qCustomers1.Size = new Size(283, 360);
            this.qCustomers1.Visible = false;
            this.qCustomers1.OnItemSelect += new QCustomers.selectInvoke(this.qCustomers1_OnItemSelect);
            // 
            // panel3：单据列表（标题、可滚动的列表 panel2 和滚动条 hongBar2）
            // 
            this.panel3.BackColor = Color.White;
            this.panel3.Controls.Add(this.hongBar2);
            this.panel3.Controls.Add(this.saleReportTitle1);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Name = "panel3";
            this.panel3.Paint += new PaintEventHandler(this.panel3_Paint);
            this.panel3.Size = new Size(1080, 596);
            this.saleReportTitle1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.saleReportTitle1.Location = new Point(10, 15);
            this.saleReportTitle1.Name = "saleReportTitle1";
            this.saleReportTitle1.Size = new Size(1040, 39);
            this.saleReportTitle1.Load += new System.EventHandler(this.saleReportTitle1_Load);
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.Controls.Add(this.saleReportList1);
            this.panel2.Location = new Point(10, 54);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1040, 532);
            this.saleReportList1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.saleReportList1.Location = new Point(0, 0);
            this.saleReportList1.Name = "saleReportList1";
            this.saleReportList1.Size = new Size(1040, 150);
            this.saleReportList1.Load += new System.EventHandler(this.saleReportList1_Load);
            this.saleReportList1.OnItemSelect += new SaleReportList.selectInvoke(this.saleReportList1_OnItemSelect);
            this.saleReportList1.Resize += new System.EventHandler(this.saleReportList1_Resize);
            this.saleReportList1.LocationChanged += new System.EventHandler(this.saleReportList1_LocationChanged);
            this.hongBar2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.hongBar2.Location = new Point(1060, 54);
            this.hongBar2.Name = "hongBar2";
            this.hongBar2.Size = new Size(10, 532);
            this.hongBar2.Visible = false;
            this.hongBar2.OnSetY += new TorvaniaBar.setContentPosition(this.hongBar2_OnSetY);
            // 
            // print_rebill / printPreviewDialog1
            // 
            this.print_rebill.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.print_rebill_PrintPage);
            this.printPreviewDialog1.Document = this.print_rebill;
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            // 
            // SaleReport（Dock 为 Top 的后加的在上面）
            // 
            this.BackColor = Color.FromArgb(240, 242, 245);
            this.ClientSize = new Size(1080, 700);
            this.Controls.Add(this.qCustomers1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "SaleReport";
            this.Text = "单据查询";
            this.Load += new System.EventHandler(this.SaleReport_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

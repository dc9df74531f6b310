using System;

using System.Collections.Generic;


using System.Windows.Forms;
using System.Windows.Forms.Design;


using System.Drawing;

using HongDB;
using Newtonsoft.Json;

namespace MileDor
{
    public partial class NSaleForm : Form
    {
        void sTextBox_to_doTextChanged(string txt)
        {
            if(boxchecking==1)
            {
                return;
            }
            TipsHide();
            List<SelriLio.SupplierInfo> ss = new List<SelriLio.SupplierInfo>();
            if(HongData.LoginMode==1)
            {
                ss = getSupplier(txt.Trim());
                
                SelriLio.SupplierInfo tinfo = new SelriLio.SupplierInfo();
                tinfo.Id=0;
                tinfo.Supplier_name = "档口尾数(档口)";
                tinfo.Supplier_code="0";

                if(ss==null)
                {
                    ss = new List<SelriLio.SupplierInfo>();
                    ss.Insert(0,tinfo);

                }
                else if(txt=="0")
                {
                    
                    ss.Insert(0,tinfo);
                }
                
            }
            else
            {
                PosDB db = new PosDB();
                List<SelriLio.SupplierInfo> li = new List<SelriLio.SupplierInfo>();
    		
                for(int j=0;j<10;j++)
                {
                    li.Add(new SelriLio.SupplierInfo());
                }
                
                string p = "supplier_name like '%"+txt.Trim().Replace("'", "''")+"%'";
                ss = db.GetPageList<SelriLio.SupplierInfo>(li,"suppliers",p,10,1);
                
            }

            if(ss ==null)
            {
                return;
            }
            
           

            
            showToSupplier(ss);
            panel_dist.Hide();
           hongBar1.Hide();
           
           //设置显示位置
           qSupplier1.Location = new Point(panel1.Width-qSupplier1.Width,0);
           qSupplier1.Height=550;
           qSupplier1.Show();
           qSupplier1.Parent = panel1;
           qSupplier1.BringToFront();
           
            
        }
        
        
        void qSupplier1_OnItemSelect(string id, string name, string sn)
        {
            mainid = int.Parse(id);
            boxchecking=1;
            boxchecking=0;
            qSupplier1.Hide();
        }
        
        
        void sTextBox_to_OnNext()
        {
            qSupplier1.doSelect();
            SendKeys.Send("{TAB}");
        }
        
        void sTextBox_to_doKeyUp(KeyEventArgs e)
        {
            if(e.KeyCode== Keys.Up)
            {
                if(qSupplier1.Visible)
                    qSupplier1.doUp();
            }
            if(e.KeyCode== Keys.Down)
            {
                if(qSupplier1.Visible)
                    qSupplier1.doDown();
            }
        }
        
        void sTextBox_wei_doTextChanged(string txt)
        {
           saleBar1.setWeishu(ToInt(txt));
            calTotalQian();
        }
        void pPanel1_Paint(object sender, PaintEventArgs e)
        {
            
        }
        void panel1_Paint(object sender, PaintEventArgs e)
        {
            
        }
        void sTextBox_goodsname_doTextChanged(string txt)
        {
           if(boxchecking==1)
            {
                return;
            }
            TipsHide();
            goodsLogTips1.Show();
            goodsLogTips1.Height=550;
            goodsLogTips1.Width = 280;
            goodsLogTips1.Location =  new Point(panel1.Width-goodsLogTips1.Width,0);
            
            
            goodsLogTips1.BringToFront();
           
            List<SelriLio.GoodsInfo> ss = new List<SelriLio.GoodsInfo>();
            //增加一个清除功能
            if(TempGoodsList != null && TempGoodsList.Count>0)
            {
            	
            	TempGoodsList.Clear();  
            	
            }
            if(HongData.LoginMode==1)
            {

            ss = getGoods( sTextBox_goodsname.HTxt.Trim() ,"");
            TempGoodsList = ss;
            }
            if(ss ==null)
            {
                return;
            }
            
            List<SelriLio.GoodsLog> li = new List<SelriLio.GoodsLog>();
    		
            for(int j=0;j<ss.Count;j++)
            {
            	if(string.IsNullOrEmpty(ss[j].Name))
            	{
            		continue;
            	}
            	
            	SelriLio.GoodsLog info = new SelriLio.GoodsLog();
                info.Name = ss[j].Name;
                info.Code = ss[j].Goods_code;
                info.Orgin = ss[j].CityName;
                info.Supplier_name = ss[j].SupplierName;
                li.Add(info);
            }
            
            showGoodsLog(li);
           
           
        
           
            
        }

        /// <summary>
        /// 界面：左侧为客户、商品录入与费用支付（panel3 中可滚动的 panel2），右侧为商品列表与合计，提示列表浮在右侧。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pPanel1 = new ValnoVia.PPanel();
            this.label_title = new System.Windows.Forms.Label();
            this.saleTitle1 = new ValnoVia.SaleTitle();
            this.label_time = new System.Windows.Forms.Label();
            this.label_customer = new System.Windows.Forms.Label();
            this.saleBox1 = new ValnoVia.SaleBox();
            this.customerTips1 = new ValnoVia.QCustomers();
            this.supplierTips1 = new ValnoVia.QSupplier();
            this.goodsLogTips1 = new ValnoVia.QGoodsLog();
            this.panel_dist = new System.Windows.Forms.Panel();
            this.distTips1 = new ValnoVia.DistTips();
            this.hongBar1 = new ValnoVia.TorvaniaBar();
            this.hongBar2 = new ValnoVia.TorvaniaBar();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.hongLine2 = new ValnoVia.TorvaniaLine();
            this.hongLine1 = new ValnoVia.TorvaniaLine();
            this.sTextBox_supplier = new ValnoVia.STextBox();
            this.sTextBox_alipay = new ValnoVia.STextBox();
            this.sTextBox_wxpay = new ValnoVia.STextBox();
            this.sTextBox_cash = new ValnoVia.STextBox();
            this.sTextBox_money = new ValnoVia.STextBox();
            this.sTextBox_wei = new ValnoVia.STextBox();
            this.sTextBox_shanlun = new ValnoVia.STextBox();
            this.label_unit = new System.Windows.Forms.Label();
            this.sTextBox_price = new ValnoVia.STextBox();
            this.sTextBox_weight = new ValnoVia.STextBox();
            this.sTextBox_bang = new ValnoVia.STextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.sTextBox_che = new ValnoVia.STextBox();
            this.sTextBox_bao = new ValnoVia.STextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.sTextBox_bangzhong = new ValnoVia.STextBox();
            this.sTextBox_shui = new ValnoVia.STextBox();
            this.label_shui = new System.Windows.Forms.Label();
            this.sTextBox_buycount = new ValnoVia.STextBox();
            this.sTextBox_orgin = new ValnoVia.STextBox();
            this.sTextBox_goodsname = new ValnoVia.STextBox();
            this.sTextBox_goodscode = new ValnoVia.STextBox();
            this.sTextBox_chu = new ValnoVia.STextBox();
            this.sTextBox_all_qian = new ValnoVia.STextBox();
            this.sTextBox_pre_qian = new ValnoVia.STextBox();
            this.sTextBox_name = new ValnoVia.STextBox();
            this.sTextBox_number = new ValnoVia.STextBox();
            this.pButton2 = new ValnoVia.PButton();
            this.pButton_pre = new ValnoVia.PButton();
            this.pButton_sale = new ValnoVia.PButton();
            this.saleBar1 = new ValnoVia.SaleBar();
            this.hLabel1 = new ValnoVia.HLabel();
            this.hLabel23 = new ValnoVia.HLabel();
            this.sTextBox_able = new ValnoVia.STextBox();
            this.hLabel22 = new ValnoVia.HLabel();
            this.hLabel21 = new ValnoVia.HLabel();
            this.hLabel20 = new ValnoVia.HLabel();
            this.hLabel19 = new ValnoVia.HLabel();
            this.hLabel18 = new ValnoVia.HLabel();
            this.hLabel16 = new ValnoVia.HLabel();
            this.hLabel15 = new ValnoVia.HLabel();
            this.hLabel14 = new ValnoVia.HLabel();
            this.hLabel13 = new ValnoVia.HLabel();
            this.hLabel12 = new ValnoVia.HLabel();
            this.hLabel11 = new ValnoVia.HLabel();
            this.hLabel10 = new ValnoVia.HLabel();
            this.hLabel9 = new ValnoVia.HLabel();
            this.hLabel8 = new ValnoVia.HLabel();
            this.hLabel7 = new ValnoVia.HLabel();
            this.hLabel6 = new ValnoVia.HLabel();
            this.hLabel5 = new ValnoVia.HLabel();
            this.hLabel4 = new ValnoVia.HLabel();
            this.hLabel3 = new ValnoVia.HLabel();
            this.hLabel2 = new ValnoVia.HLabel();
            this.dTextBox2 = new ValnoVia.DTextBox();
            this.print_order = new System.Drawing.Printing.PrintDocument();
            this.hongBar3 = new ValnoVia.TorvaniaBar();
            this.qSupplier1 = new ValnoVia.QSupplier();
            this.pcoComBox_status = new ValnoVia.ScoComBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pPanel1.SuspendLayout();
            this.panel_dist.SuspendLayout();
            this.SuspendLayout();
            // 
            // 提示列表（先加入的在最上层）
            // 
            this.customerTips1.SetBounds(880, 0, 283, 500);
            this.customerTips1.Visible = false;
            this.customerTips1.OnItemSelect += new ValnoVia.QCustomers.selectInvoke(this.customerTips1_OnItemSelect);
            this.customerTips1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.customerTips1_PreviewKeyDown);
            this.supplierTips1.SetBounds(880, 0, 283, 550);
            this.supplierTips1.Visible = false;
            this.supplierTips1.OnItemSelect += new ValnoVia.QSupplier.selectInvoke(this.supplierTips1_OnItemSelect);
            this.supplierTips1.Load += new System.EventHandler(this.supplierTips1_Load);
            this.goodsLogTips1.SetBounds(880, 0, 283, 550);
            this.goodsLogTips1.Visible = false;
            this.goodsLogTips1.OnItemSelect += new ValnoVia.QGoodsLog.selectInvoke(this.goodsLogTips1_OnItemSelect);
            this.goodsLogTips1.Load += new System.EventHandler(this.goodsLogTips1_Load);
            this.qSupplier1.SetBounds(880, 0, 283, 550);
            this.qSupplier1.Visible = false;
            this.qSupplier1.OnItemSelect += new ValnoVia.QSupplier.selectInvoke(this.qSupplier1_OnItemSelect);
            this.panel_dist.SetBounds(900, 0, 260, 600);
            this.panel_dist.BackColor = System.Drawing.Color.White;
            this.panel_dist.Visible = false;
            this.panel_dist.Controls.Add(this.hongBar1);
            this.panel_dist.Controls.Add(this.distTips1);
            this.distTips1.SetBounds(0, 0, 250, 150);
            this.distTips1.OnItemSelect += new ValnoVia.DistTips.selectInvoke(this.distTips1_OnItemSelect);
            this.distTips1.OnCitySelect += new ValnoVia.DistTips.selectInvoke(this.distTips1_OnCitySelect);
            this.hongBar1.SetBounds(250, 0, 10, 600);
            this.hongBar1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.hongBar1.Visible = false;
            this.hongBar1.OnSetY += new ValnoVia.TorvaniaBar.setContentPosition(this.hongBar1_OnSetY);
            // 
            // 抬头
            // 
            this.label_title.AutoSize = true;
            this.label_title.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.label_title.Location = new System.Drawing.Point(540, 6);
            this.label_title.Text = "销售单";
            this.label_customer.AutoSize = true;
            this.label_customer.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label_customer.Location = new System.Drawing.Point(380, 44);
            this.label_customer.Text = "客户名称:";
            this.label_time.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label_time.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label_time.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_time.SetBounds(960, 42, 200, 24);
            // 
            // 录入区：panel3 为可见部分，panel2 随 hongBar2 滚动
            // 
            this.panel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.panel3.SetBounds(10, 72, 360, 640);
            this.panel3.Controls.Add(this.hongBar2);
            this.panel3.Controls.Add(this.panel2);
            this.hongBar2.SetBounds(350, 0, 10, 640);
            this.hongBar2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.hongBar2.OnSetY += new ValnoVia.TorvaniaBar.setContentPosition(this.torvaniaBar2_OnSetY);
            this.panel2.SetBounds(0, 0, 345, 890);
            this.panel2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            this.panel2.Controls.Add(this.hLabel1);
            this.panel2.Controls.Add(this.sTextBox_number);
            this.panel2.Controls.Add(this.sTextBox_name);
            this.panel2.Controls.Add(this.hLabel3);
            this.panel2.Controls.Add(this.sTextBox_pre_qian);
            this.panel2.Controls.Add(this.hLabel4);
            this.panel2.Controls.Add(this.sTextBox_all_qian);
            this.panel2.Controls.Add(this.hLabel5);
            this.panel2.Controls.Add(this.sTextBox_able);
            this.panel2.Controls.Add(this.hongLine1);
            this.panel2.Controls.Add(this.hLabel6);
            this.panel2.Controls.Add(this.sTextBox_goodscode);
            this.panel2.Controls.Add(this.sTextBox_goodsname);
            this.panel2.Controls.Add(this.hLabel8);
            this.panel2.Controls.Add(this.sTextBox_orgin);
            this.panel2.Controls.Add(this.hLabel16);
            this.panel2.Controls.Add(this.sTextBox_supplier);
            this.panel2.Controls.Add(this.hLabel9);
            this.panel2.Controls.Add(this.sTextBox_buycount);
            this.panel2.Controls.Add(this.hLabel10);
            this.panel2.Controls.Add(this.sTextBox_bangzhong);
            this.panel2.Controls.Add(this.hLabel11);
            this.panel2.Controls.Add(this.sTextBox_che);
            this.panel2.Controls.Add(this.label_shui);
            this.panel2.Controls.Add(this.sTextBox_shui);
            this.panel2.Controls.Add(this.hLabel12);
            this.panel2.Controls.Add(this.sTextBox_weight);
            this.panel2.Controls.Add(this.hLabel13);
            this.panel2.Controls.Add(this.sTextBox_price);
            this.panel2.Controls.Add(this.label_unit);
            this.panel2.Controls.Add(this.hLabel14);
            this.panel2.Controls.Add(this.sTextBox_bao);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.hLabel15);
            this.panel2.Controls.Add(this.sTextBox_bang);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.pButton2);
            this.panel2.Controls.Add(this.hongLine2);
            this.panel2.Controls.Add(this.hLabel18);
            this.panel2.Controls.Add(this.sTextBox_chu);
            this.panel2.Controls.Add(this.hLabel19);
            this.panel2.Controls.Add(this.sTextBox_shanlun);
            this.panel2.Controls.Add(this.hLabel20);
            this.panel2.Controls.Add(this.sTextBox_wei);
            this.panel2.Controls.Add(this.pcoComBox_status);
            this.panel2.Controls.Add(this.hLabel21);
            this.panel2.Controls.Add(this.sTextBox_cash);
            this.panel2.Controls.Add(this.hLabel22);
            this.panel2.Controls.Add(this.sTextBox_wxpay);
            this.panel2.Controls.Add(this.hLabel23);
            this.panel2.Controls.Add(this.sTextBox_alipay);
            this.panel2.Controls.Add(this.hLabel7);
            this.panel2.Controls.Add(this.sTextBox_money);
            this.panel2.Controls.Add(this.hLabel2);
            this.panel2.Controls.Add(this.dTextBox2);
            // 客户
            this.hLabel1.Txt = "客户";
            this.hLabel1.SetBounds(8, 16, 70, 24);
            this.sTextBox_number.SetBounds(80, 8, 90, 36);
            this.sTextBox_number.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(this.sTextBox_number_doTextChanged);
            this.sTextBox_number.doKeyUp += new ValnoVia.STextBox.KeyUpInvoke(this.sTextBox_number_doKeyUp);
            this.sTextBox_number.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sTextBox_number_KeyUp);
            this.sTextBox_number.OnNext += new ValnoVia.STextBox.NextInvoke(this.doCustomerNext);
            this.sTextBox_name.SetBounds(175, 8, 160, 36);
            this.sTextBox_name.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(this.sTextBox_name_doTextChanged);
            this.sTextBox_name.doKeyUp += new ValnoVia.STextBox.KeyUpInvoke(this.sTextBox_customer_doKeyUp);
            this.sTextBox_name.OnNext += new ValnoVia.STextBox.NextInvoke(this.doCustomerNext);
            this.hLabel3.Txt = "前欠";
            this.hLabel3.SetBounds(8, 58, 70, 24);
            this.sTextBox_pre_qian.SetBounds(80, 50, 90, 36);
            this.hLabel4.Txt = "总欠";
            this.hLabel4.SetBounds(175, 58, 45, 24);
            this.sTextBox_all_qian.SetBounds(220, 50, 115, 36);
            this.hLabel5.Txt = "可用";
            this.hLabel5.SetBounds(8, 100, 70, 24);
            this.sTextBox_able.SetBounds(80, 92, 90, 36);
            this.hongLine1.SetBounds(8, 134, 327, 10);
            // 商品
            this.hLabel6.Txt = "商品";
            this.hLabel6.SetBounds(8, 158, 70, 24);
            this.sTextBox_goodscode.SetBounds(80, 150, 90, 36);
            this.sTextBox_goodscode.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(this.sTextBox_goodscode_doTextChanged);
            this.sTextBox_goodscode.doKeyUp += new ValnoVia.STextBox.KeyUpInvoke(this.sTextBox_goodscode_doKeyUp);
            this.sTextBox_goodscode.OnNext += new ValnoVia.STextBox.NextInvoke(this.codeDoNext);
            this.sTextBox_goodsname.SetBounds(175, 150, 160, 36);
            this.sTextBox_goodsname.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(this.sTextBox_goodsname_doTextChanged);
            this.sTextBox_goodsname.doKeyUp += new ValnoVia.STextBox.KeyUpInvoke(this.sTextBox_goodsname_doKeyUp);
            this.sTextBox_goodsname.OnNext += new ValnoVia.STextBox.NextInvoke(this.dogoodsNameNext);
            this.hLabel8.Txt = "产地";
            this.hLabel8.SetBounds(8, 200, 70, 24);
            this.sTextBox_orgin.SetBounds(80, 192, 255, 36);
            this.sTextBox_orgin.Enter += new System.EventHandler(this.sTextBox_orgin_Enter);
            this.sTextBox_orgin.doKeyUp += new ValnoVia.STextBox.KeyUpInvoke(this.sTextBox_orgin_doKeyUp);
            this.sTextBox_orgin.OnNext += new ValnoVia.STextBox.NextInvoke(this.doNext);
            this.hLabel16.Txt = "供应商";
            this.hLabel16.SetBounds(8, 242, 70, 24);
            this.sTextBox_supplier.SetBounds(80, 234, 255, 36);
            this.sTextBox_supplier.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(this.sTextBox_supplier_doTextChanged);
            this.sTextBox_supplier.doKeyUp += new ValnoVia.STextBox.KeyUpInvoke(this.sTextBox_supplier_doKeyUp);
            this.sTextBox_supplier.OnNext += new ValnoVia.STextBox.NextInvoke(this.doSupplierNext);
            this.hLabel9.Txt = "件数";
            this.hLabel9.SetBounds(8, 284, 70, 24);
            this.sTextBox_buycount.IsNumber = 2;
            this.sTextBox_buycount.SetBounds(80, 276, 255, 36);
            this.sTextBox_buycount.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(this.sTextBox_buycount_doTextChanged);
            this.sTextBox_buycount.OnNext += new ValnoVia.STextBox.NextInvoke(this.doNext);
            this.hLabel10.Txt = "磅重";
            this.hLabel10.SetBounds(8, 326, 70, 24);
            this.sTextBox_bangzhong.IsNumber = 2;
            this.sTextBox_bangzhong.SetBounds(80, 318, 255, 36);
            this.sTextBox_bangzhong.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(this.sTextBox_bangzhong_doTextChanged);
            this.sTextBox_bangzhong.OnNext += new ValnoVia.STextBox.NextInvoke(this.doNext);
            this.hLabel11.Txt = "车重";
            this.hLabel11.SetBounds(8, 368, 70, 24);
            this.sTextBox_che.IsNumber = 2;
            this.sTextBox_che.SetBounds(80, 360, 255, 36);
            this.sTextBox_che.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(this.sTextBox_che_doTextChanged);
            this.sTextBox_che.OnNext += new ValnoVia.STextBox.NextInvoke(this.doNext);
            this.label_shui.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label_shui.Text = "扣杂";
            this.label_shui.SetBounds(8, 408, 70, 24);
            this.sTextBox_shui.IsNumber = 2;
            this.sTextBox_shui.SetBounds(80, 402, 255, 36);
            this.sTextBox_shui.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(this.sTextBox_shui_doTextChanged);
            this.sTextBox_shui.OnNext += new ValnoVia.STextBox.NextInvoke(this.doNext);
            this.hLabel12.Txt = "重量";
            this.hLabel12.SetBounds(8, 452, 70, 24);
            this.sTextBox_weight.IsNumber = 2;
            this.sTextBox_weight.SetBounds(80, 444, 255, 36);
            this.sTextBox_weight.OnNext += new ValnoVia.STextBox.NextInvoke(this.doNext);
            this.hLabel13.Txt = "单价";
            this.hLabel13.SetBounds(8, 494, 70, 24);
            this.sTextBox_price.IsNumber = 2;
            this.sTextBox_price.SetBounds(80, 486, 180, 36);
            this.sTextBox_price.OnNext += new ValnoVia.STextBox.NextInvoke(this.doPriceSubmit);
            this.label_unit.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label_unit.Text = "元/斤";
            this.label_unit.SetBounds(265, 494, 75, 24);
            this.hLabel14.Txt = "包装费";
            this.hLabel14.SetBounds(8, 536, 70, 24);
            this.sTextBox_bao.IsNumber = 2;
            this.sTextBox_bao.SetBounds(80, 528, 180, 36);
            this.sTextBox_bao.OnNext += new ValnoVia.STextBox.NextInvoke(this.doNext);
            this.label18.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label18.Text = "元/件";
            this.label18.SetBounds(265, 536, 75, 24);
            this.hLabel15.Txt = "过磅费";
            this.hLabel15.SetBounds(8, 578, 70, 24);
            this.sTextBox_bang.IsNumber = 2;
            this.sTextBox_bang.SetBounds(80, 570, 180, 36);
            this.sTextBox_bang.OnNext += new ValnoVia.STextBox.NextInvoke(this.doNext);
            this.label20.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label20.Text = "元/百斤";
            this.label20.SetBounds(265, 578, 75, 24);
            this.pButton2.HText = "添加";
            this.pButton2.SetBounds(80, 614, 255, 36);
            this.pButton2.Click += new System.EventHandler(this.pButton2_Click);
            this.hongLine2.SetBounds(8, 656, 327, 10);
            // 费用与支付
            this.hLabel18.Txt = "出场费";
            this.hLabel18.SetBounds(8, 682, 70, 24);
            this.sTextBox_chu.IsNumber = 1;
            this.sTextBox_chu.SetBounds(80, 674, 90, 36);
            this.sTextBox_chu.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(this.sTextBox_chu_doTextChanged);
            this.hLabel19.Txt = "三轮车";
            this.hLabel19.SetBounds(175, 682, 60, 24);
            this.sTextBox_shanlun.IsNumber = 1;
            this.sTextBox_shanlun.SetBounds(235, 674, 100, 36);
            this.sTextBox_shanlun.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(this.sTextBox_shanlun_doTextChanged);
            this.hLabel20.Txt = "尾数";
            this.hLabel20.SetBounds(8, 724, 70, 24);
            this.sTextBox_wei.IsNumber = 1;
            this.sTextBox_wei.SetBounds(80, 716, 90, 36);
            this.sTextBox_wei.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(this.sTextBox_wei_doTextChanged);
            this.pcoComBox_status.SetBounds(175, 716, 160, 36);
            this.hLabel21.Txt = "现金";
            this.hLabel21.SetBounds(8, 766, 70, 24);
            this.sTextBox_cash.IsNumber = 1;
            this.sTextBox_cash.SetBounds(80, 758, 90, 36);
            this.sTextBox_cash.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(this.sTextBox_cash_doTextChanged);
            this.hLabel22.Txt = "微信";
            this.hLabel22.SetBounds(175, 766, 60, 24);
            this.sTextBox_wxpay.IsNumber = 1;
            this.sTextBox_wxpay.SetBounds(235, 758, 100, 36);
            this.sTextBox_wxpay.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(this.sTextBox_wxpay_doTextChanged);
            this.hLabel23.Txt = "支付宝";
            this.hLabel23.SetBounds(8, 808, 70, 24);
            this.sTextBox_alipay.IsNumber = 1;
            this.sTextBox_alipay.SetBounds(80, 800, 90, 36);
            this.sTextBox_alipay.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(this.sTextBox_alipay_doTextChanged);
            this.hLabel7.Txt = "实收";
            this.hLabel7.SetBounds(175, 808, 60, 24);
            this.sTextBox_money.SetBounds(235, 800, 100, 36);
            this.sTextBox_money.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(this.sTextBox__doTextChanged);
            this.hLabel2.Txt = "销售员";
            this.hLabel2.SetBounds(8, 850, 70, 24);
            this.dTextBox2.SetBounds(80, 842, 255, 36);
            // 
            // 商品列表与合计
            // 
            this.saleTitle1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.saleTitle1.SetBounds(380, 72, 780, 39);
            this.pPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pPanel1.SetBounds(380, 111, 780, 440);
            this.pPanel1.Controls.Add(this.hongBar3);
            this.pPanel1.Controls.Add(this.saleBox1);
            this.pPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.pPanel1_Paint);
            this.saleBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.saleBox1.SetBounds(1, 0, 766, 182);
            this.saleBox1.OnItemSelect += new ValnoVia.SaleBox.selectInvoke(this.saleBox1_OnItemSelect);
            this.saleBox1.Load += new System.EventHandler(this.saleBox1_Load);
            this.saleBox1.Resize += new System.EventHandler(this.saleBox1_Resize);
            this.hongBar3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.hongBar3.SetBounds(769, 0, 10, 440);
            this.hongBar3.Visible = false;
            this.hongBar3.OnSetY += new ValnoVia.TorvaniaBar.setContentPosition(this.torvaniaBar3_OnSetY);
            this.saleBar1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.saleBar1.SetBounds(380, 560, 780, 73);
            this.pButton_pre.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.pButton_pre.HText = "预开单";
            this.pButton_pre.Back = System.Drawing.Color.FromArgb(103, 194, 58);
            this.pButton_pre.SetBounds(890, 650, 125, 39);
            this.pButton_pre.Click += new System.EventHandler(this.pButton_pre_Click);
            this.pButton_sale.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.pButton_sale.HText = "结账";
            this.pButton_sale.SetBounds(1035, 650, 125, 39);
            this.pButton_sale.Click += new System.EventHandler(this.pButton_sale_Click);
            this.print_order.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.print_order_PrintPage);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Size = new System.Drawing.Size(1170, 720);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.Controls.Add(this.customerTips1);
            this.panel1.Controls.Add(this.supplierTips1);
            this.panel1.Controls.Add(this.goodsLogTips1);
            this.panel1.Controls.Add(this.qSupplier1);
            this.panel1.Controls.Add(this.panel_dist);
            this.panel1.Controls.Add(this.label_title);
            this.panel1.Controls.Add(this.label_customer);
            this.panel1.Controls.Add(this.label_time);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.saleTitle1);
            this.panel1.Controls.Add(this.pPanel1);
            this.panel1.Controls.Add(this.saleBar1);
            this.panel1.Controls.Add(this.pButton_pre);
            this.panel1.Controls.Add(this.pButton_sale);
            // 
            // NSaleForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1170, 720);
            this.Controls.Add(this.panel1);
            this.Name = "NSaleForm";
            this.Text = "销售单";
            this.Load += new System.EventHandler(this.SaleForm_Load);
            this.Resize += new System.EventHandler(this.SaleForm_Resize);
            this.SizeChanged += new System.EventHandler(this.SaleForm_SizeChanged);
            this.panel_dist.ResumeLayout(false);
            this.pPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        
        
       

    }
}

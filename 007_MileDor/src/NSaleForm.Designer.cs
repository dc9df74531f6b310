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

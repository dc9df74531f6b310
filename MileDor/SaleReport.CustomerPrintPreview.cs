using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using ValnoVia;
using SelriLio;
using Newtonsoft.Json;
using HongDB;
using JallaVia;
using System.Drawing.Printing;
using System.Drawing;

namespace MileDor
{
    public partial class SaleReport : Form
    {

        /// <summary>
        /// 显示出售单
        /// </summary>
        /// <param name="sn"></param>
        private void showOutBill(string sn)
        {

            // The session values go in the query table, and the loan serial number goes as a form
            // item; both are sent to HongData.Http with the GET method.
            Hashtable query = new Hashtable();
            query.Add("userId", HongData.LoginID);
            query.Add("sessionId", HongData.SessionId);
            query.Add("sessionType", "1");

            List<FormItemModel> queryPostParams = new List<FormItemModel>();
            FormItemModel item = new FormItemModel();
            item.Key = "loanSn";
            item.Value = sn;
            queryPostParams.Add(item);

            string msg = HongData.Http(HongData.RootURL + "/api/shopFinance/getLoan", queryPostParams, "GET", query);
            // The reply is parsed as a dynamic object, so a missing field such as code or loanInfo
            // only fails at run time.
            dynamic v = JsonConvert.DeserializeObject(msg);

            // Only code 10000 opens the dialog; any other code shows the server's msg text
            // instead.
            if (v.code == 10000)
            {
                // Each nested data node is serialized back to JSON and then deserialized into its
                // typed model, which turns the dynamic node into WebLoadInfo or WebShopBillDoc.
                string json = JsonConvert.SerializeObject(v.loanInfo.data);
                WebLoadInfo info = JsonConvert.DeserializeObject<WebLoadInfo>(json);

                string json1 = JsonConvert.SerializeObject(v.shopBillDocument.data);
                WebShopBillDoc info1 = JsonConvert.DeserializeObject<WebShopBillDoc>(json1);

                OutBillDialog d = new OutBillDialog();
                d.setOrderInfo(info, info1);
                d.ShowDialog();

            }
            else
            {
                HongData.ShowBox(v.msg.ToString());
            }
        }

        /// <summary>
        /// Moves the list to the offset that hongBar2 reports. If the space below the list's top in
        /// its parent is more than the list height minus 50, the bar is reset with the panel and
        /// list heights.
        /// </summary>
        private void hongBar2_OnSetY(int y)
        {
            saleReportList1.Location = new System.Drawing.Point(0, y);
            if ( saleReportList1.Parent.Height - saleReportList1.Location.Y > saleReportList1.Height - 50)
            {
                this.hongBar2.setData(this.panel2.Height, this.saleReportList1.Height);
            }
        }

        private void saleReportList1_Resize(object sender, EventArgs e)
        {
            // The bar is shown only when the list is taller than panel2. Otherwise the list goes
            // back to the top and the bar is hidden, so no old scroll offset stays.
            if (saleReportList1.Height > this.panel2.Height)
            {
                this.hongBar2.setData(this.panel2.Height, this.saleReportList1.Height);
                this.hongBar2.Height = this.panel2.Height;
                this.hongBar2.Show();

                // Puts the bar 20 pixels in from panel3's right edge and 54 pixels down.
                this.hongBar2.Location = new System.Drawing.Point(this.panel3.Width - 20, 54);
            }
            else
            {
                saleReportList1.Location = new System.Drawing.Point(0, 0);
                this.hongBar2.Hide();
            }
        }

        private void label15_Click(object sender, EventArgs e)
        {

            // Printing needs LoginMode 1; any other mode only shows a message.
            if (HongData.LoginMode == 1)
            {
                // The loop below reads customerlist, and total_info is appended after it, once
                // this call has run.
                getWebCustomerPrint();

                List<WebCustomerGoodsInfo> printlist = new List<WebCustomerGoodsInfo>();

                // Each customer group adds its goods rows in order, then a "合计：" row with the
                // group's sale number, weight and money totals.
                for(int i=0;i< customerlist.Count;i++)
                {
                    
                    for (int ix = 0; ix < customerlist[i].GoodsList.Count; ix++)
                    {
                        printlist.Add(customerlist[i].GoodsList[ix]);
                    }
                    
                    WebCustomerGoodsInfo info1 = new WebCustomerGoodsInfo();
                    info1.goodsName = customerlist[i].goodsName;
                    info1.customerName = "合计：";
                    info1.goodsNumber = customerlist[i].saleNumber;
                    info1.goodsWeight = customerlist[i].saleWeight;
                    info1.packMoney = customerlist[i].packMoney;
                    info1.weightMoney = customerlist[i].weightMoney;
                    info1.totalMoney = customerlist[i].totalMoney;

                    printlist.Add(info1);
                    
                }
                // total_info is appended last as the grand-total row.
                printlist.Add(total_info);

                // The page count rounds up. For example, 23 rows with printpagesize 10 gives
                // ceil(2.3) = 3 pages, and printing starts again at page 1.
                this.pagecount = (int)Math.Ceiling((float)printlist.Count / (float)printpagesize);
                this.printpageindex = 1;



                print_list = printlist;



                // print_list, the page fields and printmode are all set before the preview opens
                // to fill the primary screen's working area.
                printmode = 1;
                printPreviewDialog1.SetDesktopBounds(0, 0, Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);

                printPreviewDialog1.ShowDialog();
            }
            else
            {
                HongData.ShowBox("只支持在线模式");
            }
              
        }
    }
}

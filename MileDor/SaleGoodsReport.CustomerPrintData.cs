/*
 * Fetches the per-customer goods sales report for printing and stores it in form fields. It sends
 * a GET request with login and session headers, plus the shop id, the picked date range and the
 * keyword text as parameters. The JSON reply is read dynamically. On success, each goods entry
 * becomes a typed row with its nested customer lines, and the result is saved to customerlist,
 * billshopinfo and total_info. Those fields hold the result only after this method has run.
 */
using TorvaniaDB;
using JallaVia;
using MileDor;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using SelriLio;

namespace MileDor
{
    public partial class SaleGoodsReport : Form
    {
        private void getWebCustomerPrint()
        {
            //query the per-customer goods report for printing.
            System.Collections.Hashtable head = new System.Collections.Hashtable();
            //add http headers.
            head.Add("userId", TorvaniaData.LoginID);
            head.Add("sessionId", TorvaniaData.SessionId);
            head.Add("sessionType", "1");

            List<SelriLio.FormItemModel> paraItem = new List<SelriLio.FormItemModel>();
            SelriLio.FormItemModel item = new SelriLio.FormItemModel();
            item.Key = "shopId";
            item.Value = (TorvaniaData.ShopId).ToString();
            paraItem.Add(item);

            SelriLio.FormItemModel itemB = new SelriLio.FormItemModel();
            itemB.Key = "timeBegin";
            // The request dates use the compact eight-digit yyyyMMdd form with no separators,
            // while the subtitle below uses dashed yyyy-MM-dd.
            itemB.Value = dateTimePickerbegindate.Value.ToString("yyyyMMdd"); ;
            paraItem.Add(itemB);

            SelriLio.FormItemModel itemE = new SelriLio.FormItemModel();
            itemE.Key = "timeEnd";
            itemE.Value = dateTimePickerenddate.Value.ToString("yyyyMMdd"); ;
            paraItem.Add(itemE);

            // msubtitle is set before the request is sent, so it shows the new range even when the
            // request later fails.
            string datetips = dateTimePickerbegindate.Value.ToString("yyyy-MM-dd") + "至" + dateTimePickerenddate.Value.ToString("yyyy-MM-dd");
            msubtitle = "(" + datetips + ")";

            SelriLio.FormItemModel itemK = new SelriLio.FormItemModel();
            itemK.Key = "keywords";
            // The keyword text is sent as typed and may be empty when the box is left blank.
            itemK.Value = sTextBox_keywords.HTxt;
            paraItem.Add(itemK);

            // The parameter list is sent in the order built above: shopId, timeBegin, timeEnd,
            // keywords.
            string json = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shopReport/getSaleGoodsByCustomerPrint", paraItem, "GET", head);

            dynamic n = JsonConvert.DeserializeObject(json);
            // Any code other than 10000 counts as failure: only a message box appears, and
            // customerlist, billshopinfo and total_info keep their values from the previous
            // successful call.
            if ((int)n.code != 10000)
            {
                TorvaniaData.ShowBox("获取打印数据出错");
            }
            else
            {
                List<SelriLio.WebCustomerGoodsList> lstWebBill = new List<SelriLio.WebCustomerGoodsList>();
                // saleSummation holds both the goods list read in the loop and the overall totals
                // used for the total row further down.
                int countWeb = n.data.saleSummation.goodsList.Count;
                dynamic webBills = n.data.saleSummation;
                for (int i = 0; i < countWeb; i++)
                {
                    SelriLio.WebCustomerGoodsList customeritem = new SelriLio.WebCustomerGoodsList();
                    customeritem.customerId = webBills.goodsList[i].customerId;
                    customeritem.customerName = webBills.goodsList[i].customerName;
                    customeritem.goodsId = webBills.goodsList[i].goodsId;
                    customeritem.goodsName = webBills.goodsList[i].goodsName;
                    customeritem.saleNumber = webBills.goodsList[i].saleNumber;
                    customeritem.saleWeight = webBills.goodsList[i].saleWeight;
                    customeritem.packMoney = webBills.goodsList[i].packMoney;
                    customeritem.weightMoney = webBills.goodsList[i].weightMoney;
                    customeritem.totalMoney = webBills.goodsList[i].totalMoney;
                    // Each goods entry carries its own customerList, copied into the row's
                    // GoodsList; an empty customerList gives an empty list, not null.
                    int countitem = webBills.goodsList[i].customerList.Count;
                    dynamic customerGoods = webBills.goodsList[i].customerList;

                    List<SelriLio.WebCustomerGoodsInfo> lstWebInfo = new List<SelriLio.WebCustomerGoodsInfo>();
                    for (int k = 0; k < countitem; k++)
                    {
                        SelriLio.WebCustomerGoodsInfo webitem = new SelriLio.WebCustomerGoodsInfo();
                        webitem.goodsId = customerGoods[k].goodsId;
                        webitem.goodsName = customerGoods[k].goodsName;
                        webitem.supplierId = customerGoods[k].supplierId;
                        webitem.supplierName = customerGoods[k].supplierName;
                        webitem.customerId = customerGoods[k].customerId;
                        webitem.customerName = customerGoods[k].customerName;


                        webitem.unit = customerGoods[k].unit;
                        webitem.goodsNumber = customerGoods[k].goodsNumber;
                        webitem.goodsWeight = customerGoods[k].goodsWeight;
                        webitem.goodsPrice = customerGoods[k].goodsPrice;
                        webitem.packMoney = customerGoods[k].packMoney;
                        webitem.weightMoney = customerGoods[k].weightMoney;
                        webitem.totalMoney = customerGoods[k].totalMoney;

                        lstWebInfo.Add(webitem);
                    }
                    customeritem.GoodsList = lstWebInfo;
                    lstWebBill.Add(customeritem);
                }

                // The whole list is replaced, not appended to, so rows from an earlier date range
                // do not carry over.
                customerlist = lstWebBill;

                //商家信息
                WebBilShopInfo infor = new WebBilShopInfo();
                // Shop header details come from the reportDocument node, not from saleSummation.
                infor.coName = n.data.reportDocument.coName;
                infor.complaintTel = n.data.reportDocument.complaintTel;
                infor.complaintName = n.data.reportDocument.complaintName;
                infor.shopAddress = n.data.reportDocument.shopAddress;
                billshopinfo = infor;

                //总合计
                SelriLio.WebCustomerGoodsInfo total = new SelriLio.WebCustomerGoodsInfo();
                // The total row leaves goodsName blank and puts its label in the customerName
                // column. Its figures are copied from the totals in the reply rather than summed
                // from the rows here, so they match the rows only as far as the reply's own totals
                // do.
                total.goodsName = "";
                total.customerName = "总合计：";
                total.goodsNumber = webBills.saleNumber;
                total.goodsWeight = webBills.saleWeight;
                total.packMoney = webBills.packMoney;
                total.weightMoney = webBills.weightMoney;
                total.totalMoney = webBills.totalMoney;
                total_info = total;
            }
        }
    }
}

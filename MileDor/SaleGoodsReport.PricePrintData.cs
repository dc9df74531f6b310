/*
 * Fetches the shop's per-price sales summary for the chosen date range and keywords, then turns
 * the dynamic JSON reply into typed lists kept on the form for printing. getWebPricePrint builds
 * session headers and query parameters and sends a GET through TorvaniaData.Http. On success it
 * fills customerlist, billshopinfo and total_info. These fields belong to the partial
 * SaleGoodsReport form, so they hold the last successful fetch, and a failed reply leaves their
 * earlier values in place.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using SelriLio;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ValnoVia;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using JallaVia;
using TorvaniaDB;

namespace MileDor
{
    public partial class SaleGoodsReport : Form
    {
        #region 单规格销售统计的打印
        /// <summary>
        /// 获取单规格销售统计打印数据
        /// </summary>
        private void getWebPricePrint()
        {
            // Session identity goes in the headers rather than the URL, and sessionType is always
            // sent as "1".
            Hashtable headerVar = new Hashtable();   //form头
            headerVar.Add("userId", TorvaniaData.LoginID);
            headerVar.Add("sessionId", TorvaniaData.SessionId);
            headerVar.Add("sessionType", "1");
            // The query carries shopId, timeBegin and timeEnd in yyyyMMdd form, and the keywords
            // value taken from sTextBox_keywords.HTxt.
            List<FormItemModel> param = new List<FormItemModel>();   //url参数
            FormItemModel model = new FormItemModel();
            model.Key = "shopId";
            model.Value = TorvaniaData.ShopId.ToString();
            param.Add(model);
            FormItemModel itemModel2 = new FormItemModel();
            itemModel2.Key = "timeBegin";
            itemModel2.Value = dateTimePickerbegindate.Value.ToString("yyyyMMdd");
            param.Add(itemModel2);
            FormItemModel itemModel3 = new FormItemModel();
            itemModel3.Key = "timeEnd";
            itemModel3.Value = dateTimePickerenddate.Value.ToString("yyyyMMdd");
            param.Add(itemModel3);
            // The subtitle uses yyyy-MM-dd dates joined by 至 and wrapped in parentheses. It is set
            // before the request, so it changes even when the request fails.
            string strbeg = dateTimePickerbegindate.Value.ToString("yyyy-MM-dd") + "至" + dateTimePickerenddate.Value.ToString("yyyy-MM-dd");
            msubtitle = "(" + strbeg + ")";
            FormItemModel itemModel4 = new FormItemModel();
            itemModel4.Key = "keywords";
            itemModel4.Value = sTextBox_keywords.HTxt;
            param.Add(itemModel4);

            string res = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shopReport/getSaleGoodsByPricePrint", param, "GET", headerVar);            
            // The reply is read as dynamic, so every member access below is resolved at runtime
            // against whatever fields the server returned.
            dynamic jsonobject = JsonConvert.DeserializeObject<object>(res);

            // Only code 10000 counts as success. Any other value shows a message box and leaves
            // customerlist, billshopinfo and total_info unchanged.
            if ((int)jsonobject.code != 10000)
            {
                TorvaniaData.ShowBox("获取打印数据出错");
            }
            else
            {
                List<WebCustomerGoodsList> customerlist = new List<WebCustomerGoodsList>();
                // Each entry in data.saleSummation.goodsList becomes one WebCustomerGoodsList
                // summary row with its own counts and money totals. The count is read once before
                // the loop.
                int customerlistCount = jsonobject.data.saleSummation.goodsList.Count;
                var goodsList = jsonobject.data.saleSummation.goodsList;
                for (int i = 0; i < customerlistCount; i++)
                {
                    WebCustomerGoodsList custmoer_info = new WebCustomerGoodsList();
                    custmoer_info.customerId = goodsList[i].customerId;
                    custmoer_info.customerName = goodsList[i].customerName;
                    custmoer_info.goodsId = goodsList[i].goodsId;
                    custmoer_info.goodsName = goodsList[i].goodsName;
                    custmoer_info.saleNumber = goodsList[i].saleNumber;
                    custmoer_info.saleWeight = goodsList[i].saleWeight;
                    custmoer_info.packMoney = goodsList[i].packMoney;
                    custmoer_info.weightMoney = goodsList[i].weightMoney;
                    custmoer_info.totalMoney = goodsList[i].totalMoney;

                    // The entry's customerList array becomes the detail rows under that summary,
                    // each carrying price, supplier, customer and unit. An empty array gives an
                    // empty GoodsList.
                    int goodslistcount = goodsList[i].customerList.Count;
                    List<WebCustomerGoodsInfo> goodslist = new List<WebCustomerGoodsInfo>();
                    for (int j = 0; j < goodslistcount; j++)
                    {
                        WebCustomerGoodsInfo goods_info = new WebCustomerGoodsInfo();
                        goods_info.goodsId = goodsList[i].customerList[j].goodsId;
                        goods_info.goodsName = goodsList[i].customerList[j].goodsName;
                        goods_info.goodsNumber = goodsList[i].customerList[j].goodsNumber;
                        goods_info.goodsWeight = goodsList[i].customerList[j].goodsWeight;
                        goods_info.goodsPrice = goodsList[i].customerList[j].goodsPrice;
                        goods_info.packMoney = goodsList[i].customerList[j].packMoney;
                        goods_info.weightMoney = goodsList[i].customerList[j].weightMoney;
                        goods_info.totalMoney = goodsList[i].customerList[j].totalMoney;
                        goods_info.supplierId = goodsList[i].customerList[j].supplierId;
                        goods_info.supplierName = goodsList[i].customerList[j].supplierName;
                        goods_info.customerId = goodsList[i].customerList[j].customerId;
                        goods_info.customerName = goodsList[i].customerList[j].customerName;
                        goods_info.unit = goodsList[i].customerList[j].unit;
                        goodslist.Add(goods_info);
                    }
                    custmoer_info.GoodsList = goodslist;
                    customerlist.Add(custmoer_info);
                }
                // The field is replaced with a newly built list only after both loops finish, so a
                // field missing partway through leaves the previous list in place.
                this.customerlist = customerlist;
                // The print header's company name, complaint contact and shop address come from
                // data.reportDocument.
                WebBilShopInfo shop_info = new WebBilShopInfo();
                shop_info.coName = jsonobject.data.reportDocument.coName;
                shop_info.complaintTel = jsonobject.data.reportDocument.complaintTel;
                shop_info.complaintName = jsonobject.data.reportDocument.complaintName;
                shop_info.shopAddress = jsonobject.data.reportDocument.shopAddress;
                this.billshopinfo = shop_info;
                // The grand-total row reuses WebCustomerGoodsInfo with an empty goodsName and the
                // 总合计： label in customerName. Its figures come from data.saleSummation, while
                // price, supplier, ids and unit are left unset.
                WebCustomerGoodsInfo total_goods_info = new WebCustomerGoodsInfo();
                total_goods_info.goodsName = "";
                total_goods_info.goodsNumber = jsonobject.data.saleSummation.saleNumber; //总共份数
                total_goods_info.goodsWeight = jsonobject.data.saleSummation.saleWeight;  //总共重量
                total_goods_info.packMoney = jsonobject.data.saleSummation.packMoney;  //总共包装费
                total_goods_info.weightMoney = jsonobject.data.saleSummation.weightMoney; //总共重量费
                total_goods_info.totalMoney = jsonobject.data.saleSummation.totalMoney;  //总共金额
                total_goods_info.customerName = "总合计：";
                this.total_info = total_goods_info;
            }
        }
        #endregion
    }
}

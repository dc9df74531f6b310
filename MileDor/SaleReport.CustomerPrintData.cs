/*
 * Fetches per-customer sales print data for the date range chosen on the form from the shop report
 * web API, then turns the JSON reply into the form's print fields. The request carries user and
 * session headers plus the shop, begin date and end date. It adds the customer id only when the
 * customer box has text. A reply with code 10000 fills customerlist from saleSummation.goodsList
 * with each entry's nested rows, billshopinfo from reportDocument, and total_info with a
 * grand-total row. Any other code shows an error box and leaves those fields as they were.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using HongDB;
using SelriLio;
using JallaVia;
using System.Collections;
using System.Drawing.Imaging;
using ValnoVia;
using Newtonsoft.Json;

namespace MileDor
{
    public partial class SaleReport : Form
    {
        private void getWebCustomerPrint()
        {
            // Session headers sent with the request; sessionType is always the literal 1.
            Hashtable headers = new Hashtable();
            headers.Add("userId", HongData.LoginID);
            headers.Add("sessionId", HongData.SessionId);
            headers.Add("sessionType", "1");

            List<FormItemModel> postData = new List<FormItemModel>();
            FormItemModel shopItem = new FormItemModel();
            shopItem.Key = "shopId";
            shopItem.Value = HongData.ShopId.ToString();
            postData.Add(shopItem);

            FormItemModel beginItem = new FormItemModel();
            beginItem.Key = "timeBegin";
            // Both dates go to the API as eight digits with no separators, which is a different
            // format from the printed subtitle below.
            beginItem.Value = dateTimePickerbegindate.Value.ToString("yyyyMMdd");
            postData.Add(beginItem);

            FormItemModel endItem = new FormItemModel();
            endItem.Key = "timeEnd";
            endItem.Value = dateTimePickerenddate.Value.ToString("yyyyMMdd");
            postData.Add(endItem);

            // The subtitle uses dashed yyyy-MM-dd dates and is set before the request, so it
            // changes even when the fetch then fails.
            string title = dateTimePickerbegindate.Value.ToString("yyyy-MM-dd") + "至" + dateTimePickerenddate.Value.ToString("yyyy-MM-dd");
            this.msubtitle = "(" + title + ")";

            // The filter is added only when the name box is non-empty, and the value sent is the
            // customerid field, not the box text; with an empty box the query is not narrowed to
            // one customer.
            if (!string.IsNullOrEmpty(sTextBox_customername.HTxt))
            {
                FormItemModel customerItem = new FormItemModel();
                customerItem.Key = "customerId";
                customerItem.Value = this.customerid.ToString();
                postData.Add(customerItem);
            }
            string apiutl = HongData.RootURL + "/api/shopReport/getSaleGoodsByCustomerPrint";
            // The form items are sent with GET, and the raw reply is parsed as dynamic JSON, so
            // every member below is resolved only when it is read.
            string result = HongData.Http(apiutl, postData, "GET", headers);
            dynamic reply = JsonConvert.DeserializeObject<dynamic>(result);
            int code = reply.code;
            int Count;
            List<WebCustomerGoodsList> customerlist = new List<WebCustomerGoodsList>();
            // Code 10002 posts a re-login command with code 999 and then also falls through to the
            // error box, because it is not 10000.
            if (code == 10002)
            {
                HongCommand hc = new HongCommand();
                hc.Code = 999;
                hc.Msg = "登录过期";
                hc.Title = "";
                hc.Name = "重新登录";
                HongData.BDActionCommands.Command(hc);
            }
            if (code != 10000)
            {
                HongData.ShowBox("获取打印数据出错");
                return;
            }
            // Each goodsList entry becomes one WebCustomerGoodsList; its nested customerList is
            // copied row by row into WebCustomerGoodsInfo objects that become that entry's
            // GoodsList.
            Count = reply.data.saleSummation.goodsList.Count;
            for (int i = 0; i < Count; i++)
            {
                WebCustomerGoodsList cr = new WebCustomerGoodsList();
                cr.customerId = reply.data.saleSummation.goodsList[i].customerId;
                cr.customerName = reply.data.saleSummation.goodsList[i].customerName;
                cr.goodsId = reply.data.saleSummation.goodsList[i].goodsId;
                cr.goodsName = reply.data.saleSummation.goodsList[i].goodsName;
                cr.saleNumber = reply.data.saleSummation.goodsList[i].saleNumber;
                cr.saleWeight = reply.data.saleSummation.goodsList[i].saleWeight;
                cr.packMoney = reply.data.saleSummation.goodsList[i].packMoney;
                cr.weightMoney = reply.data.saleSummation.goodsList[i].weightMoney;
                cr.totalMoney = reply.data.saleSummation.goodsList[i].totalMoney;
                int goodlistcount = reply.data.saleSummation.goodsList[i].customerList.Count;
                dynamic goodsListobj = reply.data.saleSummation.goodsList[i].customerList;
                List<WebCustomerGoodsInfo> goodsList = new List<WebCustomerGoodsInfo>();
                for (int j = 0; j < goodlistcount; j++)
                {
                    WebCustomerGoodsInfo cg = new WebCustomerGoodsInfo();
                    cg.goodsId = goodsListobj[j].goodsId;
                    cg.goodsName = goodsListobj[j].goodsName;
                    cg.supplierId = goodsListobj[j].supplierId;
                    cg.supplierName = goodsListobj[j].supplierName;
                    cg.customerId = goodsListobj[j].customerId;
                    cg.customerName = goodsListobj[j].customerName;

                    cg.unit = goodsListobj[j].unit;
                    cg.goodsNumber = goodsListobj[j].goodsNumber;
                    cg.goodsWeight = goodsListobj[j].goodsWeight;
                    cg.goodsPrice = goodsListobj[j].goodsPrice;
                    cg.packMoney = goodsListobj[j].packMoney;
                    cg.weightMoney = goodsListobj[j].weightMoney;
                    cg.totalMoney = goodsListobj[j].totalMoney;
                    goodsList.Add(cg);
                }
                cr.GoodsList = goodsList;
                customerlist.Add(cr);
            }
            // The field is replaced only after every row has been converted, so an error return
            // above leaves the previous print data in place.
            this.customerlist = customerlist;
            WebBilShopInfo web = new WebBilShopInfo();
            web.coName = reply.data.reportDocument.coName;
            web.complaintTel = reply.data.reportDocument.complaintTel;
            web.complaintName = reply.data.reportDocument.complaintName;
            web.shopAddress = reply.data.reportDocument.shopAddress;
            this.billshopinfo = web; 
            // The grand-total row takes its figures straight from saleSummation rather than
            // summing the rows, and carries its label in customerName with goodsName left blank.
            WebCustomerGoodsInfo totalRow = new WebCustomerGoodsInfo();
            totalRow.goodsName = "";
            totalRow.customerName = "总合计：";
            totalRow.goodsNumber = reply.data.saleSummation.saleNumber;
            totalRow.goodsWeight = reply.data.saleSummation.saleWeight;
            totalRow.packMoney = reply.data.saleSummation.packMoney;
            totalRow.weightMoney = reply.data.saleSummation.weightMoney;
            totalRow.totalMoney = reply.data.saleSummation.totalMoney;
            this.total_info = totalRow;
        }
    }
}

/*
 * Fetches the price-print sale report for the form's chosen date range and optional customer. It
 * unpacks the JSON reply into three form fields: customerlist (goods rows, each with nested
 * per-customer details), billshopinfo (document header text) and total_info (the grand-total row).
 * Session values and query items are sent together through TorvaniaData.Http as a GET. msubtitle
 * is set before the request, so it changes even when the call fails. On any reply code other than
 * 10000 a message box is shown and the three fields keep their previous values.
 */
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using SelriLio;
using ValnoVia;
using JallaVia;
using Newtonsoft.Json;
using TorvaniaDB;
namespace MileDor
{
    /// <summary>
    /// 购销客户报表
    /// </summary>
	public partial class SaleReport : System.Windows.Forms.Form
	{
        void getWebPricePrint()
        {
            // Session identifiers travel in this separate table, passed as Http's last argument,
            // apart from the query items in postdta.
            Hashtable webparams = new Hashtable();
            webparams.Add("userId", TorvaniaData.LoginID);
            webparams.Add("sessionId", TorvaniaData.SessionId);
            webparams.Add("sessionType", "1");
            List<FormItemModel> postdta = new List<FormItemModel>();
            FormItemModel addshopId = new FormItemModel();
            addshopId.Key = "shopId";
            addshopId.Value = TorvaniaData.ShopId.ToString();
            postdta.Add(addshopId);
            FormItemModel addtimeBegin = new FormItemModel();
            addtimeBegin.Key = "timeBegin";
            // Query dates are eight digits, year then month then day, with no separators.
            addtimeBegin.Value = this.dateTimePickerbegindate.Value.ToString("yyyyMMdd");
            postdta.Add(addtimeBegin);
            FormItemModel addtimeEnd = new FormItemModel();
            addtimeEnd.Key = "timeEnd";
            addtimeEnd.Value = this.dateTimePickerenddate.Value.ToString("yyyyMMdd");
            postdta.Add(addtimeEnd);
            // The subtitle uses the dashed date format, joined by the range character, and is
            // wrapped in parentheses below.
            string datastring = dateTimePickerbegindate.Value.ToString("yyyy-MM-dd") + "至" + dateTimePickerenddate.Value.ToString("yyyy-MM-dd");
            msubtitle = "(" + datastring + ")";
            // The customer filter is added only when the customer text box has text. The id sent
            // comes from the customerid field, not from the box's text.
            if (!string.IsNullOrEmpty(this.sTextBox_customername.HTxt))
            {
                FormItemModel addcustomerId = new FormItemModel();
                addcustomerId.Key = "customerId";
                addcustomerId.Value = customerid.ToString();
                postdta.Add(addcustomerId);
            }
            string webmsg = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shopReport/getSaleGoodsByPricePrint", postdta, "GET", webparams);
            dynamic jsonObj = JsonConvert.DeserializeObject(webmsg);
            int code = jsonObj.code;
            // Code 10002 means the login expired and raises a re-login command (code 999).
            // Execution then continues, and because 10002 is not 10000 the error box below also
            // shows.
            if (code == 10002)
            {
                TorvaniaCommand comlogin = new TorvaniaCommand();
                comlogin.Code = 999;
                comlogin.Msg = "登录过期";
                comlogin.Title = "";
                comlogin.Name = "重新登录";
                TorvaniaData.BDActionCommands.Command(comlogin);
            }
            List<WebCustomerGoodsList> goodsresult = new List<WebCustomerGoodsList>();
            // Only 10000 counts as success; every other code stops here before any field is
            // touched.
            if (code != 10000)
            {
                TorvaniaData.ShowBox("获取打印数据出错");
                return;
            }
            //--客户结算表
            int rows = jsonObj.data.saleSummation.goodsList.Count;
            dynamic saleall = jsonObj.data.saleSummation;
            dynamic goodslst = saleall.goodsList;

            for (int i = 0; i < rows; i++)
            {
                WebCustomerGoodsList eachg = new WebCustomerGoodsList();
                eachg.customerId = goodslst[i].customerId;
                eachg.customerName = goodslst[i].customerName;
                eachg.goodsId = goodslst[i].goodsId;
                eachg.goodsName = goodslst[i].goodsName;
                eachg.saleNumber = goodslst[i].saleNumber;
                eachg.saleWeight = goodslst[i].saleWeight;
                eachg.packMoney = goodslst[i].packMoney;
                eachg.weightMoney = goodslst[i].weightMoney;
                eachg.totalMoney = goodslst[i].totalMoney;

                // The inner loop turns each customerList entry into a WebCustomerGoodsInfo with
                // its supplier, unit, price and money values.
                int innercount = goodslst[i].customerList.Count;
                dynamic innerlist = goodslst[i].customerList;
                List<WebCustomerGoodsInfo> customerl = new List<WebCustomerGoodsInfo>();
                for (int j = 0; j < innercount; j++)
                {
                    WebCustomerGoodsInfo cgoods = new WebCustomerGoodsInfo();
                    cgoods.goodsId = innerlist[j].goodsId;
                    cgoods.goodsName = innerlist[j].goodsName;
                    cgoods.supplierId = innerlist[j].supplierId;
                    cgoods.supplierName = innerlist[j].supplierName;
                    cgoods.customerId = innerlist[j].customerId;
                    cgoods.customerName = innerlist[j].customerName;
                    cgoods.unit = innerlist[j].unit;
                    cgoods.goodsNumber = innerlist[j].goodsNumber;
                    cgoods.goodsWeight = innerlist[j].goodsWeight;
                    cgoods.goodsPrice = innerlist[j].goodsPrice;
                    cgoods.packMoney = innerlist[j].packMoney;
                    cgoods.weightMoney = innerlist[j].weightMoney;
                    cgoods.totalMoney = innerlist[j].totalMoney;
                    customerl.Add(cgoods);
                }
                eachg.GoodsList = customerl;
                goodsresult.Add(eachg);
            }
            // The list is assigned only after all rows are built, so an exception partway through
            // leaves the earlier list in place.
            customerlist = goodsresult;
            //--单据内容介绍
            billshopinfo = new WebBilShopInfo();
            billshopinfo.coName = jsonObj.data.reportDocument.coName;//公司名称
            billshopinfo.complaintTel = jsonObj.data.reportDocument.complaintTel;//投诉举报电话
            billshopinfo.complaintName = jsonObj.data.reportDocument.complaintName;//投诉人
            billshopinfo.shopAddress = jsonObj.data.reportDocument.shopAddress;//投诉地址
            //--合计
            total_info = new SelriLio.WebCustomerGoodsInfo();
            total_info.goodsName = "";//购销客户
            total_info.customerName = "总合计：";
            total_info.goodsNumber = saleall.saleNumber;//规格数量
            total_info.goodsWeight = saleall.saleWeight;//规格重量
            total_info.packMoney = saleall.packMoney;//计件金额
            total_info.weightMoney = saleall.weightMoney;//计重金额
            total_info.totalMoney = saleall.totalMoney;//合计金额
        }

    }
}

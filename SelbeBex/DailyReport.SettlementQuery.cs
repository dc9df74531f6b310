/*
 * Fetches a supplier's settlement bill for the chosen date range from the shop report web API and
 * turns the reply into form state for later use. getJieData reads the supplier and dates from the
 * form controls, sends them with login and shop details in a GET request, and checks the reply
 * code before touching any results. On success it fills jieinfo with supplier totals, jielist with
 * one row per goods item, and _jie_array with the expense rows plus a total row. It returns 1 when
 * those fields were refreshed and 0 when it stopped early after showing a message box.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using JallaVia;
using TorvaniaDB;
using SelriLio;

namespace SelbeBex
{
    public partial class DailyReport : Form
    {
        //任意结算数据集成
        private int getJieData()
        {
            // Converts the selected supplier to an integer; anything below 1 means no usable
            // supplier is selected, so the method prompts the user and returns 0 without sending a
            // request.
            int i_gysid = TorvaniaDB.TorvaniaData.toInt(daysList1.getSupplierId());
            if (i_gysid < 1)
            {
                TorvaniaDB.TorvaniaData.ShowBox("请选择供应商");
                return 0;
            }

            // Login and session values go in a separate table, passed as the last argument of the
            // HTTP call and kept apart from the query parameters built below; the session type is
            // fixed at "1".
            Hashtable par = new Hashtable();
            par.Add("userId", TorvaniaDB.TorvaniaData.LoginID);
            par.Add("sessionId", TorvaniaDB.TorvaniaData.SessionId);
            par.Add("sessionType", "1");

            List<SelriLio.FormItemModel> paramList = new List<FormItemModel>();
            SelriLio.FormItemModel shopItem = new SelriLio.FormItemModel();
            shopItem.Key = "shopId";
            shopItem.Value = TorvaniaDB.TorvaniaData.ShopId.ToString();
            paramList.Add(shopItem);

            SelriLio.FormItemModel supplierItem = new SelriLio.FormItemModel();
            supplierItem.Key = "supplierId";
            supplierItem.Value = i_gysid.ToString();
            paramList.Add(supplierItem);

            // The range fields are written before the request, so they hold the newly chosen dates
            // even if the call later fails; the format gives the API eight digits with no
            // separators.
            timebegin = dateTimePickerbegindate.Value.ToString("yyyyMMdd");
            SelriLio.FormItemModel beginItem = new SelriLio.FormItemModel();
            beginItem.Key = "timeBegin";
            beginItem.Value = dateTimePickerbegindate.Value.ToString("yyyyMMdd");
            paramList.Add(beginItem);

            timeend = dateTimePickerenddate.Value.ToString("yyyyMMdd");
            SelriLio.FormItemModel endItem = new SelriLio.FormItemModel();
            endItem.Key = "timeEnd";
            endItem.Value = dateTimePickerenddate.Value.ToString("yyyyMMdd");
            paramList.Add(endItem);

            // Display text for the range, with the start and end dates in Chinese year, month and
            // day form joined by a "to" character.
            timestr = dateTimePickerbegindate.Value.ToString("yyyy年MM月dd日") + "至" + dateTimePickerenddate.Value.ToString("yyyy年MM月dd日");

            var json = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shopReport/getSupplierBillPrint", paramList, "GET", par);

            dynamic reply = Newtonsoft.Json.JsonConvert.DeserializeObject(json);
            // Only code 10000 counts as success; any other code shows the server message and
            // returns 0, leaving jieinfo, jielist and _jie_array unchanged.
            int replyCode = reply.code;//判断是否正确
            if (replyCode != 10000)
            {
                TorvaniaData.ShowBox("提示：" + reply.msg);
                return 0;
            }
            // The summary model takes its supplier id from the local selection, while its totals
            // are read from data and its saleSummation block.
            SelriLio.WebJieGoodsInfo model = new SelriLio.WebJieGoodsInfo();
            model.supplierId = i_gysid.ToString();
            model.supplierName = reply.data.supplierName;
            model.supplierMoney = reply.data.supplierMoney;
            model.totalMoney = reply.data.totalMoney;
            model.commission = reply.data.commission;
            model.mantissaMoney = reply.data.mantissaMoney;
            model.outlayMoney = reply.data.outlayMoney;
            model.consignMoney = reply.data.saleSummation.consignMoney;
            model.consignNumber = reply.data.saleSummation.consignNumber;
            model.goodsPrice = reply.data.saleSummation.goodsPrice;
            model.numberDiff = reply.data.saleSummation.numberDiff;
            model.packMoney = reply.data.saleSummation.packMoney;
            model.lossNumber = reply.data.saleSummation.lossNumber;
            model.preStockNumber = reply.data.saleSummation.preStockNumber;
            model.saleNumber = reply.data.saleSummation.saleNumber;
            model.saleWeight = reply.data.saleSummation.saleWeight;
            model.stockNumber = reply.data.saleSummation.stockNumber;
            model.weightMoney = reply.data.saleSummation.weightMoney;

            // Each goodsList entry becomes its own WebJieGoodsInfo, carrying the supplier and
            // goods identity plus the same figures as the summary; an empty list yields an empty
            // jielist.
            int goodsCount = reply.data.saleSummation.goodsList.Count;
            List<WebJieGoodsInfo> listgoods = new List<WebJieGoodsInfo>();
            dynamic goodsRows = reply.data.saleSummation.goodsList;
            for (int index = 0; index < goodsCount; index++)
            {
                WebJieGoodsInfo modelTemp = new WebJieGoodsInfo();
                modelTemp.supplierId = goodsRows[index].supplierId;
                modelTemp.supplierName = goodsRows[index].supplierName;
                modelTemp.commission = goodsRows[index].commission;
                modelTemp.consignMoney = goodsRows[index].consignMoney;
                modelTemp.consignNumber = goodsRows[index].consignNumber;
                modelTemp.goodsId = goodsRows[index].goodsId;
                modelTemp.goodsName = goodsRows[index].goodsName;
                modelTemp.goodsPrice = goodsRows[index].goodsPrice;
                modelTemp.numberDiff = goodsRows[index].numberDiff;
                modelTemp.packMoney = goodsRows[index].packMoney;
                modelTemp.lossNumber = goodsRows[index].lossNumber;
                modelTemp.preStockNumber = goodsRows[index].preStockNumber;
                modelTemp.saleNumber = goodsRows[index].saleNumber;
                modelTemp.saleWeight = goodsRows[index].saleWeight;
                modelTemp.stockNumber = goodsRows[index].stockNumber;
                modelTemp.supplierMoney = goodsRows[index].supplierMoney;
                modelTemp.totalMoney = goodsRows[index].totalMoney;
                modelTemp.weightMoney = goodsRows[index].weightMoney;
                listgoods.Add(modelTemp);
            }


            // Goods results are assigned before the expense list is parsed.
            jieinfo = model;
            jielist = listgoods;

            List<WebFeeDetail> feeRows = new List<WebFeeDetail>();
            dynamic outlayRows = reply.data.outlaySummation.outlayList;
            int outlayCount = outlayRows.Count;
            for (int index = 0; index < outlayCount; index++)
            {
                WebFeeDetail modelTemp = new WebFeeDetail();
                modelTemp.title = "";
                modelTemp.name = outlayRows[index].expenseName;
                modelTemp.money = outlayRows[index].outlayMoney;
                feeRows.Add(modelTemp);
            }

            // With no expense rows, _jie_array is just emptied; otherwise the rows get a total row
            // appended, and the whole list becomes the single element of _jie_array.
            if (feeRows.Count == 0)
            {
                _jie_array.Clear();
            }
            else
            {
                // The total uses the server's outlayMoney rather than a sum of the rows; with two
                // expense rows, the stored list has three entries.
                WebFeeDetail totalRow = new WebFeeDetail();
                totalRow.title = "";
                totalRow.name = "合计";
                totalRow.money = reply.data.outlaySummation.outlayMoney;
                feeRows.Add(totalRow);
                _jie_array.Clear();
                _jie_array.Add(feeRows);
            }
            // A return of 1 tells the caller that all three result fields were refreshed.
            return 1;
        }
    }
}

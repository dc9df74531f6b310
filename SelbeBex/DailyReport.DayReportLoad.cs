/*
 * Fetches a shop's day report for the date range picked on the form from a web API, then spreads
 * it over the form's grids, summary bar and text boxes. LoadWebData builds the session values and
 * form items and makes one GET request. It parses the JSON through dynamic access, so every field
 * name is resolved only at run time. Supplier and sale entries are copied into typed rows, and the
 * statistics objects go to the InitBox methods as strings. The fee lists are rebuilt in fields the
 * form shares before the fee views are redrawn. Nothing is read or drawn unless the response code
 * is 10000.
 */
namespace SelbeBex
{
    using TorvaniaDB;
    using JallaVia;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Microsoft.CSharp.RuntimeBinder;
    using Newtonsoft.Json;
    using SelriLio;
    using DateTimePicker = System.Windows.Forms.DateTimePicker;

    public partial class DailyReport : Form
    {
        /// <summary>
        /// Reads both date pickers at call time, so the range must be set before calling. The
        /// request, parsing and every control update run in sequence within this one call.
        /// </summary>
        private void LoadWebData()
        {
            // Session identity goes in a Hashtable that is passed to Http separately from the
            // query items below. sessionType is always sent as the fixed value 1.
            Hashtable ht = new Hashtable();
            ht.Add("userId", TorvaniaData.LoginID);
            ht.Add("sessionId", TorvaniaData.SessionId);
            ht.Add("sessionType", "1");
            // Each FormItemModel is one key/value pair of the request. All values are strings, so
            // the shop id is converted with ToString.
            List<FormItemModel> ls = new List<FormItemModel>();
            FormItemModel shopItem = new FormItemModel();
            shopItem.Key = "shopId";
            shopItem.Value = TorvaniaData.ShopId.ToString();
            ls.Add(shopItem);

            FormItemModel beginItem = new FormItemModel();
            beginItem.Key = "timeBegin";
            // Dates are formatted as eight digits with no separators: year, then month, then day.
            // Only the date part of each picker value is sent, so any time of day is dropped.
            beginItem.Value = dateTimePickerbegindate.Value.ToString("yyyyMMdd");
            ls.Add(beginItem);

            FormItemModel endItem = new FormItemModel();
            endItem.Key = "timeEnd";
            endItem.Value = dateTimePickerenddate.Value.ToString("yyyyMMdd");
            ls.Add(endItem);

            // The returned text must be JSON with a numeric code field, because that field is read
            // into an int straight after parsing.
            string strJson = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shopReport/getDayReport", ls, "GET", ht);

            dynamic result = JsonConvert.DeserializeObject<dynamic>(strJson);

            // Assigning a dynamic value to int converts it at run time. Any code other than 10000
            // skips all parsing and leaves the form as it was.
            int intCode = result.code;
            if (intCode == 10000)
            {
                // The array's Count is taken before the loop. Each element is then copied, field
                // by field and in array order, into a typed row.
                int supplierCount = result.data.supplierListSummation.supplierList.Count;
                List<WebSupplierDayInfo> lssupplier = new List<WebSupplierDayInfo>();

                dynamic supplierlist = result.data.supplierListSummation.supplierList;
                
                for (int i = 0; i < supplierCount; i++)
                {
                    WebSupplierDayInfo wi = new WebSupplierDayInfo();

                    wi.commission = supplierlist[i].commission;
                    wi.mantissaMoney = supplierlist[i].mantissaMoney;
                    wi.outlayMoney = supplierlist[i].outlayMoney;
                    wi.supplierId = supplierlist[i].supplierId;
                    wi.supplierMoney = supplierlist[i].supplierMoney;
                    wi.supplierName = supplierlist[i].supplierName;
                    wi.totalMoney = supplierlist[i].totalMoney;
                    wi.totalNumber = supplierlist[i].totalNumber;

                    lssupplier.Add(wi);
                    
                }
                // showList is given the complete supplier list once, after the loop has finished.
                showList(lssupplier);

                dynamic supplierlistsummation = result.data.supplierListSummation;

                // The total count is read as an int while the money totals are read as strings,
                // matching the argument order of daysBar1.setNumber.
                int totalNum = supplierlistsummation.totalNumber;
                string totalMon = supplierlistsummation.totalMoney;
                string outMon = supplierlistsummation.outlayMoney;
                string mantissaMon = supplierlistsummation.mantissaMoney;
                string commissionMon = supplierlistsummation.commissionMoney;
                string supplierMon = supplierlistsummation.supplierMoney;

                daysBar1.setNumber(totalNum, totalMon, outMon, mantissaMon, commissionMon, supplierMon);

                // Sale rows follow the same pattern as supplier rows, reading
                // reportShopInfo.saleGoodsList and copying fourteen fields by name.
                int salecount = result.data.reportShopInfo.saleGoodsList.Count;
                List<WebShopSaleInfo> lssale = new List<WebShopSaleInfo>();

                dynamic salegoodslist = result.data.reportShopInfo.saleGoodsList;

                for (int i = 0; i < salecount; i++)
                {
                    WebShopSaleInfo wi = new WebShopSaleInfo();

                    wi.goodsName = salegoodslist[i].goodsName;
                    wi.saleNumber = salegoodslist[i].saleNumber;
                    wi.saleWeight = salegoodslist[i].saleWeight;
                    wi.goodsPrice = salegoodslist[i].goodsPrice;
                    wi.packMoney = salegoodslist[i].packMoney;
                    wi.weightMoney = salegoodslist[i].weightMoney;
                    wi.totalMoney = salegoodslist[i].totalMoney;
                    wi.consignNumber = salegoodslist[i].consignNumber;
                    wi.consignMoney = salegoodslist[i].consignMoney;
                    wi.stockNumber = salegoodslist[i].stockNumber;
                    wi.preStockNumber = salegoodslist[i].preStockNumber;
                    wi.numberDiff = salegoodslist[i].numberDiff;
                    wi.commission = salegoodslist[i].commission;
                    wi.supplierMoney = salegoodslist[i].supplierMoney;

                    lssale.Add(wi);
                }

                showBaseList(lssale);

                dynamic shopstatistics = result.data.shopStatistics;

                // Each statistic is converted with ToString before the call, so the boxes receive
                // the text form of the JSON value as sent.
                InitBox(shopstatistics.investMoney.ToString(), shopstatistics.creditLimit.ToString(),
                    shopstatistics.preArrears.ToString(), shopstatistics.currentArrears.ToString(),
                    shopstatistics.totalArrears.ToString());

                dynamic supplierstatistics = result.data.supplierStatistics;

                InitBox_2(supplierstatistics.saleMoney.ToString(),supplierstatistics.outlayMoney.ToString(),
                    supplierstatistics.mantissaMoney.ToString(),supplierstatistics.commission.ToString(),
                    supplierstatistics.supplierMoney.ToString());

                dynamic shopcash = result.data.shopCash;

                InitBox_3(shopcash.receiptMoney.ToString(), shopcash.loanMoney.ToString(),
                    shopcash.outlayMoney.ToString(), (shopcash.fareMoney + shopcash.admissionFee).ToString(),
                    shopcash.dayMoney.ToString());

                dynamic incomeandexpenses = result.data.incomeAndExpenses;

                InitBox_4(incomeandexpenses.incomeMoney.ToString(), incomeandexpenses.payMoney.ToString(),
                    incomeandexpenses.mantissaMoney.ToString(), incomeandexpenses.balanceMoney.ToString(),
                    incomeandexpenses.totalBalanceMoney.ToString());

                dynamic shopmanage = result.data.shopManage;

                InitBox_5(shopmanage.preSupplierMoney.ToString(), shopmanage.dayTransferMoney.ToString(),
                    shopmanage.currentSupplierMoney.ToString(), shopmanage.currentShopMoney.ToString());

                dynamic expensedetaillist = result.data.reportShopInfo.expenseList;

                int expensedetailcount = expensedetaillist.Count;
              
                // explist is a form field, so it is cleared before refilling. Without Clear, each
                // reload would append rows to those from the previous range.
                explist.Clear();
                
                for (int i = 0; i < expensedetailcount; i++)
                {
                    WebFeeDetail fd = new WebFeeDetail();
                    fd.name = expensedetaillist[i].expenseName;
                    fd.money = expensedetaillist[i].outlayMoney;
                    
                    explist.Add(fd);
                }

                // Income entries are read with the same expenseName and outlayMoney keys as the
                // expense entries.
                dynamic incomedetaillist = result.data.reportShopInfo.incomeList;

                int incomedetailcount = incomedetaillist.Count;

                incomelist.Clear();

                for (int i = 0; i < incomedetailcount; i++)
                {
                    WebFeeDetail fd = new WebFeeDetail();
                    fd.name = incomedetaillist[i].expenseName;
                    fd.money = incomedetaillist[i].outlayMoney;

                    incomelist.Add(fd);
                }

                // These three lists are cleared and then given entries with fixed labels. After
                // each load, weilist holds one row, sanlist holds two and feelist holds one.
                weilist.Clear();
                feelist.Clear();
                sanlist.Clear();

                WebFeeDetail wfdwei = new WebFeeDetail();
                wfdwei.name = "尾数";
                wfdwei.money = result.data.reportShopInfo.mantissaMoney;
                weilist.Add(wfdwei);

                WebFeeDetail wfdfare = new WebFeeDetail();
                wfdfare.name = "三轮车";
                wfdfare.money = result.data.reportShopInfo.fareMoney;
                sanlist.Add(wfdfare);

                WebFeeDetail wfdadmission = new WebFeeDetail();
                wfdadmission.name = "出场";
                wfdadmission.money = result.data.reportShopInfo.admissionFee;
                sanlist.Add(wfdadmission);

                WebFeeDetail wfdfee = new WebFeeDetail();
                wfdfee.name = "费用";
                // The fee entry reuses outlayMoney from supplierStatistics, the same value passed
                // as the second argument of InitBox_2.
                wfdfee.money = supplierstatistics.outlayMoney;
                feelist.Add(wfdfee);

                // Both bars have OnSign set to 0 before either fee view is drawn, so both show
                // calls below run after the reset.
                xBar1.OnSign = 0;
                xBar2.OnSign = 0;

                // feelist goes to showFeeList_0 and incomelist to showFeeList. explist, weilist
                // and sanlist are rebuilt above but are not passed to a view in this method.
                showFeeList_0(feelist);
                showFeeList(incomelist);
            }
            
        }
    }
}

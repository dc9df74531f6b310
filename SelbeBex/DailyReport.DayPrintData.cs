/*
 * Gathers the data for the day-report printout and fills the two fee list boxes. getDayPrint first
 * reads the date pickers into timebegin, timeend and timestr, and getDayPrintData sends those
 * fields with every request, so they must be set before any call. getDayPrint makes one day-report
 * call, then two calls for each listed supplier, and turns the dynamic JSON into typed statistics
 * objects and lists of row groups. The results go into the underscore fields only after every call
 * succeeds. A failing code shows the message and returns, leaving those fields as they were.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json;
using TorvaniaDB;
using SelriLio;

namespace SelbeBex
{
    public partial class DailyReport : Form
    {
        /// <summary>
        /// 费用列表填充（费用/三轮/尾数）
        /// </summary>
        void showFeeList_0(List<WebFeeDetail> _list)
        {
            // A null list leaves the box's current rows in place; it is not cleared.
            if (_list == null)
                return;

            DataTable _table = QTool.MakeTable(new WebFeeDetail());
            for (int i = 0; i < _list.Count; i++)
            {
                // Rows with a null or empty name are dropped, and the remaining rows keep their
                // order.
                if (string.IsNullOrEmpty(_list[i].name))
                    continue;
                _table.Rows.Add(QTool.EntityTable(_table, _list[i]));
            }
            baseBoxList1.setData(_table);
        }

        /// <summary>
        /// 收入/支出列表填充
        /// </summary>
        void showFeeList(List<WebFeeDetail> _list)
        {
            if (_list == null)
                return;

            DataTable _table = QTool.MakeTable(new WebFeeDetail());
            for (int i = 0; i < _list.Count; i++)
            {
                if (string.IsNullOrEmpty(_list[i].name))
                    continue;
                _table.Rows.Add(QTool.EntityTable(_table, _list[i]));
            }
            // Same filtering as showFeeList_0; only the target box differs.
            baseBoxList2.setData(_table);
        }

        /// <summary>
        /// 日报表数据：the day report for the picked range gives the statistics and the income and
        /// expense lists; each supplier in it gets its settlement bill (goods and fees, as
        /// getJieData reads them) and its report (the customers' 尾数). Groups with no rows are
        /// left out, because the report pages read each group's first row.
        /// </summary>
        private void getDayPrint()
        {
            // Both range fields are eight digits, year first, and are what every request sends.
            timebegin = dateTimePickerbegindate.Value.ToString("yyyyMMdd");
            timeend = dateTimePickerenddate.Value.ToString("yyyyMMdd");
            // timestr is only the readable caption of the same range and is never sent.
            timestr = dateTimePickerbegindate.Value.ToString("yyyy年MM月dd日") + "至" + dateTimePickerenddate.Value.ToString("yyyy年MM月dd日");

            // The shop-wide report takes no supplier, so null makes getDayPrintData leave the
            // supplierId parameter out.
            dynamic o = getDayPrintData("/api/shopReport/getDayReport", null);
            // Returning here, before any field is assigned, leaves the previous print data
            // untouched.
            if ((int)o.code != 10000)
            {
                TorvaniaData.ShowBox("提示：" + o.msg);
                return;
            }

            WebshopStatistics shopstatics = new WebshopStatistics();
            // Each figure is taken as its ToString text, whatever JSON type the server gives.
            shopstatics.investMoney = o.data.shopStatistics.investMoney.ToString();
            shopstatics.creditLimit = o.data.shopStatistics.creditLimit.ToString();
            shopstatics.preArrears = o.data.shopStatistics.preArrears.ToString();
            shopstatics.currentArrears = o.data.shopStatistics.currentArrears.ToString();
            shopstatics.totalArrears = o.data.shopStatistics.totalArrears.ToString();

            WebsupplierStatistics supplierstatics = new WebsupplierStatistics();
            supplierstatics.saleMoney = o.data.supplierStatistics.saleMoney.ToString();
            supplierstatics.outlayMoney = o.data.supplierStatistics.outlayMoney.ToString();
            supplierstatics.mantissaMoney = o.data.supplierStatistics.mantissaMoney.ToString();
            supplierstatics.commission = o.data.supplierStatistics.commission.ToString();
            supplierstatics.supplierMoney = o.data.supplierStatistics.supplierMoney.ToString();

            WebshopCash shopcash = new WebshopCash();
            shopcash.receiptMoney = o.data.shopCash.receiptMoney.ToString();
            shopcash.loanMoney = o.data.shopCash.loanMoney.ToString();
            shopcash.outlayMoney = o.data.shopCash.outlayMoney.ToString();
            // The fare and the admission fee are added before conversion, so the print shows one
            // combined amount; for example, 30 and 20 give 50.
            shopcash.fareMoney = (o.data.shopCash.fareMoney + o.data.shopCash.admissionFee).ToString();
            shopcash.dayMoney = o.data.shopCash.dayMoney.ToString();

            WebincomeAndExpenses incomeinfo = new WebincomeAndExpenses();
            incomeinfo.incomeMoney = o.data.incomeAndExpenses.incomeMoney.ToString();
            incomeinfo.payMoney = o.data.incomeAndExpenses.payMoney.ToString();
            incomeinfo.mantissaMoney = o.data.incomeAndExpenses.mantissaMoney.ToString();
            incomeinfo.balanceMoney = o.data.incomeAndExpenses.balanceMoney.ToString();
            incomeinfo.totalBalanceMoney = o.data.incomeAndExpenses.totalBalanceMoney.ToString();

            WebshopManage shopmanage = new WebshopManage();
            shopmanage.preSupplierMoney = o.data.shopManage.preSupplierMoney.ToString();
            shopmanage.dayTransferMoney = o.data.shopManage.dayTransferMoney.ToString();
            shopmanage.currentSupplierMoney = o.data.shopManage.currentSupplierMoney.ToString();
            shopmanage.currentShopMoney = o.data.shopManage.currentShopMoney.ToString();

            // Income and expense are each wrapped as a single group, so they have the same shape
            // as the per-supplier groups; an empty list adds no group and leaves the outer list
            // empty.
            List<List<WebFeeDetail>> income_array = new List<List<WebFeeDetail>>();
            List<WebFeeDetail> income = getDayFeeList(o.data.reportShopInfo.incomeList, "收入");
            if (income.Count > 0)
            {
                income_array.Add(income);
            }
            List<List<WebFeeDetail>> expan_array = new List<List<WebFeeDetail>>();
            List<WebFeeDetail> expan = getDayFeeList(o.data.reportShopInfo.expenseList, "支出");
            if (expan.Count > 0)
            {
                expan_array.Add(expan);
            }

            List<List<WebJieGoodsInfo>> day_list = new List<List<WebJieGoodsInfo>>();
            List<List<WebFeeDetail>> supplier_array = new List<List<WebFeeDetail>>();
            List<List<WebFeeDetail>> wei_array = new List<List<WebFeeDetail>>();
            // Suppliers come from the day report's supplier summation, and each one costs two more
            // requests, made one after the other.
            dynamic suppliers = o.data.supplierListSummation.supplierList;
            int count = suppliers.Count;
            for (int i = 0; i < count; i++)
            {
                // The id is turned into text because getDayPrintData adds it as a form value.
                string supplierid = suppliers[i].supplierId.ToString();
                string suppliername = suppliers[i].supplierName;

                // A failure for any supplier abandons the whole run, including the groups already
                // built for earlier suppliers.
                dynamic bill = getDayPrintData("/api/shopReport/getSupplierBillPrint", supplierid);
                if ((int)bill.code != 10000)
                {
                    TorvaniaData.ShowBox("提示：" + bill.msg);
                    return;
                }
                List<WebJieGoodsInfo> goods = new List<WebJieGoodsInfo>();
                dynamic l = bill.data.saleSummation.goodsList;
                int vc = l.Count;
                // Each goods row copies the bill row's fields one by one from the dynamic JSON.
                for (int index = 0; index < vc; index++)
                {
                    WebJieGoodsInfo modelTemp = new WebJieGoodsInfo();
                    modelTemp.supplierId = l[index].supplierId;
                    modelTemp.supplierName = l[index].supplierName;
                    modelTemp.commission = l[index].commission;
                    modelTemp.consignMoney = l[index].consignMoney;
                    modelTemp.consignNumber = l[index].consignNumber;
                    modelTemp.goodsId = l[index].goodsId;
                    modelTemp.goodsName = l[index].goodsName;
                    modelTemp.goodsPrice = l[index].goodsPrice;
                    modelTemp.numberDiff = l[index].numberDiff;
                    modelTemp.packMoney = l[index].packMoney;
                    modelTemp.lossNumber = l[index].lossNumber;
                    modelTemp.preStockNumber = l[index].preStockNumber;
                    modelTemp.saleNumber = l[index].saleNumber;
                    modelTemp.saleWeight = l[index].saleWeight;
                    modelTemp.stockNumber = l[index].stockNumber;
                    modelTemp.supplierMoney = l[index].supplierMoney;
                    modelTemp.totalMoney = l[index].totalMoney;
                    modelTemp.weightMoney = l[index].weightMoney;
                    goods.Add(modelTemp);
                }
                // A supplier with no goods rows gets no settlement group at all, not even a total
                // row.
                if (goods.Count > 0)
                {
                    // The supplier's total row, built from the bill's summation as getJieData
                    // builds the settlement bill's.
                    WebJieGoodsInfo model = new WebJieGoodsInfo();
                    // The id and name come from the day report's entry. supplierMoney, totalMoney
                    // and commission come from the bill's top level, and the rest from its
                    // saleSummation.
                    model.supplierId = supplierid;
                    model.supplierName = suppliername;
                    model.goodsName = "合计";
                    model.supplierMoney = bill.data.supplierMoney;
                    model.totalMoney = bill.data.totalMoney;
                    model.commission = bill.data.commission;
                    model.consignMoney = bill.data.saleSummation.consignMoney;
                    model.consignNumber = bill.data.saleSummation.consignNumber;
                    model.goodsPrice = bill.data.saleSummation.goodsPrice;
                    model.numberDiff = bill.data.saleSummation.numberDiff;
                    model.packMoney = bill.data.saleSummation.packMoney;
                    model.lossNumber = bill.data.saleSummation.lossNumber;
                    model.preStockNumber = bill.data.saleSummation.preStockNumber;
                    model.saleNumber = bill.data.saleSummation.saleNumber;
                    model.saleWeight = bill.data.saleSummation.saleWeight;
                    model.stockNumber = bill.data.saleSummation.stockNumber;
                    model.weightMoney = bill.data.saleSummation.weightMoney;
                    // The total row is added last, so it always follows the supplier's goods rows
                    // within the group.
                    goods.Add(model);
                    day_list.Add(goods);
                }
                // Every fee row carries the supplier name as its title. The total row is added
                // only when there is at least one fee, and its money is the server's outlayMoney
                // rather than a sum made here. For example, fees of 10 and 5 give three rows, the
                // last being 合计 with outlayMoney.
                List<WebFeeDetail> fees = getDayFeeList(bill.data.outlaySummation.outlayList, suppliername);
                if (fees.Count > 0)
                {
                    WebFeeDetail total = new WebFeeDetail();
                    total.title = suppliername;
                    total.name = "合计";
                    total.money = bill.data.outlaySummation.outlayMoney;
                    fees.Add(total);
                    supplier_array.Add(fees);
                }

                // The supplier report is fetched even when the bill gave no goods or fees, because
                // the 尾数 rows come only from it.
                dynamic report = getDayPrintData("/api/shopReport/getSupplierReport", supplierid);
                if ((int)report.code != 10000)
                {
                    TorvaniaData.ShowBox("提示：" + report.msg);
                    return;
                }
                List<WebFeeDetail> wei = new List<WebFeeDetail>();
                dynamic rows = report.data.mantissaMoneyList;
                int count2 = rows.Count;
                // Each customer row becomes one entry titled with the supplier name; a supplier
                // with no rows adds no group.
                for (int j = 0; j < count2; j++)
                {
                    WebFeeDetail detail = new WebFeeDetail();
                    detail.title = suppliername;
                    detail.name = rows[j].customerName;
                    detail.money = rows[j].mantissaMoney;
                    wei.Add(detail);
                }
                if (wei.Count > 0)
                {
                    wei_array.Add(wei);
                }
            }

            // All results are stored together only here, so the print fields either come wholly
            // from this run or stay from the previous one.
            _shopstatics = shopstatics;
            _supplierstatics = supplierstatics;
            _shopcash = shopcash;
            _incomeinfo = incomeinfo;
            _shopmanage = shopmanage;
            _day_list = day_list;
            _income_array = income_array;
            _expan_array = expan_array;
            _supplier_array = supplier_array;
            _wei_array = wei_array;
        }

        /// <summary>
        /// Rows of expenseName and outlayMoney, each carrying the group title.
        /// </summary>
        private List<WebFeeDetail> getDayFeeList(dynamic rows, string title)
        {
            List<WebFeeDetail> list = new List<WebFeeDetail>();
            // An empty array gives an empty list, which the callers test in order to leave the
            // group out.
            int c = rows.Count;
            for (int index = 0; index < c; index++)
            {
                WebFeeDetail modelTemp = new WebFeeDetail();
                modelTemp.title = title;
                // Income and expense rows are both read through expenseName and outlayMoney, so
                // the two lists use the same field names.
                modelTemp.name = rows[index].expenseName;
                modelTemp.money = rows[index].outlayMoney;
                list.Add(modelTemp);
            }
            return list;
        }

        /// <summary>
        /// One report request for the picked range; supplierid null leaves the supplier out.
        /// </summary>
        private dynamic getDayPrintData(string path, string supplierid)
        {
            // The session values are kept apart from the report parameters in paramList.
            Hashtable par = new Hashtable();
            par.Add("userId", TorvaniaData.LoginID);
            par.Add("sessionId", TorvaniaData.SessionId);
            par.Add("sessionType", "1");

            List<FormItemModel> paramList = new List<FormItemModel>();
            // shopId always comes first. supplierId follows only for per-supplier requests, and
            // then the range that getDayPrint set.
            paramList.Add(new FormItemModel { Key = "shopId", Value = TorvaniaData.ShopId.ToString() });
            if (supplierid != null)
            {
                paramList.Add(new FormItemModel { Key = "supplierId", Value = supplierid });
            }
            paramList.Add(new FormItemModel { Key = "timeBegin", Value = timebegin });
            paramList.Add(new FormItemModel { Key = "timeEnd", Value = timeend });

            // The reply is parsed without a target type, so callers read code, msg and data
            // straight from the dynamic JSON object.
            string json = TorvaniaData.Http(TorvaniaData.RootURL + path, paramList, "GET", par);
            return JsonConvert.DeserializeObject(json);
        }
    }
}

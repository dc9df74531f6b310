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
            // Every exit returns 0 when nothing was stored and 1 after jieinfo, jielist and
            // _jie_array were replaced; callers go by this flag. An id below 1 means no supplier
            // is chosen, so the request is never sent.
            int i_gysid = TorvaniaDB.TorvaniaData.toInt(daysList1.getSupplierId());
            if (i_gysid < 1)
            {
                TorvaniaDB.TorvaniaData.ShowBox("请选择供应商");
                return 0;
            }

            // Session credentials travel in this table, separate from the shop, supplier and date
            // parameters in paramList.
            Hashtable par = new Hashtable();
            par.Add("userId", TorvaniaDB.TorvaniaData.LoginID);
            par.Add("sessionId", TorvaniaDB.TorvaniaData.SessionId);
            par.Add("sessionType", "1");

            List<SelriLio.FormItemModel> paramList = new List<FormItemModel>();
            SelriLio.FormItemModel itemModel = new SelriLio.FormItemModel();
            itemModel.Key = "shopId";
            itemModel.Value = TorvaniaDB.TorvaniaData.ShopId.ToString();
            paramList.Add(itemModel);

            SelriLio.FormItemModel itemModel2 = new SelriLio.FormItemModel();
            itemModel2.Key = "supplierId";
            itemModel2.Value = i_gysid.ToString();
            paramList.Add(itemModel2);

            // The fields timebegin, timeend and timestr hold the range for the printed report; the
            // dates sent come from the same picker values, so both always show one range.
            timebegin = dateTimePickerbegindate.Value.ToString("yyyyMMdd");
            SelriLio.FormItemModel itemModel3 = new SelriLio.FormItemModel();
            itemModel3.Key = "timeBegin";
            itemModel3.Value = dateTimePickerbegindate.Value.ToString("yyyyMMdd");
            paramList.Add(itemModel3);

            timeend = dateTimePickerenddate.Value.ToString("yyyyMMdd");
            SelriLio.FormItemModel itemModel4 = new SelriLio.FormItemModel();
            itemModel4.Key = "timeEnd";
            itemModel4.Value = dateTimePickerenddate.Value.ToString("yyyyMMdd");
            paramList.Add(itemModel4);

            // Display text only, such as "2024年01月05日至2024年01月31日" for a start of January 5 and an
            // end of January 31.
            timestr = dateTimePickerbegindate.Value.ToString("yyyy年MM月dd日") + "至" + dateTimePickerenddate.Value.ToString("yyyy年MM月dd日");

            var json = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shopReport/getSupplierBillPrint", paramList, "GET", par);

            dynamic o = Newtonsoft.Json.JsonConvert.DeserializeObject(json);
            // Only code 10000 is taken as success; any other code shows the server's msg and
            // leaves the earlier stored results untouched.
            int rt = o.code;//判断是否正确
            if (rt != 10000)
            {
                TorvaniaData.ShowBox("提示：" + o.msg);
                return 0;
            }
            // The header model takes its supplierId from the chosen id, while each goods line
            // keeps the supplierId the server returns.
            SelriLio.WebJieGoodsInfo model = new SelriLio.WebJieGoodsInfo();
            model.supplierId = i_gysid.ToString();
            model.supplierName = o.data.supplierName;
            model.supplierMoney = o.data.supplierMoney;
            model.totalMoney = o.data.totalMoney;
            model.commission = o.data.commission;
            model.mantissaMoney = o.data.mantissaMoney;
            model.outlayMoney = o.data.outlayMoney;
            model.consignMoney = o.data.saleSummation.consignMoney;
            model.consignNumber = o.data.saleSummation.consignNumber;
            model.goodsPrice = o.data.saleSummation.goodsPrice;
            model.numberDiff = o.data.saleSummation.numberDiff;
            model.packMoney = o.data.saleSummation.packMoney;
            model.lossNumber = o.data.saleSummation.lossNumber;
            model.preStockNumber = o.data.saleSummation.preStockNumber;
            model.saleNumber = o.data.saleSummation.saleNumber;
            model.saleWeight = o.data.saleSummation.saleWeight;
            model.stockNumber = o.data.saleSummation.stockNumber;
            model.weightMoney = o.data.saleSummation.weightMoney;

            // Every field is read through dynamic access, so a missing or mistyped member fails at
            // runtime, not at compile time.
            int vc = o.data.saleSummation.goodsList.Count;
            List<WebJieGoodsInfo> listgoods = new List<WebJieGoodsInfo>();
            dynamic l = o.data.saleSummation.goodsList;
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
                listgoods.Add(modelTemp);
            }


            // The report state is replaced only after the summary and goods list parse, but before
            // the expense list is read.
            jieinfo = model;
            jielist = listgoods;

            List<WebFeeDetail> list = new List<WebFeeDetail>();
            dynamic l1 = o.data.outlaySummation.outlayList;
            int c = l1.Count;
            for (int index = 0; index < c; index++)
            {
                WebFeeDetail modelTemp = new WebFeeDetail();
                modelTemp.title = "";
                modelTemp.name = l1[index].expenseName;
                modelTemp.money = l1[index].outlayMoney;
                list.Add(modelTemp);
            }

            // With no expense lines, no total row is added and _jie_array is cleared, so the
            // report prints no expense block.
            if (list.Count == 0)
            {
                _jie_array.Clear();
            }
            else
            {
                // The total row comes from the server's outlayMoney, not a sum of the lines, and
                // it is always placed last in the list.
                WebFeeDetail model2 = new WebFeeDetail();
                model2.title = "";
                model2.name = "合计";
                model2.money = o.data.outlaySummation.outlayMoney;
                list.Add(model2);
                _jie_array.Clear();
                _jie_array.Add(list);
            }
            return 1;
        }
    }
}

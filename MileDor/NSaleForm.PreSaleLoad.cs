/*
 * Loads a pre-sale order by its serial number from the shop API and copies it into this sale form.
 * PreSale sends the login and session values with the serial, and gives up with a message unless
 * the reply code is 10000. It then fills the customer, payment, fee and salesman boxes, and adds
 * one OrderItemInfo per goods entry to _list before the list is redrawn and totals recomputed.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using MileDor;
using ValnoVia;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using SelriLio;

namespace MileDor
{
    public partial class NSaleForm : Form
    {
        public void PreSale(string sn)
        {
            //点击加载预销售，把读取到的预销售单的货物添加到列表
            Hashtable paralist = new Hashtable();
            paralist.Add("userId", TorvaniaDB.TorvaniaData.LoginID);
            paralist.Add("sessionId", TorvaniaDB.TorvaniaData.SessionId);
            paralist.Add("sessionType", "1");
            List<FormItemModel> items = new List<FormItemModel>();
            FormItemModel fm0 = new FormItemModel();
            fm0.Key = "saleSn"; fm0.Value = sn;
            items.Add(fm0);
            // The session values travel in paralist, while the serial goes as the saleSn form
            // item.
            string json = TorvaniaDB.TorvaniaData.Http(TorvaniaDB.TorvaniaData.RootURL + "/api/shop/getPreSale", items, "GET", paralist);
            var logininfo = JsonConvert.DeserializeObject<dynamic>(json);
            int code = logininfo.code;
            // 10000 is the only accepted code; any other leaves the form and _list unchanged.
            if (code != 10000)
            {
                TorvaniaDB.TorvaniaData.ShowBox("预销售单有误!");
                return;
            }
            dynamic dr = logininfo.data;
            // The flag stays at 1 for the whole block of box assignments and goes back to 0 once
            // they are done.
            boxchecking = 1;
            customer_id = dr.sale.customerId;
            sTextBox_name.HTxt = dr.sale.customerName;
            // Runs the same handler used when a customer is picked from the tips, passing the id
            // as text and an empty second argument.
            customerTips1_OnItemSelect(customer_id.ToString(), "");
            sTextBox_alipay.HTxt = dr.sale.zfb;
            sTextBox_wxpay.HTxt = dr.sale.wx;
            sTextBox_cash.HTxt = dr.sale.cash;
            sTextBox_shanlun.HTxt = dr.sale.fareFee;
            sTextBox_chu.HTxt = dr.sale.admissionFee;
            dTextBox2.HTxt = dr.sale.salesmanName;
            dTextBox2.ValueID = dr.sale.salesmanId;
            boxchecking = 0;

            dynamic goodsList = dr.goodsList;
            int Count = goodsList.Count;
            for (int i = 0; i < Count; i++)
            {
                WebGoodsInfo wgi = new WebGoodsInfo();
                wgi.goodsName = goodsList[i].goodsName;
                wgi.goodsId = goodsList[i].goodsId;
                wgi.cityId = goodsList[i].cityId;
                wgi.unit = goodsList[i].unit;
                wgi.weightReduce = goodsList[i].weightReduce;
                wgi.packRate = goodsList[i].weightReduce;
                wgi.weightRate = goodsList[i].weightReduce;
                wgi.weight = goodsList[i].weightReduce;
                wgi.vehicleWeight = goodsList[i].weightReduce;
                wgi.goodsPrice = goodsList[i].weightReduce;
                wgi.goodsNumber = goodsList[i].goodsNumber;
                wgi.supplierId = goodsList[i].supplierId;

                OrderItemInfo od = new OrderItemInfo();
                od.Id = goodsList[i].goodsId;
                od.Goods_id = goodsList[i].goodsId;
                od.Supplier_id = goodsList[i].supplierId;
                od.Origin_id = goodsList[i].cityId;
                od.Goods_code = "";
                od.Goods_name = goodsList[i].goodsName;
                // cityId is turned to text and parsed, so a non-numeric value throws a
                // FormatException here.
                od.Origin = getOrgin(int.Parse(goodsList[i].cityId.ToString()));
                od.Jian_count = goodsList[i].goodsNumber;
                od.Supplier_name = getSupplierName(od.Supplier_id);
                od.Cut_off = goodsList[i].weightReduce;
                od.Weight = goodsList[i].goodsWeight;
                od.Pack_fee = goodsList[i].packRateOriginal;
                od.All_weight = goodsList[i].weight;
                od.Guo_fee = goodsList[i].weightRate;
                od.Che_weight = goodsList[i].vehicleWeight;
                // For unit 0 or 1, Guo_fee becomes a rate per 100 of weight: weightRate 100 and
                // Weight 50 give 100 / 50 * 100 = 200. Otherwise it is spread per piece:
                // weightRate 30 over Jian_count 6 gives 5.
                if (wgi.unit < 2)
                {
                    od.Guo_fee = goodsList[i].weightRate / od.Weight * 100;
                }
                else
                {
                    od.Guo_fee = goodsList[i].weightRate / od.Jian_count;
                }
                od.Price = goodsList[i].goodsPrice;
                od.Unit = TorvaniaDB.TorvaniaData.IntToUnit(int.Parse(goodsList[i].unit.ToString()));
                od.Sub_total = goodsList[i].totalAmount;

                // Lines are appended to whatever _list already holds, so loading the same pre-sale
                // twice adds its goods twice.
                _list.Add(od);
            }
            // The list is shown once, after every line has been added; the customer's figures are
            // worked out again with the lines in.
            showList(_list);
            calTotalQian();
        }

    }
}

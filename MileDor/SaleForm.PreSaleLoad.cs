/*
 * Loads a pre-sale order by its sale number from the shop API and fills the sale form from it. The
 * request carries the logged-in user id, the session id and the sale number. A reply code other
 * than 10000 shows a message and stops. Otherwise it fills in the customer, payment amounts and
 * salesman, adds one order row per goods entry to the shared _list, and redraws the list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using ValnoVia;
using TorvaniaDB;
using SelriLio;
using JallaVia;
using Newtonsoft.Json;

namespace MileDor
{
    public partial class SaleForm : Form
    {
        #region 订单/预销售单数据 方法
        /// <summary>
        /// 查询预销售单
        /// </summary>
        /// <param name="sn"></param>
        public void PreSale(string sn)
        {
            // Session details sent with the request, with sessionType fixed at "1".
            Hashtable pht = new Hashtable();
            pht.Add("userId", TorvaniaData.LoginID);
            pht.Add("sessionId", TorvaniaData.SessionId);
            pht.Add("sessionType", "1");

            // The sale number travels as a single form item keyed saleSn.
            List<FormItemModel> fileitems = new List<FormItemModel>();
            FormItemModel model = new FormItemModel
            {
                Key = "saleSn",
                Value = sn
            };
            fileitems.Add(model);

            string json = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shop/getPreSale", fileitems, "GET", pht);

            // The reply is parsed as dynamic, so names such as code, data.sale and data.goodsList
            // are resolved at runtime, and a missing or mistyped member throws there instead of
            // failing to compile.
            dynamic dy = JsonConvert.DeserializeObject(json);
            int result = dy.code;
            // Any code other than 10000 counts as failure, and the form is left untouched.
            if (result != 10000)
            {
                TorvaniaData.ShowBox("预销售单有误!");
                return;
            }

            var dr = dy.data;

            checking = 1;

            customer_id = dr.sale.customerId;
            sTextBox_name.HTxt = dr.sale.customerName;
            // Calls the same handler that picking a customer from the tips list would run, with
            // the id as a string and an empty second argument.
            customerTips1_OnItemSelect(customer_id.ToString(), "");

            sTextBox_alipay.HTxt = dr.sale.zfb;
            sTextBox_wxpay.HTxt = dr.sale.wx;
            sTextBox_cash.HTxt = dr.sale.cash;
            sTextBox_shanlun.HTxt = dr.sale.fareFee;
            sTextBox_chu.HTxt = dr.sale.admissionFee;
            dTextBox2.HTxt = dr.sale.salesmanName;
            dTextBox2.ValueID = dr.sale.salesmanId;

            // Rows are appended to _list without clearing it first, so they add to whatever _list
            // already holds.
            for (int i = 0; i < dr.goodsList.Count; i++)
            {
                WebGoodsInfo goods = new WebGoodsInfo();

                goods.goodsName = dr.goodsList[i].goodsName;
                goods.goodsId = dr.goodsList[i].goodsId;
                goods.cityId = dr.goodsList[i].cityId;
                goods.unit = dr.goodsList[i].unit;
                goods.weightReduce = dr.goodsList[i].weightReduce;
                goods.packRate = dr.goodsList[i].weightReduce;
                goods.weightRate = dr.goodsList[i].weightReduce;
                goods.weight = dr.goodsList[i].weightReduce;
                goods.vehicleWeight = dr.goodsList[i].weightReduce;
                goods.goodsPrice = dr.goodsList[i].weightReduce;
                goods.goodsNumber = dr.goodsList[i].weightReduce;

                OrderItemInfo orderItem = new OrderItemInfo();

                orderItem.Id = dr.goodsList[i].goodsId;
                orderItem.Supplier_id = dr.goodsList[i].supplierId;
                orderItem.Origin_id = dr.goodsList[i].cityId;
                // Taken from the form's goods-code box, not from the reply, so every row gets the
                // same current text.
                orderItem.Goods_code = sTextBox_goodscode.HTxt;
                orderItem.Goods_name = dr.goodsList[i].goodsName;
                // cityId is turned to text and parsed as an int, so a non-integer value throws
                // FormatException.
                orderItem.Origin = getOrgin(int.Parse(dr.goodsList[i].cityId.ToString()));
                orderItem.Jian_count = dr.goodsList[i].goodsNumber;
                orderItem.Supplier_name = "";
                orderItem.Cut_off = dr.goodsList[i].weightReduce;
                orderItem.Weight = dr.goodsList[i].goodsWeight;
                orderItem.Pack_fee = dr.goodsList[i].packRate;
                orderItem.All_weight = dr.goodsList[i].weight;
                orderItem.Guo_fee = dr.goodsList[i].weightRate;
                orderItem.Che_weight = dr.goodsList[i].vehicleWeight;
                orderItem.Price = dr.goodsList[i].goodsPrice;
                // The numeric unit code is parsed and converted to its display text by IntToUnit.
                orderItem.Unit = TorvaniaData.IntToUnit(int.Parse(dr.goodsList[i].unit.ToString()));
                orderItem.Sub_total = dr.goodsList[i].totalAmount;

                _list.Add(orderItem);
            }

            // Redraws once, after all rows have been added.
            showList(_list);
        }
        #endregion
    }
}

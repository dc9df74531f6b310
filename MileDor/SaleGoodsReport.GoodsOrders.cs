/*
 * Fetches the sale records for one goods item within the date range picked on the form, then shows
 * them in the order list. Selecting an item in saleGoodsList1 calls the handler, which reorders
 * the arguments and converts the unit. getSaleSearch then builds the session header and query
 * parameters and sends a GET request. It turns each entry of the response's data array into a
 * SaleOrderInfo and redraws the list through showOrderList. The shared orderlist field is cleared
 * on every call, whatever the response code.
 */
using TorvaniaDB;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using SelriLio;
using Newtonsoft.Json;
using ValnoVia;

namespace MileDor
{
    /// <summary>
    /// 销售商品统计
    /// </summary>
    public partial class SaleGoodsReport : Form
    {
        private void getSaleSearch(string supplierid, string goodsid, string unit)
        {
            // Session details travel in the request header, apart from the query parameters built
            // below; sessionType is always the fixed text "1".
            Hashtable head = new Hashtable();
            head.Add("userId", TorvaniaData.LoginID);
            head.Add("sessionId", TorvaniaData.SessionId);
            head.Add("sessionType", "1");
            List<FormItemModel> paramList = new List<FormItemModel>();
            FormItemModel parm = new FormItemModel();
            parm.Key = "shopId";
            parm.Value = TorvaniaData.ShopId.ToString();
            paramList.Add(parm);

            FormItemModel parm1 = new FormItemModel();
            parm1.Key = "timeBegin";
            // Both dates are sent as eight-digit yyyyMMdd text, so a picker on day 5 of month 3
            // gives a value ending in 0305, and any time of day is dropped.
            parm1.Value = this.dateTimePickerbegindate.Value.ToString("yyyyMMdd");
            paramList.Add(parm1);

            FormItemModel parm2 = new FormItemModel();
            parm2.Key = "timeEnd";
            parm2.Value = this.dateTimePickerenddate.Value.ToString("yyyyMMdd");
            paramList.Add(parm2);

            FormItemModel parm3 = new FormItemModel();
            parm3.Key = "supplierId";
            parm3.Value = supplierid;
            paramList.Add(parm3);

            FormItemModel parm4 = new FormItemModel();
            parm4.Key = "goodsId";
            parm4.Value = goodsid;
            paramList.Add(parm4);

            FormItemModel parm5 = new FormItemModel();
            parm5.Key = "unit";
            parm5.Value = unit;
            paramList.Add(parm5);

            FormItemModel parm6 = new FormItemModel();
            parm6.Key = "start";
            parm6.Value = "0";
            // start is always "0", so each request begins at the first record and no later offset
            // is ever asked for here.
            paramList.Add(parm6); 

            string httpresult = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shop/listSaleSearch", paramList, "GET", head);
            dynamic list = JsonConvert.DeserializeObject<dynamic>(httpresult);
            // Only code 10000 fills the list; with any other code the previous orders are cleared
            // from the screen.
            if (list.code == 10000)
            {
                orderlist.Clear();
                // If data holds no entries, the loop is skipped and an empty list is shown.
                int datacount = list.data.Count;
                for (int i = 0; i < datacount; i++)
                {
                    SaleOrderInfo ordersite = new SaleOrderInfo();
                    // Each element goes back to JSON text and is read again as SaleOrderInfo,
                    // which maps the dynamic object onto the typed model by property name.
                    string jsonstr = JsonConvert.SerializeObject(list.data[i]);
                    ordersite = JsonConvert.DeserializeObject<SaleOrderInfo>(jsonstr);
                    orderlist.Add(ordersite);
                }
                showOrderList(orderlist);
            }
            else
            {
                orderlist.Clear();
                showOrderList(orderlist);
            }
        }

        private void saleGoodsList1_OnItemSelect_1(string goodsid, string supplierid, string unit)
        {
            // The event passes goodsid before supplierid, while getSaleSearch takes supplierid
            // first, so the order here differs. The unit text goes through TorvaniaData.UntiToInt
            // before it is sent.
            getSaleSearch(supplierid, goodsid, TorvaniaData.UntiToInt(unit).ToString());
        }
    }
}

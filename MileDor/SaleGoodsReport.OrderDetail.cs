/*
 * When a sale order is selected in the report's order list under login mode 1, fetches that sale
 * from the server, maps its header and goods lines into DetailOrderInfo and OrderItemInfo objects,
 * and shows them in a modal SaleDialog. The request carries the user and session identifiers plus
 * the order number as saleSn. The reply is read as dynamic JSON, so each field name must match the
 * server's. A reply code other than 10000 shows the server's message instead of the dialog.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TorvaniaDB;
using SelriLio;
using Newtonsoft.Json;
using System.Collections;

namespace MileDor
{
    public partial class SaleGoodsReport : Form
    {

        private void saleOrderList1_OnItemSelect(string ordernumber, int etype, int billtype)
        {
            // Only login mode 1 takes this path. Any other mode returns without a request or a
            // dialog.
            if (TorvaniaData.LoginMode == 1)
            {
                // Session identity passed as the last argument of TorvaniaData.Http, separate from
                // the saleSn form parameter.
                Hashtable ht = new Hashtable();
                ht.Add("userId", TorvaniaData.LoginID);
                ht.Add("sessionId", TorvaniaData.SessionId);
                ht.Add("sessionType", "1");

                List<FormItemModel> paramlist = new List<FormItemModel>();

                FormItemModel model1 = new FormItemModel();
                model1.Key = "saleSn";
                model1.Value = ordernumber;
                paramlist.Add(model1);

                string jsresult="";

                // Builds a GET request to RootURL plus the getSale path. The raw reply text is
                // parsed on the next line.
                jsresult = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shop/getSale", paramlist, "GET", ht);

                dynamic jsonObject = JsonConvert.DeserializeObject(jsresult);
                // 10000 is the only code treated as success here.
                if (jsonObject.code == 10000)
                {
                    DetailOrderInfo detailOrderInfo = new DetailOrderInfo();
                    detailOrderInfo.saleSn = jsonObject.data.sale.saleSn;
                    detailOrderInfo.customerName = jsonObject.data.sale.customerName;
                    detailOrderInfo.totalMoney = jsonObject.data.sale.totalMoney;
                    detailOrderInfo.totalNumber = jsonObject.data.sale.totalNumber;
                    detailOrderInfo.totalWeight = jsonObject.data.sale.totalWeight;
                    detailOrderInfo.salesmanName = jsonObject.data.sale.salesmanName;
                    detailOrderInfo.totalArrears = jsonObject.data.sale.totalArrears;
                    detailOrderInfo.preArrears = jsonObject.data.sale.preArrears;
                    detailOrderInfo.wx = jsonObject.data.sale.wx;
                    detailOrderInfo.zfb = jsonObject.data.sale.zfb;
                    detailOrderInfo.cash = jsonObject.data.sale.cash;
                    detailOrderInfo.fareFee = jsonObject.data.sale.fareFee;
                    detailOrderInfo.admissionFee = jsonObject.data.sale.admissionFee;
                    detailOrderInfo.totalAmount = jsonObject.data.sale.totalAmount;
                    detailOrderInfo.remark = jsonObject.data.sale.remark;

                    // createTime is scaled by 1000 before conversion, for example 1700000000
                    // becomes 1700000000000, and only the date part is kept.
                    long timeStamp = jsonObject.data.sale.createTime * 1000;
                    detailOrderInfo.saleTimestr=TorvaniaData.TimeStampToDateTime(timeStamp).ToString("yyyy-MM-dd");


                    int goodsCount = jsonObject.data.goodsList.Count;
                    List<OrderItemInfo> goodslist = new List<OrderItemInfo>();
                    for (int i = 0; i < goodsCount;i++ )
                    {
                        OrderItemInfo goodsInfo = new OrderItemInfo();
                        goodsInfo.Goods_name = jsonObject.data.goodsList[i].goodsName;
                        goodsInfo.Origin = jsonObject.data.goodsList[i].cityName;
                        goodsInfo.Jian_count = jsonObject.data.goodsList[i].goodsNumber;
                        goodsInfo.Weight = jsonObject.data.goodsList[i].goodsWeight;
                        goodsInfo.Price = jsonObject.data.goodsList[i].goodsPrice;
                        goodsInfo.Sub_total = jsonObject.data.goodsList[i].totalAmount;
                        // The numeric unit becomes text here, and that text chooses the Guo_fee
                        // formula below.
                        goodsInfo.Unit = TorvaniaData.IntToUnit((int)jsonObject.data.goodsList[i].unit);
                        // packRate is the line total and is spread per piece, e.g. 12 over 4
                        // pieces gives 3. A zero piece count gives 0.
                        goodsInfo.Pack_fee = goodsInfo.Jian_count == 0 ? 0 : jsonObject.data.goodsList[i].packRate / goodsInfo.Jian_count;

                        // For the two weight units, weightRate is taken per 100 of weight, e.g. 50
                        // over weight 200 gives 25. For other units it is spread per piece, e.g.
                        // 12 over 4 pieces gives 3.
                        if (goodsInfo.Unit == "斤" || goodsInfo.Unit=="公斤")
                        {
                            goodsInfo.Guo_fee = (jsonObject.data.goodsList[i].weightRate / goodsInfo.Weight) * 100;
                        }
                        else
                        {
                            goodsInfo.Guo_fee = jsonObject.data.goodsList[i].weightRate / goodsInfo.Jian_count;
                        }

                        goodslist.Add(goodsInfo);
                    }


                    // The untyped shopSaleDocument node is round-tripped through JSON text so it
                    // can bind to the typed WebShopSaleReportInfo by property name.
                    string js = JsonConvert.SerializeObject(jsonObject.data.shopSaleDocument);
                    WebShopSaleReportInfo webShopSaleReportInfo = JsonConvert.DeserializeObject<WebShopSaleReportInfo>(js);

                    // setOrderInfo must run before ShowDialog, which blocks this handler until the
                    // dialog closes.
                    SaleDialog SaleDialog = new SaleDialog();
                    SaleDialog.setOrderInfo(detailOrderInfo, goodslist, webShopSaleReportInfo);
                    SaleDialog.ShowDialog();
                }
                else
                {
                    // The server's msg is shown as text.
                    TorvaniaData.ShowBox(jsonObject.msg.ToString());
                }
            }
        }
    }
}

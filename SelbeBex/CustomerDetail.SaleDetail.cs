/*
 * When a customer's order row is selected, this routes the order by bill type, but only when
 * LoginMode is 1. Type 1 and type 2 bills go to showOutBill and showInBill. Any other type is
 * treated as a retail sale: it is fetched over HTTP GET with session values, parsed as dynamic
 * JSON, and mapped into a DetailOrderInfo header plus one OrderItemInfo per goods line. The result
 * is shown in a modal SaleDialog. If the reply code is not 10000, the server's message is shown
 * instead.
 */
using System.Collections;
using System.Collections.Generic;
using JallaVia;
using SelriLio;
using TorvaniaDB;
using System.Windows.Forms;
using ValnoVia;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SelbeBex
{
    public partial class CustomerDetail : Form
    {
        //这里显示详细，是调请求的
        private void custDetailList1_OnItemSelect(string order_number, int billtype)
        {
            // For any other login mode the selection does nothing.
            if (TorvaniaData.LoginMode == 1)
            {
                //1表示出财务订单，显示对方仓库台头，2表示入财务订单，显示自己仓库台头，其他表示零售订单
                if (billtype == 1)
                {
                    showOutBill(order_number);
                }
                else if (billtype == 2)
                {
                    showInBill(order_number);
                }
                else
                {
                    // The user id, session id and session type go in this table, passed as the
                    // last argument to Http, separately from the form parameters.
                    Hashtable row = new Hashtable();
                    row.Add("userId", TorvaniaData.LoginID);
                    row.Add("sessionId", TorvaniaData.SessionId);
                    row.Add("sessionType", "1");

                    List<FormItemModel> formItemParams = new List<FormItemModel>();
                    FormItemModel formItemModel = new FormItemModel();
                    formItemModel.Key = "saleSn";
                    formItemModel.Value = order_number;
                    formItemParams.Add(formItemModel);

                    // The order number is sent as the single saleSn parameter of a GET request.
                    string html = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shop/getSale", formItemParams, "GET", row);
                    dynamic jsonObj = JsonConvert.DeserializeObject<dynamic>(html);
                    // 10000 is the only reply code treated as success; every other code falls to
                    // the message box.
                    if (jsonObj.code == 10000)
                    {
                        DetailOrderInfo info = new DetailOrderInfo();
                        info.saleSn = jsonObj.data.sale.saleSn;
                        info.customerName = jsonObj.data.sale.customerName;
                        info.totalMoney = jsonObj.data.sale.totalMoney;
                        info.totalNumber = jsonObj.data.sale.totalNumber;
                        info.totalWeight = jsonObj.data.sale.totalWeight;
                        info.salesmanName = jsonObj.data.sale.salesmanName;

                        info.totalArrears = jsonObj.data.sale.totalArrears;
                        info.preArrears = jsonObj.data.sale.preArrears;
                        info.wx = jsonObj.data.sale.wx;
                        info.zfb = jsonObj.data.sale.zfb;
                        info.cash = jsonObj.data.sale.cash;
                        info.fareFee = jsonObj.data.sale.fareFee;
                        info.admissionFee = jsonObj.data.sale.admissionFee;
                        info.totalAmount = jsonObj.data.sale.totalAmount;
                        info.remark = jsonObj.data.sale.remark;

                        // createTime is multiplied by 1000 before conversion, so a value of
                        // 1700000000 becomes 1700000000000; only the date part is kept for
                        // display.
                        long timestamp = jsonObj.data.sale.createTime * 1000;
                        info.saleTimestr = TorvaniaData.TimeStampToDateTime(timestamp).ToString("yyyy-MM-dd");

                        // The number of goods lines decides how many item rows the dialog
                        // receives; an empty list still opens the dialog with header data only.
                        int cnt = jsonObj.data.goodsList.Count;

                        List<OrderItemInfo> list = new List<OrderItemInfo>();
                        for (int i = 0; i < cnt; i++)
                        {
                            OrderItemInfo item = new OrderItemInfo();
                            item.Goods_name = jsonObj.data.goodsList[i].goodsName;
                            item.Origin = jsonObj.data.goodsList[i].cityName;
                            item.Jian_count = jsonObj.data.goodsList[i].goodsNumber;
                            item.Weight = jsonObj.data.goodsList[i].goodsWeight;
                            item.Price = jsonObj.data.goodsList[i].goodsPrice;
                            item.Sub_total = jsonObj.data.goodsList[i].totalAmount;
                            // The numeric unit becomes a unit name here, and that name picks how
                            // the extra fee below is scaled.
                            item.Unit = TorvaniaData.IntToUnit((int)jsonObj.data.goodsList[i].unit);

                            //对于公斤计重的会放在 guo_fee下，因为是对应的额外费用
                            if ((item.Unit == "斤") || (item.Unit == "公斤"))
                            {
                                // For jin or kilogram units, weightRate is turned into a rate per
                                // 100 of weight, e.g. weightRate 30 over Weight 600 gives 5.
                                item.Guo_fee = (float)(jsonObj.data.goodsList[i].weightRate / item.Weight * 100);
                            }
                            else
                            {
                                // For other units, weightRate is spread per piece, e.g. 20 over 4
                                // pieces gives 5.
                                item.Guo_fee = (float)(jsonObj.data.goodsList[i].weightRate / item.Jian_count);
                            }
                            // The packing fee is always spread per piece, whatever the unit; a
                            // zero piece count gives 0.
                            item.Pack_fee = item.Jian_count == 0 ? 0 : (float)(jsonObj.data.goodsList[i].packRate / item.Jian_count);

                            list.Add(item);
                        }

                        // ShowDialog blocks until the user closes the sale dialog.
                        SaleDialog dlg = new SaleDialog();
                        dlg.setOrderInfo(info, list);
                        dlg.ShowDialog();
                    }
                    else
                    {
                        // The server's msg text is shown as returned, and no dialog opens.
                        TorvaniaData.ShowBox(jsonObj.msg.ToString());
                    }
                }
            }
        }
    }
}

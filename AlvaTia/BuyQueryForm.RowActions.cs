/*
 * Handles the row actions that the purchase list raises. etype 1 calls unCheckOrder only after the
 * user confirms the void prompt, and etype 2 shows the order's image. Any other value fetches the
 * order from the shop API and shows it in a BuyDialog. The fetch sends the stored login ID and
 * session ID as headers and maps the JSON consign and goodsList into BuyOrderInfo and
 * BuyOrderItemInfo.
 */
using TorvaniaDB;
using ValnoVia;
using SelriLio;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace AlvaTia
{
    public partial class BuyQueryForm : Form
    {

        private void buyList1_OnItemSelect(string orderNumber, int etype)
        {
            if (etype == 1)
            {
                TipDialog tip = new TipDialog();
                tip.setTxt("此操作将会作废该进货单, 是否继续?");
                DialogResult result = tip.ShowDialog();
                // Any other dialog result, such as closing the prompt, leaves the order untouched.
                if (result == DialogResult.OK)
                {
                    this.unCheckOrder(orderNumber);
                }
            }
            else if (etype == 2)
            {
                this.showBuyImg(orderNumber);
            }
            else
            {
                Hashtable header = new Hashtable();
                header.Add("userId", TorvaniaDB.TorvaniaData.LoginID);
                header.Add("sessionId", TorvaniaDB.TorvaniaData.SessionId);
                header.Add("sessionType", "1");
                List<FormItemModel> paramList = new List<FormItemModel>();
                FormItemModel p = new FormItemModel();
                p.Key = "consignSn";
                p.Value = orderNumber;
                paramList.Add(p);
                // The order number is sent as the consignSn parameter of a GET request.
                string result = TorvaniaData.Http(TorvaniaDB.TorvaniaData.RootURL + "/api/shop/getConsign", paramList, "GET", header);
                var obj = JsonConvert.DeserializeObject<dynamic>(result);
                // Only code 10000 counts as success; any other code shows the server's msg
                // instead.
                if (obj.code == 10000)
                {
                    BuyOrderInfo info = new BuyOrderInfo();
                    info.Order_number = obj.data.consign.consignSn;
                    info.Supplier_name = obj.data.consign.supplierName;
                    // createTime is multiplied by 1000 before conversion, so 1700000000 becomes
                    // 1700000000000, and the product is held in a long.
                    long ticks = obj.data.consign.createTime * 1000;
                    info.Buy_time_str = TorvaniaData.TimeStampToDateTime(ticks).ToString("yyyy-MM-dd");
                    // One item row is built for each goodsList entry, in the order the server
                    // returns them.
                    int count = obj.data.goodsList.Count;
                    List<BuyOrderItemInfo> items = new List<BuyOrderItemInfo>();
                    for (int i = 0; i < count; i++)
                    {
                        BuyOrderItemInfo item = new BuyOrderItemInfo();
                        item.Name = obj.data.goodsList[i].goodsName;
                        item.Origin = obj.data.goodsList[i].cityName;
                        item.Buy_count = obj.data.goodsList[i].goodsNumber;
                        item.Weight = obj.data.goodsList[i].goodsWeight;
                        item.Price = obj.data.goodsList[i].goodsPrice;
                        item.Sub_total = obj.data.goodsList[i].goodsMoney;
                        // The unit arrives as a dynamic JSON value, so it is cast to int before
                        // IntToUnit maps it.
                        item.Unit = TorvaniaData.IntToUnit((int)obj.data.goodsList[i].unit);
                        items.Add(item);
                    }
                    // ShowDialog blocks until the detail dialog closes.
                    BuyDialog pu = new BuyDialog();
                    pu.setOrderInfo(info, items);
                    pu.ShowDialog();
                }
                else
                {
                    TorvaniaData.ShowBox(obj.msg.ToString());
                }
            }
        }
    }
}

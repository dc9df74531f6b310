/*
 * Fetches purchase consignment orders for the current shop from the listConsign endpoint and turns
 * the JSON reply into BuyOrderInfo rows. Session identity goes in one hashtable, and the filters
 * go in a separate parameter list built from the date pickers, the keyword box and the supplier_id
 * field.
 */
using ValnoVia;
using SelriLio;
using TorvaniaDB;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AlvaTia
{
    public partial class BuyQueryForm : Form
    {
        /// <summary>
        /// 获取进货单
        /// </summary>
        /// <returns></returns>
        List<BuyOrderInfo> getBuyOrderList(string txt,int start)
        {
            // The login id, session id and session type travel in this table, apart from the query
            // parameters.
            Hashtable ht = new Hashtable();
            ht.Add("userId", TorvaniaData.LoginID);
            ht.Add("sessionId", TorvaniaData.SessionId);
            ht.Add("sessionType", "1");

            List<FormItemModel> paramList = new List<FormItemModel>();

            FormItemModel pam0 = new FormItemModel();
            pam0.Key = "shopId";
            pam0.Value = TorvaniaData.ShopId.ToString();
            paramList.Add(pam0);


            FormItemModel pam2 = new FormItemModel();
            pam2.Key = "timeBegin";
            // Both bounds are sent in the compact yyyyMMdd form, so the time part of each picker
            // value is dropped.
            pam2.Value = dateTimePickerbegindate.Value.ToString("yyyyMMdd");
            paramList.Add(pam2);

            FormItemModel pam3 = new FormItemModel();
            pam3.Key = "timeEnd";
            pam3.Value = dateTimePickerenddate.Value.ToString("yyyyMMdd");
            paramList.Add(pam3);

            // Whether the keyword box has text decides if the filter is sent, but the value sent
            // is supplier_id, and txt is not read.
            if (!string.IsNullOrEmpty(sTextBox_keyword.HTxt))
            {
                FormItemModel pam4 = new FormItemModel();
                pam4.Key = "supplierId";
                pam4.Value = supplier_id.ToString();
                paramList.Add(pam4);
            }

            FormItemModel pam5 = new FormItemModel();
            // start is forwarded to the server unchanged.
            pam5.Key = "start";
            pam5.Value = start.ToString();
            paramList.Add(pam5);

            var res = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shop/listConsign", paramList, "GET", ht);

            dynamic json = JsonConvert.DeserializeObject(res);

            List<BuyOrderInfo> resultList = new List<BuyOrderInfo>();
            // Only reply code 10000 yields a list; any other code returns null rather than an
            // empty list, so callers must check for null.
            if (json.code == 10000)
            {
                int count = json.data.Count;
                for (int i = 0; i < count; i++)
                {
                    // Id is the row's position in this reply, not a server id, so it restarts at 0
                    // on each call.
                    BuyOrderInfo buyOrderInfo = new BuyOrderInfo()
                    {
                        Id = i,
                        Order_number = json.data[i].consignSn,//单子号
                        Supplier_id = (int)json.data[i].supplierId,//供货商ID
                        Supplier_name = json.data[i].supplierName,//供货商名称
                        All_count = (int)json.data[i].totalNumber,//总进货数量
                        All_weight = (int)json.data[i].totalWeight,//总重量
                        All_money = (float)json.data[i].totalMoney,//总金额
                        Ctime = (int)json.data[i].createTime,//时间戳
                    };

                    // createTime is in seconds, so it is multiplied by 1000 before conversion; for
                    // example, 1 becomes 1000.
                    long ctime = (long.Parse(json.data[i].createTime.ToString()) * 1000);//转成毫秒
                    buyOrderInfo.Buy_time_str = TorvaniaData.TimeStampToDateTime(ctime).ToString("yyyy-MM-dd HH:mm:ss");

                    resultList.Add(buyOrderInfo);
                }

                return resultList;
            }

            return null;
        }
    }
}

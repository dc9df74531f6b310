/*
 * Fetches one page of a shop's customer orders from the report API and maps the JSON reply to
 * OrderInfo rows. Filters come from the form's date pickers, keyword box and order-type control,
 * and the session headers come from TorvaniaData.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using TorvaniaDB;
using ValnoVia;
using Newtonsoft.Json;
using JallaVia;
using SelriLio;

namespace SelbeBex
{
    public partial class CustomerDetail : Form
    {
        /// <summary>
        /// Returns the mapped orders when the reply code is 10000, an empty list when data has no
        /// elements, and null for any other code, so callers must check for null. The txt argument
        /// is not read here.
        /// </summary>
        private List<OrderInfo> getBuyOrderList(string txt, int start)
        {
            Hashtable httphead = new Hashtable();
            httphead.Add("userId", TorvaniaData.LoginID);
            httphead.Add("sessionId", TorvaniaData.SessionId);
            httphead.Add("sessionType", "1");
            List<FormItemModel> parms = new List<FormItemModel>();
            FormItemModel shopid = new FormItemModel();
            shopid.Key = "shopId";
            shopid.Value = TorvaniaData.ShopId.ToString();
            parms.Add(shopid);
            FormItemModel begintime = new FormItemModel();
            begintime.Key = "timeBegin";
            // Both dates are sent as digits only, with no separators.
            begintime.Value = this.dateTimePickerbegindate.Value.ToString("yyyyMMdd");
            parms.Add(begintime);
            FormItemModel endtime = new FormItemModel();
            endtime.Key = "timeEnd";
            endtime.Value = this.dateTimePickerenddate.Value.ToString("yyyyMMdd");
            parms.Add(endtime);
            // msubtitle is set before the request, so it shows the new range even when the call
            // fails.
            msubtitle = "(" + this.dateTimePickerbegindate.Value.ToString("yyyy-MM-dd") + " 至 " + this.dateTimePickerenddate.Value.ToString("yyyy-MM-dd") + ")";
            FormItemModel keyword = new FormItemModel();
            keyword.Key = "keywords";
            keyword.Value = this.sTextBox_keyword.HTxt;
            parms.Add(keyword);
            FormItemModel ordertype = new FormItemModel();
            ordertype.Key = "orderType";
            ordertype.Value = this.dTextBox1.ValueID.ToString();
            parms.Add(ordertype);
            FormItemModel report_type_new = new FormItemModel();
            // start goes to the server unchanged as the paging offset.
            report_type_new.Key = "start";
            report_type_new.Value = start.ToString();
            parms.Add(report_type_new);

            string url = TorvaniaData.RootURL + "/api/shopReport/listCustomerOrder";
            string result = TorvaniaData.Http(url, parms, "GET", httphead);
            dynamic json = JsonConvert.DeserializeObject(result);
            if (json.code == 10000)
            {
                List<OrderInfo> list = new List<OrderInfo>();
                int count = json.data.Count;
                for (int i = 0; i < count; i++)
                {
                    OrderInfo item = new OrderInfo();
                    // Id counts from 1 within this reply only, so a page fetched with start 20
                    // still numbers its rows 1, 2, 3 and so on.
                    item.Id = i + 1;
                    item.Order_number = json.data[i].orderSn;
                    item.Customer_id = json.data[i].customerId;
                    item.Customer_name = json.data[i].customerName;
                    item.Bill_type = TorvaniaData.toInt(json.data[i].orderType.ToString());
                    item.Owe_money = json.data[i].shopCurrentArrears;
                    item.Pre_owe_money = json.data[i].shopPreArrears;
                    // createTime is parsed as a whole number and multiplied by 1000 before
                    // conversion, e.g. 1700000000 becomes 1700000000000; a non-numeric value makes
                    // long.Parse throw.
                    long timestamp = long.Parse(json.data[i].createTime.ToString()) * 1000;
                    item.Rtime = TorvaniaData.TimeStampToDateTime(timestamp).ToString("yyyy-MM-dd HH:mm:ss");
                    item.All_owe_money = json.data[i].shopTotalArrears;
                    item.Opman = json.data[i].operatorName;
                    item.Pay_money = json.data[i].receiptMoney;
                    list.Add(item);
                }
                return list;
            }
            return null;
        }
    }
}

using Newtonsoft.Json;
using System.Collections.Generic;
using System.Windows.Forms;
using SelriLio;
using System.Collections;
/// <summary>
/// 查询订单
/// </summary>
namespace MileDor
{
    partial class SaleReport
    {
        //按进货单位查询
        private List<OrderInfo> getBuyOrderList(string txt, int start)
        {
            Hashtable headrs = new Hashtable();
            headrs.Add("userId", HongDB.HongData.LoginID);
            headrs.Add("sessionId", HongDB.HongData.SessionId);
            headrs.Add("sessionType", "1");

            List<SelriLio.FormItemModel> listform = new List<FormItemModel>();
            SelriLio.FormItemModel shopids = new SelriLio.FormItemModel();
            shopids.Key = "shopId";
            shopids.Value = HongDB.HongData.ShopId + "";
            listform.Add(shopids);

            SelriLio.FormItemModel _timeBegin = new SelriLio.FormItemModel();
            _timeBegin.Key = "timeBegin";
            _timeBegin.Value = dateTimePickerbegindate.Value.ToString("yyyyMMdd");
            listform.Add(_timeBegin);

            SelriLio.FormItemModel _timeEnd = new SelriLio.FormItemModel();
            _timeEnd.Key = "timeEnd";
            _timeEnd.Value = dateTimePickerenddate.Value.ToString("yyyyMMdd");
            listform.Add(_timeEnd);

            SelriLio.FormItemModel _start = new SelriLio.FormItemModel();
            _start.Key = "start";
            _start.Value = start + "";
            listform.Add(_start);

            if (!string.IsNullOrEmpty(this.sTextBox_customername.HTxt))
            {
                SelriLio.FormItemModel _customerId = new SelriLio.FormItemModel();
                _customerId.Key = "customerId";
                _customerId.Value = customerid + "";
                listform.Add(_customerId);
            }
            //状态
            SelriLio.FormItemModel _orderStatus = new SelriLio.FormItemModel();
            _orderStatus.Key = "orderStatus";
            int m_orderStatus = 1;
            string m_orderStatustxt = pcoComBox_status.getValue();
            if (m_orderStatustxt == "全部")
            {
                m_orderStatus = -1;
            }
            if (m_orderStatustxt == "作废")
            {
                m_orderStatus = 0;
            }
            _orderStatus.Value = m_orderStatus + "";
            listform.Add(_orderStatus);
            //类型
            SelriLio.FormItemModel _orderType = new SelriLio.FormItemModel();
            _orderType.Key = "orderType";
            int m_orderType = -3;
            string m_orderTypetxt = pcoComBox_class.getValue();
            if (m_orderTypetxt == "全部")
            {
                m_orderType = -2;
            }
            if (m_orderTypetxt == "销售单")
            {
                m_orderType = 0;
            }
            if (m_orderTypetxt == "借款单")
            {
                m_orderType = 1;
            }
            if (m_orderTypetxt == "还款单")
            {
                m_orderType = 2;
            }
            _orderType.Value = m_orderType + "";
            listform.Add(_orderType);
            string retstr = HongDB.HongData.Http(HongDB.HongData.RootURL + "/api/shop/listCustomerOrder", listform, "GET", headrs);
            dynamic obj = JsonConvert.DeserializeObject<dynamic>(retstr);
            int status = obj.code;
            List<OrderInfo> orderlist = new List<OrderInfo>();
            if (status == 10000)
            {
                int count = obj.data.Count;
                for (int i = 0; i < count; i++)
                {
                    OrderInfo item = new OrderInfo();
                    item.Id = i + 1;
                    item.Order_number = obj.data[i].orderSn;
                    item.Customer_id = obj.data[i].customerId;
                    item.Customer_name = obj.data[i].customerName;
                    item.Bill_type = HongDB.HongData.toInt(obj.data[i].orderType.ToString());
                    item.Owe_money = obj.data[i].shopCurrentArrears;
                    item.Pre_owe_money = obj.data[i].shopPreArrears;
                    long rtime = long.Parse(obj.data[i].createTime.ToString()) * 1000;
                    item.Rtime = HongDB.HongData.TimeStampToDateTime(rtime).ToString("yyyy-MM-dd HH:mm:ss");
                    item.All_owe_money = obj.data[i].shopTotalArrears;
                    item.Opman = obj.data[i].operatorName;
                    item.Pay_money = obj.data[i].receiptMoney;
                    orderlist.Add(item);
                }
            }
            else
            {
                return null;
            }
            return orderlist;
        }
    }
}

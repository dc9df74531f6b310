/*
 * Loads shop administrators into a salesman picker, requests the company's supplier list, and
 * submits a pre-sale order either to a web API or to a local database. getlistAdmin and
 * getSupplierList send the same session headers and act only when the JSON reply carries code
 * 10000. The pre-sale click handler checks that a customer and goods are present and builds an
 * OrderInfo from the form's text boxes and the sale bar total. It then branches on LoginMode: mode
 * 1 maps every goods row into web payloads for a confirmation dialog, and any other mode writes
 * the order and its rows to local pre-order tables. doPrint sets paging fields before starting the
 * print document.
 */
using HongDB;
using ValnoVia;
using SelriLio;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace MileDor
{
    public partial class NSaleForm : Form
    {
        private void getlistAdmin()
        {
            // The server identifies the caller by login id and session id; sessionType is sent as
            // the fixed string "1".
            Hashtable headers = new Hashtable();
            headers.Add("userId", HongData.LoginID);
            headers.Add("sessionId", HongData.SessionId);
            headers.Add("sessionType", "1");


            List<FormItemModel> paramList = new List<FormItemModel>();
            FormItemModel model = new FormItemModel();
            model.Key = "shopId";
            model.Value = HongData.ShopId.ToString();
            paramList.Add(model);

            // A GET request scoped by shop id; the raw reply text is parsed as dynamic JSON below.
            string result = HongData.Http(HongData.RootURL + "/api/shop/listAdmin", paramList, "GET", headers);


            dynamic json = JsonConvert.DeserializeObject(result);
            // Only code 10000 counts as success; any other code leaves the salesman picker
            // unchanged.
            if ((int)json.code == 10000)
            {
                int count = json.data.Count;
                for (int i = 0; i < count; i++)
                {
                    // Each admin is shown by userName and keyed by userId parsed as an int. The
                    // pre-sale handler later reads that key back through dTextBox2.ValueID as
                    // salesmanId. int.Parse throws if userId is not an integer.
                    dTextBox2.AddItem(json.data[i].userName.ToString(), int.Parse(json.data[i].userId.ToString()));
                }
            }
        }
        private void getSupplierList()
        {
            Hashtable headers = new Hashtable();
            headers.Add("userId", HongData.LoginID);
            headers.Add("sessionId", HongData.SessionId);
            headers.Add("sessionType", "1");
            List<FormItemModel> paramList = new List<FormItemModel>();
            FormItemModel model = new FormItemModel();
            model.Key = "coId";
            model.Value = HongData.CompanyId.ToString();
            paramList.Add(model);
            // Same header pattern as getlistAdmin, but scoped by company id instead of shop id.
            string result = HongData.Http(HongData.RootURL + "/api/supplier/listSupplier", paramList, "GET", headers);
            dynamic json = JsonConvert.DeserializeObject(result);
            if ((int)json.code == 10000)
            {

                int count = json.data.Count;
                for (int i = 0; i < count; i++)
                {
                }
            }
        }
        private void pButton_pre_Click(object sender, EventArgs e)
        {


            // The customer is checked first, so a missing customer is reported even when the goods
            // list is also empty.
            if (customer_id <= 0)
            {
                HongData.ShowBox("请选择客户");
                return;
            }
            else if (_list == null || _list.Count == 0)
            {
                HongData.ShowBox("请添加商品");
                return;
            }

            OrderInfo orderinfo = new OrderInfo();
            // The order number is the current time as 14 digits, from year to second, so two
            // orders made within the same second get the same number.
            orderinfo.Order_number = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            orderinfo.Bill_type = 1;
            orderinfo.Customer_id = customer_id;
            orderinfo.Customer_name = sTextBox_name.HTxt;
            orderinfo.Chuchang = ToInt(sTextBox_chu.HTxt);
            orderinfo.Sanlun = ToInt(sTextBox_shanlun.HTxt);
            orderinfo.Weishu = ToInt(sTextBox_wei.HTxt);
            orderinfo.Opid = ToInt(HongData.LoginID);
            orderinfo.Opman = "";
            orderinfo.Pre_owe_money = HongData.toInt(sTextBox_pre_qian.HTxt);
            orderinfo.Total_money = saleBar1.getTotalMoney();
            orderinfo.Wxpay = ToInt(sTextBox_wxpay.HTxt);
            orderinfo.Alipay = ToInt(sTextBox_alipay.HTxt);
            orderinfo.Cash = ToInt(sTextBox_cash.HTxt);
            orderinfo.Pay_money = orderinfo.Wxpay + orderinfo.Alipay + orderinfo.Cash;
            // What this order leaves owing, as at checkout: total − paid − tail.
            orderinfo.Owe_money = (int)orderinfo.Total_money - orderinfo.Pay_money - orderinfo.Weishu;
            // Worked example: a total of 500 with 300 paid and a tail of 50 gives an owe of 150.
            // Adding a previous owe of 200 gives an overall owe of 350. Total_money is cast to
            // int, so any fraction is dropped.
            orderinfo.All_owe_money = orderinfo.Pre_owe_money + orderinfo.Owe_money;
            if (HongData.LoginMode == 1)
            {
                WebOrderInfo wObj = new WebOrderInfo();
                wObj.shopId = HongData.ShopId;
                wObj.type = 1;
                wObj.salesmanId = dTextBox2.ValueID;
                wObj.customerId = customer_id;
                wObj.cash = orderinfo.Cash;
                wObj.wx = orderinfo.Wxpay;
                wObj.zfb = orderinfo.Alipay;
                // The combo box's selected value must be a SupplierInfo, or this cast throws.
                wObj.mantissaSupplierId = ((SupplierInfo)pcoComBox_status.getValue()).Id;
                wObj.saleSn = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                wObj.mantissaMoney = HongData.toInt(sTextBox_wei.HTxt);
                wObj.fareFee = orderinfo.Sanlun;
                wObj.admissionFee = orderinfo.Chuchang;
                //商品
                List<WebGoodsInfo> arr = new List<WebGoodsInfo>();
                for (int i = 0; i < _list.Count; i++)
                {
                    WebGoodsInfo infos = new WebGoodsInfo();
                    infos.goodsId = _list[i].Id;
                    infos.goodsName = _list[i].Goods_name;
                    infos.goodsNumber = (int)_list[i].Jian_count;
                    infos.goodsPrice = _list[i].Price;
                    infos.shopId = HongData.ShopId;
                    infos.packRate = (int)_list[i].Pack_fee;
                    infos.supplierId = _list[i].Supplier_id;
                    infos.cityId = _list[i].Origin_id;
                    // The unit text maps to the codes 0 to 3 for 斤, 公斤, 件 and 袋.
                    switch (_list[i].Unit)
                    {
                        case "斤": infos.unit = 0; break;
                        case "公斤": infos.unit = 1; break;
                        case "件": infos.unit = 2; break;
                        case "袋": infos.unit = 3; break;
                    }
                    // The weight fields are cast to int, which drops any fraction.
                    infos.vehicleWeight = (int)_list[i].Che_weight;
                    infos.weight = (int)_list[i].All_weight;
                    infos.weightReduce = (int)_list[i].Cut_off;
                    infos.weightRate = (int)_list[i].Guo_fee;
                    arr.Add(infos);
                }


                PreSaleDialog ss = new PreSaleDialog();
                ss.setOrderInfo(orderinfo, wObj, _list, arr);
                ss.ShowDialog();
                // The form is cleared only when the dialog reports 1; otherwise the entries stay
                // so the user can edit them and try again.
                if (ss.CheckResult == 1)
                {
                    ClearOrder();
                    GoodsClear();
                }
            }
            else
            {

                PosDB posdb = new PosDB();
                // InsertData returns the new row id, and a value above zero means success. That id
                // is written into each row's Orderid before the row is inserted, so every item
                // links to this header.
                int id = posdb.InsertData("pre_orders", orderinfo);
                if (id > 0)
                {
                    for (int i = 0; i < _list.Count; i++)
                    {
                        _list[i].Orderid = id;
                        posdb.InsertData("pre_order_items", _list[i]);
                    }
                    HongData.ShowBox("预开单成功");
                    ClearOrder();
                }
                else
                {
                    HongData.ShowBox("预开单失败");
                }
            }

        }

        #region 打印订单
        void doPrint(WebOrderInfo _orderinfo)
        {
            _tmpweborder = _orderinfo;
            // Rows are printed ten per page; the decimal cast avoids integer division, so 23 rows
            // give a ceiling of 2.3, which is 3 pages.
            pagecount = (int)Math.Ceiling((decimal)_list.Count / 10);
            pagesize = 10;
            pageindex = 1;
            // Print takes no arguments, so the order and paging state must be set in fields before
            // this call.
            print_order.Print();
        }
        #endregion

    }
}

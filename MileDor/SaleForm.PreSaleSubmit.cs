/*
 * Loads the supplier list from the server into the dTextBox1 picker, and turns the current sale
 * into a pre-sale order. pButton_pre_Click checks that a customer and goods are present and builds
 * an OrderInfo from the form fields. When LoginMode is 1 it also builds a WebOrderInfo and a
 * WebGoodsInfo per line and passes all of them to PreSaleDialog; otherwise it writes the order and
 * its lines to local tables through PosDB. doPrint keeps the web order in _tmpweborder and sets
 * the paging fields before printing, so the print handlers can page through _list.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Drawing.Printing;
using System.Windows.Forms;
using TorvaniaDB;
using ValnoVia;
using SelriLio;
using Newtonsoft.Json;
using JallaVia;

namespace MileDor
{
    public partial class SaleForm : Form
    {
        /**
         * 获取供应商列表
         **/
        private void getSupplierList()
        {
              string rtcode = "";

              #region 设置请求头
              // Session headers sent with the request so the server can identify the logged-in
              // user.
              System.Collections.Hashtable ht = new System.Collections.Hashtable();

              ht.Add("userId", TorvaniaData.LoginID);
              ht.Add("sessionId", TorvaniaData.SessionId);
              ht.Add("sessionType", "1");

              #endregion

              #region 设置提交的参数 
              // The only query parameter is the company id, sent as a form item on a GET request.
              List<FormItemModel> parmlist = new List<FormItemModel>();

              FormItemModel tfi = new FormItemModel();
              tfi.Key = "coId";
              tfi.Value = TorvaniaData.CompanyId.ToString();
              parmlist.Add(tfi);
              #endregion

              #region 现在只处理 json格式 
                  
                  // Deserializes into a dynamic object, so missing JSON fields show up only at
                  // runtime when they are read.
                  rtcode = TorvaniaData.Http(TorvaniaData.RootURL + "/api/supplier/listSupplier", parmlist, "GET", ht);

                  dynamic supplierobj = JsonConvert.DeserializeObject<dynamic>(rtcode);

                  int code = supplierobj.code;
                  // Suppliers are added only when the response code is 10000; any other code
                  // leaves the picker unchanged.
                  if (code == 10000)
                  {
                      int count = supplierobj.data.Count;
                      for (int i = 0; i < count; i++)
                      {
                          // Each supplier is shown by name and carries its id as the value;
                          // int.Parse throws if the id is not numeric.
                          this.dTextBox1.AddItem(supplierobj.data[i].supplierName.ToString(), int.Parse(supplierobj.data[i].supplierId.ToString()));
                      }
                  }

              #endregion
        }

        /**
         * 打印预览
         * */
        private void pButton_pre_Click(object sender, EventArgs e)
        {
            // Both checks return before any order is built, so nothing is saved or shown without a
            // customer and at least one goods line.
            if (customer_id <= 0)
            {
                TorvaniaData.ShowBox("请选择客户");
                return;
            }
            if (_list == null || _list.Count == 0)
            {
                TorvaniaData.ShowBox("请添加商品");
                return;
            }

            //普通订单保存 本地订单

            OrderInfo info = new OrderInfo();
            // The order number is the current time to the second, for example 20240101093005 at
            // 09:30:05.
            info.Order_number = DateTime.Now.ToString("yyyyMMddHHmmss");
            info.Bill_type = 1;
            info.Customer_id = customer_id;
            info.Customer_name = this.sTextBox_name.HTxt;
            info.Chuchang = ToInt(this.sTextBox_chu.HTxt);
            info.Sanlun = ToInt(this.sTextBox_shanlun.HTxt);
            info.Weishu = ToInt(this.sTextBox_wei.HTxt);

            info.Opid = 1;
            info.Opman = "";
            info.Owe_money = 100;
            info.Pay_money = 100;
            info.Pre_owe_money = 100;
            info.All_owe_money = 100;
            info.Total_money = this.saleBar1.getTotal();
            info.Wxpay = ToInt(this.sTextBox_wxpay.HTxt);
            info.Alipay = ToInt(this.sTextBox_alipay.HTxt);
            info.Cash = ToInt(this.sTextBox_cash.HTxt);

            // Pay money is the sum of the three payment fields, for example 30 WeChat + 20 Alipay
            // + 50 cash = 100.
            info.Pay_money = info.Wxpay + info.Alipay + info.Cash;

            // Login mode 1 hands the order to PreSaleDialog; any other mode saves it locally.
            if (TorvaniaData.LoginMode == 1)
            {
                WebOrderInfo weborder = new WebOrderInfo();

                weborder.shopId = TorvaniaData.ShopId;
                weborder.type = 1;
                weborder.salesmanId = this.dTextBox2.ValueID;
                weborder.customerId = this.customer_id;
                weborder.cash = info.Cash;
                weborder.wx = info.Wxpay;
                weborder.zfb = info.Alipay;
                // The supplier chosen in the picker filled by getSupplierList is sent as the
                // remainder supplier.
                weborder.mantissaSupplierId = this.dTextBox1.ValueID;
                weborder.saleSn = DateTime.Now.ToString("yyyyMMddHHmmss");
                weborder.mantissaMoney = 0;
                weborder.fareFee = info.Sanlun;
                weborder.admissionFee = info.Chuchang;

                List<WebGoodsInfo> goodslist = new List<WebGoodsInfo>();

                for (int i = 0; i < _list.Count; i++)
                {
                    WebGoodsInfo tinfo = new WebGoodsInfo();
                    tinfo.goodsId = _list[i].Id;
                    tinfo.goodsName = _list[i].Goods_name;
                    tinfo.goodsNumber = (int)_list[i].Jian_count;
                    tinfo.goodsPrice = _list[i].Price;
                    tinfo.shopId = TorvaniaData.ShopId;
                    tinfo.packRate = (int)_list[i].Pack_fee;
                    tinfo.supplierId = _list[i].Supplier_id;
                    tinfo.cityId = _list[i].Origin_id;
                    // Units are mapped to codes 0 to 3; an unlisted unit leaves the unit field at
                    // its default.
                    switch (_list[i].Unit)
                    {
                        case "斤":
                            tinfo.unit = 0; break;
                        case "公斤":
                            tinfo.unit = 1; break;
                        case "件":
                            tinfo.unit = 2; break;
                        case "袋":
                            tinfo.unit = 3; break;
                    }
                    tinfo.vehicleWeight = (int)_list[i].Che_weight;
                    tinfo.weight = (int)_list[i].All_weight;
                    tinfo.weightReduce = (int)_list[i].Cut_off;
                    tinfo.weightRate = (int)_list[i].Guo_fee;
                    goodslist.Add(tinfo);
                }

                PreSaleDialog dlg = new PreSaleDialog();
                dlg.setOrderInfo(info, weborder, _list, goodslist);
                dlg.ShowDialog();
                // The form is cleared only when the dialog reports result 1, so a cancelled dialog
                // keeps the entered goods.
                if (dlg.CheckResult == 1)
                {
                    ClearOrder();
                }

            }
            else
            {
                PosDB pos = new PosDB();
                // InsertData is treated as returning the new row id; a value of zero or less
                // counts as failure, and then no item rows are written.
                int orderid = pos.InsertData("pre_orders", info);

                //保存子项
                if (orderid > 0)
                {
                    for (int i = 0; i < _list.Count; i++)
                    {
                        // Each line is given the new order id before it is inserted, which links
                        // it to its parent order.
                        _list[i].Orderid = orderid;
                        pos.InsertData("pre_order_items", _list[i]);
                    }
                    TorvaniaData.ShowBox("预开单成功");
                    ClearOrder();
                }
                else
                {
                    TorvaniaData.ShowBox("预开单失败");
                }
            }

        }


       
        //分页打印
        private void doPrint(WebOrderInfo _orderinfo)
        {
            _tmpweborder = _orderinfo;
            // Ten lines per page, rounded up: 23 lines give 23 / 10f = 2.3, so 3 pages.
            pagecount = (int)Math.Ceiling((_list.Count / 10f));
            pagesize = 10;
            pageindex = 1;
            // Paging starts at page 1, and Print raises the page events that read these fields.
            print_order.Print();
        }
    }
}

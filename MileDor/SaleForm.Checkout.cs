/*
 * Checkout logic for the sale form: the sale button checks that a customer and goods are present,
 * builds an OrderInfo from the text boxes, then either posts the sale to the web service or writes
 * the order and its items to the local database, depending on the login mode. Small text-change
 * handlers keep saleBar1, the paid total and the computed net weight in step with the boxes as the
 * user types. Key handlers move focus or selection into the suggestion pop-ups when they are
 * visible, and ClearOrder resets the form after a sale succeeds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using HongDB;
using JallaVia;
using System.Drawing;
using System.Drawing.Printing;
using SelriLio;

namespace MileDor
{
    public partial class SaleForm : Form
    {
        private void pButton_sale_Click(object sender, EventArgs e)
        {
            // Guard order matters: the customer check runs first, and ClearOrder sets customer_id
            // to -1, so right after a sale this is the message shown until a new customer is
            // picked.
            if (customer_id <= 0)
            {
                HongData.ShowBox("请选择客户");
                return;
            }
            if (_list == null || _list.Count == 0)
            {
                HongData.ShowBox("请添加商品");
                return;
            }
            // Order number and operator are left blank and Opid fixed at 1; numeric fields are
            // parsed from the form's text boxes.
            OrderInfo orderinfo = new OrderInfo();
            orderinfo.Order_number = "";
            orderinfo.Bill_type = 1;
            orderinfo.Customer_id = customer_id;
            orderinfo.Customer_name = sTextBox_name.HTxt;
            orderinfo.Chuchang = ToInt(sTextBox_chu.HTxt);
            orderinfo.Sanlun = ToInt(sTextBox_shanlun.HTxt);
            orderinfo.Weishu = ToInt(sTextBox_wei.HTxt);
            orderinfo.Opid = 1;
            orderinfo.Opman = "";
            orderinfo.Total_money = (float)saleBar1.getTotalMoney();
            orderinfo.Pay_money = HongData.toInt(sTextBox_money.HTxt);
            // Debt for this order only, with the float total truncated before subtracting, e.g.
            // total 150.6 and pay 100 gives 150 - 100 = 50; paying 200 gives 0 rather than a
            // negative value.
            if (orderinfo.Pay_money >= orderinfo.Total_money)
            {
                orderinfo.Owe_money = 0;
            }
            else
            {
                orderinfo.Owe_money = (int)orderinfo.Total_money - orderinfo.Pay_money;
            }
            orderinfo.Pre_owe_money = HongData.toInt(sTextBox_pre_qian.HTxt);
            // Running debt is the previous-debt box plus this order's debt, e.g. 30 + 50 = 80.
            orderinfo.All_owe_money = orderinfo.Pre_owe_money + orderinfo.Owe_money;
            orderinfo.Wxpay = ToInt(sTextBox_wxpay.HTxt);
            orderinfo.Alipay = ToInt(sTextBox_alipay.HTxt);
            orderinfo.Cash = ToInt(sTextBox_cash.HTxt);
            // Pay_money is replaced by the sum of the three payment boxes, after Owe_money has
            // already been derived from the money box.
            orderinfo.Pay_money = orderinfo.Wxpay+orderinfo.Alipay+orderinfo.Cash;
            // Kept in _tmporder for use after this method returns.
            _tmporder = orderinfo;
            if (HongData.LoginMode == LoginType.WEB)
            {
                // Web mode maps the order onto WebOrderInfo; the cash, WeChat and Alipay amounts
                // and the two fees come from orderinfo, while salesman and supplier ids come from
                // the two lookup boxes.
                WebOrderInfo sale = new WebOrderInfo();
                sale.shopId = HongData.ShopId;
                sale.type = 0;
                sale.salesmanId = dTextBox2.ValueID;
                sale.customerId = customer_id;
                sale.cash = orderinfo.Cash;
                sale.wx = orderinfo.Wxpay;
                sale.zfb = orderinfo.Alipay;
                sale.mantissaSupplierId = dTextBox1.ValueID;
                // Sale number is the local time as a 14-digit yyyyMMddHHmmss string.
                sale.saleSn = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                sale.mantissaMoney = 0;
                sale.fareFee = orderinfo.Sanlun;
                sale.admissionFee = orderinfo.Chuchang;
                List<WebGoodsInfo> listg = new List<WebGoodsInfo>();

                // One WebGoodsInfo per cart line; fractional counts, fees and weights are cast to
                // int, which truncates, e.g. 12.7 becomes 12.
                for (int i = 0; i < _list.Count; i++)
                {
                    WebGoodsInfo witem = new WebGoodsInfo();
                    witem.goodsId = _list[i].Id;
                    witem.goodsName = _list[i].Goods_name;
                    witem.goodsNumber = (int)_list[i].Jian_count;
                    witem.goodsPrice = _list[i].Price;
                    witem.shopId = HongData.ShopId;
                    witem.packRate = (int)_list[i].Pack_fee;
                    witem.supplierId = _list[i].Supplier_id;

                    witem.cityId = _list[i].Origin_id;
                    // Unit text maps to codes 0 to 3; any other unit string matches no case, so
                    // unit keeps whatever value WebGoodsInfo starts with.
                    switch (_list[i].Unit)
                    {
                        case "斤":
                            witem.unit = 0;
                            break;
                        case "公斤":
                            witem.unit = 1;
                            break;
                        case "件":
                            witem.unit = 2;
                            break;
                        case "袋":
                            witem.unit = 3;
                            break;
                    }
                    witem.vehicleWeight = (int)_list[i].Che_weight;
                    witem.weight = (int)_list[i].All_weight;
                    witem.weightReduce = (int)_list[i].Cut_off;
                    witem.weightRate = (int)_list[i].Guo_fee;
                    listg.Add(witem);
                }
                // The goods list travels as a single JSON string field inside the sale rather than
                // as separate form items.
                string goodslist = Newtonsoft.Json.JsonConvert.SerializeObject(listg);
                sale.goodsList = goodslist;
                // Login id, session id and a session type of "1" are passed to PostForm alongside
                // the form items built from the sale.
                Hashtable hd = new Hashtable();
                hd.Add("userId", HongData.LoginID);
                hd.Add("sessionId", HongData.SessionId);
                hd.Add("sessionType", "1");
                List<FormItemModel> formItemModels = HongData.transData(sale);
                string res = SelriLio.QTool.PostForm(HongData.RootURL + "/api/shop/saveSale",
                    formItemModels, hd, "POST", null, null, null, 20000);
                var jsonobj = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(res);
                int code = jsonobj.code;
                // Only code 10000 counts as success: the server's saleSn is stored in orderNumber,
                // the sale is printed, and then the form is cleared.
                if (code == 10000)
                {
                    orderNumber = jsonobj.data.saleSn;
                    doPrint(sale);
                    ClearOrder();
                 
                    HongData.ShowBox("记账成功，点击确定继续");
                }
                else
                {
                    // On failure the server's msg is appended to the message and the form is left
                    // filled so the user can retry.
                    HongData.ShowBox("开单失败" + jsonobj.msg);
                }
                // Web mode stops here on both outcomes, so no local database rows are written for
                // it.
                return;

            }
 

            PosDB posDB = new PosDB();
            // InsertData's return is used as the new order id; a value of 0 or below is treated as
            // failure and no items are written.
            int id = posDB.InsertData("orders", orderinfo);
            if (id > 0)
            {
                for (int i = 0; i < _list.Count; i++)
                {
 
                    // Each cart line is linked to the new order through Orderid before its own
                    // insert into order_items.
                    _list[i].Orderid = id;
                    posDB.InsertData("order_items", _list[i]);
                }
            }
            else
            {
                HongData.ShowBox("开单失败");
                return;
            }
            // This message and the clearing run only when the order insert returned an id.
            HongData.ShowBox("订单成功");
            ClearOrder();
        }

        /// <summary>
        /// Resets the customer, the payment and fee fields, and the goods list. Other fields such
        /// as the previous-debt box are left as they are.
        /// </summary>
        private void ClearOrder()
        {
            customer_id = -1;
            sTextBox_alipay.HTxt = "";
            sTextBox_wxpay.HTxt = "";
            sTextBox_cash.HTxt = "";
            sTextBox_che.HTxt="";
            sTextBox_chu.HTxt="";
            sTextBox_shanlun.HTxt="";
            _list.Clear();
            saleBox1.setData(null);
        }
        private void sTextBox_chu_doTextChanged(string txt)
        {
            // Fee boxes forward the parsed value to saleBar1 on every keystroke.
            saleBar1.setChuchang(ToFloat(txt));
        }

        private void sTextBox_shanlun_doTextChanged(string txt)
        {
            saleBar1.setSanlun(ToFloat(txt));
        }

        private void sTextBox_cash_doTextChanged(string txt)
        {
            // Payment boxes also update saleBar1 and then recompute the paid total from all three
            // boxes.
            saleBar1.setCash(ToFloat(txt));
            calMoney();
        }

        private void sTextBox_wxpay_doTextChanged(string txt)
        {
            saleBar1.setWxpay(ToFloat(txt));
            calMoney();
        }

        private void sTextBox_alipay_doTextChanged(string txt)
        {
            saleBar1.setAlipay(ToFloat(txt));
            calMoney();
        }
        private void calMoney()
        {
            // Paid total is the integer sum of cash, WeChat and Alipay, e.g. 50 + 30 + 20 gives
            // "100".
            sTextBox_money.HTxt = (ToInt(sTextBox_cash.HTxt) + ToInt(sTextBox_wxpay.HTxt) + ToInt(sTextBox_alipay.HTxt)).ToString();
        }

        private void sTextBox__doTextChanged(string txt)
        {
            saleBar1.setTotal(ToFloat(txt));
        }
        private void sTextBox_name_doTextChanged(string txt)
        {
            // Any open tip is hidden first, so in local mode typing a name only hides the tips.
            TipsHide();
            if (HongData.LoginMode == LoginType.WEB)
            {
                // While checking equals 1 the lookup is skipped.
                if (checking == 1)
                {
                    return;
                }
                List<CustomerInfo> cs = getCustomer(txt.Trim(), "");
                // A null result leaves the tips hidden and shows nothing.
                if(cs ==null){
                    return;
                }
                showCustomer(cs);
                customerTips1.Show();
                // Pinned to the top-right of panel1: x is panel1.Width minus the tip width, y is
                // 0.
                customerTips1.Location = new Point(panel1.Width - customerTips1.Width, 0);
                customerTips1.BringToFront();
            }
        }

        private void sTextBox_bangzhong_doTextChanged(string txt)
        {
            // Each of the four weight inputs calls setWeight, so the net weight is recomputed
            // whenever any of them changes.
            setWeight();
        }

        private void sTextBox_che_doTextChanged(string txt)
        {
            setWeight();
        }
        private void setWeight()
        {
            // 磅重-车-皮*件
            sTextBox_weight.HTxt = ((ToFloat(sTextBox_bangzhong.HTxt)) - (ToFloat(sTextBox_che.HTxt)) - (ToFloat(sTextBox_shui.HTxt)) * (ToFloat(sTextBox_buycount.HTxt))).ToString();
        }

        private void sTextBox_buycount_doTextChanged(string txt)
        {
            setWeight();
        }

        private void sTextBox_shui_doTextChanged(string txt)
        {
            setWeight();
        }

        private void customerTips1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marking the arrow keys as input keys lets the tips control receive them as key
            // events instead of WinForms using them to move focus between controls.
            switch (e.KeyCode)
            {
                case Keys.Left:

                    e.IsInputKey = true;
                    break;
                case Keys.Right:

                    e.IsInputKey = true;
                    break;
                case Keys.Up:

                    e.IsInputKey = true;
                    break;
                case Keys.Down:

                    e.IsInputKey = true;
                    break;
            }
        }

        private void sTextBox_number_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void sTextBox_number_doKeyUp(KeyEventArgs e)
        {
            // Up or Down hands keyboard focus to the customer tips when they are showing, so the
            // arrow keys can then move through that list.
            if (e.KeyCode == Keys.Up)
            {
                if (customerTips1.Visible)
                {
                    customerTips1.Focus();
                    customerTips1.BringToFront();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                if (customerTips1.Visible)
                {
                    customerTips1.Focus();
                    customerTips1.BringToFront();

                }
            }
        }
        /// <summary>
        /// Unlike the customer and supplier boxes, focus returns to the goods code box after the
        /// selection moves, so the user can keep typing.
        /// </summary>
        private void sTextBox_goodscode_doKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (goodsLogTips1.Visible)
                {
                    goodsLogTips1.doUp();
                    sTextBox_goodscode.doFoucs();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                if (goodsLogTips1.Visible)
                {
                    goodsLogTips1.doDown();
                    sTextBox_goodscode.doFoucs();
                }
            }
        }

        private void SaleForm_Resize(object sender, EventArgs e)
        {
            // The scroll bar is shown only while panel2 is taller than panel3; otherwise it is
            // hidden and panel2 is moved back to the top-left, undoing any scroll offset.
            if (panel3.Height < panel2.Height)
            {
                hongBar2.Show();
            }
            else
            {
                hongBar2.Hide();
                panel2.Location = new Point(0, 0);
            }
        }

        private void sTextBox_supplier_doKeyUp(KeyEventArgs e)
        {
            // Same pattern as the customer box: arrow keys pass focus to the supplier tips while
            // they are visible.
            if (e.KeyCode == Keys.Up)
            {
                if (supplierTips1.Visible)
                {
                    supplierTips1.Focus();
                    supplierTips1.BringToFront();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                if (supplierTips1.Visible)
                {
                    supplierTips1.Focus();
                    supplierTips1.BringToFront();

                }
            }
        }

        private void sTextBox_orgin_doKeyUp(KeyEventArgs e)
        {
            // Arrow keys pass focus to the origin tips while they are visible.
            if (e.KeyCode == Keys.Up)
            {
                if (distTips1.Visible)
                {
                    distTips1.Focus();
                    distTips1.BringToFront();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                if (distTips1.Visible)
                {
                    distTips1.Focus();
                    distTips1.BringToFront();

                }
            }
        }
      

        private void hRadio1_OnSelect()
        {
          
        }

        private void hRadio2_OnSelect()
        {
        }

        private void print_order_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Page content is drawn by A6Bill from _tmpweborder and the current _list.
            A6Bill(e,_tmpweborder, _list);
        }
    }
}

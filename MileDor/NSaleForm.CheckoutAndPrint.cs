using TorvaniaDB;
using JallaVia;
using ValnoVia;
using SelriLio;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace MileDor
{
    public partial class NSaleForm : Form
    {
        #region 业务操作

        /// <summary>
        /// 结账
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pButton_sale_Click(object sender, EventArgs e)
        {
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
            OrderInfo _order = new OrderInfo();
            _order.Order_number = "";
            _order.Bill_type = (int)BillType.Sell;
            _order.Customer_id = customer_id;
            _order.Customer_name = sTextBox_name.HTxt;
            _order.Chuchang = ToInt(sTextBox_chu.HTxt);
            _order.Sanlun = ToInt(sTextBox_shanlun.HTxt);
            _order.Weishu = ToInt(sTextBox_wei.HTxt);
            _order.Opid = ToInt(TorvaniaData.LoginID);
            _order.Opman = "";
            _order.Total_money = saleBar1.getTotalMoney();
            _order.Pay_money = TorvaniaData.toInt(sTextBox_money.HTxt);
            _order.Pre_owe_money = TorvaniaData.toInt(sTextBox_pre_qian.HTxt);
            // What this sale leaves owing, as calTotalQian works it out: total − paid − tail.
            _order.Owe_money = (int)_order.Total_money - _order.Pay_money - _order.Weishu;
            _order.All_owe_money = _order.Pre_owe_money + _order.Owe_money;
            _order.Wxpay = ToInt(sTextBox_wxpay.HTxt);
            _order.Alipay = ToInt(sTextBox_alipay.HTxt);
            _order.Cash = ToInt(sTextBox_cash.HTxt);
            // Pay_money is first read from sTextBox_money, then overwritten here with the sum of
            // WeChat, Alipay and cash, so the saved value is always the sum of the three payment
            // boxes.
            _order.Pay_money = _order.Wxpay + _order.Alipay + _order.Cash;

            // The order is kept in _tmporder because the slip footer reads Pre_owe_money,
            // Owe_money and All_owe_money from it when printing.
            _tmporder = _order;
            // LoginMode 1 sends the order to the online checkout dialog. Every other mode writes
            // it straight to the local database.
            if (TorvaniaData.LoginMode == 1)
            {
                //商户版的处理方式
                WebOrderInfo _webOrder = new WebOrderInfo();
                _webOrder.shopId = TorvaniaData.ShopId;
                _webOrder.type = 0;
                _webOrder.salesmanId = dTextBox2.ValueID;
                _webOrder.customerId = customer_id;
                _webOrder.cash = _order.Cash;
                _webOrder.wx = _order.Wxpay;
                _webOrder.zfb = _order.Alipay;
                // This assumes the stall combo box has a selection and that its value is a
                // SupplierInfo. loadSupplier only fills the box in LoginMode 1, and always puts
                // the "档口尾数" entry with Id 0 first.
                _webOrder.mantissaSupplierId = ((SupplierInfo)pcoComBox_status.getValue()).Id;
                // The sale number comes from the clock at one-second resolution, so two checkouts
                // in the same second get the same saleSn.
                _webOrder.saleSn = DateTime.Now.ToString("yyyyMMddHHmmss");
                _webOrder.mantissaMoney = TorvaniaData.toInt(sTextBox_wei.HTxt);
                _webOrder.fareFee = _order.Sanlun;
                _webOrder.admissionFee = _order.Chuchang;
                List<WebGoodsInfo> _items = new List<WebGoodsInfo>();

                for (int i = 0; i < _list.Count; i++)
                {
                    WebGoodsInfo _item = new WebGoodsInfo();
                    _item.goodsId = _list[i].Goods_id;
                    _item.goodsName = _list[i].Goods_name;
                    // The casts truncate toward zero. A piece count of 2.9 is sent as 2, and the
                    // same happens to the weights and rates below.
                    _item.goodsNumber = (int)_list[i].Jian_count;
                    _item.goodsPrice = _list[i].Price;
                    _item.shopId = TorvaniaData.ShopId;
                    _item.packRate = (int)_list[i].Pack_fee;
                    _item.supplierId = _list[i].Supplier_id;
                    _item.cityId = _list[i].Origin_id;
                    // An unit string outside these four leaves unit at its default value and
                    // raises no error.
                    switch (_list[i].Unit)
                    {
                        case "斤":
                            _item.unit = 0;
                            break;
                        case "公斤":
                            _item.unit = 1;
                            break;
                        case "件":
                            _item.unit = 2;
                            break;
                        case "袋":
                            _item.unit = 3;
                            break;
                        default:
                            break;
                    }
                    _item.vehicleWeight = (int)_list[i].Che_weight;
                    _item.weight = (int)_list[i].All_weight;
                    _item.weightReduce = (int)_list[i].Cut_off;
                    _item.weightRate = (int)_list[i].Guo_fee;
                    _items.Add(_item);
                }
                BoxSaleDialog _dialog = new BoxSaleDialog();
                _dialog.setOrderInfo(_order, _webOrder, _list, _items);
                _dialog.ShowDialog();
                // The form is cleared only when the dialog reports CheckResult 1. Any other result
                // keeps the entries so the sale can be retried.
                if (_dialog.CheckResult == 1)
                {
                    ClearOrder();
                    GoodsClear();
                }
            }
            else
            {
                PosDB _posdb = new PosDB();
                // Items are written only when the order insert returns a positive id. They take
                // that id as their Orderid, so the header has to be inserted first.
                int _orderid = _posdb.InsertData("orders", _order);
                if (_orderid > 0)
                {
                    for (int i = 0; i < _list.Count; i++)
                    {
                        _list[i].Orderid = _orderid;
                        _posdb.InsertData("order_items", _list[i]);
                    }
                    TorvaniaData.ShowBox("订单成功");
                    ClearOrder();
                }
                else
                {
                    TorvaniaData.ShowBox("开单失败");
                }
            }
        }

        /// <summary>
        /// 清理订单数据
        /// </summary>
        private void ClearOrder()
        {
            // boxchecking stays at 1 while the boxes are cleared, so the customer-name change
            // handler skips its lookup and does not open the tips list.
            boxchecking = 1;
            customer_id = -1;
            preQain = 0;
            creditLimit = 0;
            sTextBox_number.HTxt = "";
            sTextBox_name.HTxt = "";
            sTextBox_pre_qian.HTxt = "";
            sTextBox_alipay.HTxt = "";
            sTextBox_cash.HTxt = "";
            sTextBox_wxpay.HTxt = "";
            sTextBox_wei.HTxt = "";
            sTextBox_money.HTxt = "";
            sTextBox_che.HTxt = "";
            sTextBox_chu.HTxt = "";
            sTextBox_shanlun.HTxt = "";
            // _list is emptied in place, not replaced. Anything holding a reference to it sees the
            // empty list, including the print handler that reads _list.
            _list.Clear();
            saleBox1.setData(null);
            saleBar1.ClearBox();
            // The debt boxes are cleared after the boxes whose changes work them out again.
            sTextBox_all_qian.HTxt = "";
            sTextBox_able.HTxt = "";
            sTextBox_supplier.HTxt = "";
            supplierid = -1;
            // The salesman resets to the default from the sales-slip settings, not to blank.
            dTextBox2.ValueID = TorvaniaData._SALEBILL_.salesmanId;
            dTextBox2.HTxt = TorvaniaData._SALEBILL_.salesmanName;
            // The flag is reset last so that typing afterwards searches for customers again.
            boxchecking = 0;
        }

        #region 附加费事件

        private void sTextBox_chu_doTextChanged(string txt)
        {
            (saleBar1).setChuchang(ToFloat(txt));
            // Changing a fee updates saleBar1 first, because calTotalQian reads the total back
            // from saleBar1.
            calTotalQian();
        }

        private void sTextBox_shanlun_doTextChanged(string txt)
        {
            (saleBar1).setSanlun(ToFloat(txt));
            calTotalQian();
        }

        #endregion 附加费事件

        #region 支付事件

        private void sTextBox_cash_doTextChanged(string txt)
        {
            (saleBar1).setCash(ToFloat(txt));
            calMoney();
        }

        private void sTextBox_wxpay_doTextChanged(string txt)
        {
            (saleBar1).setWxpay(ToFloat(txt));
            calMoney();
        }

        private void sTextBox_alipay_doTextChanged(string txt)
        {
            (saleBar1).setAlipay(ToFloat(txt));
            calMoney();
        }

        private void calMoney()
        {
            // Blank or non-numeric boxes count through ToInt. For example, cash 100, WeChat 50 and
            // Alipay blank give 150.
            sTextBox_money.HTxt = (ToInt(sTextBox_cash.HTxt) + ToInt(sTextBox_wxpay.HTxt) + ToInt(sTextBox_alipay.HTxt)).ToString();
            calTotalQian();
        }

        /// <summary>
        /// Debt and credit are mirror images. All owed = previous debt − paid + total − tail.
        /// Available = credit limit − all owed.
        /// </summary>
        private void calTotalQian()
        {
            var _total = (saleBar1).getTotalMoney();
            var _paytotalmoney = ToInt(sTextBox_money.HTxt);
            var _wei = ToInt(sTextBox_wei.HTxt);
            // Example: previous debt 200, paid 150, total 500 and tail 10 give 200 − 150 + 500 −
            // 10 = 540 owed.
            sTextBox_all_qian.HTxt = (preQain - _paytotalmoney + _total - _wei).ToString();
            // With a credit limit of 1000 and the same numbers, the available credit is 1000 − 540
            // = 460.
            sTextBox_able.HTxt = (creditLimit - preQain + _paytotalmoney - _total + _wei).ToString();
        }

        #endregion 支付事件

        #region 尾数事件

        /// <summary>
        /// The tail amount goes to saleBar1, but the debt figures are not recalculated here. They
        /// pick up the new tail on the next fee or payment change.
        /// </summary>
        private void sTextBox__doTextChanged(string txt)
        {
            (saleBar1).setTotal(ToFloat(txt));
        }

        #endregion 尾数事件

        #region 客户选择

        private void sTextBox_name_doTextChanged(string txt)
        {
            TipsHide();
            if (TorvaniaData.LoginMode == 1)
            {
                // Set by ClearOrder while it blanks the fields, so the reset does not fire a
                // customer search.
                if (boxchecking == 1)
                {
                    return;
                }
                List<CustomerInfo> _cus = getCustomer(txt.Trim(), "");
                // A null result leaves the tips hidden. TipsHide already ran above.
                if (_cus == null)
                {
                    return;
                }
                showCustomer(_cus);
                customerTips1.Show();
                // The tips list is pinned to the top-right corner of panel1 each time it opens.
                customerTips1.Location = new System.Drawing.Point(panel1.Width - customerTips1.Width, 0);
                customerTips1.BringToFront();
            }
        }

        #endregion 客户选择

        #region 重量事件

        private void sTextBox_bangzhong_doTextChanged(string txt)
        {
            setWeight();
        }

        private void sTextBox_che_doTextChanged(string txt)
        {
            setWeight();
        }

        private void setWeight()
        {
            // Net weight = scale weight − vehicle weight − tare per piece × piece count. For
            // example, 120 − 20 − 0.5 × 10 = 95.
            sTextBox_weight.HTxt = (ToFloat(sTextBox_bangzhong.HTxt) - ToFloat(sTextBox_che.HTxt) - ToFloat(sTextBox_shui.HTxt) * ToFloat(sTextBox_buycount.HTxt)).ToString();
        }

        private void sTextBox_buycount_doTextChanged(string txt)
        {
            setWeight();
        }

        private void sTextBox_shui_doTextChanged(string txt)
        {
            setWeight();
        }

        #endregion 重量事件

        #region 搜索框按键

        private void customerTips1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    // Arrow keys are marked as input keys so they reach the tips list instead of
                    // moving focus between controls.
                    e.IsInputKey = true;
                    break;
            }
        }

        private void sTextBox_number_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void sTextBox_number_doKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (customerTips1.Visible)
                {
                    customerTips1.doUp();
                    // Focus returns to the text box after moving the selection, so typing can go
                    // on.
                    sTextBox_number.doFoucs();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                if (customerTips1.Visible)
                {
                    customerTips1.doDown();
                    sTextBox_number.doFoucs();
                }
            }
        }

        private void sTextBox_customer_doKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (customerTips1.Visible)
                {
                    customerTips1.doUp();
                    sTextBox_name.doFoucs();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                if (customerTips1.Visible)
                {
                    customerTips1.doDown();
                    sTextBox_name.doFoucs();
                }
            }
        }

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

        private void sTextBox_goodsname_doKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (goodsLogTips1.Visible)
                {
                    goodsLogTips1.doUp();
                    sTextBox_goodsname.doFoucs();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                if (goodsLogTips1.Visible)
                {
                    goodsLogTips1.doDown();
                    sTextBox_goodsname.doFoucs();
                }
            }
        }

        #endregion 搜索框按键

        #region 尺寸改变

        private void SaleForm_Resize(object sender, EventArgs e)
        {
            // The scroll bar is only needed when the content panel is taller than the visible
            // panel. Otherwise the content is moved back to the top.
            if (panel3.Height < panel2.Height)
            {
                hongBar2.Show();
            }
            else
            {
                hongBar2.Hide();
                panel2.Location = new System.Drawing.Point(0, 0);
            }
        }

        #endregion 尺寸改变

        #region 供应商

        private void sTextBox_supplier_doKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (supplierTips1.Visible)
                {
                    supplierTips1.doUp();
                    sTextBox_supplier.doFoucs();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                if (supplierTips1.Visible)
                {
                    supplierTips1.doDown();
                    sTextBox_supplier.doFoucs();
                }
            }
        }

        #endregion 供应商

        #region 产地

        private void sTextBox_orgin_doKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (distTips1.Visible)
                {
                    // The region tips list takes focus itself rather than being stepped with doUp
                    // or doDown.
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

        #endregion 产地

        #region 欠款状态

        private void hRadio1_OnSelect()
        {
        }

        private void hRadio2_OnSelect()
        {
        }

        #endregion 欠款状态

        #endregion 业务操作

        #region A6销售单

        #region 打印相关

        private void print_order_PrintPage(object sender, PrintPageEventArgs e)
        {
            A6Bill(e, _tmpweborder, _list);
        }

        /// <summary>
        /// A6销售单
        /// </summary>
        /// <param name="e"></param>
        /// <param name="_order"></param>
        /// <param name="_itemlist"></param>
        private void A6Bill(PrintPageEventArgs e, WebOrderInfo _order, List<OrderItemInfo> _itemlist)
        {
            // pageindex has gone past the last page, so nothing is drawn.
            if (pagecount < pageindex)
            {
                return;
            }
            // The paper is 413 by 582 hundredths of an inch, which is about A6 even though it is
            // named "A4". These settings are changed inside the page handler itself.
            print_order.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("A4", 413, 582);
            print_order.DefaultPageSettings.Margins.Left = 200;
            // _weight is the page width. Horizontal positions below are fixed offsets from
            // marginLeft, measured on a page about 413 units wide.
            float _weight = print_order.DefaultPageSettings.PaperSize.Width;
            float _height = print_order.DefaultPageSettings.PaperSize.Height;
            Brush _brush = Brushes.Black;
            Pen _pen = new Pen(_brush);
            _pen.DashStyle = DashStyle.Dash;
            Pen _pen2 = new Pen(_brush);
            StringFormat _stringFormat = new StringFormat();
            Font _font1 = new Font("微软雅黑", 14f, FontStyle.Bold);
            Font _titleFont1 = new Font("微软雅黑", 12f, FontStyle.Bold);
            Font _font2 = new Font("微软雅黑", 10f, FontStyle.Bold);
            Font _font3 = new Font("微软雅黑", 8f, FontStyle.Bold);
            Font _font4 = new Font("微软雅黑", 6f, FontStyle.Bold);
            #region 抬头
            //------------------------抬头----------------------------
            string _title = TorvaniaData._SALEBILL_.documentTitle;
            string _supplement = TorvaniaData._SALEBILL_.titleSupplement;
            e.Graphics.DrawString(_title, _font3, _brush, new PointF(2 + marginLeft, 5), _stringFormat);
            e.Graphics.DrawString(_supplement, _font3, _brush, new PointF(2 + marginLeft, 25), _stringFormat);

            string _txt1 = "单号:" + orderNumber;
            float _txtValue1 = e.Graphics.MeasureString(_txt1, _font3).Width;
            e.Graphics.DrawString(_txt1, _font3, _brush, new PointF((int)_weight - (int)_txtValue1 - 5 + marginLeft, 25), _stringFormat);

            string _co_name = TorvaniaData._SALEBILL_.coName;
            float _co_value = e.Graphics.MeasureString(_co_name, _font1).Width;

            //显示店标
            float _con_left = (_weight - (_co_value + 50)) / 2;
            // Only the file name after the last "/" of the logo URL is used. The image is expected
            // to be in the webimage folder already.
            string _logo = TorvaniaData._SALEBILL_.coLogo.Substring(TorvaniaData._SALEBILL_.coLogo.LastIndexOf("/") + 1);
            string _logopath = System.AppDomain.CurrentDomain.BaseDirectory + "webimage\\" + _logo;
            using (Image logoImage = Image.FromFile(_logopath)) e.Graphics.DrawImage(logoImage, new Rectangle((int)_con_left + marginLeft, 45, 40, 40));

            e.Graphics.DrawString(_co_name, _font1, _brush, new PointF(_con_left + marginLeft + 50, 55), _stringFormat);

            int _per_height = 115;

            //--------------------客户信息--------------------------
            string _txt2 = "客户：" + sTextBox_name.HTxt;
            e.Graphics.DrawString(_txt2, _font3, _brush, new PointF(1 + marginLeft, _per_height + 2), _stringFormat);
            // This assumes label_time holds at least 10 characters, taking the date part of the
            // timestamp.
            string _txt3 = "日期：" + label_time.Text.Substring(0, 10);
            e.Graphics.DrawString(_txt3, _font3, _brush, new PointF(310 + marginLeft, _per_height + 2), _stringFormat);

            //----------------------标题------------------------------
            string _head1 = "商品名称";
            e.Graphics.DrawString(_head1, _font3, _brush, new PointF(5 + marginLeft, _per_height + 22), _stringFormat);
            string _headwidth1 = "件数";
            e.Graphics.DrawString(_headwidth1, _font3, _brush, new PointF(70 + marginLeft, _per_height + 22), _stringFormat);
            int _wordwidth1 = (int)e.Graphics.MeasureString(_headwidth1, _font3).Width;

            string _headwidth2 = "重量";
            e.Graphics.DrawString(_headwidth2, _font3, _brush, new PointF(100 + marginLeft, _per_height + 22), _stringFormat);
            int _wordwidth2 = (int)e.Graphics.MeasureString(_headwidth2, _font3).Width;

            string _headwidth3 = "单价";
            int _wordwidth3 = (int)e.Graphics.MeasureString(_headwidth3, _font3).Width;
            // The unit-price column is right-aligned to x = 200. The other numeric columns are
            // right-aligned to the right edge of their header.
            e.Graphics.DrawString(_headwidth3, _font3, _brush, new PointF(200 + marginLeft - _wordwidth3, _per_height + 22), _stringFormat);
            string _headwidth4 = "包装";
            e.Graphics.DrawString(_headwidth4, _font3, _brush, new PointF(220 + marginLeft, _per_height + 22), _stringFormat);
            int _wordwidth4 = (int)e.Graphics.MeasureString(_headwidth4, _font3).Width;
            string _headwidth5 = "磅重";
            e.Graphics.DrawString(_headwidth5, _font3, _brush, new PointF(250 + marginLeft, _per_height + 22), _stringFormat);
            int _wordwidth5 = (int)e.Graphics.MeasureString(_headwidth5, _font3).Width;
            string _headwidth6 = "合计";
            e.Graphics.DrawString(_headwidth6, _font3, _brush, new PointF(300 + marginLeft, _per_height + 22), _stringFormat);
            int _wordwidth6 = (int)e.Graphics.MeasureString(_headwidth6, _font3).Width;
            string _headwidth7 = "产地";
            e.Graphics.DrawString(_headwidth7, _font3, _brush, new PointF(350 + marginLeft, _per_height + 22), _stringFormat);
            int _wordwidth7 = (int)e.Graphics.MeasureString(_headwidth7, _font3).Width;
            e.Graphics.DrawLine(_pen2, new System.Drawing.Point(2 + marginLeft, _per_height + 45), new System.Drawing.Point((int)_weight - 2 + marginLeft, _per_height + 45));
            #endregion 抬头

            #region 内容

            int _height_spance = 20;
            // Page rows run from (pageindex − 1) × pagesize up to pageindex × pagesize, capped at
            // the item count. For example, pagesize 8 on page 2 prints items 8 to 15.
            int _page_first_index = (pageindex - 1) * pagesize;
            int _page_last_index = pageindex * pagesize;
            if (_page_last_index > _itemlist.Count)
            {
                _page_last_index = _itemlist.Count;
            }
            //--------------------内容------------------------------
            int _line_num = 0;
            for (int i = _page_first_index; i < _page_last_index; i++)
            {
                //商品名称
                int _line_height = 47;
                string _t1 = _itemlist[i].Goods_name;
                e.Graphics.DrawString(_t1, _font3, _brush, new PointF(5 + marginLeft, _per_height + _line_height + (_height_spance * _line_num)), _stringFormat);
                //件数
                string _n1 = _itemlist[i].Jian_count.ToString();
                int _nw1 = (int)e.Graphics.MeasureString(_n1, _font3).Width;
                e.Graphics.DrawString(_n1, _font3, _brush, new PointF(70 + marginLeft + _wordwidth1 - _nw1, _per_height + _line_height + (_height_spance * _line_num)), _stringFormat);
                //重量
                string _n2 = _itemlist[i].Weight.ToString();
                int _nw2 = (int)e.Graphics.MeasureString(_n2, _font3).Width;
                e.Graphics.DrawString(_n2, _font3, _brush, new PointF(100 + marginLeft + _wordwidth2 - _nw2, _per_height + _line_height + (_height_spance * _line_num)), _stringFormat);
                //单价
                string _n3 = _itemlist[i].Price.ToString() + "元/" + _itemlist[i].Unit;
                int _nw3 = (int)e.Graphics.MeasureString(_n3, _font3).Width;
                e.Graphics.DrawString(_n3, _font3, _brush, new PointF(200 + marginLeft - _nw3, _per_height + _line_height + (_height_spance * _line_num)), _stringFormat);
                //包装
                string _n7 = _itemlist[i].Pack_fee.ToString();
                int _nw7 = (int)e.Graphics.MeasureString(_n7, _font3).Width;
                e.Graphics.DrawString(_n7, _font3, _brush, new PointF(220 + marginLeft + _wordwidth4 - _nw7, _per_height + _line_height + (_height_spance * _line_num)), _stringFormat);
                //磅重
                string _n4 = _itemlist[i].All_weight.ToString();
                int _nw4 = (int)e.Graphics.MeasureString(_n4, _font3).Width;
                e.Graphics.DrawString(_n4, _font3, _brush, new PointF(250 + marginLeft + _wordwidth5 - _nw4, _per_height + _line_height + (_height_spance * _line_num)), _stringFormat);
                //合计
                string _n5 = _itemlist[i].Sub_total.ToString();
                // The width is measured with _font2 but the text is drawn with _font3, so the
                // total column comes out right-aligned by the wider measure.
                int _nw5 = (int)e.Graphics.MeasureString(_n5, _font2).Width;
                e.Graphics.DrawString(_n5, _font3, _brush, new PointF(300 + marginLeft + _wordwidth6 - _nw5, _per_height + _line_height + (_height_spance * _line_num)), _stringFormat);
                //产地
                string _n6 = _itemlist[i].Origin;
                e.Graphics.DrawString(_n6, _font3, _brush, new PointF(350 - 2 + marginLeft, _per_height + _line_height + (_height_spance * _line_num)), _stringFormat);
                //分割线
                e.Graphics.DrawLine(_pen, new System.Drawing.Point(2 + marginLeft, _per_height + 45 + (_height_spance * (_line_num + 1))), new System.Drawing.Point((int)_weight - 2 + marginLeft, _per_height + 45 + (_height_spance * (_line_num + 1))));
                _line_num++;
            }
            #endregion 内容
            #region 尾部

            string _bill_title = "销售单";
            float _bill_title_width = e.Graphics.MeasureString(_bill_title, _titleFont1).Width;
            e.Graphics.DrawString(_bill_title, _titleFont1, _brush, new PointF((_weight / 2) - (_bill_title_width / 2) + marginLeft, 90), _stringFormat);
            e.Graphics.DrawLine(_pen2, new System.Drawing.Point((int)_weight - 1 + marginLeft, 0), new System.Drawing.Point((int)_weight - 1 + marginLeft, (int)_height - 1));
            e.Graphics.DrawLine(_pen2, new System.Drawing.Point(0 + marginLeft, (int)_height - 1), new System.Drawing.Point((int)_weight - 1 + marginLeft, (int)_height - 1));
            // The totals row is drawn only on the last page, right after that page's items.
            if (pagecount == pageindex)
            {
                e.Graphics.DrawString("合计", _font3, _brush, new PointF(5 + marginLeft, _per_height + 47 + (_height_spance * _line_num)), _stringFormat);
                //----
                string _n8 = saleBox1.BuyCount.ToString();
                int _nw8 = (int)e.Graphics.MeasureString(_n8, _font3).Width;
                // The piece-count total is right-aligned under the piece-count header.
                e.Graphics.DrawString(_n8, _font3, _brush, new PointF(70 + marginLeft + _wordwidth1 - _nw8, _per_height + 47 + (_height_spance * _line_num)), _stringFormat);

                string _n9 = saleBox1.TotalMoney.ToString();
                int _nw9 = (int)e.Graphics.MeasureString(_n9, _font3).Width;
                e.Graphics.DrawString(_n9, _font3, _brush, new PointF(300 + marginLeft + _wordwidth6 - _nw9, _per_height + 47 + (_height_spance * _line_num)), _stringFormat);
            }
            #region 尾部合计
            // The footer sits at fixed distances above the page bottom, so it repeats on every
            // page whatever the number of rows.
            drawUnderLine(e, new Point(5 + marginLeft, (int)_height - 160), "三轮车费：", _order.fareFee.ToString(), _font3, _font3);
            drawUnderLine(e, new Point(120 + marginLeft, (int)_height - 160), "出场费：", sTextBox_chu.HTxt, _font3, _font3);
            drawUnderLine(e, new Point(5 + marginLeft, (int)_height - 120), "前欠金额：", _tmporder.Pre_owe_money.ToString(), _font3, _font3);
            drawUnderLine(e, new Point(120 + marginLeft, (int)_height - 120), "本欠金额：", _tmporder.Owe_money.ToString(), _font3, _font3);
            drawUnderLine(e, new Point(220 + marginLeft, (int)_height - 160), "金额：", saleBar1.getTotalMoney().ToString(), _font3, _font1);
            drawUnderLine(e, new Point(220 + marginLeft, (int)_height - 120), "总欠金额：", _tmporder.All_owe_money.ToString(), _font3, _font1);
            e.Graphics.DrawLine(_pen2, new System.Drawing.Point(2 + marginLeft, (int)_height - 80), new System.Drawing.Point((int)_weight - 2 + marginLeft, (int)_height - 80));
            #endregion 尾部合计
            #region 尾部二维码
            string _qrname = TorvaniaData._SALEBILL_.qrUrl.Substring(TorvaniaData._SALEBILL_.qrUrl.LastIndexOf("/") + 1);
            string _qrpath = System.AppDomain.CurrentDomain.BaseDirectory + "webimage\\" + _qrname;
            using (Image qrImage = Image.FromFile(_qrpath)) e.Graphics.DrawImage(qrImage, new Rectangle(5 + marginLeft, (int)_height - 67, 55, 55));
            string _tiptxt1 = "扫一扫关";
            e.Graphics.DrawString(_tiptxt1, _font2, _brush, new PointF(70 + marginLeft, (int)_height - 56), _stringFormat);
            string _tiptxt2 = "注公众号";
            e.Graphics.DrawString(_tiptxt2, _font2, _brush, new PointF(70 + marginLeft, (int)_height - 41), _stringFormat);
            //----
            //放店地址
            if (TorvaniaData._SALEBILL_.shopAddress.Length > 14)
            {
                string _add1 = "销售地址：" + TorvaniaData._SALEBILL_.shopAddress.Substring(0, 14);
                e.Graphics.DrawString(_add1, _font2, _brush, new PointF(135 + marginLeft, (int)_height - 66), _stringFormat);
                string _add2 = TorvaniaData._SALEBILL_.shopAddress.Substring(14, TorvaniaData._SALEBILL_.shopAddress.Length - 14);
                e.Graphics.DrawString(_add2, _font2, _brush, new PointF(135 + marginLeft, (int)_height - 48), _stringFormat);
            }
            else
            {
                string _add1 = "销售地址：" + TorvaniaData._SALEBILL_.shopAddress;
                e.Graphics.DrawString(_add1, _font2, _brush, new PointF(135 + marginLeft, (int)_height - 66), _stringFormat);
            }
            //----
            //服务热线
            string _tel = "服务热线：" + TorvaniaData._SALEBILL_.complaintName + " " + TorvaniaData._SALEBILL_.complaintTel;
            e.Graphics.DrawString(_tel, _font2, _brush, new PointF(135 + marginLeft, (int)_height - 30), _stringFormat);
            #endregion 尾部二维码
            if (pagecount > 0)
            {
                string _pageTxt = pageindex + "/" + pagecount;
                int _pageWidth = (int)e.Graphics.MeasureString(_pageTxt, _font3).Width;
                e.Graphics.DrawString(_pageTxt, _font3, _brush, new PointF(390 - _pageWidth + marginLeft, (int)_height - 25), _stringFormat);
            }


            #endregion 尾部
            // The page counter moves forward here, so the next PrintPage call draws the following
            // slice of items.
            pageindex++;
            // HasMorePages stays false after the last page, which ends the print job.
            if (pageindex <= pagecount)
            {
                e.HasMorePages = true;
            }
        }

        private void drawUnderLine(PrintPageEventArgs e, Point _point, string _txt, string _value, Font _font, Font _valuefont)
        {
            Brush _brush = Brushes.Black;
            Pen _pen = new Pen(_brush);
            StringFormat _stringFormat = new StringFormat();
            string _txt1 = _txt;
            e.Graphics.DrawString(_txt1, _font, _brush, _point, _stringFormat);
            int _txtWidth1 = (int)e.Graphics.MeasureString(_txt1, _font).Width;
            int _txtHeight1 = (int)e.Graphics.MeasureString(_txt1, _font).Height;
            string _txt2 = _value;
            int _txtWidth2 = (int)e.Graphics.MeasureString(_txt2, _valuefont).Width;
            int _txtHeight2 = (int)e.Graphics.MeasureString(_txt2, _valuefont).Height;
            // The value is placed so its baseline lines up with the label's bottom, even when the
            // value uses a larger font.
            e.Graphics.DrawString(_txt2, _valuefont, _brush, new Point(_point.X + _txtWidth1, _point.Y + _txtHeight1 - _txtHeight2), _stringFormat);
            // The underline is drawn only under the value, spanning its measured width.
            e.Graphics.DrawLine(_pen, new Point(_point.X + _txtWidth1, _point.Y + _txtHeight1), new Point(_point.X + _txtWidth1 + _txtWidth2, _point.Y + _txtHeight1));
        }

        #endregion 打印相关

        #endregion A6销售单

        #region 滚动条

        private void torvaniaBar3_OnSetY(int y)
        {
            saleBox1.Location = new Point(1, y);
            // The scroll range is refreshed only when the visible part of saleBox1 is more than
            // its height minus 50.
            if (saleBox1.Parent.Height - saleBox1.Location.Y > saleBox1.Height - 50)
            {
                hongBar3.setData(pPanel1.Height, saleBox1.Height);
            }
        }

        private void saleBox1_Resize(object sender, EventArgs e)
        {
            // The scroll bar is shown only when the item list is taller than its panel. Otherwise
            // the list is moved back to the top and the bar is hidden.
            if (saleBox1.Height > pPanel1.Height)
            {
                hongBar3.setData(pPanel1.Height, saleBox1.Height);
                hongBar3.Height = pPanel1.Height;
                hongBar3.Show();
            }
            else
            {
                //位置归0
                saleBox1.Location = new Point(1, 0);
                hongBar3.Hide();
            }
        }

        #endregion 滚动条

        #region 商品

        public void codeDoNext()
        {
            goodsLogTips1.doSelect();
        }

        private void goodsLogTips1_Load(object sender, EventArgs e)
        {
        }

        #endregion 商品

        #region 档口

        private void loadSupplier()
        {
            pcoComBox_status.ClearItems();
            List<SupplierInfo> _suppliers = new List<SupplierInfo>();
            if (TorvaniaData.LoginMode == 1)
            {
                //商户版
                _suppliers = getSupplier("");
                // Id 0 stands for the stall itself. It is always the first entry, and it is the
                // only entry when the supplier lookup returns null.
                SupplierInfo _sup = new SupplierInfo();
                _sup.Id = 0;
                _sup.Supplier_name = "档口尾数(档口)";
                _sup.Supplier_code = "0";
                if (_suppliers == null)
                {
                    _suppliers = new List<SupplierInfo>();
                    _suppliers.Add(_sup);
                }
                else
                {
                    _suppliers.Insert(0, _sup);
                }

                pcoComBox_status.setDiaplayName("Supplier_name");
                pcoComBox_status.setValueMember("Id");
                pcoComBox_status.AddItem(_suppliers.ToArray());
                pcoComBox_status.setDo();
            }
        }

        #endregion 档口
    }
}

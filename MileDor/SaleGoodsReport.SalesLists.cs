/*
 * Fetches a shop's sales report for a date range and shows it in two scrollable grids, one for
 * goods and one for orders. getSalesInfo is called by the Load handler and the query button. It
 * sends session headers plus shop, date and keyword parameters to the listSaleGoods endpoint, then
 * fills clist and orderlist from the JSON reply. It passes those lists to showGoodsList and
 * showOrderList. Each grid sits in a panel paired with a custom bar: Resize handlers decide
 * whether the bar is shown, the bar's OnSetY callback moves the grid, and panel wheel events are
 * forwarded to the bar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValnoVia;
using HongDB;
using SelriLio;
using Newtonsoft.Json;
using System.Collections;

namespace MileDor
{
    public partial class SaleGoodsReport : Form
    { 

        private void sTextBox_goods_OnNext()
        {

        }

        private void pButton1_Click(object sender, EventArgs e)
        {
            getSalesInfo();
        }


        /// <summary>
        /// 显示货品列表
        /// </summary>
        private void showGoodsList(List<SaleGoodsInfo> _list)
        {
            // A null list clears the grid entirely, while an empty list still builds a table with
            // columns and no rows.
            if (_list == null)
            {
                this.saleGoodsList1.setData(null);
                return;
            }
            // Columns come from the shape of a blank SaleGoodsInfo, so the table matches what
            // EntityTable fills per row.
            System.Data.DataTable mtable = QTool.MakeTable(new SaleGoodsInfo());

            for (int i = 0; i < _list.Count; i++)
            {
                // Entries without a supplier name are dropped, so the grid can show fewer rows
                // than the list holds.
                if (String.IsNullOrEmpty(_list[i].supplierName))
                    continue;
                mtable.Rows.Add(QTool.EntityTable(mtable, _list[i]));
            }
            this.saleGoodsList1.setData(mtable);
        }
        /// <summary>
        /// 显示待排序销售信息
        /// </summary>
        private void showOrderList(List<SaleOrderInfo> _list)
        {
            if (_list == null)
            {
                this.saleOrderList1.setData(null);
                return;
            }
            System.Data.DataTable mtable = QTool.MakeTable(new SaleOrderInfo());

            for (int i = 0; i < _list.Count; i++)
            {
                if (String.IsNullOrEmpty(_list[i].saleSn))
                    continue;
                // The unit is converted here and written back into the list item itself, unlike
                // goods, whose unit is converted while parsing in getSalesInfo.
                _list[i].unit = HongData.IntToUnit(HongData.toInt(_list[i].unit));
                mtable.Rows.Add(QTool.EntityTable(mtable, _list[i]));
            }
            this.saleOrderList1.setData(mtable);
        }
        /// <summary>
        /// 获取销售报表信息
        /// </summary>
        private void getSalesInfo()
        {
            Hashtable reqHeader = new Hashtable();
            reqHeader.Add("userId", HongDB.HongData.LoginID);
            reqHeader.Add("sessionId", HongDB.HongData.SessionId);
            reqHeader.Add("sessionType", "1");

            List<FormItemModel> paramList = new List<FormItemModel>();

            // Despite the variable name, this item carries the shop id, not a date.
            FormItemModel dateFrom = new FormItemModel();
            dateFrom.Key = "shopId";
            dateFrom.Value = HongDB.HongData.ShopId.ToString();
            paramList.Add(dateFrom);

            FormItemModel _timeBegin = new FormItemModel();
            _timeBegin.Key = "timeBegin";
            // Dates go to the server as eight-digit yyyyMMdd strings, with no time part.
            _timeBegin.Value = dateTimePickerbegindate.Value.ToString("yyyyMMdd");
            paramList.Add(_timeBegin);
            FormItemModel _timeEnd = new FormItemModel();
            _timeEnd.Key = "timeEnd";
            _timeEnd.Value = dateTimePickerenddate.Value.ToString("yyyyMMdd");
            paramList.Add(_timeEnd);
            // The same range is kept in msubtitle in a readable yyyy年MM月dd日至… form.
            msubtitle = dateTimePickerbegindate.Value.ToString("yyyy年MM月dd日") + "至" + dateTimePickerenddate.Value.ToString("yyyy年MM月dd日");

            FormItemModel _tm = new FormItemModel();
            _tm.Key = "supplierKeywords";
            _tm.Value = sTextBox_keyword.HTxt;
            paramList.Add(_tm);

            FormItemModel _gd = new FormItemModel();
            _gd.Key = "goodsKeywords";
            _gd.Value = sTextBox_goods.HTxt;
            paramList.Add(_gd);

            string rs = HongData.Http(HongData.RootURL + "/api/shop/listSaleGoods", paramList, "GET", reqHeader);

            dynamic barlist = JsonConvert.DeserializeObject(rs);

            // Any code other than 10000 empties both lists and both grids before returning, so
            // stale results never stay on screen.
            int errorCode = barlist.code;
            if (errorCode != 10000)
            { this.clist.Clear(); showGoodsList(this.clist); this.orderlist.Clear(); showOrderList(this.orderlist); return; }
            int goodslen = barlist.data.goodsList.Count;
            this.clist.Clear();
            for (int i = 0; i < goodslen; i++)
            {
                SaleGoodsInfo info = new SaleGoodsInfo();
                // Each element is re-serialized and then deserialized to turn the dynamic JSON
                // node into a typed object.
                string detail = JsonConvert.SerializeObject(barlist.data.goodsList[i]);
                info = JsonConvert.DeserializeObject<SaleGoodsInfo>(detail);
                // int.Parse throws if the server sends a unit that is not an integer string.
                info.unit = HongData.IntToUnit(int.Parse(info.unit));
                this.clist.Add(info);
            }
            int orderlen = barlist.data.orderList.Count;
            this.orderlist.Clear();
            for (int i = 0; i < orderlen; i++)
            {
                SaleOrderInfo info = new SaleOrderInfo();
                string detail = JsonConvert.SerializeObject(barlist.data.orderList[i]);
                info = JsonConvert.DeserializeObject<SaleOrderInfo>(detail);
                this.orderlist.Add(info);
            }
            showGoodsList(this.clist);
            showOrderList(this.orderlist);
        }

        private void saleGoodsList1_Resize(object sender, EventArgs e)
        {
            if (this.panel2.Height < 10)
                return;
            // The bar is pinned 17 px in from the right edge of panel3, at y 54, and made as tall
            // as the viewport panel.
            this.hongBar2.Location = new Point(panel3.Width - 17, 54);
            this.hongBar2.Height = panel2.Height;
            // While the grid is under 2 px tall, its layout is not yet meaningful, so the bar is
            // left untouched.
            if (this.saleGoodsList1.Height < 2) return;
            if (this.saleGoodsList1.Height > this.panel2.Height)
            {

                // setData receives the viewport height and then the content height, so the bar can
                // size its scroll range.
                this.hongBar2.setData(this.panel2.Height, this.saleGoodsList1.Height);
                this.hongBar2.Height = this.panel2.Height;
                this.hongBar2.Show();

            }
            else
            {
                // When everything fits, the grid snaps back to the top, so no leftover offset
                // hides rows.
                this.saleGoodsList1.Location = new Point(1, 0);
                this.hongBar2.Hide();
            }

        }

        private void hongBar2_OnSetY(int y)
        {
            this.saleGoodsList1.Location = new Point(1, y);
            // For example, with parent height 400, y -300 and grid height 600, 700 > 550, so the
            // bar is re-synced near the bottom.
            if (this.saleGoodsList1.Parent.Height - this.saleGoodsList1.Location.Y > this.saleGoodsList1.Height - 50)
                this.hongBar2.setData(this.panel2.Height, this.saleGoodsList1.Height);
        }

        private void SaleGoodsReport_Load(object sender, EventArgs e)
        {
            // panel2 feeds hongBar2 and panel5 feeds hongBar1, matching the goods and order grids
            // respectively.
            this.panel2.MouseWheel += new MouseEventHandler(doMouseWheel_2);
            this.panel5.MouseWheel += new MouseEventHandler(doMouseWheel_1);

            getSalesInfo();
        }

        private void doMouseWheel_2(object sender, MouseEventArgs e)
        {
            this.hongBar2.setDelta(e.Delta);
        }

        private void doMouseWheel_1(object sender, MouseEventArgs e)
        {
            this.hongBar1.setDelta(e.Delta);
        }

        private void panel5_Resize(object sender, EventArgs e)
        {

        }

        private void saleOrderList1_Resize(object sender, EventArgs e)
        {
            if (this.panel5.Height < 10)
                return;
            // Mirrors saleGoodsList1_Resize for the order grid, using panel4, panel5 and hongBar1.
            this.hongBar1.Location = new Point(panel4.Width - 17, 54);
            this.hongBar1.Height = panel5.Height;
            if (this.saleOrderList1.Height < 2) return;
            if (this.saleOrderList1.Height > this.panel5.Height)
            {

                this.hongBar1.setData(this.panel5.Height, this.saleOrderList1.Height);
                this.hongBar1.Height = this.panel5.Height;
                this.hongBar1.Show();

            }
            else
            {
                this.saleOrderList1.Location = new Point(1, 0);
                this.hongBar1.Hide();
            }
        }

        private void hongBar1_OnSetY(int y)
        {
            // Same bottom re-sync rule as hongBar2_OnSetY, applied to the order grid.
            this.saleOrderList1.Location = new Point(1, y);
            if (this.saleOrderList1.Parent.Height - this.saleOrderList1.Location.Y > this.saleOrderList1.Height - 50)
                this.hongBar1.setData(this.panel5.Height, this.saleOrderList1.Height);
        }
    }
}

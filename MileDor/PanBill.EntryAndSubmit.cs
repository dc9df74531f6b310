/*
 * Handles item entry and submission for the bill form. Typing in the goods-name box looks up
 * matches, either through getWebGoods or from the local goods table, and shows them in goodsTips1.
 * Choosing a match fills the goods boxes. Entering the origin box opens a two-level city picker in
 * panel_dist, scrolled by hongBar1. The checking flag is set to 1 while code fills the boxes, so
 * the text-changed lookup returns early. The two submit handlers post the rows in _panlist to the
 * saveInventory endpoint. label17_Click also prints the bill before clearing it.
 */
using ValnoVia;
using SelriLio;
using HongDB;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace MileDor
{
    public partial class PanBill : Form
    {
        private void showGoods(List<GoodsInfo> _list)
        {
            // A null list leaves goodsTips1 showing its previous rows.
            if (_list == null)
                return;
            DataTable table = QTool.MakeTable((object)new GoodsInfo());
            // Entries with a null or empty Name are skipped, so only named goods become rows.
            for (int index = 0; index < _list.Count; ++index)
            {
                if (!string.IsNullOrEmpty(_list[index].Name))
                    table.Rows.Add(QTool.EntityTable(table, (object)_list[index]));
            }
            this.goodsTips1.setData(table);
        }

        private void goodsTips1_OnItemSelect(string id, DataRow dr)
        {
            // While checking is 1, sTextBox_goodsname_doTextChanged returns at once, so
            // text-changed events raised while the boxes are filled here start no new lookup.
            // int.Parse throws if the row's id is not numeric.
            this.checking = 1;
            this.goods_id = int.Parse(dr["id"].ToString());
            this.sTextBox_goodsname.HTxt = dr["name"].ToString();
            this.sTextBox_goodscode.HTxt = dr["goods_code"].ToString();
            this.sTextBox_unit.HTxt = dr["unit"].ToString();
            this.goodsTips1.Hide();
            this.checking = 0;
            // Focus moves on to the count box once a goods item is chosen.
            this.sTextBox_count.doFoucs();
        }

        private void sTextBox_goodsname_doTextChanged(string txt)
        {
            if (this.checking == 1)
                return;
            List<GoodsInfo> goods = new List<GoodsInfo>();
            // With LoginMode 1 the lookup goes through getWebGoods. In any other mode it queries
            // the local goods table for one page of 10 rows.
            if (HongData.LoginMode == 1)
            {
                goods = this.getWebGoods(txt.Trim(), "");
            }
            else
            {
                PosDB posDb = new PosDB();
                List<GoodsInfo> _blankRows = new List<GoodsInfo>();
                for (int index = 0; index < 10; ++index)
                    _blankRows.Add(new GoodsInfo());
                // Single quotes in the typed text are doubled so the text stays inside the SQL
                // literal. For example, O'Neil becomes name like '%O''Neil%'.
                string whereClause = "name like '%" + txt.Trim().Replace("'", "''") + "%'";
                goods = posDb.GetPageList<GoodsInfo>(_blankRows, "goods", whereClause, 10, 1);
            }
            this.showGoods(goods);
            // The goods list takes the supplier list's place and size, and the supplier list is
            // hidden, so only one suggestion list shows at a time.
            this.goodsTips1.Location = this.supplierTips1.Location;
            this.goodsTips1.Show();
            this.goodsTips1.Size = this.supplierTips1.Size;
            this.supplierTips1.Hide();
        }

        private void goodsTips1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    // Marking the arrow keys as input keys lets the list handle them itself
                    // instead of WinForms using them to move focus.
                    e.IsInputKey = true;
                    break;
            }
        }

        private void sTextBox_goodscode_doKeyUp(KeyEventArgs e)
        {
            // Up and Down move the highlight in the visible goods list, then focus returns to the
            // code box so typing can go on. Other keys do nothing here.
            if (e.KeyCode == Keys.Up && this.goodsTips1.Visible)
            {
                this.goodsTips1.doUp();
                this.sTextBox_goodscode.doFoucs();
            }
            if (e.KeyCode != Keys.Down || !this.goodsTips1.Visible)
                return;
            this.goodsTips1.doDown();
            this.sTextBox_goodscode.doFoucs();
        }

        private void sTextBox_goodsname_doKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up && this.goodsTips1.Visible)
            {
                this.goodsTips1.doUp();
                this.sTextBox_goodsname.doFoucs();
            }
            if (e.KeyCode != Keys.Down || !this.goodsTips1.Visible)
                return;
            this.goodsTips1.doDown();
            this.sTextBox_goodsname.doFoucs();
        }

        /// <summary>
        /// Each time the origin box gains focus, the rows with p_id=0 (up to 30) are reloaded and
        /// shown as the province level.
        /// </summary>
        private void sTextBox_orgin_Enter(object sender, EventArgs e)
        {
            PosDB posDb = new PosDB();
            List<CityInfo> _blankRows = new List<CityInfo>();
            for (int index = 0; index < 30; ++index)
                _blankRows.Add(new CityInfo());
            string whereClause = "p_id=0";
            List<CityInfo> _list = posDb.GetPageList<CityInfo>(_blankRows, "hs_city_list", whereClause, 30, 1);
            this.showProvinceList(_list, 0);
            // The picker panel sits where the supplier list was, as wide as that list and as tall
            // as the whole form. The other two suggestion lists are hidden.
            this.panel_dist.Location = this.supplierTips1.Location;
            this.panel_dist.Show();
            this.panel_dist.Width = this.supplierTips1.Width;
            this.distTips1.Width = this.panel_dist.Width;
            this.panel_dist.Height = this.Height;
            this.supplierTips1.Hide();
            this.goodsTips1.Hide();
            // hongBar1 is given the visible panel height and the full list height so it can scale
            // its thumb.
            this.hongBar1.setData(this.panel_dist.Height, this.distTips1.Height);
            this.hongBar1.Height = this.distTips1.Height;
            this.panel_dist.BringToFront();
            this.hongBar1.Show();
        }

        private void showProvinceList(List<CityInfo> _list, int type)
        {
            DataTable table = QTool.MakeTable((object)new CityInfo());
            for (int index = 0; index < _list.Count; ++index)
            {
                if (!string.IsNullOrEmpty(_list[index].City_name))
                    table.Rows.Add(QTool.EntityTable(table, (object)_list[index]));
            }
            // type 0 fills the province column and any other value fills the city column. Rows
            // with an empty City_name are skipped.
            if (type == 0)
                this.distTips1.setPrivinceData(table);
            else
                this.distTips1.setCityData(table);
        }

        private void hongBar1_OnSetY(int y)
        {
            this.distTips1.Location = new Point(0, y);
            // The bar's data is set again only while the visible part below y is more than the
            // list height minus 100. For example, with parent height 600 and list height 800, y =
            // -300 gives 900 > 700, so it is set again. y = 0 gives 600, which is not above 700,
            // so the method returns.
            if (this.distTips1.Parent.Height - this.distTips1.Location.Y <= this.distTips1.Height - 100)
                return;
            this.hongBar1.setData(this.panel_dist.Height, this.distTips1.Height);
        }

        private void distTips1_OnCitySelect(string txt, int cityid = 0)
        {
            // The chosen city's id goes into originid and its name into the origin box. The picker
            // closes and focus moves to pButton2.
            this.originid = cityid;
            this.sTextBox_orgin.HTxt = txt;
            this.panel_dist.Hide();
            this.hongBar1.Hide();
            this.pButton2.Focus();
        }

        private void distTips1_OnItemSelect(string id, int cityid = 0)
        {
            PosDB posDb = new PosDB();
            List<CityInfo> _blankRows = new List<CityInfo>();
            for (int index = 0; index < 30; ++index)
                _blankRows.Add(new CityInfo());
            long parentId;
            // If id does not parse, parentId stays 0. The query then becomes p_id=0, and the
            // top-level rows are loaded into the city column.
            long.TryParse(id, out parentId);
            string whereClause = "p_id=" + parentId;
            List<CityInfo> _list = posDb.GetPageList<CityInfo>(_blankRows, "hs_city_list", whereClause, 30, 1);
            this.showProvinceList(_list, 1);
        }

        private void sTextBox_orgin_doKeyUp(KeyEventArgs e)
        {
            // Up and Down both hand focus to the picker list and bring it to the front. From then
            // on, its PreviewKeyDown lets the arrow keys reach it.
            if (e.KeyCode == Keys.Up && this.distTips1.Visible)
            {
                this.distTips1.Focus();
                this.distTips1.BringToFront();
            }
            if (e.KeyCode != Keys.Down || !this.distTips1.Visible)
                return;
            this.distTips1.Focus();
            this.distTips1.BringToFront();
        }

        private void distTips1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    e.IsInputKey = true;
                    break;
            }
        }

        private void panBox1_Resize(object sender, EventArgs e)
        {
            // The bar is shown only when panBox1 is taller than its container panel3. Otherwise
            // the list is moved back to the top and the bar hidden, since there is nothing to
            // scroll.
            if (this.panBox1.Height > this.panel3.Height)
            {
                this.hongBar2.setData(this.panel3.Height, this.panBox1.Height);
                this.hongBar2.Height = this.panel3.Height;
                this.hongBar2.Show();
            }
            else
            {
                this.panBox1.Location = new Point(0, 0);
                this.hongBar2.Hide();
            }
        }

        private void hongBar2_OnSetY(int y)
        {
            this.panBox1.Location = new Point(0, y);
            // Works like hongBar1_OnSetY but with a margin of 50. For example, with parent height
            // 400 and list height 600, y = -200 gives 600 > 550, so the bar's data is set again.
            if (this.panBox1.Parent.Height - this.panBox1.Location.Y <= this.panBox1.Height - 50)
                return;
            this.hongBar2.setData(this.panel3.Height, this.panBox1.Height);
        }

        private void label_mark_Click(object sender, EventArgs e)
        {
            // The session values go into a separate table from the form fields. sessionType is
            // always "1".
            Hashtable _ht = new Hashtable();
            _ht.Add((object)"userId", (object)HongData.LoginID);
            _ht.Add((object)"sessionId", (object)HongData.SessionId);
            _ht.Add((object)"sessionType", (object)"1");
            List<FormItemModel> _formItems = new List<FormItemModel>();
            FormItemModel shopItem = new FormItemModel();
            shopItem.Key = "shopId";
            shopItem.Value = HongData.ShopId.ToString();
            _formItems.Add(shopItem);
            FormItemModel supplierItem = new FormItemModel();
            supplierItem.Key = "supplierId";
            supplierItem.Value = this.supplier_id.ToString();
            _formItems.Add(supplierItem);
            List<BuyGoodsInfo> buyGoodsInfoList = new List<BuyGoodsInfo>();
            // Each bill row is copied into a BuyGoodsInfo with only goodsId, goodsName,
            // goodsNumber and cityId, and the list is sent as one JSON string in the goodsList
            // field.
            for (int index = 0; index < this._panlist.Count; ++index)
            {
                BuyGoodsInfo buyGoodsInfo = new BuyGoodsInfo();
                buyGoodsInfo.goodsId = this._panlist[index].goodsId;
                buyGoodsInfo.goodsName = this._panlist[index].goodsName;
                buyGoodsInfo.goodsNumber = this._panlist[index].goodsNumber;
                buyGoodsInfo.cityId = this._panlist[index].cityId;
                buyGoodsInfoList.Add(buyGoodsInfo);
            }
            FormItemModel goodsItem = new FormItemModel();
            goodsItem.Key = "goodsList";
            goodsItem.Value = JsonConvert.SerializeObject((object)buyGoodsInfoList);
            _formItems.Add(goodsItem);
            string _response = QTool.PostForm(HongData.RootURL + "/api/shop/saveInventory", _formItems, _ht, "POST", (CookieContainer)null, (string)null, (Encoding)null, 20000);
            dynamic _reply = JsonConvert.DeserializeObject<dynamic>(_response);
            int replyCode = (int)_reply.code;
            // Only a reply code of 10000 counts as success and clears the bill. Any other code
            // keeps the bill and shows the server's msg after the failure text.
            if (replyCode == 10000)
            {
                HongData.ShowBox("提交成功");
                this.ClearOrder();
            }
            else
                HongData.ShowBox("提交失败" + _reply.msg);
        }

        private void ClearOrder()
        {
            // checking is held at 1 while the boxes are emptied, so text-changed handlers ignore
            // these changes. The goods and origin boxes keep their contents.
            this.checking = 1;
            this._panlist.Clear();
            this.sTextBox_suppliercode.HTxt = "";
            this.sTextBox_suppliername.HTxt = "";
            this.supplier_id = 0;
            this.panBox1.setData((DataTable)null);
            this.checking = 0;
        }

        /// <summary>
        /// Builds and posts the same request as label_mark_Click. On success it also records the
        /// returned inventorySn and prints the bill.
        /// </summary>
        private void label17_Click(object sender, EventArgs e)
        {
            Hashtable _ht = new Hashtable();
            _ht.Add((object)"userId", (object)HongData.LoginID);
            _ht.Add((object)"sessionId", (object)HongData.SessionId);
            _ht.Add((object)"sessionType", (object)"1");
            List<FormItemModel> _formItems = new List<FormItemModel>();
            FormItemModel shopItem = new FormItemModel();
            shopItem.Key = "shopId";
            shopItem.Value = HongData.ShopId.ToString();
            _formItems.Add(shopItem);
            FormItemModel supplierItem = new FormItemModel();
            supplierItem.Key = "supplierId";
            supplierItem.Value = this.supplier_id.ToString();
            _formItems.Add(supplierItem);
            List<BuyGoodsInfo> buyGoodsInfoList = new List<BuyGoodsInfo>();
            for (int index = 0; index < this._panlist.Count; ++index)
            {
                BuyGoodsInfo buyGoodsInfo = new BuyGoodsInfo();
                buyGoodsInfo.goodsId = this._panlist[index].goodsId;
                buyGoodsInfo.goodsName = this._panlist[index].goodsName;
                buyGoodsInfo.goodsNumber = this._panlist[index].goodsNumber;
                buyGoodsInfo.cityId = this._panlist[index].cityId;
                buyGoodsInfoList.Add(buyGoodsInfo);
            }
            FormItemModel goodsItem = new FormItemModel();
            goodsItem.Key = "goodsList";
            goodsItem.Value = JsonConvert.SerializeObject((object)buyGoodsInfoList);
            _formItems.Add(goodsItem);
            string _response = QTool.PostForm(HongData.RootURL + "/api/shop/saveInventory", _formItems, _ht, "POST", (CookieContainer)null, (string)null, (Encoding)null, 20000);
            dynamic _reply = JsonConvert.DeserializeObject<dynamic>(_response);
            int replyCode = (int)_reply.code;
            if (replyCode == 10000)
            {
                // The server's inventorySn is stored on orderinfo before printing. A reply without
                // data.inventorySn stores null.
                this.orderinfo.inventorySn = (string)_reply.data.inventorySn;
                // Page count is the row count over 10, rounded up. For example, 23 rows gives 2.3,
                // so 3 pages. 20 rows gives 2, and an empty bill gives 0.
                this.pagecount = (int)Math.Ceiling((double)((float)this._panlist.Count / 10f));
                // pagesize and pageindex are reset before Print is called, so each print begins at
                // page 1 with 10 rows per page.
                this.pagesize = 10;
                this.pageindex = 1;
                // The order is print first, then show success, then clear the bill. If Print
                // throws, the bill is still reported as saved, with the print error, and
                // cleared, since the server has already saved it.
                try
                {
                    this.print_inbill.Print();
                    HongData.ShowBox("提交成功");
                    this.ClearOrder();
                }
                catch (Exception ex)
                {
                    HongData.ShowBox("提交成功，打印失败：" + ex.Message);
                    this.ClearOrder();
                }
            }
            else
                HongData.ShowBox("提交失败" + _reply.msg);
        }
    }
}

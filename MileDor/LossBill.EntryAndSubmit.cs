/*
 * Lets the user build a loss list and submit it to the server. As the user types, matching goods
 * are suggested, and choosing one fills the entry boxes and sets goodsid, supplierid and orginid.
 * The origin can also be picked from a province-then-city panel. The add button turns the boxes
 * into a WebPanInfo in _losslist and redraws lossBox1. Either submit handler posts the list to
 * saveLoss, and label17_Click also prints it. Code-driven writes to the boxes are wrapped in
 * boxchecking = 1 … 0 so they do not reopen the suggestions, and a good must be selected before an
 * item can be added.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using ValnoVia;
using SelriLio;
using HongDB;
using System.Collections;
using Newtonsoft.Json;

namespace MileDor
{
    public partial class LossBill : Form
    {
        #region 输入输出功能

        #region 商品通用选择框
        /// <summary>
        /// Fills the goods suggestion box from the typed text. Goods with no name are left out of
        /// the suggestions, so the row index later passed to goodsLogTips1_OnItemSelect counts only
        /// the named goods in TempGoodsList.
        /// </summary>
        private void sTextBox_customername_doTextChanged(string txt)
        {
            // boxchecking is 1 while this form's own code writes into the boxes, as in the
            // selection handler and ClearBox, so those writes return here without opening the
            // suggestions.
            if (boxchecking == 1)
            {
                return;
            }
            goodsLogTips1.Show();
            goodsLogTips1.Width = 280;
            goodsLogTips1.BringToFront();

            List<GoodsInfo> list = new List<GoodsInfo>();
            // The previous results are emptied in place. Outside login mode 1 no lookup runs, so
            // list stays empty and an empty suggestion list is shown.
            if (TempGoodsList != null && TempGoodsList.Count > 0)
            {
                TempGoodsList.Clear();
            }
            if (HongData.LoginMode == 1)
            {
                // Searches with the trimmed text and an empty second argument. The result is kept
                // in TempGoodsList so a selected row can be mapped back to its full GoodsInfo.
                list = getGoods(txt.Trim(), "");
                TempGoodsList = list;
            }
            // If getGoods returns null, the box opened above is left without new rows.
            if (list == null) return;
            List<GoodsLog> glist = new List<GoodsLog>();
            for (int k = 0; k < list.Count; k++)
            {
                if (string.IsNullOrEmpty(list[k].Name))
                {
                    continue;
                }
                GoodsLog m = new GoodsLog();
                m.Name = list[k].Name;
                m.Code = list[k].Goods_code;
                m.Orgin = list[k].CityName;
                m.Supplier_name = list[k].SupplierName;
                glist.Add(m);
            }
            showGoodsLog(glist);
        }
        #endregion
        #region 产地


        /// <summary>
        /// When the origin box is entered, the goods suggestions close and the district panel
        /// opens, loaded with up to 30 top-level entries (p_id=0) from hs_city_list and sized to
        /// the form's height.
        /// </summary>
        private void sTextBox_orgin_Enter(object sender, EventArgs e)
        {
            goodsLogTips1.Hide();
            PosDB pos = new PosDB();
            List<CityInfo> cityInfos = new List<CityInfo>();
            // GetPageList is given 30 blank CityInfo entries and asked for page 1 with 30 rows,
            // and its return value replaces the list.
            for (int k = 0; k < 30; k++) cityInfos.Add(new CityInfo());
            string where = "p_id=0";
            cityInfos = pos.GetPageList<CityInfo>(cityInfos, "hs_city_list", where, 30, 1);
            showProvinceList(cityInfos, 0);
            panel_dist.Show();
            // X is the form width minus twice the panel width minus 55. For example, a form width
            // of 1000 and a panel width of 200 give 545.
            panel_dist.Location = new Point(this.Width - panel_dist.Width - panel_dist.Width - 55, 0);
            distTips1.Width = panel_dist.Width;
            panel_dist.Height = this.Height - 5;
            // The scroll bar gets the visible panel height and the height of the list it scrolls.
            torvaniaBar1.setData(panel_dist.Height, distTips1.Height);
            distTips1.Show();
            torvaniaBar1.Height = distTips1.Height;
            panel_dist.BringToFront();
            torvaniaBar1.Show();
        }

        /// <summary>
        /// Builds a DataTable from the CityInfo fields and skips rows with no city name. Type 0
        /// fills the province side of distTips1, and any other value fills the city side.
        /// </summary>
        private void showProvinceList(List<CityInfo> _list, int type)
        {
            DataTable dt = QTool.MakeTable(new CityInfo());
            for (int i = 0; i < _list.Count; i++)
            {
                if (string.IsNullOrEmpty(_list[i].City_name))
                    continue;
                dt.Rows.Add(QTool.EntityTable<CityInfo>(dt, _list[i]));
            }
            if (type == 0)
            {
                distTips1.setPrivinceData(dt);
            }
            else
            {
                distTips1.setCityData(dt);
            }
        }

        /// <summary>
        /// When a province is picked, up to 30 entries whose p_id equals its id are loaded and
        /// shown as cities.
        /// </summary>
        private void distTips1_OnItemSelect(string id, int cityid = 0)
        {
            PosDB pos = new PosDB();
            List<CityInfo> cityInfos = new List<CityInfo>();
            for (int k = 0; k < 30; k++) cityInfos.Add(new CityInfo());
            string where = "p_id=" + id;
            cityInfos = pos.GetPageList<CityInfo>(cityInfos, "hs_city_list", where, 30, 1);
            showProvinceList(cityInfos, 1);
        }

        /// <summary>
        /// The chosen city id goes into orginid. pButton2_Click sends it as cityId and records the
        /// origin only when it is above 0.
        /// </summary>
        private void distTips1_OnCitySelect(string txt, int cityid = 0)
        {
            orginid = cityid;
            sTextBox_orgin.HTxt = txt;
            panel_dist.Hide();
            torvaniaBar1.Hide();
        }


        /// <summary>
        /// Marks the arrow keys as input keys so distTips1 receives them instead of the form using
        /// them to move focus.
        /// </summary>
        private void distTips1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys myKey = e.KeyCode;

            switch (myKey)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    e.IsInputKey = true;
                    break;
            }
        }

        /// <summary>
        /// Up or Down in the origin box moves focus into the district list, but only while it is
        /// visible.
        /// </summary>
        private void sTextBox_orgin_doKeyUp(KeyEventArgs e)
        {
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

        private void distTips1_Resize(object sender, EventArgs e)
        {

        }

        #endregion


        /// <summary>
        /// Up and Down move the highlight in the visible suggestion list, and focus returns to the
        /// code box so typing can continue.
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

        /// <summary>
        /// Works like the code box handler, and here too focus is returned to the goods code box.
        /// </summary>
        private void sTextBox_goodsname_doKeyUp(KeyEventArgs e)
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

        #region 商品提示框
        /// <summary>
        /// Copies the chosen suggestion into the entry boxes, looks up its full GoodsInfo, sets the
        /// ids and unit, and then moves focus to the count box.
        /// </summary>
        private void goodsLogTips1_OnItemSelect(DataRow _row, int _rindex)
        {
            // Set to 1 so the box writes below make the text-change handler above return early.
            boxchecking = 1;
            sTextBox_goodsname.HTxt = _row["name"].ToString();
            sTextBox_goodscode.HTxt = _row["code"].ToString();
            sTextBox_orgin.HTxt = _row["orgin"].ToString();
            GoodsInfo goodsinfo = new GoodsInfo();
            if (HongData.LoginMode == 1)
            {
                // The suggestion list skipped goods with no name, so they are skipped here too
                // before _rindex picks the matching GoodsInfo.
                goodsinfo = TempGoodsList.FindAll(g => !string.IsNullOrEmpty(g.Name))[_rindex];
            }
            else
            {
                PosDB db = new PosDB();
                // Outside login mode 1, the goods record is read from the local goods table by
                // code, with single quotes doubled for the SQL literal.
                goodsinfo = db.getData<GoodsInfo>(new GoodsInfo(), "goods", "goods_code='" + _row["code"].ToString().Replace("'", "''") + "'");
            }
            // A nonzero goodsid is what pButton2_Click checks before it accepts an item.
            goodsid = goodsinfo.Id;

            string unitt = goodsinfo.Unit.ToString();
            // Units 0 (斤) and 1 (公斤) are weighed, 2 (件) and 3 (袋) are counted, so the weight box
            // is disabled for the counted units and enabled for the weighed ones, and any
            // other value is shown as the raw unit text.
            switch (goodsinfo.Unit)
            {
                case "0":
                    unitt = "斤";
                    sTextBox_weight.HTxt = "";
                    sTextBox_weight.Enabled = true;
                    break;
                case "1":
                    unitt = "公斤";
                    sTextBox_weight.HTxt = "";
                    sTextBox_weight.Enabled = true;
                    break;
                case "2":
                    unitt = "件";
                    sTextBox_weight.HTxt = "";
                    sTextBox_weight.Enabled = false;
                    break;
                case "3":
                    unitt = "袋";
                    sTextBox_weight.HTxt = "";
                    sTextBox_weight.Enabled = false;
                    break;
            }
            sTextBox_unit.HTxt = unitt;
            // A non-empty city or supplier name from the goods record replaces the row's text and
            // sets the matching id. An empty name leaves the earlier id in place.
            if (!string.IsNullOrEmpty(goodsinfo.CityName))
            {
                orginid = goodsinfo.Cityid;
                sTextBox_orgin.HTxt = goodsinfo.CityName;
            }
            if (!string.IsNullOrEmpty(goodsinfo.SupplierName))
            {
                supplierid = goodsinfo.Supplierid;
                sTextBox_supplier.HTxt = goodsinfo.SupplierName;
            }
            if (!string.IsNullOrEmpty(goodsinfo.CityName))
            {
                sTextBox_orgin.HTxt = goodsinfo.CityName;
            }
            if (!string.IsNullOrEmpty(goodsinfo.SupplierName))
            {
                sTextBox_supplier.HTxt = goodsinfo.SupplierName;
            }
            // Turns suggestions back on for the user's own typing.
            boxchecking = 0;
            goodsLogTips1.Hide();
            sTextBox_count.Focus();

        }
        #endregion

        #region 报损按钮
        /// <summary>
        /// Adds the entered item to _losslist. Count and weight are parsed with HongData.toInt, and
        /// the unit text is turned back into a number with UntiToInt.
        /// </summary>
        private void pButton2_Click(object sender, EventArgs e)
        {
            if (goodsid == 0)
            {
                HongData.ShowBox("请选择商品");
                return;
            };
            WebPanInfo pan = new WebPanInfo();
            pan.goodsNumber = HongData.toInt(sTextBox_count.HTxt);
            pan.goodsName = sTextBox_goodsname.HTxt;
            pan.goodsWeight = HongData.toInt(sTextBox_weight.HTxt);
            pan.orgin =HongData.ShortString(sTextBox_orgin.HTxt);
            pan.unit = HongData.UntiToInt(sTextBox_unit.HTxt);
            pan.supplierId = supplierid;
            pan.cityId = orginid;
            pan.goodsId = goodsid;
            // The check runs after pan is built. If it fails, nothing is added and the boxes keep
            // their values for correction.
            if (pan.goodsNumber <= 0)
            {
                HongData.ShowBox("商品数量要大于0");
                return;
            }
            // The origin is recorded with WriteDist only when an id above 0 came from the district
            // list or the goods record.
            if (orginid > 0)
            {
                HongData.WriteDist("loss", pan.orgin, orginid);
            }
            _losslist.Add(pan);
            showPanList(_losslist);
            // ClearBox resets goodsid, so the next item needs a new selection. orginid and the
            // origin box are not reset, so the origin carries over to the next item.
            ClearBox();
            sTextBox_goodscode.Focus();
        }
        #endregion



        /// <summary>
        /// Resets the supplier and goods ids and empties the entry boxes. The writes sit between
        /// boxchecking 1 and 0 so the emptied text does not trigger a search.
        /// </summary>
        private void ClearBox()
        {
            supplierid = 0;
            goodsid = 0;
            boxchecking = 1;
            sTextBox_supplier.HTxt = "";
            sTextBox_count.HTxt = "";
            sTextBox_goodscode.HTxt = "";
            sTextBox_goodsname.HTxt = "";
            sTextBox_weight.HTxt = "";
            sTextBox_unit.HTxt = "";
            boxchecking = 0;
        }


        /// <summary>
        /// Rebuilds the whole table from the list on each call. Entries with no goodsName are not
        /// displayed, but they stay in the list and are submitted.
        /// </summary>
        private void showPanList(List<WebPanInfo> _list)
        {
            if (_list == null)
            {
                return;
            }
            DataTable dt = QTool.MakeTable(new WebPanInfo());
            for (int i = 0; i < _list.Count; i++)
            {
                if (string.IsNullOrEmpty(_list[i].goodsName))
                    continue;
                dt.Rows.Add(QTool.EntityTable<WebPanInfo>(dt, _list[i]));
            }
            lossBox1.setData(dt);
        }



        #endregion

        #region 滚动条

        /// <summary>
        /// When the list grows taller than panel3, a scroll bar sized to panel3 is shown. Otherwise
        /// the list is moved back to the top and the bar is hidden.
        /// </summary>
        private void lossBox1_Resize(object sender, EventArgs e)
        {
            if (this.lossBox1.Height > panel3.Height)
            {
                this.torvaniaBar2.setData(panel3.Height, lossBox1.Height);
                this.torvaniaBar2.Height = panel3.Height;
                this.torvaniaBar2.Show();
            }
            else
            {
                lossBox1.Location = new Point(0, 0);
                torvaniaBar2.Hide();
            }
        }
        #endregion

        /// <summary>
        /// Submits _losslist without printing. User id, session id and session type 1 go in
        /// paramMap, while shopId, the remark and the JSON of the list are sent as form fields.
        /// </summary>
        private void label_mark_Click(object sender, EventArgs e)
        {
            Hashtable paramMap = new Hashtable();
            paramMap.Add("userId", HongData.LoginID);
            paramMap.Add("sessionId", HongData.SessionId);
            paramMap.Add("sessionType", "1");

            List<FormItemModel> formList = new List<FormItemModel>();
            FormItemModel m1 = new FormItemModel();
            m1.Key = "shopId";
            m1.Value = HongData.ShopId.ToString();
            formList.Add(m1);

            FormItemModel m2 = new FormItemModel();
            m2.Key = "remark";
            m2.Value = this.sTextBox_remark.HTxt.ToString();
            formList.Add(m2);

            FormItemModel m3 = new FormItemModel();
            m3.Key = "goodsList";
            m3.Value = JsonConvert.SerializeObject(_losslist);
            formList.Add(m3);

            var content = QTool.PostForm(HongData.RootURL + "/api/shop/saveLoss", formList, paramMap);
            var _vsget = JsonConvert.DeserializeObject<dynamic>(content);
            // Response code 10000 counts as success and clears the order. Any other code shows the
            // server's msg and keeps the list, so the user can submit again.
            if ((int)_vsget.code == 10000)
            {
                HongData.ShowBox("提交报损成功");
                ClearOrder();
            }
            else
            {
                HongData.ShowBox("提交报损失败" + _vsget.msg);
            }

        }



        /// <summary>
        /// Scroll bar callback that places lossBox1 at offset y. The bar's data is refreshed when
        /// the parent's height below the box's top exceeds the box height minus 50.
        /// </summary>
        private void hongBar2_OnSetY(int y)
        {
            lossBox1.Location = new Point(0, y);
            if (lossBox1.Parent.Height - lossBox1.Location.Y > lossBox1.Height - 50)
            {
                this.torvaniaBar2.setData(panel3.Height, lossBox1.Height);
            }
        }

        /// <summary>
        /// Sends the same request as label_mark_Click. On success it stores the returned lossSn and
        /// the remark in orderinfo and sets the paging values before printing.
        /// </summary>
        private void label17_Click(object sender, EventArgs e)
        {
            Hashtable paramMap = new Hashtable();
            paramMap.Add("userId", HongData.LoginID);
            paramMap.Add("sessionId", HongData.SessionId);
            paramMap.Add("sessionType", "1");

            List<FormItemModel> formList = new List<FormItemModel>();
            FormItemModel m1 = new FormItemModel();
            m1.Key = "shopId";
            m1.Value = HongData.ShopId.ToString();
            formList.Add(m1);

            FormItemModel m2 = new FormItemModel();
            m2.Key = "remark";
            // The remark is kept in a local so the printed bill shows what was sent, even though
            // ClearOrder later empties the box.
            string saveremark = this.sTextBox_remark.HTxt.ToString();
            m2.Value = saveremark;
            formList.Add(m2);

            FormItemModel m3 = new FormItemModel();
            m3.Key = "goodsList";
            m3.Value = JsonConvert.SerializeObject(_losslist);
            formList.Add(m3);

            var content = QTool.PostForm(HongData.RootURL + "/api/shop/saveLoss", formList, paramMap);
            var _vsget = JsonConvert.DeserializeObject<dynamic>(content);
            if ((int)_vsget.code == 10000)
            {
                string lossSn = _vsget.data.lossSn;
                WebLossOrderInfo info = new WebLossOrderInfo();
                info.lossSn = lossSn ;
                info.remark = saveremark;
                this.orderinfo = info;
                // Ten items per page. For example, 23 items give 23/10f = 2.3, which rounds up to
                // 3 pages, and 0 items give 0 pages.
                pagecount = (int)Math.Ceiling(_losslist.Count / 10f);
                pagesize = 10;
                pageindex = 1;
                // If Print throws, the loss is still reported as saved, with the print error, and
                // the list and remark are cleared, because the server has already saved it.
                try
                {
                    // Print raises PrintPage, which reads _losslist and orderinfo, so ClearOrder
                    // has to run after it.
                    print_inbill.Print();
                    HongData.ShowBox("提交报损成功");
                    ClearOrder();
                }
                catch (Exception ex)
                {
                    HongData.ShowBox("提交报损成功，打印失败：" + ex.Message);
                    ClearOrder();
                }
            }
            else
            {
                HongData.ShowBox("提交报损失败" + _vsget.msg);
            }
        }

        /// <summary>
        /// Empties the list, the remark and the display. The entry boxes and the goods, supplier
        /// and origin ids are left unchanged.
        /// </summary>
        private void ClearOrder()
        {
            _losslist.Clear();
            sTextBox_remark.HTxt = "";
            lossBox1.setData(null); 
        }

        #region 打印相关

        /// <summary>
        /// Draws each printed page with A6Bill from orderinfo and the full list, after goods_count
        /// has been set to the sum of goodsNumber over all items.
        /// </summary>
        private void print_inbill_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The total is reset and recomputed from the whole list on every page, so the last page
            // shows the sum of all items.
            goods_count = 0;
            for(int i=0;i < _losslist.Count ;i++)
            {
                goods_count += _losslist[i].goodsNumber;
            }
            A6Bill(e, this.orderinfo, _losslist);
        }


        #endregion

    }
}

/*
 * Drives the lookup pop-ups of a sale entry form. Typing a goods code or supplier name fills a
 * tips list at the right edge of panel1, and picking a goods row copies its name, code, supplier,
 * origin, unit and fees into the form and shows or hides the weight fields by unit. Entering the
 * origin box opens a province list; a province click loads its cities, and a city click stores
 * orginid. TipsHide runs before each pop-up opens, so earlier ones are closed first. The shared
 * boxchecking flag and TempGoodsList tie the typing handlers to the selection handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelriLio;
using ValnoVia;
using HongDB;
namespace MileDor
{
    public partial class NSaleForm : Form
    {
        #region boxEvent 数据框事件
        /// <summary>
        /// 文本框编辑事件
        /// </summary>
        /// <param name="txt"></param>
        private void sTextBox_goodscode_doTextChanged(string txt)
        {
            // Returns before anything is hidden or queried, so a code set by the selection handler
            // leaves the open list alone.
            if (boxchecking == 1) { return; }
            TipsHide();
            goodsLogTips1.Show();
            // The goods list is a fixed 280 by 550 box at the top right corner of panel1.
            goodsLogTips1.Height = 550;
            goodsLogTips1.Width = 280;
            goodsLogTips1.Location = new Point(panel1.Width - goodsLogTips1.Width, 0);
            goodsLogTips1.BringToFront();
            List<GoodsInfo> _list = new List<GoodsInfo>();
            // In login modes other than 1 no query runs, so _list stays empty rather than null and
            // an empty list is shown.
            if (TempGoodsList != null && TempGoodsList.Count > 0) { TempGoodsList.Clear(); }
            if (HongData.LoginMode == 1)
            {
                // The query uses the box's trimmed text, not the txt argument, and TempGoodsList
                // keeps the result so a selected row index can later be mapped back to its
                // GoodsInfo.
                _list = getGoods("", sTextBox_goodscode.HTxt.Trim());
                TempGoodsList = _list;
            }
            // A null result stops here; the pop-up shown above gets no new rows.
            if (_list == null)
            {
                return;
            }
            List<GoodsLog> list = new List<GoodsLog>();
            for (int i = 0; i < _list.Count; i++)
            {
                // Goods without a name are dropped; the selection handler drops the same ones so
                // row indexes still line up.
                if (string.IsNullOrEmpty(_list[i].Name))
                {
                    continue;
                }
                GoodsLog log = new GoodsLog();
                log.Name = _list[i].Name;
                log.Code = _list[i].Goods_code;
                // The goods' CityName is carried as the row's origin.
                log.Orgin = _list[i].CityName;
                log.Supplier_name = _list[i].SupplierName;
                list.Add(log);
            }
            showGoodsLog(list);
        }
        private void TipsHide()
        {
            customerTips1.Hide();
            supplierTips1.Hide();
            panel_dist.Hide();
            hongBar1.Hide();
            goodsLogTips1.Hide();
        }
        /// <summary>
        /// 显示商品列表
        /// </summary>
        /// <param name="_list"></param>
        private void showGoodsLog(List<GoodsLog> _list)
        {
            // The selection handler reads each row by the columns name, code, supplier_name and
            // orgin.
            DataTable dt = QTool.MakeTable(new GoodsLog());
            for (int i = 0; i < _list.Count; i++)
            {
                if (string.IsNullOrEmpty(_list[i].Name)) { continue; }
                dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
            }
            goodsLogTips1.setData(dt);
        }
        private void goodsLogTips1_OnItemSelect(DataRow _row, int _rindex)
        {
            // boxchecking = 1 makes the goods code and supplier text-changed handlers return
            // early, so filling those boxes here does not reopen the lookup lists; it is reset to
            // 0 before each return.
            boxchecking = 1;
            this.sTextBox_goodsname.HTxt = _row["name"].ToString();
            this.sTextBox_goodscode.HTxt = _row["code"].ToString();
            this.sTextBox_supplier.HTxt = _row["supplier_name"].ToString();
            this.sTextBox_orgin.HTxt = _row["orgin"].ToString();
            GoodsInfo info = new GoodsInfo();
            if (HongData.LoginMode == 1)
            {
                if (TempGoodsList == null)
                {
                    boxchecking = 0;
                    goodsLogTips1.Hide();
                    return;
                }
                // Only LoginMode 1 fills TempGoodsList. The list shown was built from it after
                // skipping goods with an empty Name, so they are skipped here too before _rindex
                // picks the matching GoodsInfo.
                info = TempGoodsList.FindAll(g => !string.IsNullOrEmpty(g.Name))[_rindex];
                goodsid = info.Id;
            }
            else
            {
                PosDB db = new PosDB();
                // Other login modes fetch the goods by code from the goods table, doubling quotes
                // so a code with an apostrophe stays inside the SQL literal; goodsid is not set on
                // this path.
                info = db.getData<GoodsInfo>(new GoodsInfo(), "goods", "goods_code='" + _row["code"].ToString().Replace("'", "''") + "'");
            }
            // Unit codes "0" to "3" become unit names and any other value is used unchanged; for
            // example Unit "1" gives "公斤" and the price label "元/公斤".
            string unit = info.Unit.ToString();
            switch (info.Unit)
            {
                case "0":
                    unit = "斤";
                    break;
                case "1":
                    unit = "公斤";
                    break;
                case "2":
                    unit = "件";
                    break;
                case "3":
                    unit = "袋";
                    break;
            }
            this.label_unit.Text = "元/" + unit;
            this.hLabel10.Show();
            this.hLabel11.Show();
            this.hLabel12.Show();
            this.sTextBox_bangzhong.Show();
            this.sTextBox_che.Show();
            this.sTextBox_weight.Show();
            // Weight units (公斤 and 斤) set goods_sale_type 0 and show the 税 field; every other unit
            // sets 1 and hides the 税 field and the weight boxes shown just above.
            if (unit.Trim() == "公斤")
            {
                goods_sale_type = 0;
                showShui();
            }
            else if (unit.Trim() == "斤")
            {
                goods_sale_type = 0;
                showShui();
            }
            else
            {
                goods_sale_type = 1;
                hideShui();
                this.hLabel10.Hide();
                this.hLabel11.Hide();
                this.hLabel12.Hide();
                this.sTextBox_bangzhong.Hide();
                this.sTextBox_che.Hide();
                this.sTextBox_weight.Hide();
            }
            goods_unit = unit;
            // Packing fee, weighing fee and Cut_off come from the goods record and overwrite
            // whatever the boxes held.
            this.sTextBox_bao.HTxt = info.Pack_fee.ToString();
            this.sTextBox_bang.HTxt = info.Guo_fee.ToString();
            this.sTextBox_shui.HTxt = info.Cut_off.ToString();
            // The record's origin and supplier replace the row text only when not empty; otherwise
            // orginid and supplierid keep their earlier values.
            if (!string.IsNullOrEmpty(info.CityName))
            {
                this.orginid = info.Cityid;
                this.sTextBox_orgin.HTxt = info.CityName;
            }
            if (!string.IsNullOrEmpty(info.SupplierName))
            {
                this.supplierid = info.Supplierid;
                this.sTextBox_supplier.HTxt = info.SupplierName;
            }
            if (!string.IsNullOrEmpty(info.SupplierName))
            {
                this.sTextBox_supplier.HTxt = info.SupplierName;
            }
            // With an origin known focus goes on to the buy count, otherwise to the origin box so
            // it can be chosen.
            if (!string.IsNullOrEmpty(info.CityName))
            {
                boxchecking = 0;
                this.goodsLogTips1.Hide();
                this.sTextBox_buycount.doFoucs();
            }
            else
            {
                boxchecking = 0;
                this.goodsLogTips1.Hide();
                this.sTextBox_orgin.doFoucs();
            }
        }
        private void hideShui()
        {
            this.label_shui.Hide();
            this.sTextBox_shui.Hide();
        }
        private void showShui()
        {
            this.label_shui.Show();
            this.sTextBox_shui.Show();
        }
        /// <summary>
        /// 显示省市列表
        /// </summary>
        /// <param name="_list"></param>
        /// <param name="type"></param>
        private void showProvinceList(List<CityInfo> _list, int type)
        {
            // Cities without a name are skipped.
            DataTable dt = QTool.MakeTable(new CityInfo());
            for (int i = 0; i < _list.Count; i++)
            {
                if (string.IsNullOrEmpty(_list[i].City_name)) { continue; }
                dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
            }
            // Type 0 fills the province column; any other value fills the city column.
            if (type == 0)
            {
                distTips1.setPrivinceData(dt);
            }
            else
            {
                distTips1.setCityData(dt);
            }
        }
        private void distTips1_OnItemSelect(string id, int cityid = 0)
        {
            PosDB db = new PosDB();
            List<CityInfo> _list = new List<CityInfo>();
            // GetPageList receives 30 blank CityInfo objects, a page size of 30 and page 1.
            for (int i = 0; i < 30; i++)
            {
                _list.Add(new CityInfo());
            }
            int pid;
            // A failed parse leaves pid at 0, so an unreadable id queries p_id=0 and the top-level
            // list is loaded into the city column; as an int, pid can only add a number to the
            // SQL.
            int.TryParse(id, out pid);
            string sqlwhere = ("p_id=" + pid);
            List<CityInfo> list = db.GetPageList<CityInfo>(_list, "hs_city_list", sqlwhere, 30, 1);
            showProvinceList(list, 1);
        }
        private void distTips1_OnCitySelect(string txt, int cityid = 0)
        {
            // Choosing a city stores its id and name, closes the province panel and its scroll
            // bar, and moves focus to the supplier box.
            this.orginid = cityid;
            this.sTextBox_orgin.HTxt = txt;
            panel_dist.Hide();
            hongBar1.Hide();
            this.sTextBox_supplier.Focus();
        }
        private void hongBar1_OnSetY(int y)
        {
            // The bar reports a scroll offset y, and the list is moved to it inside panel_dist.
            this.distTips1.Location = new Point(0, y);
            // For example with a parent 600 high and y = -200, 800 remains; the bar is reset when
            // that exceeds the list height minus 100, so a list under 900 high.
            if (this.distTips1.Parent.Height - this.distTips1.Location.Y > this.distTips1.Height - 100)
            {
                this.hongBar1.setData(this.panel_dist.Height, this.distTips1.Height);
            }
        }
        private void doMouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel movement is handed to the bar, which scrolls the province list through OnSetY.
            this.hongBar1.setDelta(e.Delta);
        }
        private void doMouseWheel_3(object sender, MouseEventArgs e)
        {
            // Same as above for hongBar3.
            this.hongBar3.setDelta(e.Delta);
        }
        /// <summary>
        /// 产地加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sTextBox_orgin_Enter(object sender, EventArgs e)
        {
            TipsHide();
            PosDB db = new PosDB();
            List<CityInfo> _list = new List<CityInfo>();
            for (int i = 0; i < 30; i++)
            {
                _list.Add(new CityInfo());
            }
            // p_id=0 selects the top-level entries, shown as the province column.
            string sqlwhere = ("p_id=0");
            List<CityInfo> list = db.GetPageList<CityInfo>(_list, "hs_city_list", sqlwhere, 30, 1);
            showProvinceList(list, 0);
            panel_dist.Show();
            // The panel sits at the right edge of panel1, almost its full height, with the scroll
            // bar set from the panel and list heights.
            panel_dist.Location = new Point(panel1.Width - panel_dist.Width, 0);
            distTips1.Width = panel_dist.Width;
            panel_dist.Height = panel1.Height - 5;
            hongBar1.setData(panel_dist.Height, distTips1.Height);
            distTips1.Show();
            hongBar1.Height = distTips1.Height;
            this.panel_dist.BringToFront();
            this.hongBar1.Show();
        }
        /// <summary>
        /// 供应商编辑事件
        /// </summary>
        /// <param name="txt"></param>
        private void sTextBox_supplier_doTextChanged(string txt)
        {
            // Skips the lookup while the selection handler fills the supplier box.
            if (boxchecking == 1) { return; }
            TipsHide();
            List<SupplierInfo> list = new List<SupplierInfo>();
            if (HongData.LoginMode == 1)
            {
                list = getSupplier(txt.Trim());
            }
            else
            {
                PosDB db = new PosDB();
                List<SupplierInfo> _list = new List<SupplierInfo>();
                for (int i = 0; i < 10; i++)
                {
                    _list.Add(new SupplierInfo());
                }
                // Other login modes search suppliers whose name contains the text, with quotes
                // doubled and a page of 10 rows.
                string sqlwhere = "supplier_name like '%" + txt.Trim().Replace("'", "''") + "%'";
                list = db.GetPageList<SupplierInfo>(_list, "suppliers", sqlwhere, 10, 1);
            }
            // With a null result every pop-up stays hidden, as TipsHide has already run.
            if (list == null)
            {
                return;
            }
            showSupplier(list);
            panel_dist.Hide();
            hongBar1.Hide();
            // The supplier list is a 550-high box at the top right corner of panel1, placed over
            // the closed province panel.
            supplierTips1.Location = new Point(panel1.Width - supplierTips1.Width, 0);
            supplierTips1.Height = 550;
            supplierTips1.Show();
            supplierTips1.BringToFront();
            this.sTextBox_supplier.HTxt = txt;
        }
        #endregion
    }
}

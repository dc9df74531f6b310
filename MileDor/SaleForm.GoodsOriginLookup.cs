/*
 * Handles the sale form's goods, origin and supplier input, showing a suggestion list beside the
 * fields as the user types or enters a field. Typing a goods name fills goodsLogTips1; choosing a
 * row copies its fields into the form and sets the unit, sale type and which weighing fields are
 * visible. The origin field opens a province list in panel_dist; picking a province loads its
 * cities, and picking a city stores orginid. The boxchecking flag is shared by these handlers:
 * while it is 1, the text-changed and Enter handlers return at once, so filling fields in code
 * does not reopen the lists.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using HongDB;
using System.Drawing;
using Newtonsoft.Json.Linq;
using ValnoVia;
using SelriLio;

namespace MileDor
{
    public partial class SaleForm : Form
    {
        /// <summary>
        /// 品名输入进行查询,并给提示
        /// </summary>
        /// <param name="txt"></param>
        private void sTextBox_goodscode_doTextChanged(string txt)
        {

            // Returns while a selected goods row is being copied into the form, so that filling
            // the boxes in code does not start a new search.
            if (boxchecking == 1) return;

            TipsHide();
            goodsLogTips1.Show();
            goodsLogTips1.Width = 280;
            // Pins the tip list to the right edge of panel1, at the top, and gives it the same
            // height as the customer tips.
            goodsLogTips1.Location = new Point(panel1.Width - goodsLogTips1.Width, 0);
            goodsLogTips1.Height = customerTips1.Height;
            goodsLogTips1.BringToFront();



            List<GoodsInfo> _goods = new List<GoodsInfo>();

            if (TempGoodsList != null && TempGoodsList.Count > 0)
            {
                // Empties the previous results before a new search, so a later row selection never
                // reads stale goods.
                TempGoodsList.Clear();
            }


            if (HongData.LoginMode == (int)LOGINMODE.MOD_WEBAPI)
            {
                // Only web API mode searches here; in any other mode _goods stays empty, so an
                // empty list is shown and TempGoodsList stays cleared.
                _goods = getGoods("", txt.Trim());
                TempGoodsList = _goods;
            }
            // A null result leaves the tip list open but without new rows.
            if (_goods == null) return;

            List<GoodsLog> _goodsLogs = new List<GoodsLog>();
            for (int i = 0; i < _goods.Count; i++)
            {
                // Goods without a name are dropped here, and goodsLogTips1_OnItemSelect drops the
                // same entries so that its row index still lines up.
                if (string.IsNullOrEmpty(_goods[i].Name)) continue;
                GoodsLog temp = new GoodsLog();
                temp.Name = _goods[i].Name;
                temp.Code = _goods[i].Goods_code;
                temp.Orgin = _goods[i].CityName;
                temp.Supplier_name = _goods[i].SupplierName;
                _goodsLogs.Add(temp);
            }
            // The focus goes back to the goods code box afterwards, so typing can go on while the
            // list is shown.
            showGoodsLog(_goodsLogs);

            //把焦点给回去
            sTextBox_goodscode.doFoucs();

        }

        /// <summary>
        /// 将提示界面关闭
        /// </summary>
        private void TipsHide()
        {
            // Hides all four tip lists, so at most one is on screen after a handler opens its own.
            customerTips1.Hide();
            supplierTips1.Hide();
            distTips1.Hide();
            goodsLogTips1.Hide();
        }

        /// <summary>
        /// 给提示界面添加数据
        /// </summary>
        /// <param name="_list"></param>
        private void showGoodsLog(List<GoodsLog> _list)
        {
            // Builds an empty table whose columns follow GoodsLog, then adds one row per named
            // entry; the row order is the order used by the selection index.
            DataTable source = QTool.MakeTable(new GoodsLog());
            for (int i = 0; i < _list.Count; i++)
            {
                if (string.IsNullOrEmpty(_list[i].Name)) continue;
                source.Rows.Add(QTool.EntityTable(source, _list[i]));
            }
            goodsLogTips1.setData(source);

        }

        /// <summary>
        /// 商品选择之后
        /// </summary>
        /// <param name="_row"></param>
        /// <param name="_rindex"></param>
        private void goodsLogTips1_OnItemSelect(DataRow _row, int _rindex)
        {
            // Set to 1 for the whole fill, and reset to 0 near the end, so the guarded handlers
            // ignore the text written into the boxes.
            boxchecking = 1;
            sTextBox_goodsname.HTxt = _row["name"].ToString();
            sTextBox_goodscode.HTxt = _row["code"].ToString();
            sTextBox_supplier.HTxt = _row["supplier_name"].ToString();
            sTextBox_orgin.HTxt = _row["orgin"].ToString();


            GoodsInfo _goodsinfo = new GoodsInfo();

            // In web API mode the goods come from the cached search; otherwise they are read from
            // the local goods table by the selected code, with single quotes doubled.
            if (HongData.LoginMode == (int)LOGINMODE.MOD_WEBAPI)
            {
                // TempGoodsList was filled by the last goods search, in the same order as the rows
                // shown. Entries with an empty Name were skipped when the rows were built, so they
                // are skipped here too before _rindex picks the matching GoodsInfo.
                _goodsinfo = TempGoodsList.FindAll(g => !string.IsNullOrEmpty(g.Name))[_rindex];
                goodsid = _goodsinfo.Id;
            }
            else
            {
                PosDB db = new PosDB();
                _goodsinfo = db.getData<GoodsInfo>(new GoodsInfo(),
                    "goods", "goods_code='" + _row["code"].ToString().Replace("'", "''") + "'");
            }
            //设置 单位 关于杂质的判断

            string goods_saleunit = _goodsinfo.Unit.ToString();
            // Maps the stored unit code to its label, for example "1" gives "公斤" and the price
            // label "元/公斤"; any other value is used as it stands.
            switch (_goodsinfo.Unit)
            {
                case "0": goods_saleunit = "斤"; break;
                case "1": goods_saleunit = "公斤"; break;
                case "2": goods_saleunit = "件"; break;
                case "3": goods_saleunit = "袋"; break;
                default: break;
            }
            label_unit.Text = "元/" + goods_saleunit;
            hLabel10.Show();
            hLabel11.Show();
            hLabel12.Show();
            sTextBox_bangzhong.Show();
            sTextBox_che.Show();
            sTextBox_weight.Show();
            // Weight units (公斤 or 斤) use the complex sale type and show the deduction field. Any
            // other unit, for example code "2" giving "件", uses the simple type and hides the
            // weight, scale and vehicle fields.
            if (goods_saleunit.Trim() == "公斤")
            {
                goods_sale_type = (int)SALESTYPE.SALE_COMPLEX;
                showShui();
            }
            else if (goods_saleunit.Trim() == "斤")
            {
                goods_sale_type = (int)SALESTYPE.SALE_COMPLEX;
                showShui();
            }
            else
            {
                goods_sale_type = (int)SALESTYPE.SALE_SIMPLE;
                hideShui();
                hLabel10.Hide();
                hLabel11.Hide();
                hLabel12.Hide();
                sTextBox_bangzhong.Hide();
                sTextBox_che.Hide();
                sTextBox_weight.Hide();
            }
            goods_unit = goods_saleunit;

            // Pack fee, scale fee and deduction come from the goods record and overwrite whatever
            // the user had typed.
            sTextBox_bao.HTxt = _goodsinfo.Pack_fee.ToString();
            sTextBox_bang.HTxt = _goodsinfo.Guo_fee.ToString();
            sTextBox_shui.HTxt = _goodsinfo.Cut_off.ToString();
            // Origin and supplier ids are only replaced when the goods record names them;
            // otherwise the ids from earlier choices stay.
            if (!string.IsNullOrEmpty(_goodsinfo.CityName))
            {
                orginid = _goodsinfo.Cityid;
                sTextBox_orgin.HTxt = _goodsinfo.CityName;
            }

            if (!string.IsNullOrEmpty(_goodsinfo.SupplierName))
            {
                supplierid = _goodsinfo.Supplierid;
                sTextBox_supplier.HTxt = _goodsinfo.SupplierName;
            }


            if (!string.IsNullOrEmpty(_goodsinfo.CityName))
            {
                sTextBox_orgin.HTxt = _goodsinfo.CityName;
            }

            if (!string.IsNullOrEmpty(_goodsinfo.SupplierName))
            {
                sTextBox_supplier.HTxt = _goodsinfo.SupplierName;
            }


            // Clears the guard only after every box is filled, then closes the list and moves
            // focus to the name box.
            boxchecking = 0;
            goodsLogTips1.Hide();
            sTextBox_goodsname.Focus();

        }

        /// <summary>
        /// 隐藏扣杂
        /// </summary>
        private void hideShui()
        {
            label_shui.Hide();
            sTextBox_shui.Hide();

        }
        /// <summary>
        /// 显示扣杂
        /// </summary>
        private void showShui()
        {
            label_shui.Show();
            sTextBox_shui.Show();
        }

        #region 地区逻辑

        /// <summary>
        /// 显示省列表
        /// </summary>
        /// <param name="_list"></param>
        /// <param name="type">0为省列表，1为城市列表</param>
        private void showProvinceList(List<CityInfo> _list, int type)
        {
            // Rows without a city name are skipped. The type value chooses whether the table fills
            // the province column or the city column of distTips1.
            DataTable source = QTool.MakeTable(new CityInfo());
            for (int i = 0; i < _list.Count; i++)
            {
                if (string.IsNullOrEmpty(_list[i].City_name)) continue;
                source.Rows.Add(QTool.EntityTable(source, _list[i]));
            }
            if (type == 0)
                distTips1.setPrivinceData(source);
            else
                distTips1.setCityData(source);
        }

        /// <summary>
        /// 选择省份操作
        /// </summary>
        /// <param name="id"></param>
        private void distTips1_OnItemSelect(string id, int cityid = 0)
        {
            PosDB db = new PosDB();
            List<CityInfo> _list = new List<CityInfo>();
            // GetPageList is given 30 blank CityInfo objects, matching the page size of 30 on page
            // 1, so at most one page of cities is loaded.
            for (int i = 0; i < 30; i++)
            {
                _list.Add(new CityInfo());
            }
            int provinceId;
            // A non-numeric id leaves provinceId at 0, and the filter p_id=0 then loads the
            // province list again instead of a city list.
            int.TryParse(id, out provinceId);
            string where = "p_id=" + provinceId;
            List<CityInfo> list = db.GetPageList<CityInfo>(_list, "hs_city_list", where, 30, 1);
            showProvinceList(list, 1);
        }

        /// <summary>
        /// 选择城市之后
        /// </summary>
        /// <param name="txt"></param>
        private void distTips1_OnCitySelect(string txt, int cityid = 0)
        {
            // Stores the chosen city id for the sale, closes the area panel and its scroll bar,
            // and moves on to the supplier field.
            orginid = cityid;
            sTextBox_orgin.HTxt = txt;
            panel_dist.Hide();
            hongBar1.Hide();
            sTextBox_supplier.Focus();
        }


        private void hongBar1_OnSetY(int y)
        {
            distTips1.Location = new Point(0, y);

            // Resets the scroll bar when the space below the list's new top exceeds its height
            // less 100. For example, a parent 600 high, Y at -200 and a list 700 high give 800 >
            // 600, so the bar is reset.
            if (distTips1.Parent.Height - distTips1.Location.Y > distTips1.Height - 100)
            {
                hongBar1.setData(panel_dist.Height, distTips1.Height);
            }
        }

        private void doMouseWheel(object sender, MouseEventArgs e)
        {
            // Passes the wheel delta to the area panel's scroll bar; doMouseWheel_3 does the same
            // for hongBar3.
            hongBar1.setDelta(e.Delta);
        }
        private void doMouseWheel_3(object sender, MouseEventArgs e)
        {
            hongBar3.setDelta(e.Delta);
        }

        //点击产地操作
        private void sTextBox_orgin_Enter(object sender, EventArgs e)
        {

            if (boxchecking == 1)
            {

                return;
            }
            TipsHide();
            PosDB db = new PosDB();
            List<CityInfo> _list = new List<CityInfo>();
            for (int i = 0; i < 30; i++)
            {
                _list.Add(new CityInfo());
            }
            // p_id=0 selects the top-level provinces, again limited to one page of 30.
            string where = "p_id=0";
            List<CityInfo> list = db.GetPageList<CityInfo>(_list, "hs_city_list", where, 30, 1);
            showProvinceList(list, 0);
            panel_dist.Show();
            panel_dist.Location = new Point(panel1.Width - panel_dist.Width, 0);
            distTips1.Width = panel_dist.Width;
            // The panel sits at the right edge of panel1 and is 5 pixels shorter than it. The bar
            // is sized from the panel and the list before both are shown.
            panel_dist.Height = panel1.Height-5;
            hongBar1.setData(panel_dist.Height, distTips1.Height);
            distTips1.Show();
            hongBar1.Height = distTips1.Height;
            panel_dist.BringToFront();
            hongBar1.Show();

        }
        #endregion


        #region 供应户逻辑
        /// <summary>
        /// 销售的提示显示供货人提示
        /// </summary>
        /// <param name="txt"></param>
        private void sTextBox_supplier_doTextChanged(string txt)
        {

            // Skipped while a goods row is being filled in, since that fill writes the supplier
            // name.
            if (boxchecking == 1) return;


            TipsHide();
            List<SupplierInfo> _list = new List<SupplierInfo>();

            if (HongData.LoginMode == (int)LOGINMODE.MOD_WEBAPI)
            {
                _list = getSupplier(txt.Trim());
            }
            else
            {
                PosDB db = new PosDB();
                List<SupplierInfo> list = new List<SupplierInfo>();
                for (int i = 0; i < 10; i++)
                {
                    list.Add(new SupplierInfo());
                }
                // Outside web API mode, matches any supplier whose name contains the trimmed text,
                // with single quotes doubled, and returns at most 10 rows.
                string where = "supplier_name like '%" + txt.Trim().Replace("'", "''") + "%'";
                _list = db.GetPageList<SupplierInfo>(list, "suppliers", where, 10, 1);

            }
            // A null result leaves every tip list hidden, because TipsHide has already run.
            if (_list == null) return;
            showSupplier(_list);

            // Closes the area panel so the supplier list is the only one on the right of panel1.
            // The typed text is then written back into the box.
            panel_dist.Hide();
            hongBar1.Hide();
            supplierTips1.Location = new Point(panel1.Width - supplierTips1.Width, 0);
            supplierTips1.Height = panel1.Height;
            supplierTips1.Show();

            supplierTips1.BringToFront();
            sTextBox_supplier.HTxt = txt;

        }
        #endregion
    }
}

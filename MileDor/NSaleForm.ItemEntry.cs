/*
 * Handles entering one line of a sale on this form. It checks that a supplier and goods are
 * chosen, reads the text boxes into an OrderItemInfo, computes its subtotal and a calculation
 * remark by sale type, and then adds it to `_list` or replaces a row there. After each change,
 * showList rebuilds the grid, and the form refreshes its totals. Picking a grid row either deletes
 * it or loads it back into the boxes, setting list_id so the next submit overwrites that row.
 * GoodsClear resets the shared ids to -1 and list_id to -1 between entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TorvaniaDB;
using SelriLio;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MileDor
{
    public partial class NSaleForm : Form
    {
        #region Loading
       
        private string getOrgin(int id)
        {
            PosDB pb = new PosDB();
            // The int id is concatenated into the city_id filter on hs_city_list, and the row's
            // City_name is returned.
            CityInfo city = pb.getData<CityInfo>(new CityInfo(), "hs_city_list", "city_id=" + id.ToString());
            return city.City_name;
        }
        private string getSupplierName(int id)
        {
            Hashtable ht = new Hashtable();
            ht.Add("userId", TorvaniaData.LoginID);
            ht.Add("sessionId", TorvaniaData.SessionId);
            ht.Add("sessionType", "1");
            List<FormItemModel> lst = new List<FormItemModel>();
            FormItemModel fm = new FormItemModel();
            fm.Key = "supplierId";
            fm.Value = id.ToString();
            lst.Add(fm);
            // GET request carrying supplierId as a form item plus the login id, session id and
            // session type in the hashtable.
            string s = TorvaniaData.Http(TorvaniaData.RootURL + "/api/supplier/getSupplier", lst, "GET", ht);
            dynamic jobj = JsonConvert.DeserializeObject<dynamic>(s);
            int code = jobj.code;
            List<SupplierInfo> infos = new List<SupplierInfo>();
            // Any code other than 10000, or a null data node, gives an empty name instead of an
            // error.
            if (code != 10000)
            {
                return "";
            }
            if (jobj.data == null)
            {
                return "";
            }
            return jobj.data.supplierName.ToString();
        }
        #endregion


       

        private void SaleForm_SizeChanged(object sender, EventArgs e)
        {
            // Centers the title horizontally within panel1 and keeps its vertical position.
            int x = (panel1.Width - label_title.Width) / 2;
            label_title.Location = new Point(x, label_title.Location.Y);
        }

      
        private void saleBox1_Load(object sender, EventArgs e)
        {

        }

        private void pButton2_Click(object sender, EventArgs e)
        {
            addIteminfo();
        }
        /// <summary>
        /// 提交录入
        /// </summary>
        private void addIteminfo()
        {
            // GoodsClear sets supplierid and goodsid to -1, so submitting is blocked until both
            // have been picked again.
            if (supplierid <= 0)
            {
                TorvaniaData.ShowBox("请选择供应商");
                return;
            }
            if (goodsid <= 0)
            {
                TorvaniaData.ShowBox("请选择商品");
                return;
            }
            OrderItemInfo item = new OrderItemInfo();
            item.Id = goodsid;
            item.Supplier_id = supplierid;
            item.Origin_id = orginid;
            item.Goods_code = sTextBox_goodscode.HTxt;
            item.Goods_name = sTextBox_goodsname.HTxt;
            item.Origin = TorvaniaData.ShortString(sTextBox_orgin.HTxt);
            // ToFloat maps an empty or non-numeric box to 0, so blank fields count as zero in the
            // sums below.
            item.Jian_count = ToFloat(sTextBox_buycount.HTxt);
            item.Supplier_name = sTextBox_supplier.HTxt;
            item.Cut_off = ToFloat(sTextBox_shui.HTxt);
            item.Weight = ToFloat(sTextBox_weight.HTxt);
            item.Pack_fee = ToFloat(sTextBox_bao.HTxt);
            item.All_weight = ToFloat(sTextBox_bangzhong.HTxt);
            item.Guo_fee = ToFloat(sTextBox_bang.HTxt);
            item.Che_weight = ToFloat(sTextBox_che.HTxt);
            item.Price = ToFloat(sTextBox_price.HTxt);
            item.Unit = goods_unit;
            item.Goods_id = goodsid;

            // Type 1 is piece-based and is chosen for any unit other than 公斤 or 斤. Each part is
            // rounded separately with Math.Round(x, 0), which rounds halves to even. Example: 3
            // pieces at price 12, pack fee 2 and scale fee 1 give 36 + 6 + 3 = 45 and the remark
            // "3+6+12*3".
            if (goods_sale_type == 1)
            {
                float b = item.Guo_fee;
                float c = item.Pack_fee;
                item.Sub_total = (int)Math.Round(item.Jian_count * item.Price, 0)
                                + (int)Math.Round(item.Pack_fee * item.Jian_count, 0)
                                + (int)Math.Round(item.Guo_fee * item.Jian_count, 0);
                string part2 = ((int)Math.Round(item.Guo_fee * item.Jian_count,MidpointRounding.AwayFromZero)).ToString();
                string part3 = ((int)Math.Round(item.Pack_fee * item.Jian_count,0)).ToString();
                item.Calremark = part2 + "+" + part3 + "+" + item.Price.ToString() + "*" + item.Jian_count.ToString();

                // Truncation happens only after Sub_total is computed. The subtotal uses the
                // fractional fees, but the stored fee keeps only its whole part, so 1.5 is saved
                // as 1. Weight is zeroed because piece goods are not weighed.
                item.Guo_fee = (int)b;
                item.Pack_fee = (int)c;
                item.Weight = 0;


            }
            else
            {
                float b = item.Guo_fee;
                float c = item.Pack_fee;
                // Weight-based pricing. Weight times price is rounded away from zero, the scale
                // fee is charged per 100 weight units and rounded up, and the pack fee per piece
                // is rounded up. Example: weight 250, price 4, scale fee 2, pack fee 1 and 3
                // pieces give 1000 + 5 + 3 = 1008 and the remark "5+3+4*250".
                item.Sub_total = (int)Math.Round(item.Weight * item.Price,MidpointRounding.AwayFromZero)
                               + (int)Math.Ceiling(item.Guo_fee * item.Weight / 100)
                               + (int)Math.Ceiling(item.Pack_fee * item.Jian_count);
                string part2 = ((int)Math.Round(item.Guo_fee * item.Weight / 100,MidpointRounding.AwayFromZero)).ToString();
                string part3 = ((int)Math.Round(item.Pack_fee * item.Jian_count,MidpointRounding.AwayFromZero)).ToString();
                item.Calremark = part2 + "+" + part3 + "+" + item.Price.ToString() + "*" + item.Weight.ToString();

                item.Guo_fee = (int)b;
                item.Pack_fee = (int)c;
                
            }

            // A zero or negative subtotal rejects the item but leaves the boxes filled so the user
            // can correct them.
            if (item.Sub_total <= 0)
            {
                TorvaniaData.ShowBox("金额不能为0");
                return;
            }
            // -1 means a new entry. Any other value is the grid index set by
            // saleBox1_OnItemSelect, and that row is overwritten in place.
            if (list_id == -1)
            {
                this._list.Add(item);
            }
            else
            {
                item.Id = goodsid;
                this._list[list_id] = item;
            }
            // Clearing first resets list_id and the ids for the next entry. The grid, the tax
            // display and the total are then recomputed from the updated list.
            GoodsClear();
            showList(this._list);
            showShui();
            calTotalQian();
            this.sTextBox_goodscode.Focus();
        }

        /// <summary>
        /// Uses the current culture's number format. Any exception, including a null string, yields
        /// 0.
        /// </summary>
        private float ToFloat(string txt)
        {
            try
            {
                return float.Parse(txt);
            }
            catch
            {
                return 0.0f;
            }
        }
        /// <summary>
        /// Same fallback as ToFloat, but for integers: unparsable or null text gives 0.
        /// </summary>
        private int ToInt(string txt)
        {
            try
            {
                return int.Parse(txt);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// 清空录入
        /// </summary>
        private void GoodsClear()
        {
            // Held at 1 while the boxes are emptied and set back to 0 at the end, the same
            // bracketing saleBox1_OnItemSelect uses while filling them.
            boxchecking = 1;
            // A list_id of -1 puts the form back in add mode. The ids of -1 are what addIteminfo
            // treats as "not selected".
            list_id = -1;
            orginid = -1;
            supplierid = -1;
            goodsid = -1;
            this.sTextBox_orgin.HTxt = "";
            this.sTextBox_goodscode.HTxt = "";
            this.sTextBox_goodsname.HTxt = "";
            this.sTextBox_bangzhong.HTxt = "";
            this.sTextBox_bang.HTxt = "";
            this.sTextBox_shui.HTxt = "";
            this.sTextBox_supplier.HTxt = "";
            this.sTextBox_weight.HTxt = "";
            this.sTextBox_che.HTxt = "";
            this.sTextBox_price.HTxt = "";
            this.sTextBox_buycount.HTxt = "";
            this.sTextBox_bao.HTxt = "";
            goodsLogTips1.Hide();
            supplierTips1.Hide();
            boxchecking = 0;
            // The button label returns to add mode, matching list_id = -1.
            this.pButton2.HText = "添加";
        }
        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label30_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 更新商品列表
        /// </summary>
        /// <param name="_list"></param>
        private void showList(List<OrderItemInfo> _list)
        {
            // Columns come from OrderItemInfo. Items with an empty Goods_name are left out of both
            // the grid and the sum.
            DataTable dt = QTool.MakeTable(new OrderItemInfo());
            float xiaoji = 0;
            for (int i = 0; i < _list.Count; i++)
            {
                if (string.IsNullOrEmpty(_list[i].Goods_name))
                {
                    continue;
                }

                xiaoji += _list[i].Sub_total;
                dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
            }
            upmath = 0;
            // The goods total is rounded to a whole amount before it is shown. upmath is reset on
            // every rebuild.
            xiaoji = (float)Math.Round(xiaoji);
            this.saleBar1.setGoodsMoney(xiaoji);
            this.saleBox1.setData(dt);
        }
        #region SendKeyEvent
        /// <summary>
        /// 客户选择触发
        /// </summary>
        public void doCustomerNext()
        {
            customerTips1.doSelect();
        }
        /// <summary>
        /// 供应商选择触发
        /// </summary>
        public void doSupplierNext()
        {
            supplierTips1.doSelect();
            // After the supplier tip confirms its selection, the simulated TAB moves focus to the
            // next input.
            SendKeys.Send("{TAB}");
        }
        /// <summary>
        /// 正常下一个触发
        /// </summary>
        public void doNext()
        {
            SendKeys.Send("{TAB}");
        }
        /// <summary>
        /// 价格控件默认下一个
        /// </summary>
        public void doPriceSubmit()
        {
        }
        /// <summary>
        /// 商品名称控件 正常下一个
        /// </summary>
        private void dogoodsNameNext()
        {
            goodsLogTips1.doSelect();
            SendKeys.Send("{TAB}");
        }
        #endregion


        private void saleBox1_OnItemSelect(string id, int etype)
        {
            // id is the row's index in `_list` as text; non-numeric text makes int.Parse throw.
            // etype 1 means delete; any other value loads the row for editing.
            int _id = int.Parse(id);
            this.list_id = _id;
            if (etype == 1)
            {
                // Removing shifts later indexes, so the grid is rebuilt from the list. GoodsClear
                // then discards the list_id just set.
                this._list.RemoveAt(_id);
                this.showList(_list);
                GoodsClear();
                return;
            }
            //临时禁用提示 SendKey 事件
            boxchecking = 1;
            OrderItemInfo model = this._list[_id];
            this.sTextBox_goodsname.HTxt = model.Goods_name;
            this.sTextBox_goodscode.HTxt = model.Goods_code;
            this.sTextBox_price.HTxt = model.Price.ToString();
            this.sTextBox_supplier.HTxt = model.Supplier_name;
            this.supplierid = model.Supplier_id;
            this.orginid = model.Origin_id;
            this.goodsid = model.Goods_id;
            this.sTextBox_orgin.HTxt = model.Origin;
            this.sTextBox_buycount.HTxt = model.Jian_count.ToString();
            
            string unit = model.Unit;
            goods_unit = unit;
            // Both 公斤 and 斤 select weight-based type 0 and show the weight fields. Every other
            // unit selects type 1 and hides them.
            if (unit.Trim() == "公斤")
            {
                goods_sale_type = 0;
                showShui();
                this.hLabel10.Show();
                this.hLabel11.Show();
                this.hLabel12.Show();
                this.sTextBox_bangzhong.Show();
                this.sTextBox_che.Show();
                this.sTextBox_weight.Show();
            }
            else if (unit.Trim() == "斤")
            {
                goods_sale_type = 0;
                showShui();
                this.hLabel10.Show();
                this.hLabel11.Show();
                this.hLabel12.Show();
                this.sTextBox_bangzhong.Show();
                this.sTextBox_che.Show();
                this.sTextBox_weight.Show();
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
            // These boxes are filled even when hidden, so a resubmit reads them back. For piece
            // goods Weight is already 0 from addIteminfo.
            this.sTextBox_bangzhong.HTxt = model.All_weight.ToString(); ;
            this.sTextBox_che.HTxt = model.Che_weight.ToString(); ;
            this.sTextBox_weight.HTxt = model.Weight.ToString(); ;
            label_unit.Text = "元/" + unit;
            this.sTextBox_shui.HTxt = model.Cut_off.ToString(); ;
            this.sTextBox_bao.HTxt = model.Pack_fee.ToString(); ;
            this.sTextBox_bang.HTxt = model.Guo_fee.ToString(); ;
            // The label switches to edit mode; the next addIteminfo replaces `_list[list_id]`
            // instead of appending.
            this.pButton2.HText = "修改";
            this.supplierTips1.Hide();
            boxchecking = 0;
        }

        private void supplierTips1_Load(object sender, EventArgs e)
        {

        }

    }
}

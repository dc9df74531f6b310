/*
 * Builds and edits the sale form's in-memory list of order lines, and looks up a city name and the
 * shop's customers. pButton2_Click reads the entry boxes into an OrderItemInfo, prices it by sale
 * type, then appends it or replaces the entry at list_id. saleBox1_OnItemSelect deletes a row, or
 * loads it back into the boxes and sets list_id so the next click overwrites it. GoodsClear resets
 * list_id and the selected ids to -1 and empties the boxes, and showList redraws the grid and the
 * goods total after each change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using HongDB;
using SelriLio;
using System.Collections;
using System.Drawing;
using Newtonsoft.Json;
namespace MileDor
{
    public partial class SaleForm : Form
    {
        /// <summary>
        /// Reads one CityInfo row from hs_city_list whose city_id equals id, with the id joined
        /// into the condition text, and returns its City_name.
        /// </summary>
        private String getOrgin(int id)
        {
            PosDB db = new PosDB();
            CityInfo ci = db.getData<CityInfo>(new CityInfo(), "hs_city_list", "city_id=" + id);
            return ci.City_name;
        }

        private void SaleForm_SizeChanged(object sender, EventArgs e)
        {
            // Centres the title in panel1; for example, a panel 800 wide and a label 200 wide
            // place the label at x = 300.
            int l = (panel1.Width - label_title.Width) / 2;
            label_title.Location = new Point(l, label_title.Location.Y);
        }
        private void saleBox1_Load(object sender, EventArgs e)
        {

        }

        private void pButton2_Click(object sender, EventArgs e)
        {
            // Both ids must be positive, and GoodsClear sets them to -1, so a supplier and a goods
            // item must be picked again before each new line can be saved.
            if (supplierid <= 0)
            {
                HongData.ShowBox("请选择供应商");
                return;
            }
            if (goodsid <= 0)
            {
                HongData.ShowBox("请选择商品");
                return;
            }
            OrderItemInfo oi = new OrderItemInfo();
            oi.Id = goodsid;
            oi.Supplier_id = supplierid;
            oi.Origin_id = orginid;
            oi.Goods_code = sTextBox_goodscode.HTxt;
            oi.Goods_name = sTextBox_goodsname.HTxt;
            oi.Origin = sTextBox_orgin.HTxt;
            // ToFloat turns empty or unparsable text into 0, so a blank box counts as zero.
            oi.Jian_count = ToFloat(sTextBox_buycount.HTxt);
            oi.Supplier_name = sTextBox_supplier.HTxt;
            oi.Cut_off = ToFloat(sTextBox_shui.HTxt);
            oi.Weight = ToFloat(sTextBox_weight.HTxt);
            oi.Pack_fee = ToFloat(sTextBox_bao.HTxt);
            oi.All_weight = ToFloat(sTextBox_bangzhong.HTxt);
            oi.Guo_fee = ToFloat(sTextBox_bang.HTxt);
            oi.Che_weight = ToFloat(sTextBox_che.HTxt);
            oi.Price = ToFloat(sTextBox_price.HTxt);
            oi.Unit = goods_unit;
            oi.Goods_id = goodsid;
            // Sale type 1 prices per piece: count × price + ceil(pack fee × count). For example,
            // count 3, price 10 and pack fee 1.5 give 30 + ceil(4.5) = 35, with the remark
            // "5+10*3"; the weight is stored as 0.
            if(goods_sale_type == 1)
            {
                float gf = oi.Guo_fee;
                float bf = oi.Pack_fee;
                int pf = (int)(Math.Ceiling(oi.Pack_fee * oi.Jian_count));
                
                oi.Sub_total = oi.Jian_count * oi.Price + (int)Math.Ceiling( oi.Pack_fee * oi.Jian_count);
                oi.Calremark = pf+ "+" + oi.Price + "*" + oi.Jian_count;
                // The fees are stored cut to whole numbers only after the subtotal has used their
                // fractional values, so 1.5 is saved as 1.
                oi.Guo_fee = (int)gf;
                oi.Pack_fee = (int)bf;
                oi.Weight = 0;
            }
            else
            {
                // Other sale types price by weight: weight × price + ceil(Guo_fee × weight / 100)
                // + ceil(pack fee × count). For example, weight 250, price 2, Guo_fee 1, count 4
                // and pack fee 0.5 give 500 + 3 + 2 = 505, with the remark "3+2+2*250".
                float gf = oi.Guo_fee;
                float bf = oi.Pack_fee;
                int gps = (int)(Math.Ceiling(oi.Guo_fee * oi.Weight / 100));
                int pf = (int)(Math.Ceiling(oi.Pack_fee * oi.Jian_count));
                oi.Sub_total = oi.Weight * oi.Price + (int)(Math.Ceiling(oi.Guo_fee*oi.Weight/100)) + (int)(Math.Ceiling(oi.Pack_fee * oi.Jian_count));
                oi.Calremark = gps+ "+" + pf+ "+" + oi.Price + "*" + oi.Weight;
                oi.Guo_fee = (int)gf;
                oi.Pack_fee = (int)bf;
            }
            
            // Lines whose subtotal is zero or negative are refused, for example when the price or
            // the count is blank.
            if (oi.Sub_total <= 0)
            {
                HongData.ShowBox("金额不能为0");
                return;
            }
            // A list_id of -1 marks a new line. Any other value is the row index set by
            // saleBox1_OnItemSelect, and the line replaces that entry and takes that index as its
            // Id.
            if(list_id == -1){
                _list.Add(oi);
            }
            else
            {
                oi.Id = list_id;
                _list[list_id] = oi;
            }
            // Clearing after the save resets list_id, so the next click adds a new line instead of
            // overwriting the one just edited.
            GoodsClear();
            showList(_list);
            showShui(); 
        }
        private float ToFloat(String txt)
        {
            float f = 0;
            try
            {
                f = float.Parse(txt);
                return f;
            }
            catch
            {
                return f;
            }
        }
        /// <summary>
        /// Works like ToFloat: any text that int.Parse rejects gives 0.
        /// </summary>
        private int ToInt(String txt)
        {
            int f = 0;
            try
            {
                f = int.Parse(txt);
                return f;
            }
            catch
            {
                return f;
            }
        }
        private void GoodsClear()
        {
            // -1 is the "nothing selected" value that pButton2_Click checks for.
            list_id = -1;
            orginid = -1;
            supplierid = -1;
            goodsid = -1;
            sTextBox_orgin.HTxt = "";
            sTextBox_goodscode.HTxt = "";
            sTextBox_goodsname.HTxt = "";
            sTextBox_bangzhong.HTxt = "";
            sTextBox_bang.HTxt = "";
            sTextBox_shui.HTxt = "";
            sTextBox_supplier.HTxt = "";
            sTextBox_weight.HTxt = "";
            sTextBox_che.HTxt = "";
            sTextBox_price.HTxt = "";
            sTextBox_buycount.HTxt = "";
            sTextBox_bao.HTxt = "";
            goodsLogTips1.Hide();
            supplierTips1.Hide();
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label30_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Entries with an empty Goods_name are left out of both the grid and the total. The total
        /// is rounded with Math.Round's default rounding to even, so 35.4 + 505 = 540.4 shows as
        /// 540.
        /// </summary>
        private void showList(List<OrderItemInfo> _list)
        {
            DataTable dt = QTool.MakeTable(new OrderItemInfo());
            float total = 0;
            for (int i = 0; i < _list.Count; i++)
            {
                if (String.IsNullOrEmpty(_list[i].Goods_name))
                {
                    continue;
                }
                total += _list[i].Sub_total;
                dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
            }
            // upmath is reset to 0 each time the list is redrawn.
            upmath = 0;
            total = (float)Math.Round(total);
            saleBar1.setGoodsMoney(total);
            saleBox1.setData(dt);

        }

        /// <summary>
        /// doNext and codeDoNext both move focus to the next control by sending a Tab keystroke.
        /// </summary>
        public void doNext()
        {
            SendKeys.Send("{TAB}");
        }
        public void codeDoNext()
        {
            SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// id is the row's index in _list, given as text. An etype of 1 deletes the row, and any
        /// other value loads the row for editing.
        /// </summary>
        private void saleBox1_OnItemSelect(string id, int etype)
        {
            int itag = int.Parse(id);
            list_id = itag;
            if (etype == 1)
            {
                // Removing the row shifts the index of every later row, so the grid is rebuilt at
                // once to keep grid indices matching _list.
                _list.RemoveAt(itag);
                list_id = -1;
                showList(_list);
            }
            else
            {
                OrderItemInfo oi = _list[itag];
                // boxchecking stays at 1 while the boxes are filled from the stored line, and is
                // set back to 0 when filling is done.
                boxchecking = 1;
                sTextBox_goodsname.HTxt = oi.Goods_name;
                sTextBox_goodscode.HTxt = oi.Goods_code;
                sTextBox_price.HTxt = oi.Price.ToString();
                sTextBox_supplier.HTxt = oi.Supplier_name;
                supplierid = oi.Supplier_id;
                goodsid = oi.Goods_id;
                orginid = oi.Origin_id;
                sTextBox_orgin.HTxt = oi.Origin;
                sTextBox_buycount.HTxt = oi.Jian_count.ToString();
                sTextBox_bangzhong.HTxt = oi.All_weight.ToString();
                sTextBox_che.HTxt = oi.Che_weight.ToString();
                sTextBox_weight.HTxt = oi.Weight.ToString();
                sTextBox_shui.HTxt = oi.Cut_off.ToString();
                sTextBox_bao.HTxt = oi.Pack_fee.ToString();
                sTextBox_bang.HTxt = oi.Guo_fee.ToString();
                // The button caption changes to show edit mode. list_id keeps itag, so the next
                // pButton2_Click replaces this row.
                pButton2.HText = "修改";
                supplierTips1.Hide();
                boxchecking = 0;
            }
            
        }

        private void supplierTips1_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Sends a GET to listShopCustomer with the login and session ids as headers, plus the shop
        /// id and customerStatus 1. The name and customer code are added as filters only when they
        /// are not empty.
        /// </summary>
        public List<CustomerInfo> getCustomer(String name,String shopcode)
{
    Hashtable ht = new Hashtable();
    ht.Add("userId", HongData.LoginID);
    ht.Add("sessionId", HongData.SessionId);
    ht.Add("sessionType", "1");
    List<FormItemModel> list = new List<FormItemModel>();
    FormItemModel fm = new FormItemModel();
    fm.Key = "shopId";
    fm.Value = HongData.ShopId+"";
    list.Add(fm);
    if (!string.IsNullOrEmpty(name))
    {
        FormItemModel fm2 = new FormItemModel();
        fm2.Key = "customerName";
        fm2.Value = name;
        list.Add(fm2);                        
    }
    if (!string.IsNullOrEmpty(shopcode))
    {
        FormItemModel fm2 = new FormItemModel();
        fm2.Key = "customerSn";
        fm2.Value = shopcode;
        list.Add(fm2);
    }
    FormItemModel fm3 = new FormItemModel();
    fm3.Key = "customerStatus";
    fm3.Value = "1";
    list.Add(fm3);
    
    string s = HongData.Http(HongData.RootURL+ "/api/customer/listShopCustomer", list,"GET" ,ht);
    dynamic dataObj = JsonConvert.DeserializeObject<object>(s);
    int code = dataObj.code;
    List<CustomerInfo> CList = new List<CustomerInfo>();
    // Any response code other than 10000 returns null rather than an empty list, so callers must
    // tell a failure apart from a shop with no matching customers.
    if (code != 10000)
    {
        return null;
    }
    var data = dataObj.data;
    int count = data.Count;
    // Each element of the data array is mapped to a CustomerInfo with only its id, name and
    // customer number set.
    for (int i = 0; i < count; i++)
    {
                CustomerInfo vi = new CustomerInfo();

                vi.Id = data[i].customerId;
        vi.Customer_name = data[i].customerName;
                vi.Customer_number = data[i].customerSn;
                CList.Add(vi);
            }
            return CList;
        }

    }
}

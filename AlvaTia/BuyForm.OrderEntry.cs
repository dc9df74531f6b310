/*
 * Handles the order-entry side of the purchase form: typing a supplier or goods code fills a
 * suggestion list, and price, count and weight keep the money box up to date. Data comes from a
 * web service when HongData.LoginMode is 1 and from local PosDB tables otherwise. An origin picker
 * walks the hs_city_list hierarchy inside a scrolled panel. Saving turns the item list _list into
 * a remote consignment or local order rows, and up to four uploaded images are gathered into
 * imagestr. The checking flag, _list, supplier_id, originid, imageindex and imagestr are shared by
 * all these handlers, and ClearBox resets them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Newtonsoft.Json;
using SelriLio;
using HongDB;

namespace AlvaTia
{
    public partial class BuyForm : Form, IgetActoionCommand
    {
        private void sTextBox_suppliercode_doTextChanged(string txt)
        {
            // While ClearBox is resetting the fields, checking is 1, so the text changes it causes
            // do not open the suggestion list.
            if(checking == 1)
            {
                return;
            }

            List<SupplierInfo> _list = new List<SupplierInfo>();
            // Mode 1 asks the web service for matches. Any other mode runs a LIKE query on the
            // local suppliers table.
            if (HongData.LoginMode == 1)
            {
                _list = getWebSuppliers("", txt.Trim());
            }
            else
            {
                PosDB posdb = new PosDB();
                List<SupplierInfo> list = new List<SupplierInfo>();
                for (int i = 0; i < 10; i++)
                {
                    list.Add(new SupplierInfo());
                }
                // Doubling each single quote keeps the typed text inside the quoted LIKE pattern.
                // For example, O'K becomes supplier_code like '%O''K%'.
                string qwh = "supplier_code like '%" + txt.Trim().Replace("'", "''") + "%'";
                // Asks for page 1 with a page size of 10. The call also receives the ten blank
                // SupplierInfo objects built just above.
                _list = posdb.GetPageList<SupplierInfo>(list, "suppliers", qwh, 10, 1);
            }
            showSupplier(_list);
            // Only one popup is visible at a time: the supplier list is shown and the origin
            // panel, its scroll bar and the goods list are hidden.
            supplierTips1.Show();
            panel_dist.Hide();
            hongBar1.Hide();
            goodsTips1.Hide();
            supplierTips1.BringToFront();
        }

        private void sTextBox_goodscode_doTextChanged(string txt)
        {
            // This follows the same checking guard and web/local split as the supplier lookup, but
            // it reads the goods table.
            if(checking == 1)
            {
                return;
            }

            List<GoodsInfo> _list = new List<GoodsInfo>();

            if (HongData.LoginMode == 1)
            {
                _list = getWebGoods("", txt.Trim());
            }
            else
            {
                PosDB posdb = new PosDB();
                List<GoodsInfo> list = new List<GoodsInfo>();
                for (int i = 0; i < 10; i++)
                {
                    list.Add(new GoodsInfo());
                }
                string qwh = "goods_code like '%" + txt.Trim().Replace("'", "''") + "%'";
                _list = posdb.GetPageList<GoodsInfo>(list, "goods", qwh, 10, 1);
            }
            showGoods(_list);
            // The goods list reuses the position and size of the supplier list, so both popups
            // take up the same spot.
            goodsTips1.Location = supplierTips1.Location;
            goodsTips1.Show();
            goodsTips1.Size = supplierTips1.Size;
            supplierTips1.Hide();
        }

        private void sTextBox_price_doTextChanged(string txt)
        {
            try
            {
                // For the two weight units named here, money is weight times price. For every
                // other unit it is count times price. For example, count 3 and price 2.5 give 7.5.
                if (sTextBox_unit.HTxt == "斤" || sTextBox_unit.HTxt == "公斤")
                {
                    // Weight and count go through int.Parse. A decimal weight such as 1.5, or an
                    // empty box, throws, and the catch then clears the money box.
                    sTextBox_money.HTxt = (int.Parse(sTextBox_weight.HTxt) * float.Parse(txt)).ToString();
                }
                else
                {
                    sTextBox_money.HTxt = (int.Parse(sTextBox_buycount.HTxt) * float.Parse(txt)).ToString();
                }
            }
            catch
            {
                sTextBox_money.HTxt = "";
            }
        }

        private void sTextBox_buycount_doTextChanged(string txt)
        {
            try
            {
                // With a weight unit the weight handler owns the total, so a change in count
                // leaves the money box alone.
                if (sTextBox_unit.HTxt == "斤" || sTextBox_unit.HTxt == "公斤")
                {
                    return;
                }

                sTextBox_money.HTxt = (int.Parse(txt) * float.Parse(sTextBox_price.HTxt)).ToString();
            }
            catch
            {
                sTextBox_money.HTxt = "";
            }
        }

        /// <summary>
        /// Opening the origin field lists the top-level rows (p_id=0), up to 30 of them, as level 0
        /// of the picker.
        /// </summary>
        private void sTextBox_from_Enter(object sender, EventArgs e)
        {
            if(checking == 1)
            {
                return;
            }
            PosDB posdb = new PosDB();

            List<CityInfo> list = new List<CityInfo>();
            for (int i = 0; i < 30; i++)
            {
                list.Add(new CityInfo());
            }
            string qwh = "p_id=0";

            List<CityInfo> _list = posdb.GetPageList<CityInfo>(list, "hs_city_list", qwh, 30, 1);
            showProvinceList(_list, 0);
            panel_dist.Location = supplierTips1.Location;
            panel_dist.Show();

            panel_dist.Width = supplierTips1.Width;
            distTips1.Width = panel_dist.Width;
            // The panel is as tall as the form, and hongBar1 gets that height along with the list
            // height so it can scroll the list inside the panel.
            panel_dist.Height = this.Height;
            supplierTips1.Hide();
            goodsTips1.Hide();

            hongBar1.setData(panel_dist.Height, distTips1.Height);
            hongBar1.Height = distTips1.Height;
            panel_dist.BringToFront();
            hongBar1.Show();
        }

        /// <summary>
        /// The scroll bar reports an offset y, and the list is moved to that offset. The bar's
        /// sizes are sent again only when the parent's height below the list top is larger than the
        /// list height minus 100.
        /// </summary>
        private void hongBar1_OnSetY(int y)
        {
            distTips1.Location = new Point(0, y);
            if (distTips1.Parent.Height - distTips1.Location.Y > distTips1.Height - 100)
            {
                hongBar1.setData(panel_dist.Height, distTips1.Height);
            }
        }

        /// <summary>
        /// Mouse-wheel steps are passed to the scroll bar, which then moves the list through
        /// hongBar1_OnSetY.
        /// </summary>
        private void doMouseWheel(object sender, MouseEventArgs e)
        {
            hongBar1.setDelta(e.Delta);
        }

        private void doMouseWheel_2(object sender, MouseEventArgs e)
        {
            hongBar2.setDelta(e.Delta);
        }

        /// <summary>
        /// Choosing an entry loads its child rows (p_id equal to the chosen id) and shows them as
        /// level 1 in place of the top level.
        /// </summary>
        private void distTips1_OnItemSelect(string id, int cityid = 0)
        {
            PosDB posdb = new PosDB();

            List<CityInfo> list = new List<CityInfo>();
            for (int i = 0; i < 30; i++)
            {
                list.Add(new CityInfo());
            }
            string qwh = "p_id=" + id;

            List<CityInfo> _list = posdb.GetPageList<CityInfo>(list, "hs_city_list", qwh, 30, 1);
            showProvinceList(_list, 1);
        }

        private void distTips1_OnCitySelect(string txt, int cityid = 0)
        {
            // A cityid of 0 closes the picker and leaves originid and the origin text as they
            // were. Any other value stores the choice and then closes the picker.
            if (cityid == 0)
            {
                panel_dist.Hide();
                hongBar1.Hide();
                pButton1.Focus();
            }
            else
            {
                originid = cityid;
                sTextBox_from.HTxt = txt;
                panel_dist.Hide();
                hongBar1.Hide();
                pButton1.Focus();
            }
        }

        /// <summary>
        /// Here id is an index into _list, the rows already on the order. Selecting a row copies it
        /// back into the entry fields for editing, stores its index in list_id and its goods id in
        /// goods_id, and relabels pButton1.
        /// </summary>
        private void buyBox1_OnItemSelect(string id)
        {
            int idx = int.Parse(id);
            list_id = idx;
            goods_id = _list[idx].Id;
            BuyOrderItemInfo info = _list[idx];
            sTextBox_goodsname.HTxt = info.Name;
            sTextBox_money.HTxt = info.Sub_total.ToString();
            sTextBox_price.HTxt = info.Price.ToString();
            sTextBox_unit.HTxt = info.Unit;
            sTextBox_from.HTxt = info.Origin;
            sTextBox_goodscode.HTxt = info.Goods_code;
            sTextBox_buycount.HTxt = info.Buy_count.ToString();

            sTextBox_weight.HTxt = info.Weight.ToString();
            pButton1.HText = "修改";
            goodsTips1.Hide();
        }

        private void label16_Click(object sender, EventArgs e)
        {
            // Saving needs a chosen supplier, which ClearBox resets to 0.
            if(supplier_id == 0)
            {
                HongData.ShowBox("请选择供应商");
                return;
            }

            int all_count = 0;
            float all_money = 0;

            // The totals are summed from every row. Money adds the stored Sub_total values, not
            // price times count again.
            for(int i=0;i<_list.Count;i++)
            {
                all_count += _list[i].Buy_count;
                all_money += _list[i].Sub_total;
            }

            if(HongData.LoginMode == 1)
            {
                // In web mode each row is mapped to a BuyGoodsInfo, and the list is sent as one
                // JSON string in the goodsList form field.
                List<BuyGoodsInfo> goodslist = new List<BuyGoodsInfo>();
                for (int i = 0; i < _list.Count; i++)
                {
                    BuyGoodsInfo info = new BuyGoodsInfo();
                    info.goodsId = _list[i].Id;
                    info.goodsName = _list[i].Name;
                    info.goodsNumber = _list[i].Buy_count;
                    info.goodsPrice = _list[i].Price;
                    info.goodsWeight = _list[i].Weight;
                    info.cityId = _list[i].Origin_id;
                    goodslist.Add(info);
                }

                // The user id, session id and session type go in the Hashtable passed to PostForm,
                // apart from the form fields.
                Hashtable ht = new Hashtable();
                ht.Add("userId", HongData.LoginID);
                ht.Add("sessionId", HongData.SessionId);
                ht.Add("sessionType", "1");

                List<FormItemModel> paramlist = new List<FormItemModel>();

                FormItemModel fm = new FormItemModel();
                fm.Key = "shopId";
                fm.Value = HongData.ShopId.ToString();
                paramlist.Add(fm);

                FormItemModel fm1 = new FormItemModel();
                fm1.Key = "supplierId";
                fm1.Value = supplier_id.ToString();
                paramlist.Add(fm1);

                FormItemModel fm2 = new FormItemModel();
                fm2.Key = "goodsList";
                fm2.Value = JsonConvert.SerializeObject(goodslist);
                paramlist.Add(fm2);

                FormItemModel fm3 = new FormItemModel();
                fm3.Key = "imgList";
                // imagestr holds the comma-joined URLs of the images uploaded through
                // label34_Click.
                fm3.Value = imagestr;
                paramlist.Add(fm3);

                string result = QTool.PostForm(HongData.RootURL + "/api/shop/saveConsign", paramlist, ht);
                dynamic jsonObject = JsonConvert.DeserializeObject(result);
                int code = jsonObject.code;

                // A reply code of 10000 is the only one treated as success. Success clears the
                // whole form through ClearBox, including the supplier and images.
                if(code == 10000)
                {
                    HongData.ShowBox("成功");
                    ClearBox();
                }
                else
                {
                    HongData.ShowBox("失败");
                }
            }
            else
            {
                BuyOrderInfo info = new BuyOrderInfo();
                info.Supplier_id = supplier_id;
                info.Supplier_name = sTextBox_suppliername.HTxt;
                info.Buy_time = 0;
                info.All_count = all_count;
                info.All_money = all_money;
                info.Ctime = 0;

                DateTime time = DateTime.Now;
                // The order number is the current time down to the second, so two saves in the
                // same second get the same number.
                info.Order_number = time.ToString("yyyyMMddHHmmss");
                info.Buy_time_str = time.ToString("yyyy-MM-dd HH:mm");
                // Buy_time is the number of seconds since the fixed 1970 moment built on this
                // line. A moment one minute after it gives 60.
                info.Buy_time = Convert.ToInt32((time - new DateTime(1970, 1, 1, 8, 0, 0, 0)).TotalSeconds);

                PosDB posdb = new PosDB();
                int order_id = posdb.InsertData("buy_orders", info);

                // InsertData returning 0 or less counts as failure, and then no item rows are
                // written.
                if (order_id > 0)
                {
                    for (int i = 0; i < _list.Count; i++)
                    {
                        // Each row gets the new order's id before it is inserted into
                        // buy_order_items.
                        _list[i].Order_id = order_id;
                        posdb.InsertData("buy_order_items", _list[i]);
                    }

                    HongData.ShowBox("保存进货单成功");
                    // Local save clears only the item list and grid. The supplier and images stay
                    // on the form, unlike the web path.
                    _list.Clear();
                    buyBox1.setData((DataTable)null);
                }
                else
                {
                    HongData.ShowBox("保存进货单失败！");
                }
            }
        }

        /// <summary>
        /// Resets the form for a new order. checking is held at 1 while the boxes are emptied so
        /// their text-change handlers return at once, and it is set back to 0 at the end.
        /// </summary>
        private void ClearBox()
        {
            pictureBox7.Hide();
            pictureBox8.Hide();
            pictureBox9.Hide();
            pictureBox1.Hide();
            imageindex = 0;
            imagestr = "";
            checking = 1;
            // Putting the add-image controls back at x = 12 undoes the shifts that setbox made
            // after each upload.
            setbox(12);

            _list.Clear();
            buyBox1.setData((DataTable)null);
            
            label_supplier.Text = "";
            sTextBox_suppliername.HTxt = "";
            sTextBox_suppliercode.HTxt = "";
            supplier_id = 0;

            label_time.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            checking = 0;
        }

        private void sTextBox_suppliername_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Up and Down move the highlight in the open supplier list and then give focus back to the
        /// text box, so typing can go on.
        /// </summary>
        private void sTextBox_suppliercode_doKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (supplierTips1.Visible)
                {
                    supplierTips1.doUp();
                    sTextBox_suppliercode.doFoucs();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                if (supplierTips1.Visible)
                {
                    supplierTips1.doDown();
                    sTextBox_suppliercode.doFoucs();
                }
            }
        }

        private void sTextBox_suppliername_doKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (supplierTips1.Visible)
                {
                    supplierTips1.doUp();
                    sTextBox_suppliername.doFoucs();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                if (supplierTips1.Visible)
                {
                    supplierTips1.doDown();
                    sTextBox_suppliername.doFoucs();
                }
            }
        }

        /// <summary>
        /// Marking the arrow keys as input keys makes WinForms send them to the control rather than
        /// use them to move focus.
        /// </summary>
        private void supplierTips1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    e.IsInputKey = true;
                    return;
            }
        }

        private void sTextBox_goodscode_doKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (goodsTips1.Visible)
                {
                    goodsTips1.doUp();
                    sTextBox_goodscode.doFoucs();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                if (goodsTips1.Visible)
                {
                    goodsTips1.doDown();
                    sTextBox_goodscode.doFoucs();
                }
            }
        }

        private void sTextBox_goodsname_doKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (goodsTips1.Visible)
                {
                    goodsTips1.doUp();
                    sTextBox_goodsname.doFoucs();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                if (goodsTips1.Visible)
                {
                    goodsTips1.doDown();
                    sTextBox_goodsname.doFoucs();
                }
            }
        }

        /// <summary>
        /// The arrow keys pass focus to the origin list when it is open, so it can be used from the
        /// keyboard.
        /// </summary>
        private void sTextBox_from_doKeyUp(KeyEventArgs e)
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
        #region 图片
        private void sTextBox_weight_doTextChanged(string txt)
        {
            try
            {
                // This mirrors the count handler. Weight changes update the total only for a
                // weight unit, and a parse failure clears the money box.
                if (sTextBox_unit.HTxt == "斤" || sTextBox_unit.HTxt == "公斤")
                {
                    sTextBox_money.HTxt = (int.Parse(txt) * float.Parse(sTextBox_price.HTxt)).ToString();
                }
                else
                {
                    return;
                }
            }
            catch
            {
                sTextBox_money.HTxt = "";
            }
        }

        private void label34_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "图像文件| *.jpg;*.png";
            DialogResult dr = openFileDialog.ShowDialog();

            if(dr == DialogResult.OK)
            {
                FileInfo fileInfo = null;
                fileInfo = new FileInfo(openFileDialog.FileName);

                // The size is measured in kilobytes, so a limit of 2048 means 2 MB. A
                // 3,000,000-byte file is about 2929.7 KB and is rejected.
                double sz = fileInfo.Length / 1024d;
                if(sz > 2048)
                {
                    MessageBox.Show("图片不要超过2M");
                    return;
                }

               
                string url = HongData.UploadURL;
                string result = QTool.UploadImage(url, openFileDialog.FileName);

                dynamic jsonObject = JsonConvert.DeserializeObject(result);
                string data = "";

                // On success imageindex picks one of four picture slots in order. A fifth upload
                // raises the index to 5, which matches no slot, so that image is neither shown nor
                // added to imagestr.
                if (jsonObject.code == 10000)
                {
                    imageindex++;
                    data = jsonObject.data.url;

                    if (imageindex == 1)
                    {
                        pictureBox7.ImageLocation = data ?? "";
                        pictureBox7.Show();
                        // The add-image controls move 70 px to the right of the slot just filled,
                        // so the next upload lands after it.
                        setbox(pictureBox7.Location.X + 70);
                        imagestr = data;
                    }

                    if(imageindex == 2)
                    {
                        pictureBox8.ImageLocation = data ?? "";
                        pictureBox8.Show();
                        setbox(pictureBox8.Location.X + 70);
                        // URLs after the first are joined with commas. With three uploads,
                        // imagestr looks like url1,url2,url3.
                        imagestr = imagestr + "," + data;
                    }

                    if (imageindex == 3)
                    {
                        pictureBox9.ImageLocation = data ?? "";
                        pictureBox9.Show();
                        setbox(pictureBox9.Location.X + 70);
                        imagestr = imagestr + "," + data;
                    }

                    if (imageindex == 4)
                    {
                        pictureBox1.ImageLocation = data ?? "";
                        pictureBox1.Show();
                        setbox(pictureBox1.Location.X + 70);
                        imagestr = imagestr + "," + data;
                    }
                }
            }  
        }

        /// <summary>
        /// Moves pictureBox6 to the given x and places label34 30 px to its right, keeping each
        /// control's own y.
        /// </summary>
        private void setbox(int locationx)
        {
            pictureBox6.Location = new Point(locationx, pictureBox6.Location.Y);
            label34.Location = new Point(locationx + 30, label34.Location.Y);
        }
        #endregion
    }
}

/*
 * Handles three jobs for the purchase query form: voiding an order on the server, scrolling the
 * order list, and suggesting suppliers. unCheckOrder posts the order number with session headers
 * to the deleteConsign endpoint. On success it drops the order from weblist and redraws the list.
 * The resize and OnSetY handlers keep hongBar2 in step with buyList1 inside panel2. Typing a
 * keyword fills supplierTips1, either from the web (login mode 1) or from the local suppliers
 * table.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using HongDB;
using SelriLio;
using ValnoVia;
using JallaVia;
using System.Drawing.Printing;
using System.Collections;

using Newtonsoft.Json;

namespace AlvaTia {
    public partial class BuyQueryForm : Form {
        private void unCheckOrder(string sn)//网上删除未审核单
        {
            // The session identity goes in the header hashtable, kept apart from the form fields.
            Hashtable htable = new Hashtable();
            htable.Add("userId", HongData.LoginID);
            htable.Add("sessionId", HongData.SessionId);
            htable.Add("sessionType", "1");
            var arrFormItem = new List<FormItemModel>();
            FormItemModel item;
            item = new FormItemModel();
            item.Key = "consignSn";
            item.Value = sn;
            arrFormItem.Add(item);


            string strResult = QTool.PostForm(HongData.RootURL + "/api/shop/deleteConsign", arrFormItem, htable, "POST");
            dynamic json = JsonConvert.DeserializeObject<dynamic>(strResult);
            int code = json.code;

            // 10000 is treated as success; any other code shows the server's msg text.
            if (code == 10000) {
                HongData.ShowBox("作废操作成功");
                // Each removal also decrements listindex, and showList redraws afterwards.
                for (int n = 0; n < weblist.Count; n++) {
                    if (weblist[n].Order_number == sn) {
                        weblist.RemoveAt(n);
                        this.listindex--;
                    }
                }
                showList(weblist);
            } else {
                HongData.ShowBox(json.msg.ToString());
            }
        }

        private void buyList1_Resize(object sender, EventArgs e) {
            // Heights under 10 pixels skip layout entirely.
            if (panel2.Height < 10) {
                return;
            }
            hongBar2.Location = new Point(panel3.Width - 17, 70);
            hongBar2.Height = panel2.Height;
            if (buyList1.Height < 2) {
                return;
            }
            // The bar is shown only when the list is taller than the viewport, e.g. a 400-pixel
            // list in a 300-pixel panel; otherwise the list is pinned back to the top.
            if (buyList1.Height > panel2.Height) {
                hongBar2.setData(panel2.Height, buyList1.Height);
                hongBar2.Height = panel2.Height;
                hongBar2.Show();
            } else {
                buyList1.Location = new Point(1, 0);
                hongBar2.Hide();
            }

        }

        private void hongBar2_OnSetY(int y) {
            buyList1.Location = new Point(1, y);
            // The bar data is refreshed when the visible space below the list's top exceeds the
            // list height minus 50.
            if (buyList1.Parent.Height - buyList1.Location.Y > buyList1.Height - 50) {
                hongBar2.setData(panel2.Height, buyList1.Height);
            }
        }

        private void sTextBox_keyword_doTextChanged(string txt) {
            // While checking is 1, keystrokes produce no suggestions.
            if (checking == 1) {
                return;
            }
            List<SupplierInfo> _list = new List<SupplierInfo>();
            if (HongData.LoginMode == 1) {
                // A blank web keyword hides the tips without querying.
                if (txt.Trim() == "") {
                    supplierTips1.Hide();
                    return;
                }
                _list = getWebSuppliers(txt.Trim(), "");
            } else {
                PosDB db = new PosDB();
                List<SupplierInfo> _list1 = new List<SupplierInfo>();
                // Ten blank entries are passed to GetPageList with page size 10, page 1.
                for (int i = 0; i < 10; i++) {
                    _list1.Add(new SupplierInfo());
                }
                // Single quotes are doubled so the keyword stays inside the LIKE literal; null
                // becomes empty, so it matches every name.
                string where = "supplier_name like '%" + (txt ?? "").Replace("'", "''") + @"%'";
                _list = db.GetPageList<SupplierInfo>(_list1, "suppliers", where, 10, 1);
            }
            showSupplier(_list);
            supplierTips1.Show();
            supplierTips1.BringToFront();
        }

        private void showSupplier(List<SupplierInfo> _list) {
            if (_list == null) {
                return;
            }
            DataTable dt = QTool.MakeTable(new SupplierInfo());
            for (int i = 0; i < _list.Count; i++) {
                // Entries with an empty supplier name are left out of the table.
                if (string.IsNullOrEmpty(_list[i].Supplier_name)) {
                    continue;
                }
                dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
            }
            this.supplierTips1.setData(dt);
        }
    }
}

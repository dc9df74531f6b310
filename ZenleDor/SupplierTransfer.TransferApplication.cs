/*
 * Files a transfer request to a supplier. pButton2_Click checks that a supplier and a nonzero
 * amount are set, posts the shop, supplier, amount, remark and image list as a form with session
 * cookies, and clears the form when the reply code is 10000. Typing in the supplier code or name
 * box searches suppliers, in the local database when LoginMode isn't 1 and through getWebSuppliers
 * otherwise, and showSupplier fills the supplierTips1 popup. The shared checking flag is 1 while
 * fields are cleared, so those search handlers return early.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TorvaniaDB;
using SelriLio;
using Newtonsoft.Json;
using JallaVia;
using System.Collections;
using ValnoVia;

namespace ZenleDor
{
    public partial class SupplierTransfer : Form
    {
        /// <summary>
        /// Validation stops at the first missing value with a message box, so nothing is posted
        /// until supplier_id is set and the amount parses to nonzero.
        /// </summary>
        private void pButton2_Click(object sender, EventArgs e)
        {
            if (supplier_id == 0)
            {
                TorvaniaData.ShowBox("请选择供应商");

                return;
            }
            // The parsed number is used only for this zero check; applyMoney below sends the text
            // exactly as typed.
            int money = TorvaniaData.toInt(sTextBox_money.HTxt);
            if (money == 0)
            {
                TorvaniaData.ShowBox("请填写金额");
                return;
            }

                // Session values go in as cookies, with sessionType fixed to "1", alongside the
                // form fields.
                Hashtable cookie = new Hashtable();
                cookie.Add("userId", TorvaniaData.LoginID);
                cookie.Add("sessionId", TorvaniaData.SessionId);
                cookie.Add("sessionType", "1");
                List<FormItemModel> param = new List<FormItemModel>();
                FormItemModel m = new FormItemModel();
                m.Key = "shopId";
                m.Value = TorvaniaData.ShopId.ToString();
                param.Add(m);


                FormItemModel ms = new FormItemModel();
                ms.Key = "supplierId";
                ms.Value = supplier_id.ToString();
                param.Add(ms);
                
                FormItemModel msm = new FormItemModel();
                msm.Key = "applyMoney";
                msm.Value = sTextBox_money.HTxt;
                param.Add(msm);

                FormItemModel msmg = new FormItemModel();
                msmg.Key = "remark";
                msmg.Value = sTextBox_remark.HTxt;
                param.Add(msmg);
                FormItemModel msmgj = new FormItemModel();
                msmgj.Key = "imgList";
                msmgj.Value = tpicurl;
                param.Add(msmgj);

                // The reply is read as JSON with a numeric code and, on failure, a msg.
                string str = QTool.PostForm(TorvaniaData.RootURL + "/api/shopFinance/saveSupplierTransfer", param, cookie);

                dynamic bb = JsonConvert.DeserializeObject(str);
                int codes = bb.code;
                // Only code 10000 counts as success; any other code shows msg and keeps the
                // entered values so the user can retry.
                if (codes == 10000)
                {
                    TorvaniaData.ShowBox("成功");
                    // checking stays 1 while the boxes are emptied so the text-changed searches
                    // return at once; it goes back to 0 at the end.
                    checking = 1;
                    supplier_id = 0;
                    // Resets the attachment preview to the image held by pictureBox3 and drops the
                    // image list.
                    pictureBox1.Image = pictureBox3.Image;
                    tpicurl = "";
                  
                    sTextBox_money.HTxt = "";
                    
                    sTextBox_remark.HTxt = "";
                    sTextBox_suppliercode.HTxt = "";
                    sTextBox_suppliername.HTxt = "";
                    checking = 0;
                }
                else
                {
                    TorvaniaData.ShowBox("失败:" + bb.msg.ToString());
                }
        }
        /// <summary>
        /// Same field reset as after a successful save, without touching the image fields.
        /// </summary>
        private void ClearBox()
        { 
        supplier_id=0;
          checking = 1;
                   sTextBox_money.HTxt = "";
                    sTextBox_suppliercode.HTxt = "";
                    sTextBox_suppliername.HTxt = "";

                    sTextBox_remark.HTxt = "";
                    checking = 0;
        }

        private void sTextBox_suppliercode_doTextChanged(string txt)
        {
            // With checking at 1 a change of the code box does nothing.
            if (checking == 1)
            {
                return;
            }
            if (TorvaniaData.LoginMode != 1)
            {
                PosDB _postdb = new PosDB();
                List<SupplierInfo> list = new List<SupplierInfo>();

                for (int i = 0; i < 10; i++)
                {
                    list.Add(new SupplierInfo());
                }
                // Doubling single quotes keeps typed text inside the quoted like pattern; the % on
                // both sides matches the text anywhere in supplier_code.
                string where;
                where = "supplier_code like '%" + txt.Trim().Replace("'", "''") + "%'";

                // Ten blank SupplierInfo entries are passed with the filter; any blank entries
                // that come back are dropped by showSupplier.
                List<SupplierInfo> ilist = _postdb.GetPageList<SupplierInfo>(list, "suppliers", where, 10, 1);
                showSupplier(ilist);

            }
            else
            {
                List<SupplierInfo> ilist = getWebSuppliers("", txt.Trim());
                showSupplier(ilist);
            }

            // The popup is shown even when showSupplier returned early on a null list, in which
            // case it keeps its previous rows.
            supplierTips1.Show();
            supplierTips1.BringToFront();
        }
        private void showSupplier(List<SupplierInfo> _list)
        {
            if (_list == null)
            {
                return;
            }
            // Columns come from a fresh SupplierInfo, so each row added by EntityTable has the
            // same shape.
            DataTable dt = QTool.MakeTable(new SupplierInfo());
            for (int i = 0; i < _list.Count; i++)
            {
                // Entries without a name are skipped, e.g. ten results with three blank names give
                // a seven-row table.
                if (String.IsNullOrEmpty(_list[i].Supplier_name))
                {
                    continue;
                }
                dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
            }

            supplierTips1.setData(dt);
        }

        /// <summary>
        /// Mirrors the code search, filtering on supplier_name and passing the text as
        /// getWebSuppliers' first argument instead of its second.
        /// </summary>
        private void sTextBox_suppliername_doTextChanged(string txt)
        {
            if (checking == 1)
            {
                return;
            }
            if (TorvaniaData.LoginMode != 1)
            {
                PosDB _postdb = new PosDB();
                List<SupplierInfo> list = new List<SupplierInfo>();

                for (int i = 0; i < 10; i++)
                {
                    list.Add(new SupplierInfo());
                }
                string where;
                where = "supplier_name like '%" + txt.Trim().Replace("'", "''") + "%'";

                List<SupplierInfo> ilist = _postdb.GetPageList<SupplierInfo>(list, "suppliers", where, 10, 1);
                showSupplier(ilist);

            }
            else
            {
                List<SupplierInfo> ilist = getWebSuppliers(txt.Trim(), "");
                showSupplier(ilist);
            }

            supplierTips1.Show();
            supplierTips1.BringToFront();
        }
    }
}

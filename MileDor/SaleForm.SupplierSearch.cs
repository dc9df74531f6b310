/*
 * Part of the sale form that looks up suppliers on the server, scrolls a second panel with a
 * custom scroll bar, and sets up the form when it loads. getSupplier sends a GET request with
 * session headers and form items, then turns the JSON reply into SupplierInfo objects. The Bar2
 * handlers move panel2 inside its parent and pass mouse-wheel deltas to hongBar2. The load handler
 * hooks up wheel events, sizes and shows or hides the bar, and loads lists when LoginMode is 1.
 */
using TorvaniaDB;
using JallaVia;
using ValnoVia;
using SelriLio;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MileDor
{
    public partial class SaleForm : Form
    {
        #region 清点验收

        /// <summary>
        /// Returns null, not an empty list, when the reply code is not 10000 or data is null, so
        /// callers must check for null; an empty data array gives an empty list.
        /// </summary>
        private List<SupplierInfo> getSupplier(string name)
        {
            // Session values sent as the header table of the Http call.
            Hashtable ht = new Hashtable()
            {
                {"userId", TorvaniaData.LoginID },
                {"sessionId", TorvaniaData.SessionId},
                {"sessionType", "1" }
            };

            // The company id and the search keywords go out as form items of the GET request.
            List<FormItemModel> formItems = new List<FormItemModel>() {
                new FormItemModel(){ Key = "coId", Value = TorvaniaData.CompanyId.ToString()},
                new FormItemModel(){ Key = "keywords", Value = name},
            };
            string results = TorvaniaData.Http(TorvaniaData.RootURL + "/api/supplier/searchSupplier", formItems, "GET", ht);
            dynamic result = JsonConvert.DeserializeObject<dynamic>(results);
            int code = result.code;
            List<SupplierInfo> suppliers = new List<SupplierInfo>();
            if (code != 10000)
            {
                return null;
            }

            if (result.data == null)
            {
                return null;
            }

            int count = result.data.Count;
            for (int i = 0; i < count; i++)
            {
                SupplierInfo supplier = new SupplierInfo();
                supplier.Id = result.data[i].supplierId;
                supplier.Supplier_name = result.data[i].supplierName;
                // The server's supplierSn field fills Supplier_code.
                supplier.Supplier_code = result.data[i].supplierSn;
                suppliers.Add(supplier);
            }
            return suppliers;
        }

        #endregion 清点验收

        #region Bar2

        private void torvaniaBar2_OnSetY(int y)
        {
            panel2.Location = new Point(0, y);
            // Refreshes the bar only when panel2's bottom is within 10 px of the parent's bottom:
            // with parent height 300, panel2 height 500 and y = -195, 300 + 195 = 495 > 490, so
            // setData runs.
            if (panel2.Parent.Height - panel2.Location.Y > panel2.Height - 10)
            {
                hongBar2.setData(panel3.Height, panel2.Height);
            }
        }

        private void Bar2doMouseWheel(object sender, MouseEventArgs e)
        {
            hongBar2.setDelta(e.Delta);
        }

        #endregion Bar2

        private void SaleForm_Load(object sender, EventArgs e)
        {
            panel_dist.MouseWheel += new MouseEventHandler(doMouseWheel);
            panel2.MouseWheel += new MouseEventHandler(Bar2doMouseWheel);
            pPanel1.MouseWheel += new MouseEventHandler(doMouseWheel_3);
            distTips1.Hide();
            hongBar2.setData(panel3.Height, panel2.Height);
            hongBar2.Height = panel3.Height;
            // The bar is shown only when panel2 is taller than panel3.
            if (panel3.Height < panel2.Height)
            {
                hongBar2.Show();
            }
            else
            {
                hongBar2.Hide();
                panel2.Location = new Point(0, 0);
            }
            // Both branches leave panel2 at the top.
            panel2.Location = new Point(0, 0);
            // Shows the current time to the minute, on a 24-hour clock.
            label_time.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            dTextBox1.AddItem("归档口", 0);
            if (TorvaniaData.LoginMode == 1)
            {
                getSupplierList();
                getlistAdmin();
            }
        }
    }
}

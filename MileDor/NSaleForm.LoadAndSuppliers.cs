/*
 * Searches suppliers over HTTP and sets up the sale form when it loads. getSupplier sends a GET
 * with the company id and keywords, plus session values as the extra request argument, and maps
 * the JSON reply into SupplierInfo objects. The load handler wires mouse-wheel handlers and sizes
 * hongBar2 from the heights of panel3 and panel2. It then fills the time label and salesman fields
 * and calls loadSupplier last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TorvaniaDB;
using SelriLio;
using Newtonsoft.Json;

namespace MileDor
{
    public partial class NSaleForm : Form
    {
        private List<SupplierInfo> getSupplier(string name)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("userId", TorvaniaData.LoginID);
            hashtable.Add("sessionId", TorvaniaData.SessionId);
            hashtable.Add("sessionType", "1");
            List<FormItemModel> formItems = new List<FormItemModel>();
            formItems.Add(new FormItemModel
            {
                Key = "coId",
                Value = TorvaniaData.CompanyId.ToString()
            });
            formItems.Add(new FormItemModel
            {
                Key = "keywords",
                Value = name
            });
            string jsonstr = TorvaniaData.Http(TorvaniaData.RootURL + "/api/supplier/searchSupplier", formItems, "GET", hashtable);
            // The reply is read dynamically; any code other than 10000, or a null data field,
            // returns null rather than an empty list.
            dynamic reply = JsonConvert.DeserializeObject<object>(jsonstr);
            int code = (int)reply.code;
            List<SupplierInfo> suppliers = new List<SupplierInfo>();
            if (code != 10000)
            {
                return null;
            }

            if (reply.data == null)
            {
                return null;
            }

            int rowCount = (int)reply.data.Count;
            // An empty data array gives an empty list, which callers can tell apart from the null
            // failure result.
            for (int i = 0; i < rowCount; i++)
            {
                SupplierInfo supplierInfo = new SupplierInfo();
                supplierInfo.Id = (int)reply.data[i].supplierId;
                supplierInfo.Supplier_name = (string)reply.data[i].supplierName;
                supplierInfo.Supplier_code = (string)reply.data[i].supplierSn;
                suppliers.Add(supplierInfo);
            }

            return suppliers;
        }

        private void torvaniaBar2_OnSetY(int y)
        {
            panel2.Location = new Point(0, y);
            // hongBar2 is refreshed only near the bottom; for example, parent height 300, y = -100
            // and panel2 height 350 give 400 > 340, so setData runs.
            if (panel2.Parent.Height - panel2.Location.Y > panel2.Height - 10)
            {
                hongBar2.setData(panel3.Height, panel2.Height);
            }
        }

        private void Bar2doMouseWheel(object sender, MouseEventArgs e)
        {
            hongBar2.setDelta(e.Delta);
        }

        private void SaleForm_Load(object sender, EventArgs e)
        {
            panel_dist.MouseWheel += new MouseEventHandler(doMouseWheel);
            panel2.MouseWheel += new MouseEventHandler(Bar2doMouseWheel);
            pPanel1.MouseWheel += new MouseEventHandler(doMouseWheel_3);
            distTips1.Hide();
            hongBar2.setData(panel3.Height, panel2.Height);
            hongBar2.Height = panel3.Height;
            // hongBar2 is shown only when panel2 is taller than panel3.
            if (panel3.Height < panel2.Height)
            {
                hongBar2.Show();
            }
            else
            {
                hongBar2.Hide();
                panel2.Location = new Point(0, 0);
            }

            // panel2 returns to the top in both branches, so the bar starts from offset zero.
            panel2.Location = new Point(0, 0);
            label_time.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            if (TorvaniaData.LoginMode == 1)
            {
                getlistAdmin();
            }

            // The salesman fields are filled from _SALEBILL_ before loadSupplier runs.
            dTextBox2.ValueID = TorvaniaData._SALEBILL_.salesmanId;
            dTextBox2.HTxt = TorvaniaData._SALEBILL_.salesmanName;
            loadSupplier();
        }
    }
}

/*
 * Builds popup suggestion lists of customers and suppliers for the sale form and handles a
 * supplier being picked. When LoginMode is 1 and checking is not 1, a text change in the number
 * box looks up matching customers and shows them in a panel pinned to the top-right of panel1.
 * Each list becomes a DataTable built from its entity type, and rows with an empty name are
 * dropped. Picking a supplier fills the supplier box, holding boxchecking at 1 while it does.
 */
using ValnoVia;
using SelriLio;
using TorvaniaDB;
using JallaVia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MileDor
{
    public partial class NSaleForm : Form
    {
        private void sTextBox_number_doTextChanged(string txt)
        {
            // Hides any earlier tips first, so they also stay hidden when the early returns below
            // are taken.
            TipsHide();
            if (TorvaniaData.LoginMode == 1)
            {
                if (checking == 1)
                {
                    return;
                }

                // The trimmed text goes in as the second argument and the first is empty; a null
                // result leaves no panel shown.
                List<CustomerInfo> _list = getCustomer("", txt.Trim());
                if (_list == null)
                {
                    return;
                }
                showCustomer(_list);
                customerTips1.Height = 500;
                customerTips1.Show();
                // Right-aligns the panel, e.g. panel1 width 800 and panel width 300 give x = 500.
                customerTips1.Location = new Point(panel1.Width - customerTips1.Width, 0);
                customerTips1.BringToFront();
            }
        }
        private void showCustomer(List<CustomerInfo> _list)
        {
            DataTable dt = QTool.MakeTable(new CustomerInfo());
            for (int i = 0; i < _list.Count; i++)
            {
                // Entries with no name are skipped so the list shows no blank rows.
                if (string.IsNullOrEmpty(_list[i].Customer_name))
                {
                    continue;
                }
                dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
            }
            customerTips1.setData(dt);
        }

        private void showToSupplier(List<SupplierInfo> _list)
        {
            DataTable dt = QTool.MakeTable(new SupplierInfo());
            for (int i = 0; i < _list.Count; i++)
            {
                if (string.IsNullOrEmpty(_list[i].Supplier_name))
                {
                    continue;
                }
                dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
            }
            qSupplier1.setData(dt);
        }

        private void showSupplier(List<SupplierInfo> _list)
        {
            DataTable dt = QTool.MakeTable(new SupplierInfo());
            for (int i = 0; i < _list.Count; i++)
            {
                if (string.IsNullOrEmpty(_list[i].Supplier_name))
                {
                    continue;
                }
                dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
            }
            supplierTips1.setData(dt);
        }

        private void supplierTips1_OnItemSelect(string txt,string name,string code)
        {
            boxchecking = 1;

            if (TorvaniaData.LoginMode == 1)
            {
                sTextBox_supplier.HTxt = name;
                // int.Parse throws if txt is not numeric, unlike the TryParse path below.
                supplierid = int.Parse(txt);
            }
            else
            {
                int selectedId;
                // On a failed parse selectedId stays 0, so the query asks for id=0.
                int.TryParse(txt, out selectedId);
                PosDB shareget = new PosDB();
                SupplierInfo info = shareget.getData<SupplierInfo>(new SupplierInfo(), "suppliers", "id=" + selectedId);
                sTextBox_supplier.HTxt = info.Supplier_name;
            }

            supplierTips1.Hide();
            // Reset only after the box text is set and the list hidden.
            boxchecking = 0;
        }
    }
}

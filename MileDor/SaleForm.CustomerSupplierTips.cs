/*
 * Drives the sale form's lookup popups for customers and suppliers. In login mode 1, each change
 * to the number box hides open tips, fetches matching customers, fills customerTips1 and shows it
 * at the top right of panel1. Choosing a supplier from supplierTips1 fills the supplier box and
 * supplierid, either straight from the chosen item or from a database read. The shared boxchecking
 * flag is 1 while a supplier pick is being applied, and customer lookups return early during that
 * time.
 */
using TorvaniaDB;
using SelriLio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace MileDor
{
    public partial class SaleForm : Form
    {
        #region 点单
        private void sTextBox_number_doTextChanged(String txt)
        {
            TipsHide();
            if (TorvaniaData.LoginMode == 1)
            {
                // The flag is 1 only inside supplierTips1_OnItemSelect, so any text change raised
                // meanwhile does no lookup.
                if (boxchecking == 1)
                {
                    return;
                }
                List<CustomerInfo> _list = getCustomer("", txt.Trim());
                // TipsHide has already run, so a null result leaves no tips showing.
                if (_list == null)
                {
                    return;
                }
                showCustomer(_list);
                customerTips1.Show();
                // The tips sit flush with panel1's right edge: a panel 800 wide with tips 300 wide
                // gives x = 500.
                customerTips1.Location = new Point(panel1.Width-customerTips1.Width, 0);
                customerTips1.BringToFront();
            }
        }
        private void showCustomer(List<CustomerInfo> _list)
        {
            DataTable _sdt = QTool.MakeTable(new CustomerInfo ());
            for (int i = 0; i < _list.Count; i++)
            {
                // Nameless entries are skipped, so no blank rows reach the tips.
                if (String.IsNullOrEmpty(_list[i].Customer_name))
                {
                    continue;
                }
                _sdt.Rows.Add(QTool.EntityTable(_sdt, _list[i]));
            }
            customerTips1.setData(_sdt);

        }
        private void showSupplier(List<SupplierInfo> _list)
        {
            DataTable _sdt = QTool.MakeTable(new SupplierInfo());
            for (int i = 0; i < _list.Count; i++)
            {
                if (String.IsNullOrEmpty(_list[i].Supplier_name))
                {
                    continue;
                }
                _sdt.Rows.Add(QTool.EntityTable(_sdt, _list[i]));
            }
            supplierTips1.setData(_sdt);

        }
        private void supplierTips1_OnItemSelect(string txt, string name, string code)
        {
            boxchecking = 1;

            if (TorvaniaData.LoginMode == 1)
            {
                sTextBox_supplier.HTxt = name;
                // Parse throws on a non-numeric id here, while the other branch uses TryParse and
                // falls back to id 0.
                supplierid = Int32.Parse(txt);
            }
            else
            {
                PosDB conn = new PosDB();
                int id;
                Int32.TryParse(txt, out id);
                SupplierInfo model = conn.getData(new SupplierInfo(), "suppliers", "id=" + id);
                // If no row matches, the supplier box and supplierid keep their earlier values.
                if (model != null)
                {
                    sTextBox_supplier.HTxt = model.Supplier_name;
                    supplierid = id;
                }

            }

            supplierTips1.Hide();
            // The flag is only reset if nothing above throws.
            boxchecking = 0;
        }

        #endregion
    }

}

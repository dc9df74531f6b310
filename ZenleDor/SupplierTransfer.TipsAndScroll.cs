/*
 * Drives the supplier lookup popups and the scrolling of a transaction list on this form. Picking
 * an entry in supplierTips1 fills the supplier name and code boxes, stores the parsed id and moves
 * focus to the money box. Arrow keys in the code box hand focus to that tip list, while arrow keys
 * in the name box step through qSupplier1 and keep focus in the box. Typing in the name box
 * searches suppliers only when LoginMode is 1. Resizing the list shows or hides torvaniaBar1,
 * depending on whether the list is taller than panel2.
 */
using HongDB;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZenleDor
{
    public partial class SupplierTransfer : Form
    {
        void supplierTips1_OnItemSelect(string id, string name, string sn)
        {
            // checking stays 1 while the fields are filled from code and goes back to 0 at the
            // end.
            checking = 1;
            sTextBox_suppliername.HTxt = name;
            sTextBox_suppliercode.HTxt = sn;
            supplierTips1.Hide();
            // int.Parse throws for a non-integer id, before focus moves and before checking is
            // reset.
            supplier_id = int.Parse(id);
            sTextBox_money.doFoucs();
            checking = 0;
        }

        void supplierTips1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Left:
                case Keys.Right:
                case Keys.Down:
                    // Marking arrow keys as input keys lets them reach the tip control's own key
                    // handling instead of being used for form navigation.
                    e.IsInputKey = true;
                    break;
            }
        }

        private void sTextBox_suppliercode_doKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (supplierTips1.Visible)
                {
                    supplierTips1.Focus();
                    supplierTips1.BringToFront();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                if (supplierTips1.Visible)
                {
                    supplierTips1.Focus();
                    supplierTips1.BringToFront();
                }
            }
        }

        private void supplierTranList1_Resize(object sender, EventArgs e)
        {
            // A panel2 under 10 pixels tall skips all layout.
            if (panel2.Height < 10)
            {
                return;
            }
            torvaniaBar1.Location = new Point(panel3.Width - 17, 52);
            torvaniaBar1.Height = panel2.Height;
            if (supplierTranList1.Height < 2)
            {
                return;
            }
            // For example, a list 300 tall in a panel2 200 tall calls setData(200, 300) and shows
            // the bar; otherwise the list is reset to the top and the bar is hidden.
            if (supplierTranList1.Height > panel2.Height)
            {
                torvaniaBar1.setData(panel2.Height, supplierTranList1.Height);
                torvaniaBar1.Height = panel2.Height;
                torvaniaBar1.Show();
            }
            else
            {
                supplierTranList1.Location = new Point(1, 0);
                torvaniaBar1.Hide();
            }
        }

        private void hongBar1_OnSetY(int y)
        {
            supplierTranList1.Location = new Point(1, y);
            // With parent height 200, y −120 and list height 300, 320 > 250, so the bar data is
            // refreshed.
            if ((supplierTranList1.Parent.Height - supplierTranList1.Location.Y) > supplierTranList1.Height - 50)
            {
                torvaniaBar1.setData(panel2.Height, supplierTranList1.Height);
            }
        }

        private void sTextBox_customername_doKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (qSupplier1.Visible)
                {
                    qSupplier1.doUp();
                    // Focus goes back to the text box so typing can continue after moving the
                    // selection.
                    sTextBox_customername.doFoucs();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                if (qSupplier1.Visible)
                {
                    qSupplier1.doDown();
                    sTextBox_customername.doFoucs();
                }
            }
        }

        private void sTextBox_customername_doTextChanged(string txt)
        {
            if (HongData.LoginMode == 1)
            {
                List<SelriLio.SupplierInfo> m_s = new List<SelriLio.SupplierInfo>();
                // Whitespace-only text hides the results; the search itself uses the trimmed HTxt
                // rather than txt.
                if (string.IsNullOrEmpty(txt.Trim()))
                {
                    qSupplier1.Hide();
                }
                else
                {
                    m_s = getSearchSuppliers(sTextBox_customername.HTxt.Trim());
                    showSearchSupplier(m_s);
                    qSupplier1.Show();
                    qSupplier1.BringToFront();
                }
            }
        }

        private void sTextBox_customername_OnNext()
        {
            qSupplier1.doSelect();
        }
    }
}

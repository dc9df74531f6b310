/*
 * Drives the lookup popups on a bill form. Typing in the supplier name box searches suppliers, and
 * typing in the goods code box searches goods. Each search goes to a web source when
 * HongData.LoginMode is 1; otherwise it runs a LIKE query against a local table. Up and Down in
 * either supplier box move the highlight in supplierTips1 and give focus back to that box. Picking
 * a supplier fills both supplier boxes and supplier_id, then moves focus to the goods code box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using HongDB;
using SelriLio;
using JallaVia;

namespace MileDor
{
    public partial class PanBill : Form
    {
        private void sTextBox_suppliername_doTextChanged(string txt)
        {
            // checking is 1 only while supplierTips1_OnItemSelect writes the boxes, so returning
            // here keeps that write from starting a new search and reopening the popup.
            if (checking == 1) return;
            List<SupplierInfo> sups = new List<SupplierInfo>();
            if (HongData.LoginMode == 1)
            {
                sups = getWebSuppliers(txt.Trim(), "");
            }
            else
            {
                PosDB pd = new PosDB();
                List<SupplierInfo> sies = new List<SupplierInfo>();
                for (int i = 0; i < 10; i++)
                {
                    sies.Add(new SupplierInfo());
                }
                // Doubling single quotes keeps the typed text inside the SQL literal, e.g. O'Neil
                // becomes supplier_name like '%O''Neil%'.
                string w = "supplier_name like '%" + (txt ?? "").Replace("'", "''") + "%'";
                sups = pd.GetPageList<SupplierInfo>(sies, "suppliers", w, 10, 1);
            }
            showSupplier(sups);
            supplierTips1.Show();

        }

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

        private void supplierTips1_OnItemSelect(string id, string name, string sn)
        {          
            // Raising checking before setting HTxt makes both text-changed handlers return early
            // for these writes.
            checking = 1;
            sTextBox_suppliername.HTxt = name;
            sTextBox_suppliercode.HTxt = sn;
            supplierTips1.Hide();
            // Int32.Parse throws on a non-numeric id, and checking would then stay 1, so later
            // typing would run no searches.
            supplier_id = Int32.Parse(id);
            checking = 0;
            sTextBox_goodscode.doFoucs();
           
        }

        private void supplierTips1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    // Marking arrow keys as input keys lets the popup receive them instead of the
                    // form using them to move focus.
                    e.IsInputKey = true;
                    break;
            }
        }

        private void sTextBox_code_doTextChanged(string txt)
        {
            // The same checking guard as the supplier search, so filling the boxes by code
            // triggers no goods lookup.
            if (checking == 1) return;
            List<GoodsInfo> gds = new List<GoodsInfo>();
            if (HongData.LoginMode == 1)
            {
                gds = getWebGoods("", txt.Trim());
            }
            else
            {
                PosDB pd = new PosDB();
                List<GoodsInfo> gies = new List<GoodsInfo>();
                for (int i = 0; i < 10; i++)
                {
                    gies.Add(new GoodsInfo());
                }
                string w = "goods_code like '%" + txt.Trim().Replace("'", "''") + "%'";
                gds = pd.GetPageList<GoodsInfo>(gies, "goods", w, 10, 1);
            }
            showGoods(gds);
            // The goods popup takes the supplier popup's place and size and replaces it, so only
            // one list shows at a time.
            goodsTips1.Location = supplierTips1.Location;
            goodsTips1.Show();
            goodsTips1.Size = supplierTips1.Size;
            supplierTips1.Hide();
        }

    }
}

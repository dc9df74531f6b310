/*
 * Connects the supplier text box to the qSupplier1 picker, so that choosing an entry fills in the
 * supplier name and stores its numeric id in supplierid. The other handlers hide panels or move
 * focus when a field is finished.
 */
using ValnoVia;
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace MileDor
{
    public partial class LossBill : Form
    {
        private void sTextBox_supplier_OnNext()
        {
            qSupplier1.doSelect();
            SendKeys.Send("{TAB}");
        }

        private void qSupplier1_OnItemSelect(string id, string name, string sn)
        {
            sTextBox_supplier.HTxt = name;
            // Int32.Parse throws a FormatException if the picker passes a non-numeric id.
            supplierid = Int32.Parse(id);
            qSupplier1.Hide();

        }

        private void sTextBox_supplier_Load(object sender, EventArgs e)
        {

        }

        private void hideTips()
        {
            qSupplier1.Hide();
        }

        private void panel_bill_Paint(object sender, PaintEventArgs e)
        {

        }

        private void sTextBox_remark_OnNext()
        {
            pButton2.Focus();
        }

        private void sTextBox_orgin_OnNext()
        {
            panel_dist.Hide();
            torvaniaBar1.Hide();
            // Sends a Tab key press so focus moves to the next control in tab order.
            SendKeys.Send("{TAB}");
        }

        protected override void Dispose(bool disposing)
        {
            // components is null when the form holds no designer-managed components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace ValnoVia
{
    partial class SupplierTranTitle
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SupplierTranTitle
            // 
            this.Name = "SupplierTranTitle";
            this.Size = new System.Drawing.Size(596, 46);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.do_Paint);
            this.ResumeLayout(false);

        }
    }
}

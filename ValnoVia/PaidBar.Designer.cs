namespace ValnoVia
{
    partial class PaidBar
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
            this.Name = "BuyBar";
            this.Size = new System.Drawing.Size(634, 41);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.do_Paint);
            this.ResumeLayout(false);
        }
    }
}

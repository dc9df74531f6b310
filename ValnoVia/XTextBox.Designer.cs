namespace ValnoVia
{
    partial class XTextBox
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
            this.Name = "XTextBox";
            this.Size = new System.Drawing.Size(336, 49);
            this.ResumeLayout(false);
        }
    }
}

namespace ValnoVia
{
    partial class BuyTitle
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BuyTitle";
            this.Size = new System.Drawing.Size(692, 38);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.do_Paint);
            this.ResumeLayout(false);
        }
    }
}

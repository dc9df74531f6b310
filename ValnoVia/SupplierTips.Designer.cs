namespace ValnoVia
{
    partial class SupplierTips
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
            // SupplierTips
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.DoubleBuffered = true;
            this.Name = "SupplierTips";
            this.Size = new System.Drawing.Size(295, 532);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SupplierTips_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SupplierTips_KeyDown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.do_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.do_MouseMove);
            this.ResumeLayout(false);

        }
    }
}

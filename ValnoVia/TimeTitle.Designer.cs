namespace ValnoVia
{
    partial class TimeTitle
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
            this.Name = "TimeTitle";
            this.Size = new System.Drawing.Size(571, 141);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TimeTitle_Paint);
            this.ResumeLayout(false);
        }
    }
}

namespace ValnoVia
{
    partial class RateList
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
            // RateList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TurnList";
            this.Size = new System.Drawing.Size(611, 150);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.do_Paint);
            this.ResumeLayout(false);

        }
    }
}

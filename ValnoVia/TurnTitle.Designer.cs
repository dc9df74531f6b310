namespace ValnoVia
{
    partial class TurnTitle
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
            this.Name = "TurnTitle";
            this.Size = new System.Drawing.Size(650, 43);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TurnTitle_Paint);
            this.Resize += new System.EventHandler(this.TurnTitle_Resize);
            this.ResumeLayout(false);
        }
    }
}

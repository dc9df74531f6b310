namespace ValnoVia
{
    partial class XBar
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
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DoubleBuffered = true;
            this.Name = "RBar";
            this.Size = new System.Drawing.Size(334, 37);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.RBar_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.do_MouseClick);
            this.Resize += new System.EventHandler(this.RBar_Resize);
            this.ResumeLayout(false);
        }
    }
}

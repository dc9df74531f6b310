namespace SelbeBex
{
    partial class DayDialogBox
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
            // DayDialogBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DayDialogBox";
            this.Size = new System.Drawing.Size(158, 150);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DayDialogBox_Paint);
            this.ResumeLayout(false);
        }
    }
}

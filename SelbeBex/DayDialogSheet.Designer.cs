namespace SelbeBex
{
    partial class DayDialogSheet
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
            this.Name = "DayDialogSheet";
            this.Size = new System.Drawing.Size(763, 283);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DayDialogSheet_Paint);
            this.ResumeLayout(false);
        }
    }
}

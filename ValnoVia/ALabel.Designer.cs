namespace ValnoVia
{
    partial class ALabel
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ALabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ALabel";
            this.Size = new System.Drawing.Size(379, 53);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.HLabel_Paint);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

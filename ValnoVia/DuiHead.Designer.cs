namespace ValnoVia
{
    partial class DuiHead
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            // DuiHead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DuiHead";
            this.Size = new System.Drawing.Size(641, 116);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SaleTitle_Paint);
            this.Resize += new System.EventHandler(this.SaleTitle_Resize);
            this.ResumeLayout(false);

        }
    }
}

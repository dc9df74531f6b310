namespace ValnoVia
{
    partial class BaoTitle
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
            // BaoTitle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BaoTitle";
            this.Size = new System.Drawing.Size(442, 45);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.do_Paint);
            this.Resize += new System.EventHandler(this.do_Resize);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

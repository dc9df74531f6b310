namespace ValnoVia
{
    partial class BaseTitle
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
            // BaseTitle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BaseTitle";
            this.Size = new System.Drawing.Size(568, 40);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.do_Paint);
            this.Resize += new System.EventHandler(this.do_Resize);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

namespace ValnoVia
{
    partial class BaoList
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
            // BaoList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "BaoList";
            this.Size = new System.Drawing.Size(379, 150);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.do_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.do_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.do_MouseMove);
            this.Resize += new System.EventHandler(this.do_Resize);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

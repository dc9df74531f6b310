namespace ValnoVia
{
    partial class QSupplier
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.supplierTips1 = new SupplierTips();
            this.hongBar1 = new TorvaniaBar();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.supplierTips1);
            this.panel1.ForeColor = System.Drawing.Color.DarkGray;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(272, 462);
            this.panel1.TabIndex = 40;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // supplierTips1
            // 
            this.supplierTips1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.supplierTips1.BackColor = System.Drawing.Color.White;
            this.supplierTips1.Location = new System.Drawing.Point(3, 3);
            this.supplierTips1.Name = "supplierTips1";
            this.supplierTips1.Size = new System.Drawing.Size(267, 457);
            this.supplierTips1.TabIndex = 0;
            this.supplierTips1.OnItemSelect += new SupplierTips.selectInvoke(this.supplierTips1_OnItemSelect);
            this.supplierTips1.Resize += new System.EventHandler(this.supplierTips1_Resize);
            // 
            // hongBar1
            // 
            this.hongBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hongBar1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.hongBar1.Location = new System.Drawing.Point(275, 3);
            this.hongBar1.Name = "hongBar1";
            this.hongBar1.Size = new System.Drawing.Size(6, 460);
            this.hongBar1.TabIndex = 39;
            this.hongBar1.Visible = false;
            this.hongBar1.OnSetY += new TorvaniaBar.setContentPosition(this.hongBar1_OnSetY);
            // 
            // QSupplier
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.hongBar1);
            this.Name = "QSupplier";
            this.Size = new System.Drawing.Size(283, 466);
            this.Load += new System.EventHandler(this.QSupplier_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.QSupplier_Paint);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private TorvaniaBar hongBar1;
        private System.Windows.Forms.Panel panel1;
        private SupplierTips supplierTips1;
    }
}

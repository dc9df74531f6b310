namespace SelbeBex
{
    partial class JieDialogBigBox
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
            this.jieHead1 = new ValnoVia.JieHead();
            this.panel1 = new System.Windows.Forms.Panel();
            this.jieSheet1 = new ValnoVia.JieSheet();
            this.dayDialogBox1 = new SelbeBex.DayDialogBox();
            this.torvaniaLine1 = new ValnoVia.TorvaniaLine();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // jieHead1
            // 
            this.jieHead1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jieHead1.BackColor = System.Drawing.Color.White;
            this.jieHead1.Location = new System.Drawing.Point(1, 0);
            this.jieHead1.Name = "jieHead1";
            this.jieHead1.Size = new System.Drawing.Size(1150, 274);
            this.jieHead1.TabIndex = 44;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.dayDialogBox1);
            this.panel1.Controls.Add(this.jieSheet1);
            this.panel1.Location = new System.Drawing.Point(2, 274);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1148, 660);
            this.panel1.TabIndex = 45;
            // 
            // jieSheet1
            // 
            this.jieSheet1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jieSheet1.BackColor = System.Drawing.Color.White;
            this.jieSheet1.Location = new System.Drawing.Point(3, 8);
            this.jieSheet1.Name = "jieSheet1";
            this.jieSheet1.Size = new System.Drawing.Size(920, 108);
            this.jieSheet1.TabIndex = 75;
            // 
            // dayDialogBox1
            // 
            this.dayDialogBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dayDialogBox1.BackColor = System.Drawing.Color.White;
            this.dayDialogBox1.DSign = 10;
            this.dayDialogBox1.Location = new System.Drawing.Point(935, 8);
            this.dayDialogBox1.Name = "dayDialogBox1";
            this.dayDialogBox1.Size = new System.Drawing.Size(205, 150);
            this.dayDialogBox1.TabIndex = 76;
            // 
            // torvaniaLine1
            // 
            this.torvaniaLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.torvaniaLine1.LineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.torvaniaLine1.LineDash = System.Drawing.Drawing2D.DashStyle.Solid;
            this.torvaniaLine1.LineWeight = 1.5F;
            this.torvaniaLine1.Location = new System.Drawing.Point(5, 938);
            this.torvaniaLine1.Name = "torvaniaLine1";
            this.torvaniaLine1.Size = new System.Drawing.Size(1141, 3);
            this.torvaniaLine1.TabIndex = 79;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(1095, 944);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 19);
            this.label1.TabIndex = 76;
            this.label1.Text = "label1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(10, 943);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 19);
            this.label2.TabIndex = 77;
            this.label2.Text = "label2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(460, 943);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 19);
            this.label3.TabIndex = 78;
            this.label3.Text = "label3";
            // 
            // JieDialogBigBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.torvaniaLine1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.jieHead1);
            this.Name = "JieDialogBigBox";
            this.Size = new System.Drawing.Size(1154, 972);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ValnoVia.JieHead jieHead1;
        private System.Windows.Forms.Panel panel1;
        private ValnoVia.JieSheet jieSheet1;
        private DayDialogBox dayDialogBox1;
        private ValnoVia.TorvaniaLine torvaniaLine1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
    }
}

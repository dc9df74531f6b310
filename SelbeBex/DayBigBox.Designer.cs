namespace SelbeBex
{
    partial class DayBigBox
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
            this.dayDialogBox4 = new SelbeBex.DayDialogBox();
            this.dayDialogBox3 = new SelbeBex.DayDialogBox();
            this.dayDialogBox2 = new SelbeBex.DayDialogBox();
            this.dayDialogBox1 = new SelbeBex.DayDialogBox();
            this.dayDialogSheet1 = new SelbeBex.DayDialogSheet();
            this.dayHead1 = new ValnoVia.DayHead();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.torvaniaLine1 = new ValnoVia.TorvaniaLine();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.dayDialogBox4);
            this.panel1.Controls.Add(this.dayDialogBox3);
            this.panel1.Controls.Add(this.dayDialogBox2);
            this.panel1.Controls.Add(this.dayDialogBox1);
            this.panel1.Controls.Add(this.dayDialogSheet1);
            this.panel1.Location = new System.Drawing.Point(2, 272);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1065, 640);
            this.panel1.TabIndex = 45;
            // 
            // dayDialogBox4
            // 
            this.dayDialogBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dayDialogBox4.BackColor = System.Drawing.Color.White;
            this.dayDialogBox4.DSign = 2;
            this.dayDialogBox4.Location = new System.Drawing.Point(770, 8);
            this.dayDialogBox4.Name = "dayDialogBox4";
            this.dayDialogBox4.Size = new System.Drawing.Size(95, 150);
            this.dayDialogBox4.TabIndex = 79;
            // 
            // dayDialogBox3
            // 
            this.dayDialogBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dayDialogBox3.BackColor = System.Drawing.Color.White;
            this.dayDialogBox3.DSign = 1;
            this.dayDialogBox3.Location = new System.Drawing.Point(965, 8);
            this.dayDialogBox3.Name = "dayDialogBox3";
            this.dayDialogBox3.Size = new System.Drawing.Size(95, 150);
            this.dayDialogBox3.TabIndex = 78;
            // 
            // dayDialogBox2
            // 
            this.dayDialogBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dayDialogBox2.BackColor = System.Drawing.Color.White;
            this.dayDialogBox2.DSign = 1;
            this.dayDialogBox2.Location = new System.Drawing.Point(867, 8);
            this.dayDialogBox2.Name = "dayDialogBox2";
            this.dayDialogBox2.Size = new System.Drawing.Size(95, 150);
            this.dayDialogBox2.TabIndex = 77;
            // 
            // dayDialogBox1
            // 
            this.dayDialogBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dayDialogBox1.BackColor = System.Drawing.Color.White;
            this.dayDialogBox1.DSign = 1;
            this.dayDialogBox1.Location = new System.Drawing.Point(673, 8);
            this.dayDialogBox1.Name = "dayDialogBox1";
            this.dayDialogBox1.Size = new System.Drawing.Size(95, 150);
            this.dayDialogBox1.TabIndex = 76;
            // 
            // dayDialogSheet1
            // 
            this.dayDialogSheet1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dayDialogSheet1.BackColor = System.Drawing.Color.White;
            this.dayDialogSheet1.Location = new System.Drawing.Point(3, 8);
            this.dayDialogSheet1.Name = "dayDialogSheet1";
            this.dayDialogSheet1.Size = new System.Drawing.Size(666, 629);
            this.dayDialogSheet1.TabIndex = 75;
            // 
            // dayHead1
            // 
            this.dayHead1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dayHead1.BackColor = System.Drawing.Color.White;
            this.dayHead1.Location = new System.Drawing.Point(1, 0);
            this.dayHead1.Name = "dayHead1";
            this.dayHead1.Size = new System.Drawing.Size(1067, 272);
            this.dayHead1.TabIndex = 44;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(1011, 924);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 19);
            this.label1.TabIndex = 76;
            this.label1.Text = "label1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(10, 923);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 19);
            this.label2.TabIndex = 77;
            this.label2.Text = "label2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(460, 923);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 19);
            this.label3.TabIndex = 78;
            this.label3.Text = "label3";
            // 
            // torvaniaLine1
            // 
            this.torvaniaLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.torvaniaLine1.LineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.torvaniaLine1.LineDash = System.Drawing.Drawing2D.DashStyle.Solid;
            this.torvaniaLine1.LineWeight = 1.5F;
            this.torvaniaLine1.Location = new System.Drawing.Point(5, 918);
            this.torvaniaLine1.Name = "torvaniaLine1";
            this.torvaniaLine1.Size = new System.Drawing.Size(1057, 3);
            this.torvaniaLine1.TabIndex = 79;
            // 
            // DayBigBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.torvaniaLine1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dayHead1);
            this.Name = "DayBigBox";
            this.Size = new System.Drawing.Size(1070, 962);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ValnoVia.DayHead dayHead1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private DayDialogSheet dayDialogSheet1;
        private DayDialogBox dayDialogBox1;
        private DayDialogBox dayDialogBox3;
        private DayDialogBox dayDialogBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DayDialogBox dayDialogBox4;
        private ValnoVia.TorvaniaLine torvaniaLine1;
    }
}

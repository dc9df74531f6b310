namespace SelbeBex
{
    partial class NewJieDialog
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewJieDialog));
            this.panel_top = new System.Windows.Forms.Panel();
            this.bt_close = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.torvaniaBar1 = new ValnoVia.TorvaniaBar();
            this.print_rebill = new System.Drawing.Printing.PrintDocument();
            this.pButton5 = new ValnoVia.PButton();
            this.pButton4 = new ValnoVia.PButton();
            this.pButton3 = new ValnoVia.PButton();
            this.pButton1 = new ValnoVia.PButton();
            this.pButton2 = new ValnoVia.PButton();
            this.panel_top.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.panel_top.Controls.Add(this.bt_close);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(1191, 37);
            this.panel_top.TabIndex = 42;
            this.panel_top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_top_MouseDown);
            this.panel_top.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_top_MouseMove);
            this.panel_top.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_top_MouseUp);
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.AutoEllipsis = true;
            this.bt_close.BackColor = System.Drawing.Color.Transparent;
            this.bt_close.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_close.BackgroundImage")));
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Location = new System.Drawing.Point(1168, 1);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(20, 20);
            this.bt_close.TabIndex = 5;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.torvaniaBar1);
            this.panel2.Location = new System.Drawing.Point(2, 43);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1186, 632);
            this.panel2.TabIndex = 104;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Location = new System.Drawing.Point(3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1166, 627);
            this.panel1.TabIndex = 72;
            this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
            // 
            // torvaniaBar1
            // 
            this.torvaniaBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.torvaniaBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.torvaniaBar1.Location = new System.Drawing.Point(1175, 7);
            this.torvaniaBar1.Name = "torvaniaBar1";
            this.torvaniaBar1.Size = new System.Drawing.Size(6, 624);
            this.torvaniaBar1.TabIndex = 71;
            this.torvaniaBar1.Visible = false;
            this.torvaniaBar1.OnSetY += new ValnoVia.TorvaniaBar.setContentPosition(this.torvaniaBar1_OnSetY);
            // 
            // print_rebill
            // 
            this.print_rebill.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.print_rebill_PrintPage);
            // 
            // pButton5
            // 
            this.pButton5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pButton5.Back = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.pButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pButton5.HText = "打印";
            this.pButton5.isCheck = false;
            this.pButton5.Location = new System.Drawing.Point(1079, 684);
            this.pButton5.MatrixRound = 10;
            this.pButton5.Name = "pButton5";
            this.pButton5.Size = new System.Drawing.Size(92, 31);
            this.pButton5.TabIndex = 113;
            this.pButton5.Click += new System.EventHandler(this.pButton5_Click_1);
            // 
            // pButton4
            // 
            this.pButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pButton4.Back = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.pButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pButton4.HText = "导出PDF";
            this.pButton4.isCheck = false;
            this.pButton4.Location = new System.Drawing.Point(981, 684);
            this.pButton4.MatrixRound = 10;
            this.pButton4.Name = "pButton4";
            this.pButton4.Size = new System.Drawing.Size(92, 31);
            this.pButton4.TabIndex = 112;
            this.pButton4.Click += new System.EventHandler(this.pButton4_Click_1);
            // 
            // pButton3
            // 
            this.pButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pButton3.Back = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.pButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pButton3.HText = "导出财务Excel";
            this.pButton3.isCheck = false;
            this.pButton3.Location = new System.Drawing.Point(881, 684);
            this.pButton3.MatrixRound = 10;
            this.pButton3.Name = "pButton3";
            this.pButton3.Size = new System.Drawing.Size(92, 31);
            this.pButton3.TabIndex = 111;
            this.pButton3.Click += new System.EventHandler(this.pButton3_Click);
            // 
            // pButton1
            // 
            this.pButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pButton1.Back = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.pButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pButton1.HText = "取消";
            this.pButton1.isCheck = false;
            this.pButton1.Location = new System.Drawing.Point(683, 684);
            this.pButton1.MatrixRound = 10;
            this.pButton1.Name = "pButton1";
            this.pButton1.Size = new System.Drawing.Size(92, 31);
            this.pButton1.TabIndex = 110;
            this.pButton1.Click += new System.EventHandler(this.pButton1_Click_1);
            // 
            // pButton2
            // 
            this.pButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pButton2.Back = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.pButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pButton2.HText = "导出Excel";
            this.pButton2.isCheck = false;
            this.pButton2.Location = new System.Drawing.Point(782, 684);
            this.pButton2.MatrixRound = 10;
            this.pButton2.Name = "pButton2";
            this.pButton2.Size = new System.Drawing.Size(92, 31);
            this.pButton2.TabIndex = 109;
            this.pButton2.Click += new System.EventHandler(this.pButton2_Click_1);
            // 
            // NewJieDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1191, 719);
            this.Controls.Add(this.pButton5);
            this.Controls.Add(this.pButton4);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pButton3);
            this.Controls.Add(this.panel_top);
            this.Controls.Add(this.pButton1);
            this.Controls.Add(this.pButton2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NewJieDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DayDialog";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.DayDialog_Load);
            this.panel_top.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Button bt_close;
        private System.Windows.Forms.Panel panel2;
        private ValnoVia.TorvaniaBar torvaniaBar1;
        private System.Drawing.Printing.PrintDocument print_rebill;
        private System.Windows.Forms.Panel panel1;
        private ValnoVia.PButton pButton5;
        private ValnoVia.PButton pButton4;
        private ValnoVia.PButton pButton3;
        private ValnoVia.PButton pButton1;
        private ValnoVia.PButton pButton2;
    }
}

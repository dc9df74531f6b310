namespace SelbeBex
{
    partial class DayDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DayDialog));
            this.panel_top = new System.Windows.Forms.Panel();
            this.bt_close = new System.Windows.Forms.Button();
            this.dayHead1 = new ValnoVia.DayHead();
            this.panel2 = new System.Windows.Forms.Panel();
            this.torvaniaBar1 = new ValnoVia.TorvaniaBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.daySheetBox3 = new ValnoVia.DaySheetBox();
            this.daySheet1 = new ValnoVia.DaySheet();
            this.daySheetBox2 = new ValnoVia.DaySheetBox();
            this.daySheetBox1 = new ValnoVia.DaySheetBox();
            this.pButton5 = new ValnoVia.PButton();
            this.pButton4 = new ValnoVia.PButton();
            this.pButton1 = new ValnoVia.PButton();
            this.pButton2 = new ValnoVia.PButton();
            this.print_rebill = new System.Drawing.Printing.PrintDocument();
            this.panel_top.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.panel_top.Controls.Add(this.bt_close);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(1206, 37);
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
            this.bt_close.Location = new System.Drawing.Point(1183, 1);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(20, 20);
            this.bt_close.TabIndex = 5;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // dayHead1
            // 
            this.dayHead1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dayHead1.BackColor = System.Drawing.Color.White;
            this.dayHead1.Location = new System.Drawing.Point(3, 37);
            this.dayHead1.Name = "dayHead1";
            this.dayHead1.Size = new System.Drawing.Size(1200, 272);
            this.dayHead1.TabIndex = 43;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.torvaniaBar1);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Location = new System.Drawing.Point(2, 313);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1201, 362);
            this.panel2.TabIndex = 104;
            // 
            // torvaniaBar1
            // 
            this.torvaniaBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.torvaniaBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.torvaniaBar1.Location = new System.Drawing.Point(1190, 7);
            this.torvaniaBar1.Name = "torvaniaBar1";
            this.torvaniaBar1.Size = new System.Drawing.Size(6, 354);
            this.torvaniaBar1.TabIndex = 71;
            this.torvaniaBar1.Visible = false;
            this.torvaniaBar1.OnSetY += new ValnoVia.TorvaniaBar.setContentPosition(this.torvaniaBar1_OnSetY);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.daySheetBox3);
            this.panel1.Controls.Add(this.daySheet1);
            this.panel1.Controls.Add(this.daySheetBox2);
            this.panel1.Controls.Add(this.daySheetBox1);
            this.panel1.Location = new System.Drawing.Point(1, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1183, 357);
            this.panel1.TabIndex = 1;
            // 
            // daySheetBox3
            // 
            this.daySheetBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.daySheetBox3.BackColor = System.Drawing.Color.White;
            this.daySheetBox3.Location = new System.Drawing.Point(1072, 8);
            this.daySheetBox3.Name = "daySheetBox3";
            this.daySheetBox3.Size = new System.Drawing.Size(108, 150);
            this.daySheetBox3.TabIndex = 74;
            // 
            // daySheet1
            // 
            this.daySheet1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.daySheet1.BackColor = System.Drawing.Color.White;
            this.daySheet1.Location = new System.Drawing.Point(6, 3);
            this.daySheet1.Name = "daySheet1";
            this.daySheet1.Size = new System.Drawing.Size(824, 131);
            this.daySheet1.TabIndex = 0;
            this.daySheet1.Resize += new System.EventHandler(this.daySheet1_Resize);
            // 
            // daySheetBox2
            // 
            this.daySheetBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.daySheetBox2.BackColor = System.Drawing.Color.White;
            this.daySheetBox2.Location = new System.Drawing.Point(959, 7);
            this.daySheetBox2.Name = "daySheetBox2";
            this.daySheetBox2.Size = new System.Drawing.Size(108, 150);
            this.daySheetBox2.TabIndex = 73;
            // 
            // daySheetBox1
            // 
            this.daySheetBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.daySheetBox1.BackColor = System.Drawing.Color.White;
            this.daySheetBox1.Location = new System.Drawing.Point(843, 7);
            this.daySheetBox1.Name = "daySheetBox1";
            this.daySheetBox1.Size = new System.Drawing.Size(107, 150);
            this.daySheetBox1.TabIndex = 72;
            // 
            // pButton5
            // 
            this.pButton5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pButton5.Back = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.pButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pButton5.HText = "打印";
            this.pButton5.isCheck = false;
            this.pButton5.Location = new System.Drawing.Point(1102, 681);
            this.pButton5.MatrixRound = 10;
            this.pButton5.Name = "pButton5";
            this.pButton5.Size = new System.Drawing.Size(92, 31);
            this.pButton5.TabIndex = 112;
            this.pButton5.Click += new System.EventHandler(this.pButton5_Click);
            // 
            // pButton4
            // 
            this.pButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pButton4.Back = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.pButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pButton4.HText = "导出PDF";
            this.pButton4.isCheck = false;
            this.pButton4.Location = new System.Drawing.Point(1004, 681);
            this.pButton4.MatrixRound = 10;
            this.pButton4.Name = "pButton4";
            this.pButton4.Size = new System.Drawing.Size(92, 31);
            this.pButton4.TabIndex = 111;
            this.pButton4.Click += new System.EventHandler(this.pButton4_Click);
            // 
            // pButton1
            // 
            this.pButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pButton1.Back = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.pButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pButton1.HText = "取消";
            this.pButton1.isCheck = false;
            this.pButton1.Location = new System.Drawing.Point(807, 681);
            this.pButton1.MatrixRound = 10;
            this.pButton1.Name = "pButton1";
            this.pButton1.Size = new System.Drawing.Size(92, 31);
            this.pButton1.TabIndex = 110;
            this.pButton1.Click += new System.EventHandler(this.pButton1_Click);
            // 
            // pButton2
            // 
            this.pButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pButton2.Back = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.pButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pButton2.HText = "导出Excel";
            this.pButton2.isCheck = false;
            this.pButton2.Location = new System.Drawing.Point(906, 681);
            this.pButton2.MatrixRound = 10;
            this.pButton2.Name = "pButton2";
            this.pButton2.Size = new System.Drawing.Size(92, 31);
            this.pButton2.TabIndex = 109;
            this.pButton2.Click += new System.EventHandler(this.pButton2_Click);
            // 
            // print_rebill
            // 
            this.print_rebill.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.print_rebill_PrintPage);
            // 
            // DayDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1206, 719);
            this.Controls.Add(this.pButton5);
            this.Controls.Add(this.pButton4);
            this.Controls.Add(this.pButton1);
            this.Controls.Add(this.pButton2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.dayHead1);
            this.Controls.Add(this.panel_top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DayDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DayDialog";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.DayDialog_Load);
            this.panel_top.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Button bt_close;
        private ValnoVia.DayHead dayHead1;
        private System.Windows.Forms.Panel panel2;
        private ValnoVia.DaySheet daySheet1;
        private System.Windows.Forms.Panel panel1;
        private ValnoVia.TorvaniaBar torvaniaBar1;
        private System.Drawing.Point m_mousePos;
        private bool m_isMouseDown;
        private ValnoVia.PButton pButton5;
        private ValnoVia.PButton pButton4;
        private ValnoVia.PButton pButton1;
        private ValnoVia.PButton pButton2;
        private ValnoVia.DaySheetBox daySheetBox3;
        private ValnoVia.DaySheetBox daySheetBox2;
        private ValnoVia.DaySheetBox daySheetBox1;
    }
}

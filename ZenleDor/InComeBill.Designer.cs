namespace ZenleDor
{
    partial class InComeBill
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InComeBill));
            this.panel_menu = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label17 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label_mark = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.hLabel4 = new ValnoVia.HLabel();
            this.hLabel5 = new ValnoVia.HLabel();
            this.hLabel12 = new ValnoVia.HLabel();
            this.hLabel13 = new ValnoVia.HLabel();
            this.sTextBox_remark = new ValnoVia.STextBox();
            this.sTextBox_money = new ValnoVia.STextBox();
            this.sTextBox_fee = new ValnoVia.STextBox();
            this.sTextBox_code = new ValnoVia.STextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.hLabel1 = new ValnoVia.HLabel();
            this.sTextBox_name = new ValnoVia.STextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_bill = new System.Windows.Forms.Panel();
            this.aLabel1 = new ValnoVia.ALabel();
            this.torvaniaLine1 = new ValnoVia.TorvaniaLine();
            this.label33 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.inComeBox1 = new ValnoVia.InComeBox();
            this.label_time = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.print_bill = new System.Drawing.Printing.PrintDocument();
            this.feeTips1 = new ValnoVia.QFee();
            this.panel_menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel_bill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_menu
            // 
            this.panel_menu.BackColor = System.Drawing.Color.White;
            this.panel_menu.Controls.Add(this.pictureBox3);
            this.panel_menu.Controls.Add(this.label17);
            this.panel_menu.Controls.Add(this.pictureBox2);
            this.panel_menu.Controls.Add(this.label_mark);
            this.panel_menu.Location = new System.Drawing.Point(502, 328);
            this.panel_menu.Name = "panel_menu";
            this.panel_menu.Size = new System.Drawing.Size(125, 86);
            this.panel_menu.TabIndex = 41;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(10, 43);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(25, 25);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 5;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.label17_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(37, 47);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(79, 20);
            this.label17.TabIndex = 4;
            this.label17.Text = "记账并打印";
            this.label17.Click += new System.EventHandler(this.label17_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.ErrorImage")));
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(10, 12);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(25, 25);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.label_mark_Click);
            // 
            // label_mark
            // 
            this.label_mark.AutoSize = true;
            this.label_mark.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_mark.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_mark.Location = new System.Drawing.Point(37, 16);
            this.label_mark.Name = "label_mark";
            this.label_mark.Size = new System.Drawing.Size(37, 20);
            this.label_mark.TabIndex = 2;
            this.label_mark.Text = "记账";
            this.label_mark.Click += new System.EventHandler(this.label_mark_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.hLabel4);
            this.panel2.Controls.Add(this.hLabel5);
            this.panel2.Controls.Add(this.hLabel12);
            this.panel2.Controls.Add(this.hLabel13);
            this.panel2.Controls.Add(this.sTextBox_remark);
            this.panel2.Controls.Add(this.sTextBox_money);
            this.panel2.Controls.Add(this.sTextBox_fee);
            this.panel2.Controls.Add(this.sTextBox_code);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.hLabel1);
            this.panel2.Controls.Add(this.sTextBox_name);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(709, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(325, 471);
            this.panel2.TabIndex = 42;
            // 
            // hLabel4
            // 
            this.hLabel4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hLabel4.HColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(98)))), ((int)(((byte)(102)))));
            this.hLabel4.HSpace = -3F;
            this.hLabel4.Location = new System.Drawing.Point(21, 285);
            this.hLabel4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.hLabel4.Name = "hLabel4";
            this.hLabel4.Size = new System.Drawing.Size(80, 24);
            this.hLabel4.TabIndex = 93;
            this.hLabel4.Txt = "备注";
            // 
            // hLabel5
            // 
            this.hLabel5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hLabel5.HColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(98)))), ((int)(((byte)(102)))));
            this.hLabel5.HSpace = -3F;
            this.hLabel5.Location = new System.Drawing.Point(21, 235);
            this.hLabel5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.hLabel5.Name = "hLabel5";
            this.hLabel5.Size = new System.Drawing.Size(80, 24);
            this.hLabel5.TabIndex = 92;
            this.hLabel5.Txt = "收入金额";
            // 
            // hLabel12
            // 
            this.hLabel12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hLabel12.HColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(98)))), ((int)(((byte)(102)))));
            this.hLabel12.HSpace = -3F;
            this.hLabel12.Location = new System.Drawing.Point(21, 185);
            this.hLabel12.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.hLabel12.Name = "hLabel12";
            this.hLabel12.Size = new System.Drawing.Size(80, 24);
            this.hLabel12.TabIndex = 91;
            this.hLabel12.Txt = "费用名称";
            // 
            // hLabel13
            // 
            this.hLabel13.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hLabel13.HColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(98)))), ((int)(((byte)(102)))));
            this.hLabel13.HSpace = -3F;
            this.hLabel13.Location = new System.Drawing.Point(21, 135);
            this.hLabel13.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.hLabel13.Name = "hLabel13";
            this.hLabel13.Size = new System.Drawing.Size(80, 24);
            this.hLabel13.TabIndex = 90;
            this.hLabel13.Txt = "费用编号";
            // 
            // sTextBox_remark
            // 
            this.sTextBox_remark.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sTextBox_remark.HBackColor = System.Drawing.Color.White;
            this.sTextBox_remark.HBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.sTextBox_remark.HTxt = "";
            this.sTextBox_remark.IsNumber = 0;
            this.sTextBox_remark.IsPassword = 0;
            this.sTextBox_remark.Location = new System.Drawing.Point(133, 283);
            this.sTextBox_remark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sTextBox_remark.Name = "sTextBox_remark";
            this.sTextBox_remark.Size = new System.Drawing.Size(166, 34);
            this.sTextBox_remark.TabIndex = 5;
            this.sTextBox_remark.OnNext += new ValnoVia.STextBox.NextInvoke(this.doNext);
            this.sTextBox_remark.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(this.sTextBox_remark_doTextChanged);
            // 
            // sTextBox_money
            // 
            this.sTextBox_money.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sTextBox_money.HBackColor = System.Drawing.Color.White;
            this.sTextBox_money.HBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.sTextBox_money.HTxt = "";
            this.sTextBox_money.IsNumber = 1;
            this.sTextBox_money.IsPassword = 0;
            this.sTextBox_money.Location = new System.Drawing.Point(133, 234);
            this.sTextBox_money.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sTextBox_money.Name = "sTextBox_money";
            this.sTextBox_money.Size = new System.Drawing.Size(166, 34);
            this.sTextBox_money.TabIndex = 4;
            this.sTextBox_money.OnNext += new ValnoVia.STextBox.NextInvoke(this.sTextBox_money_OnNext);
            this.sTextBox_money.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(this.sTextBox_money_doTextChanged);
            // 
            // sTextBox_fee
            // 
            this.sTextBox_fee.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sTextBox_fee.HBackColor = System.Drawing.Color.White;
            this.sTextBox_fee.HBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.sTextBox_fee.HTxt = "";
            this.sTextBox_fee.IsNumber = 0;
            this.sTextBox_fee.IsPassword = 0;
            this.sTextBox_fee.Location = new System.Drawing.Point(133, 185);
            this.sTextBox_fee.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sTextBox_fee.Name = "sTextBox_fee";
            this.sTextBox_fee.Size = new System.Drawing.Size(166, 34);
            this.sTextBox_fee.TabIndex = 3;
            this.sTextBox_fee.OnNext += new ValnoVia.STextBox.NextInvoke(this.doNext);
            this.sTextBox_fee.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(this.sTextBox_fee_doTextChanged);
            this.sTextBox_fee.doKeyUp += new ValnoVia.STextBox.KeyUpInvoke(this.sTextBox_fee_doKeyUp);
            this.sTextBox_fee.Load += new System.EventHandler(this.sTextBox_fee_Load);
            // 
            // sTextBox_code
            // 
            this.sTextBox_code.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sTextBox_code.HBackColor = System.Drawing.Color.White;
            this.sTextBox_code.HBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.sTextBox_code.HTxt = "";
            this.sTextBox_code.IsNumber = 0;
            this.sTextBox_code.IsPassword = 0;
            this.sTextBox_code.Location = new System.Drawing.Point(133, 136);
            this.sTextBox_code.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sTextBox_code.Name = "sTextBox_code";
            this.sTextBox_code.Size = new System.Drawing.Size(166, 34);
            this.sTextBox_code.TabIndex = 2;
            this.sTextBox_code.OnNext += new ValnoVia.STextBox.NextInvoke(this.doNext);
            this.sTextBox_code.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(this.sTextBox_code_doTextChanged);
            this.sTextBox_code.doKeyUp += new ValnoVia.STextBox.KeyUpInvoke(this.sTextBox_code_doKeyUp);
            this.sTextBox_code.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.sTextBox_code_PreviewKeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(147)))), ((int)(((byte)(153)))));
            this.label4.Location = new System.Drawing.Point(21, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 20);
            this.label4.TabIndex = 89;
            this.label4.Text = "费用详情";
            // 
            // hLabel1
            // 
            this.hLabel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hLabel1.HColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(98)))), ((int)(((byte)(102)))));
            this.hLabel1.HSpace = -3F;
            this.hLabel1.Location = new System.Drawing.Point(21, 45);
            this.hLabel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.hLabel1.Name = "hLabel1";
            this.hLabel1.Size = new System.Drawing.Size(82, 24);
            this.hLabel1.TabIndex = 69;
            this.hLabel1.Txt = "经手人";
            // 
            // sTextBox_name
            // 
            this.sTextBox_name.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sTextBox_name.HBackColor = System.Drawing.Color.White;
            this.sTextBox_name.HBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.sTextBox_name.HTxt = "";
            this.sTextBox_name.IsNumber = 0;
            this.sTextBox_name.IsPassword = 0;
            this.sTextBox_name.Location = new System.Drawing.Point(135, 45);
            this.sTextBox_name.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sTextBox_name.Name = "sTextBox_name";
            this.sTextBox_name.Size = new System.Drawing.Size(166, 23);
            this.sTextBox_name.TabIndex = 1;
            this.sTextBox_name.OnNext += new ValnoVia.STextBox.NextInvoke(this.doNext);
            this.sTextBox_name.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(this.sTextBox_name_doTextChanged);
            this.sTextBox_name.Load += new System.EventHandler(this.sTextBox_customercode_Load);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(147)))), ((int)(((byte)(153)))));
            this.label1.Location = new System.Drawing.Point(21, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 19;
            this.label1.Text = "新增支付";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(18, 292);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 14);
            this.label2.TabIndex = 23;
            this.label2.Text = "经手人(签名)：";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // panel_bill
            // 
            this.panel_bill.BackColor = System.Drawing.Color.White;
            this.panel_bill.Controls.Add(this.aLabel1);
            this.panel_bill.Controls.Add(this.torvaniaLine1);
            this.panel_bill.Controls.Add(this.label33);
            this.panel_bill.Controls.Add(this.label30);
            this.panel_bill.Controls.Add(this.label28);
            this.panel_bill.Controls.Add(this.label27);
            this.panel_bill.Controls.Add(this.label26);
            this.panel_bill.Controls.Add(this.pictureBox5);
            this.panel_bill.Controls.Add(this.label3);
            this.panel_bill.Controls.Add(this.inComeBox1);
            this.panel_bill.Controls.Add(this.label2);
            this.panel_bill.Controls.Add(this.label_time);
            this.panel_bill.Controls.Add(this.label25);
            this.panel_bill.Controls.Add(this.label22);
            this.panel_bill.Controls.Add(this.label19);
            this.panel_bill.Controls.Add(this.label18);
            this.panel_bill.Controls.Add(this.pictureBox4);
            this.panel_bill.Location = new System.Drawing.Point(102, 36);
            this.panel_bill.Name = "panel_bill";
            this.panel_bill.Size = new System.Drawing.Size(484, 660);
            this.panel_bill.TabIndex = 40;
            // 
            // aLabel1
            // 
            this.aLabel1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.aLabel1.HColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.aLabel1.HSpace = -3F;
            this.aLabel1.Location = new System.Drawing.Point(227, 580);
            this.aLabel1.Margin = new System.Windows.Forms.Padding(2);
            this.aLabel1.Name = "aLabel1";
            this.aLabel1.Size = new System.Drawing.Size(235, 35);
            this.aLabel1.TabIndex = 42;
            this.aLabel1.Txt = "示例省示例市示例路1号";
            // 
            // torvaniaLine1
            // 
            this.torvaniaLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.torvaniaLine1.LineDash = System.Drawing.Drawing2D.DashStyle.Dash;
            this.torvaniaLine1.LineWeight = 1F;
            this.torvaniaLine1.Location = new System.Drawing.Point(23, 568);
            this.torvaniaLine1.Name = "torvaniaLine1";
            this.torvaniaLine1.Size = new System.Drawing.Size(439, 10);
            this.torvaniaLine1.TabIndex = 41;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label33.Location = new System.Drawing.Point(226, 622);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(133, 14);
            this.label33.TabIndex = 40;
            this.label33.Text = "张先生 13000000000";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label30.Location = new System.Drawing.Point(156, 622);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(77, 14);
            this.label30.TabIndex = 39;
            this.label30.Text = "投诉电话：";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label28.Location = new System.Drawing.Point(155, 581);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(77, 14);
            this.label28.TabIndex = 38;
            this.label28.Text = "销售地址：";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label27.Location = new System.Drawing.Point(78, 608);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(77, 14);
            this.label27.TabIndex = 37;
            this.label27.Text = "关注公众号";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.Location = new System.Drawing.Point(87, 590);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(49, 14);
            this.label26.TabIndex = 36;
            this.label26.Text = "扫一扫";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(22, 580);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(51, 50);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabIndex = 35;
            this.pictureBox5.TabStop = false;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(249, 292);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 14);
            this.label3.TabIndex = 25;
            this.label3.Text = "审批人(签名)：";
            // 
            // inComeBox1
            // 
            this.inComeBox1.CustomerName = null;
            this.inComeBox1.FeeType = null;
            this.inComeBox1.Location = new System.Drawing.Point(13, 131);
            this.inComeBox1.Money = null;
            this.inComeBox1.Moneytitle = "收入金额";
            this.inComeBox1.Name = "inComeBox1";
            this.inComeBox1.Remark = null;
            this.inComeBox1.Size = new System.Drawing.Size(461, 137);
            this.inComeBox1.TabIndex = 24;
            this.inComeBox1.Xtitle = "经手人";
            // 
            // label_time
            // 
            this.label_time.AutoSize = true;
            this.label_time.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_time.Location = new System.Drawing.Point(64, 103);
            this.label_time.Name = "label_time";
            this.label_time.Size = new System.Drawing.Size(135, 14);
            this.label_time.TabIndex = 8;
            this.label_time.Text = "2020-05-30 13:20";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.Location = new System.Drawing.Point(19, 103);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(52, 14);
            this.label25.TabIndex = 7;
            this.label25.Text = "日期：";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(167, 104);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(0, 12);
            this.label22.TabIndex = 6;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(217, 75);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(85, 24);
            this.label19.TabIndex = 2;
            this.label19.Text = "收入单";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(102, 38);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(313, 29);
            this.label18.TabIndex = 1;
            this.label18.Text = "示例商贸公司";
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.White;
            this.pictureBox4.Location = new System.Drawing.Point(49, 24);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(51, 50);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 0;
            this.pictureBox4.TabStop = false;
            // 
            // print_bill
            // 
            this.print_bill.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.print_bill_PrintPage);
            // 
            // feeTips1
            // 
            this.feeTips1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.feeTips1.BackColor = System.Drawing.Color.White;
            this.feeTips1.borderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.feeTips1.Location = new System.Drawing.Point(471, 1);
            this.feeTips1.Name = "feeTips1";
            this.feeTips1.Size = new System.Drawing.Size(236, 532);
            this.feeTips1.TabIndex = 43;
            this.feeTips1.Visible = false;
            this.feeTips1.OnItemSelect += new ValnoVia.QFee.selectInvoke(this.feeTips1_OnItemSelect);
            this.feeTips1.Load += new System.EventHandler(this.feeTips1_Load);
            this.feeTips1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.feeTips1_PreviewKeyDown);
            // 
            // InComeBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1037, 723);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.feeTips1);
            this.Controls.Add(this.panel_bill);
            this.Controls.Add(this.panel_menu);
            this.Name = "InComeBill";
            this.Text = "InComeBill";
            this.Load += new System.EventHandler(this.InComeBill_Load);
            this.Resize += new System.EventHandler(this.InComeBill_Resize);
            this.panel_menu.ResumeLayout(false);
            this.panel_menu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel_bill.ResumeLayout(false);
            this.panel_bill.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_menu;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label_mark;
        private System.Windows.Forms.Panel panel2;
        private ValnoVia.HLabel hLabel1;
        private ValnoVia.STextBox sTextBox_name;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel_bill;
        private ValnoVia.InComeBox inComeBox1;
        private System.Windows.Forms.Label label_time;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.PictureBox pictureBox4;
        private ValnoVia.HLabel hLabel4;
        private ValnoVia.HLabel hLabel5;
        private ValnoVia.HLabel hLabel12;
        private ValnoVia.HLabel hLabel13;
        private ValnoVia.STextBox sTextBox_remark;
        private ValnoVia.STextBox sTextBox_money;
        private ValnoVia.STextBox sTextBox_fee;
        private ValnoVia.STextBox sTextBox_code;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private ValnoVia.QFee feeTips1;
        private System.Drawing.Printing.PrintDocument print_bill;
        private ValnoVia.ALabel aLabel1;
        private ValnoVia.TorvaniaLine torvaniaLine1;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.PictureBox pictureBox5;
    }
}

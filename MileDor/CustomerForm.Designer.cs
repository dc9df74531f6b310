namespace MileDor
{
    partial class CustomerForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.sTextBox_mobile = new ValnoVia.STextBox();
            this.sTextBox_contact = new ValnoVia.STextBox();
            this.sTextBox_shou = new ValnoVia.STextBox();
            this.sTextBox_name = new ValnoVia.STextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pButton2 = new ValnoVia.PButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.qCustomers1 = new ValnoVia.QCustomers();
            this.hongBar2 = new ValnoVia.TorvaniaBar();
            this.pButton3 = new ValnoVia.PButton();
            this.customerTitle1 = new ValnoVia.CustomerTitle();
            this.label14 = new System.Windows.Forms.Label();
            this.sTextBox_keyword = new ValnoVia.STextBox();
            this.pPanel1 = new ValnoVia.PPanel();
            this.customerList1 = new ValnoVia.CustomerList();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(96, 98, 102);
            this.label9.Location = new System.Drawing.Point(20, 142);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 20);
            this.label9.TabIndex = 8;
            this.label9.Text = "联系方式";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(96, 98, 102);
            this.label8.Location = new System.Drawing.Point(20, 109);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 20);
            this.label8.TabIndex = 7;
            this.label8.Text = "联  系  人";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(96, 98, 102);
            this.label5.Location = new System.Drawing.Point(20, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 20);
            this.label5.TabIndex = 4;
            this.label5.Text = "授信额度";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(96, 98, 102);
            this.label3.Location = new System.Drawing.Point(20, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 3;
            this.label3.Text = "客户名称";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.sTextBox_mobile);
            this.panel2.Controls.Add(this.sTextBox_contact);
            this.panel2.Controls.Add(this.sTextBox_shou);
            this.panel2.Controls.Add(this.sTextBox_name);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.pButton2);
            this.panel2.Location = new System.Drawing.Point(711, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(255, 509);
            this.panel2.TabIndex = 8;
            // 
            // sTextBox_mobile
            // 
            this.sTextBox_mobile.Enabled = false;
            this.sTextBox_mobile.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sTextBox_mobile.HBackColor = System.Drawing.Color.White;
            this.sTextBox_mobile.HBorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.sTextBox_mobile.HTxt = "";
            this.sTextBox_mobile.IsNumber = 0;
            this.sTextBox_mobile.IsPassword = 0;
            this.sTextBox_mobile.Location = new System.Drawing.Point(102, 142);
            this.sTextBox_mobile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sTextBox_mobile.Name = "sTextBox_mobile";
            this.sTextBox_mobile.Size = new System.Drawing.Size(126, 23);
            this.sTextBox_mobile.TabIndex = 16;
            this.sTextBox_mobile.OnNext += new ValnoVia.STextBox.NextInvoke(this.doNext);
            // 
            // sTextBox_contact
            // 
            this.sTextBox_contact.Enabled = false;
            this.sTextBox_contact.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sTextBox_contact.HBackColor = System.Drawing.Color.White;
            this.sTextBox_contact.HBorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.sTextBox_contact.HTxt = "";
            this.sTextBox_contact.IsNumber = 0;
            this.sTextBox_contact.IsPassword = 0;
            this.sTextBox_contact.Location = new System.Drawing.Point(102, 109);
            this.sTextBox_contact.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sTextBox_contact.Name = "sTextBox_contact";
            this.sTextBox_contact.Size = new System.Drawing.Size(126, 23);
            this.sTextBox_contact.TabIndex = 15;
            this.sTextBox_contact.OnNext += new ValnoVia.STextBox.NextInvoke(this.doNext);
            // 
            // sTextBox_shou
            // 
            this.sTextBox_shou.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sTextBox_shou.HBackColor = System.Drawing.Color.White;
            this.sTextBox_shou.HBorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.sTextBox_shou.HTxt = "";
            this.sTextBox_shou.IsNumber = 0;
            this.sTextBox_shou.IsPassword = 0;
            this.sTextBox_shou.Location = new System.Drawing.Point(102, 73);
            this.sTextBox_shou.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sTextBox_shou.Name = "sTextBox_shou";
            this.sTextBox_shou.Size = new System.Drawing.Size(126, 23);
            this.sTextBox_shou.TabIndex = 13;
            this.sTextBox_shou.OnNext += new ValnoVia.STextBox.NextInvoke(this.doNext);
            // 
            // sTextBox_name
            // 
            this.sTextBox_name.Enabled = false;
            this.sTextBox_name.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sTextBox_name.HBackColor = System.Drawing.Color.White;
            this.sTextBox_name.HBorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.sTextBox_name.HTxt = "";
            this.sTextBox_name.IsNumber = 0;
            this.sTextBox_name.IsPassword = 0;
            this.sTextBox_name.Location = new System.Drawing.Point(102, 40);
            this.sTextBox_name.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sTextBox_name.Name = "sTextBox_name";
            this.sTextBox_name.Size = new System.Drawing.Size(126, 23);
            this.sTextBox_name.TabIndex = 12;
            this.sTextBox_name.OnNext += new ValnoVia.STextBox.NextInvoke(this.doNext);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(144, 147, 153);
            this.label1.Location = new System.Drawing.Point(20, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "客户资料";
            // 
            // pButton2
            // 
            this.pButton2.Back = System.Drawing.Color.FromArgb(24, 144, 255);
            this.pButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pButton2.HText = "添加";
            this.pButton2.isCheck = false;
            this.pButton2.Location = new System.Drawing.Point(85, 198);
            this.pButton2.MatrixRound = 25;
            this.pButton2.Name = "pButton2";
            this.pButton2.Size = new System.Drawing.Size(92, 31);
            this.pButton2.TabIndex = 0;
            this.pButton2.Click += new System.EventHandler(this.pButton2_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.qCustomers1);
            this.panel1.Controls.Add(this.hongBar2);
            this.panel1.Controls.Add(this.pButton3);
            this.panel1.Controls.Add(this.customerTitle1);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.sTextBox_keyword);
            this.panel1.Controls.Add(this.pPanel1);
            this.panel1.Location = new System.Drawing.Point(-1, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(693, 509);
            this.panel1.TabIndex = 7;
            // 
            // qCustomers1
            // 
            this.qCustomers1.borderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.qCustomers1.Location = new System.Drawing.Point(262, 19);
            this.qCustomers1.Name = "qCustomers1";
            this.qCustomers1.Size = new System.Drawing.Size(283, 457);
            this.qCustomers1.TabIndex = 27;
            this.qCustomers1.Visible = false;
            this.qCustomers1.OnItemSelect += new ValnoVia.QCustomers.selectInvoke(this.qCustomers1_OnItemSelect);
            // 
            // hongBar2
            // 
            this.hongBar2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hongBar2.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.hongBar2.Location = new System.Drawing.Point(664, 120);
            this.hongBar2.Name = "hongBar2";
            this.hongBar2.Size = new System.Drawing.Size(10, 377);
            this.hongBar2.TabIndex = 26;
            this.hongBar2.Visible = false;
            this.hongBar2.OnSetY += new ValnoVia.TorvaniaBar.setContentPosition(this.hongBar2_OnSetY);
            // 
            // pButton3
            // 
            this.pButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pButton3.Back = System.Drawing.Color.FromArgb(24, 144, 255);
            this.pButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pButton3.HText = "新增客户";
            this.pButton3.isCheck = false;
            this.pButton3.Location = new System.Drawing.Point(566, 21);
            this.pButton3.MatrixRound = 10;
            this.pButton3.Name = "pButton3";
            this.pButton3.Size = new System.Drawing.Size(92, 31);
            this.pButton3.TabIndex = 22;
            this.pButton3.Click += new System.EventHandler(this.pButton3_Click);
            // 
            // customerTitle1
            // 
            this.customerTitle1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customerTitle1.BackColor = System.Drawing.Color.FromArgb(237, 243, 255);
            this.customerTitle1.Location = new System.Drawing.Point(21, 86);
            this.customerTitle1.Name = "customerTitle1";
            this.customerTitle1.Size = new System.Drawing.Size(637, 34);
            this.customerTitle1.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.ForeColor = System.Drawing.Color.FromArgb(96, 98, 102);
            this.label14.Location = new System.Drawing.Point(18, 22);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 20);
            this.label14.TabIndex = 20;
            this.label14.Text = "客户查询";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sTextBox_keyword
            // 
            this.sTextBox_keyword.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sTextBox_keyword.HBackColor = System.Drawing.Color.White;
            this.sTextBox_keyword.HBorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.sTextBox_keyword.HTxt = "";
            this.sTextBox_keyword.IsNumber = 0;
            this.sTextBox_keyword.IsPassword = 0;
            this.sTextBox_keyword.Location = new System.Drawing.Point(92, 22);
            this.sTextBox_keyword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.sTextBox_keyword.Name = "sTextBox_keyword";
            this.sTextBox_keyword.Size = new System.Drawing.Size(187, 23);
            this.sTextBox_keyword.TabIndex = 19;
            this.sTextBox_keyword.OnNext += new ValnoVia.STextBox.NextInvoke(this.sTextBox_keyword_OnNext);
            this.sTextBox_keyword.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(this.sTextBox_keyword_doTextChanged);
            this.sTextBox_keyword.doKeyUp += new ValnoVia.STextBox.KeyUpInvoke(this.sTextBox_keyword_doKeyUp);
            // 
            // pPanel1
            // 
            this.pPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pPanel1.borderColor = System.Drawing.Color.FromArgb(237, 239, 242);
            this.pPanel1.Controls.Add(this.customerList1);
            this.pPanel1.Location = new System.Drawing.Point(21, 120);
            this.pPanel1.Name = "pPanel1";
            this.pPanel1.Size = new System.Drawing.Size(637, 377);
            this.pPanel1.TabIndex = 5;
            // 
            // customerList1
            // 
            this.customerList1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customerList1.BackColor = System.Drawing.Color.White;
            this.customerList1.Location = new System.Drawing.Point(1, 0);
            this.customerList1.Name = "customerList1";
            this.customerList1.Size = new System.Drawing.Size(635, 28);
            this.customerList1.TabIndex = 1;
            this.customerList1.OnItemSelect += new ValnoVia.CustomerList.selectInvoke(this.customerList1_OnItemSelect);
            this.customerList1.OnSetY += new ValnoVia.CustomerList.setContentPosition(this.customerList1_OnSetY);
            this.customerList1.LocationChanged += new System.EventHandler(this.customerList1_LocationChanged);
            this.customerList1.Resize += new System.EventHandler(this.customerList1_Resize);
            // 
            // CustomerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(964, 509);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "CustomerForm";
            this.Text = "CustomerForm";
            this.Load += new System.EventHandler(this.CustomerForm_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ValnoVia.STextBox sTextBox_mobile;
        private ValnoVia.STextBox sTextBox_contact;
        private ValnoVia.STextBox sTextBox_shou;
        private ValnoVia.STextBox sTextBox_name;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private ValnoVia.PPanel pPanel1;
        private ValnoVia.PButton pButton2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private ValnoVia.CustomerList customerList1;
        private ValnoVia.CustomerTitle customerTitle1;
        private System.Windows.Forms.Label label14;
        private ValnoVia.STextBox sTextBox_keyword;
        private ValnoVia.PButton pButton3;
        private ValnoVia.TorvaniaBar hongBar2;
        private ValnoVia.QCustomers qCustomers1;
    }
}

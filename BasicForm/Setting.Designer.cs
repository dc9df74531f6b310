namespace BasicForm
{
    partial class Setting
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pTextBox_start = new ValnoVia.PTextBox();
            this.pTextBox_tel = new ValnoVia.PTextBox();
            this.pTextBox_contact = new ValnoVia.PTextBox();
            this.pTextBox_address = new ValnoVia.PTextBox();
            this.pTextBox_name = new ValnoVia.PTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pTextBox_billtime = new ValnoVia.PTextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(237, 122);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "档口名称:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(237, 189);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 21);
            this.label2.TabIndex = 1;
            this.label2.Text = "销售地址:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(237, 256);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 21);
            this.label3.TabIndex = 2;
            this.label3.Text = "负责人:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(237, 382);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 21);
            this.label4.TabIndex = 3;
            this.label4.Text = "档口电话:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(237, 449);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 21);
            this.label5.TabIndex = 4;
            this.label5.Text = "启动日期:";
            // 
            // pTextBox_start
            // 
            this.pTextBox_start.BackColor = System.Drawing.Color.White;
            this.pTextBox_start.Enabled = false;
            this.pTextBox_start.HTxt = "";
            this.pTextBox_start.Location = new System.Drawing.Point(348, 434);
            this.pTextBox_start.Name = "pTextBox_start";
            this.pTextBox_start.Size = new System.Drawing.Size(318, 47);
            this.pTextBox_start.TabIndex = 11;
            this.pTextBox_start.TxtPlaceHolder = "请输入档口名称";
            this.pTextBox_start.OnHTextChanged += new ValnoVia.PTextBox.HTexChanged(this.pTextBox_name_OnHTextChanged);
            // 
            // pTextBox_tel
            // 
            this.pTextBox_tel.BackColor = System.Drawing.Color.White;
            this.pTextBox_tel.Enabled = false;
            this.pTextBox_tel.HTxt = "";
            this.pTextBox_tel.Location = new System.Drawing.Point(348, 367);
            this.pTextBox_tel.Name = "pTextBox_tel";
            this.pTextBox_tel.Size = new System.Drawing.Size(318, 47);
            this.pTextBox_tel.TabIndex = 10;
            this.pTextBox_tel.TxtPlaceHolder = "请输入档口电话";
            this.pTextBox_tel.OnHTextChanged += new ValnoVia.PTextBox.HTexChanged(this.pTextBox_name_OnHTextChanged);
            // 
            // pTextBox_contact
            // 
            this.pTextBox_contact.BackColor = System.Drawing.Color.White;
            this.pTextBox_contact.Enabled = false;
            this.pTextBox_contact.HTxt = "";
            this.pTextBox_contact.Location = new System.Drawing.Point(348, 241);
            this.pTextBox_contact.Name = "pTextBox_contact";
            this.pTextBox_contact.Size = new System.Drawing.Size(318, 47);
            this.pTextBox_contact.TabIndex = 9;
            this.pTextBox_contact.TxtPlaceHolder = "请输入负责人姓名";
            this.pTextBox_contact.OnHTextChanged += new ValnoVia.PTextBox.HTexChanged(this.pTextBox_name_OnHTextChanged);
            // 
            // pTextBox_address
            // 
            this.pTextBox_address.BackColor = System.Drawing.Color.White;
            this.pTextBox_address.Enabled = false;
            this.pTextBox_address.HTxt = "";
            this.pTextBox_address.Location = new System.Drawing.Point(348, 174);
            this.pTextBox_address.Name = "pTextBox_address";
            this.pTextBox_address.Size = new System.Drawing.Size(318, 47);
            this.pTextBox_address.TabIndex = 8;
            this.pTextBox_address.TxtPlaceHolder = "请输入销售地址";
            this.pTextBox_address.OnHTextChanged += new ValnoVia.PTextBox.HTexChanged(this.pTextBox_name_OnHTextChanged);
            // 
            // pTextBox_name
            // 
            this.pTextBox_name.BackColor = System.Drawing.Color.White;
            this.pTextBox_name.Enabled = false;
            this.pTextBox_name.HTxt = "";
            this.pTextBox_name.Location = new System.Drawing.Point(348, 107);
            this.pTextBox_name.Name = "pTextBox_name";
            this.pTextBox_name.Size = new System.Drawing.Size(318, 47);
            this.pTextBox_name.TabIndex = 7;
            this.pTextBox_name.TxtPlaceHolder = "请输入档口名称";
            this.pTextBox_name.OnHTextChanged += new ValnoVia.PTextBox.HTexChanged(this.pTextBox_name_OnHTextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(237, 319);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 21);
            this.label6.TabIndex = 13;
            this.label6.Text = "入账日期:";
            // 
            // pTextBox_billtime
            // 
            this.pTextBox_billtime.BackColor = System.Drawing.Color.White;
            this.pTextBox_billtime.Enabled = false;
            this.pTextBox_billtime.HTxt = "";
            this.pTextBox_billtime.Location = new System.Drawing.Point(348, 303);
            this.pTextBox_billtime.Name = "pTextBox_billtime";
            this.pTextBox_billtime.Size = new System.Drawing.Size(318, 47);
            this.pTextBox_billtime.TabIndex = 14;
            this.pTextBox_billtime.TxtPlaceHolder = "请输入负责人姓名";
            // 
            // Setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(849, 601);
            this.Controls.Add(this.pTextBox_billtime);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pTextBox_start);
            this.Controls.Add(this.pTextBox_tel);
            this.Controls.Add(this.pTextBox_contact);
            this.Controls.Add(this.pTextBox_address);
            this.Controls.Add(this.pTextBox_name);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.Name = "Setting";
            this.Text = "Setting";
            this.Load += new System.EventHandler(this.Setting_Load);
            this.Resize += new System.EventHandler(this.Setting_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private ValnoVia.PTextBox pTextBox_name;
        private ValnoVia.PTextBox pTextBox_address;
        private ValnoVia.PTextBox pTextBox_contact;
        private ValnoVia.PTextBox pTextBox_tel;
        private ValnoVia.PTextBox pTextBox_start;
        private System.Windows.Forms.Label label6;
        private ValnoVia.PTextBox pTextBox_billtime;
    }
}

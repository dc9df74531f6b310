namespace MileDor
{
    partial class SaleGoodsReport
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BilSellbillReport));
            this.sButton_showReport = new ValnoVia.SButton();
            this.sRadioButtonList1 = new ValnoVia.SRadioButtonList();
            this.mRadioButton3 = new ValnoVia.MRadioButton();
            this.mRadioButton2 = new ValnoVia.MRadioButton();
            this.mRadioButton1 = new ValnoVia.MRadioButton();
            this.sTextBox_keywords = new ValnoVia.STextBox();
            this.checkBoxTodayuser = new System.Windows.Forms.CheckBox();
            this.dateTimePickerenddate = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerbegindate = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.sButton_print = new ValnoVia.SButton();
            this.sButton1 = new ValnoVia.SButton();
            this.SuspendLayout();
            // 
            // sButton_showReport
            // 
            this.sButton_showReport.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.sButton_showReport.BFormAdd = false;
            this.sButton_showReport.BFormCancel = false;
            this.sButton_showReport.BFormDelete = false;
            this.sButton_showReport.BFormEdit = false;
            this.sButton_showReport.BFormExcel = false;
            this.sButton_showReport.BFormForbid = false;
            this.sButton_showReport.BFormOk = false;
            this.sButton_showReport.BFormPrint = false;
            this.sButton_showReport.BFormQuery = false;
            this.sButton_showReport.BFormReturn = false;
            this.sButton_showReport.BFormUse = false;
            this.sButton_showReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sButton_showReport.DataPath = "";
            this.sButton_showReport.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(94)))), ((int)(((byte)(69)))));
            this.sButton_showReport.FlatAppearance.BorderSize = 0;
            this.sButton_showReport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(94)))), ((int)(((byte)(69)))));
            this.sButton_showReport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(114)))), ((int)(((byte)(80)))));
            this.sButton_showReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sButton_showReport.ForeColor = System.Drawing.Color.White;
            this.sButton_showReport.Location = new System.Drawing.Point(8, 50);
            this.sButton_showReport.Name = "sButton_showReport";
            this.sButton_showReport.Size = new System.Drawing.Size(100, 32);
            this.sButton_showReport.TabIndex = 34;
            this.sButton_showReport.Text = "条码查询";
            this.sButton_showReport.UseVisualStyleBackColor = false;
            // 
            // sRadioButtonList1
            // 
            this.sRadioButtonList1.Location = new System.Drawing.Point(98, 6);
            this.sRadioButtonList1.Name = "sRadioButtonList1";
            this.sRadioButtonList1.RequestPrompt = "";
            this.sRadioButtonList1.Size = new System.Drawing.Size(232, 26);
            this.sRadioButtonList1.TabIndex = 28;
            // 
            // mRadioButton3
            // 
            this.mRadioButton3.AutoSize = true;
            this.mRadioButton3.Location = new System.Drawing.Point(1001, 6);
            this.mRadioButton3.Name = "mRadioButton3";
            this.mRadioButton3.Size = new System.Drawing.Size(47, 16);
            this.mRadioButton3.TabIndex = 27;
            this.mRadioButton3.Text = "表格";
            this.mRadioButton3.UseVisualStyleBackColor = true;
            // 
            // mRadioButton2
            // 
            this.mRadioButton2.AutoSize = true;
            this.mRadioButton2.Checked = true;
            this.mRadioButton2.Location = new System.Drawing.Point(939, 6);
            this.mRadioButton2.Name = "mRadioButton2";
            this.mRadioButton2.Size = new System.Drawing.Size(59, 16);
            this.mRadioButton2.TabIndex = 26;
            this.mRadioButton2.TabStop = true;
            this.mRadioButton2.Text = "小票小";
            this.mRadioButton2.UseVisualStyleBackColor = true;
            // 
            // mRadioButton1
            // 
            this.mRadioButton1.AutoSize = true;
            this.mRadioButton1.Location = new System.Drawing.Point(877, 6);
            this.mRadioButton1.Name = "mRadioButton1";
            this.mRadioButton1.Size = new System.Drawing.Size(59, 16);
            this.mRadioButton1.TabIndex = 25;
            this.mRadioButton1.Text = "小票大";
            this.mRadioButton1.UseVisualStyleBackColor = true;
            // 
            // sTextBox_keywords
            // 
            this.sTextBox_keywords.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(124)))), ((int)(((byte)(124)))));
            this.sTextBox_keywords.HInput = ValnoVia.Core.Input.Text;
            this.sTextBox_keywords.HTxt = "";
            this.sTextBox_keywords.HTypeTxt = false;
            this.sTextBox_keywords.HTypeXG = false;
            this.sTextBox_keywords.Location = new System.Drawing.Point(128, 55);
            this.sTextBox_keywords.Name = "sTextBox_keywords";
            this.sTextBox_keywords.Size = new System.Drawing.Size(292, 21);
            this.sTextBox_keywords.SubText = "";
            this.sTextBox_keywords.SubTop = "4";
            this.sTextBox_keywords.TabIndex = 36;
            this.sTextBox_keywords.TypeXG = "";
            // 
            // checkBoxTodayuser
            // 
            this.checkBoxTodayuser.AutoSize = true;
            this.checkBoxTodayuser.Location = new System.Drawing.Point(889, 38);
            this.checkBoxTodayuser.Name = "checkBoxTodayuser";
            this.checkBoxTodayuser.Size = new System.Drawing.Size(108, 16);
            this.checkBoxTodayuser.TabIndex = 41;
            this.checkBoxTodayuser.Text = "只打印前30厘米";
            this.checkBoxTodayuser.UseVisualStyleBackColor = true;
            // 
            // dateTimePickerenddate
            // 
            this.dateTimePickerenddate.Location = new System.Drawing.Point(242, 31);
            this.dateTimePickerenddate.Name = "dateTimePickerenddate";
            this.dateTimePickerenddate.Size = new System.Drawing.Size(105, 21);
            this.dateTimePickerenddate.TabIndex = 44;
            // 
            // dateTimePickerbegindate
            // 
            this.dateTimePickerbegindate.Location = new System.Drawing.Point(128, 31);
            this.dateTimePickerbegindate.Name = "dateTimePickerbegindate";
            this.dateTimePickerbegindate.Size = new System.Drawing.Size(105, 21);
            this.dateTimePickerbegindate.TabIndex = 43;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(9, 36);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 16);
            this.label7.TabIndex = 42;
            this.label7.Text = "(交易日期：起)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(3, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 16);
            this.label4.TabIndex = 35;
            this.label4.Text = "(条码查询)：";
            // 
            // sButton_print
            // 
            this.sButton_print.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.sButton_print.BFormAdd = false;
            this.sButton_print.BFormCancel = false;
            this.sButton_print.BFormDelete = false;
            this.sButton_print.BFormEdit = false;
            this.sButton_print.BFormExcel = false;
            this.sButton_print.BFormForbid = false;
            this.sButton_print.BFormOk = false;
            this.sButton_print.BFormPrint = false;
            this.sButton_print.BFormQuery = false;
            this.sButton_print.BFormReturn = false;
            this.sButton_print.BFormUse = false;
            this.sButton_print.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sButton_print.DataPath = "";
            this.sButton_print.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(94)))), ((int)(((byte)(69)))));
            this.sButton_print.FlatAppearance.BorderSize = 0;
            this.sButton_print.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(94)))), ((int)(((byte)(69)))));
            this.sButton_print.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(114)))), ((int)(((byte)(80)))));
            this.sButton_print.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sButton_print.ForeColor = System.Drawing.Color.White;
            this.sButton_print.Location = new System.Drawing.Point(113, 50);
            this.sButton_print.Name = "sButton_print";
            this.sButton_print.Size = new System.Drawing.Size(100, 32);
            this.sButton_print.TabIndex = 45;
            this.sButton_print.Text = "打印";
            this.sButton_print.UseVisualStyleBackColor = false;
            // 
            // sButton1
            // 
            this.sButton1.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.sButton1.BFormAdd = false;
            this.sButton1.BFormCancel = false;
            this.sButton1.BFormDelete = false;
            this.sButton1.BFormEdit = false;
            this.sButton1.BFormExcel = false;
            this.sButton1.BFormForbid = false;
            this.sButton1.BFormOk = false;
            this.sButton1.BFormPrint = false;
            this.sButton1.BFormQuery = false;
            this.sButton1.BFormReturn = false;
            this.sButton1.BFormUse = false;
            this.sButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sButton1.DataPath = "";
            this.sButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(94)))), ((int)(((byte)(69)))));
            this.sButton1.FlatAppearance.BorderSize = 0;
            this.sButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(94)))), ((int)(((byte)(69)))));
            this.sButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(114)))), ((int)(((byte)(80)))));
            this.sButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sButton1.ForeColor = System.Drawing.Color.White;
            this.sButton1.Location = new System.Drawing.Point(221, 50);
            this.sButton1.Name = "sButton1";
            this.sButton1.Size = new System.Drawing.Size(126, 32);
            this.sButton1.TabIndex = 46;
            this.sButton1.Text = "网络打印到小票";
            this.sButton1.UseVisualStyleBackColor = false;
            // 
            // SaleGoodsReport
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 88);
            this.Controls.Add(this.sButton1);
            this.Controls.Add(this.sButton_print);
            this.Controls.Add(this.dateTimePickerenddate);
            this.Controls.Add(this.dateTimePickerbegindate);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.checkBoxTodayuser);
            this.Controls.Add(this.sTextBox_keywords);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.sButton_showReport);
            this.Controls.Add(this.sRadioButtonList1);
            this.Controls.Add(this.mRadioButton3);
            this.Controls.Add(this.mRadioButton2);
            this.Controls.Add(this.mRadioButton1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "SaleGoodsReport";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "网点打印";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private ValnoVia.SButton sButton_showReport;
        private ValnoVia.SRadioButtonList sRadioButtonList1;
        private ValnoVia.MRadioButton mRadioButton3;
        private ValnoVia.MRadioButton mRadioButton2;
        private ValnoVia.MRadioButton mRadioButton1;
        private ValnoVia.STextBox sTextBox_keywords;
        private System.Windows.Forms.CheckBox checkBoxTodayuser;
        private System.Windows.Forms.DateTimePicker dateTimePickerenddate;
        private System.Windows.Forms.DateTimePicker dateTimePickerbegindate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private ValnoVia.SButton sButton_print;
        private ValnoVia.SButton sButton1;
    }
}

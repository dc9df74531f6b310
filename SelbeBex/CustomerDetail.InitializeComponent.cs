/*
 * Lays out a filter bar (date range, customer, category, query, export, print) above a titled
 * detail list, with a hidden scroll bar and suggestion popup.
 */
using TorvaniaDB;
using JallaVia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SelbeBex
{
    public partial class CustomerDetail : Form
    {
        #region 界面布局
        /// <summary>
        /// Layout is suspended before and resumed after all settings, so children are arranged once
        /// rather than after each change.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CustomerDetail));
            panel1 = new Panel();
            sTextBox_keyword = new ValnoVia.STextBox();
            label1 = new Label();
            dTextBox1 = new ValnoVia.DTextBox();
            pictureBox3 = new PictureBox();
            label17 = new Label();
            pictureBox1 = new PictureBox();
            label15 = new Label();
            label4 = new Label();
            pButton1 = new ValnoVia.PButton();
            label3 = new Label();
            dateTimePickerenddate = new DateTimePicker();
            dateTimePickerbegindate = new DateTimePicker();
            label2 = new Label();
            panel2 = new Panel();
            custDetailList1 = new ValnoVia.CustDetailList();
            panel3 = new Panel();
            torvaniaBar2 = new ValnoVia.TorvaniaBar();
            custDetailTitle1 = new ValnoVia.CustDetailTitle();
            customerTips1 = new ValnoVia.CustomerTips();
            print_rebill = new PrintDocument();
            panel1.SuspendLayout();
            ((ISupportInitialize)pictureBox3).BeginInit();
            ((ISupportInitialize)pictureBox1).BeginInit();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel1.BackColor = Color.White;
            panel1.Controls.Add(sTextBox_keyword);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(dTextBox1);
            panel1.Controls.Add(pictureBox3);
            panel1.Controls.Add(label17);
            panel1.Controls.Add(pictureBox1);
            panel1.Controls.Add(label15);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(pButton1);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(dateTimePickerenddate);
            panel1.Controls.Add(dateTimePickerbegindate);
            panel1.Controls.Add(label2);
            panel1.Location = new Point(1, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(1216, 64);
            panel1.TabIndex = 9;
            // 
            // sTextBox_keyword
            // 
            sTextBox_keyword.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            sTextBox_keyword.HBackColor = Color.White;
            sTextBox_keyword.HBorderColor = Color.FromArgb(200, 200, 200);
            sTextBox_keyword.HTxt = "";
            sTextBox_keyword.IsNumber = 0;
            sTextBox_keyword.IsPassword = 0;
            sTextBox_keyword.Location = new Point(365, 22);
            sTextBox_keyword.Margin = new Padding(3, 4, 3, 4);
            sTextBox_keyword.Name = "sTextBox_keyword";
            sTextBox_keyword.Size = new Size(127, 23);
            sTextBox_keyword.TabIndex = 80;
            sTextBox_keyword.doTextChanged += new ValnoVia.STextBox.TextChangedInvoke(sTextBox_keyword_doTextChanged);
            sTextBox_keyword.doKeyUp += new ValnoVia.STextBox.KeyUpInvoke(sTextBox_keyword_doKeyUp);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label1.ForeColor = Color.FromArgb(96, 98, 102);
            label1.Location = new Point(324, 23);
            label1.Name = "label1";
            label1.Size = new Size(37, 20);
            label1.TabIndex = 77;
            label1.Text = "客户";
            // 
            // dTextBox1
            // 
            dTextBox1.DHeight = 23;
            dTextBox1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dTextBox1.HBackColor = Color.White;
            dTextBox1.HBorderColor = Color.FromArgb(200, 200, 200);
            dTextBox1.HTxt = "";
            dTextBox1.IsUp = false;
            dTextBox1.Location = new Point(593, 23);
            dTextBox1.Margin = new Padding(3, 4, 3, 4);
            dTextBox1.Name = "dTextBox1";
            dTextBox1.Size = new Size(108, 23);
            dTextBox1.TabIndex = 76;
            // 
            // pictureBox3
            // 
            pictureBox3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pictureBox3.Cursor = Cursors.Hand;
            pictureBox3.Image = (Image)resources.GetObject("pictureBox3.Image");
            pictureBox3.Location = new Point(1147, 21);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(25, 25);
            pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox3.TabIndex = 75;
            pictureBox3.TabStop = false;
            pictureBox3.Click += new EventHandler(label17_Click);
            // 
            // label17
            // 
            label17.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label17.AutoSize = true;
            label17.Cursor = Cursors.Hand;
            label17.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label17.Location = new Point(1174, 25);
            label17.Name = "label17";
            label17.Size = new Size(32, 17);
            label17.TabIndex = 74;
            label17.Text = "打印";
            label17.Click += new EventHandler(label17_Click);
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pictureBox1.Cursor = Cursors.Hand;
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(1075, 22);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(30, 25);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 73;
            pictureBox1.TabStop = false;
            pictureBox1.Click += new EventHandler(label15_Click);
            // 
            // label15
            // 
            label15.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label15.AutoSize = true;
            label15.Cursor = Cursors.Hand;
            label15.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label15.Location = new Point(1105, 26);
            label15.Name = "label15";
            label15.Size = new Size(32, 17);
            label15.TabIndex = 72;
            label15.Text = "导出";
            label15.Click += new EventHandler(label15_Click);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label4.ForeColor = Color.FromArgb(96, 98, 102);
            label4.Location = new Point(547, 24);
            label4.Name = "label4";
            label4.Size = new Size(37, 20);
            label4.TabIndex = 67;
            label4.Text = "类别";
            // 
            // pButton1
            // 
            pButton1.Back = Color.FromArgb(24, 144, 255);
            pButton1.Cursor = Cursors.Hand;
            pButton1.HText = "查询";
            pButton1.isCheck = true;
            pButton1.Location = new Point(726, 18);
            pButton1.MatrixRound = 25;
            pButton1.Name = "pButton1";
            pButton1.Size = new Size(92, 31);
            pButton1.TabIndex = 65;
            pButton1.Click += new EventHandler(pButton1_Click);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label3.ForeColor = Color.FromArgb(96, 98, 102);
            label3.Location = new Point(158, 24);
            label3.Name = "label3";
            label3.Size = new Size(23, 20);
            label3.TabIndex = 63;
            label3.Text = "至";
            // 
            // dateTimePickerenddate
            // 
            dateTimePickerenddate.CalendarFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dateTimePickerenddate.CustomFormat = "yyyy-MM-dd";
            dateTimePickerenddate.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dateTimePickerenddate.Format = DateTimePickerFormat.Custom;
            dateTimePickerenddate.Location = new Point(186, 23);
            dateTimePickerenddate.Name = "dateTimePickerenddate";
            dateTimePickerenddate.Size = new Size(95, 23);
            dateTimePickerenddate.TabIndex = 62;
            // 
            // dateTimePickerbegindate
            // 
            dateTimePickerbegindate.CalendarFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dateTimePickerbegindate.CustomFormat = "yyyy-MM-dd";
            dateTimePickerbegindate.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dateTimePickerbegindate.Format = DateTimePickerFormat.Custom;
            dateTimePickerbegindate.Location = new Point(58, 23);
            dateTimePickerbegindate.Name = "dateTimePickerbegindate";
            dateTimePickerbegindate.Size = new Size(95, 23);
            dateTimePickerbegindate.TabIndex = 61;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label2.ForeColor = Color.FromArgb(96, 98, 102);
            label2.Location = new Point(15, 23);
            label2.Name = "label2";
            label2.Size = new Size(37, 20);
            label2.TabIndex = 21;
            label2.Text = "时间";
            // 
            // panel2
            // 
            panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel2.BackColor = Color.White;
            panel2.Controls.Add(custDetailList1);
            panel2.Location = new Point(17, 56);
            panel2.Name = "panel2";
            panel2.Size = new Size(1176, 384);
            panel2.TabIndex = 1;
            panel2.LocationChanged += new EventHandler(panel2_LocationChanged);
            // 
            // custDetailList1
            // 
            custDetailList1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            custDetailList1.BackColor = Color.White;
            custDetailList1.Location = new Point(1, 0);
            custDetailList1.Name = "custDetailList1";
            custDetailList1.Size = new Size(1173, 29);
            custDetailList1.TabIndex = 0;
            custDetailList1.OnItemSelect += new ValnoVia.CustDetailList.selectInvoke(custDetailList1_OnItemSelect);
            custDetailList1.LocationChanged += new EventHandler(custDetailList1_LocationChanged);
            custDetailList1.Resize += new EventHandler(custDetailList1_Resize);
            // 
            // panel3
            // 
            panel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel3.BackColor = Color.White;
            panel3.Controls.Add(torvaniaBar2);
            panel3.Controls.Add(custDetailTitle1);
            panel3.Controls.Add(panel2);
            panel3.Location = new Point(3, 84);
            panel3.Name = "panel3";
            panel3.Size = new Size(1216, 459);
            panel3.TabIndex = 10;
            // 
            // torvaniaBar2
            // 
            torvaniaBar2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            torvaniaBar2.BackColor = Color.FromArgb(255, 255, 192);
            torvaniaBar2.Location = new Point(1197, 56);
            torvaniaBar2.Name = "torvaniaBar2";
            torvaniaBar2.Size = new Size(10, 362);
            torvaniaBar2.TabIndex = 26;
            torvaniaBar2.Visible = false;
            torvaniaBar2.OnSetY += new ValnoVia.TorvaniaBar.setContentPosition(torvaniaBar2_OnSetY);
            // 
            // custDetailTitle1
            // 
            custDetailTitle1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            custDetailTitle1.BackColor = Color.FromArgb(237, 243, 255);
            custDetailTitle1.Location = new Point(18, 19);
            custDetailTitle1.Name = "custDetailTitle1";
            custDetailTitle1.Size = new Size(1173, 37);
            custDetailTitle1.TabIndex = 2;
            // 
            // customerTips1
            // 
            customerTips1.BackColor = Color.White;
            customerTips1.Location = new Point(496, 7);
            customerTips1.Name = "customerTips1";
            customerTips1.Size = new Size(230, 315);
            customerTips1.TabIndex = 12;
            customerTips1.Visible = false;
            customerTips1.OnItemSelect += new ValnoVia.CustomerTips.selectInvoke(customerTips1_OnItemSelect);
            customerTips1.PreviewKeyDown += new PreviewKeyDownEventHandler(customerTips1_PreviewKeyDown);
            // 
            // print_rebill
            // 
            print_rebill.PrintPage += new PrintPageEventHandler(print_rebill_PrintPage);
            // 
            // CustomerDetail
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1221, 567);
            Controls.Add(panel1);
            Controls.Add(panel3);
            Controls.Add(customerTips1);
            Name = "CustomerDetail";
            Text = "CustomerDetail";
            Load += new EventHandler(CustomerDetail_Load);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)pictureBox3).EndInit();
            ((ISupportInitialize)pictureBox1).EndInit();
            panel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}

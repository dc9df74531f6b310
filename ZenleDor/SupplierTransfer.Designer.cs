using System;
using System.Drawing;
using System.Windows.Forms;
using ValnoVia;

namespace ZenleDor
{
    public partial class SupplierTransfer
    {
        /// <summary>
        /// 上方查询条件（panel1），左边转账列表（panel3：标题、列表 panel2、滚动条、合计），
        /// 右边新增转账申请（panel4，凭证图片在 panel5），查看详情的浮层（panel6）。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupplierTransfer));
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.dateTimePickerbegindate = new DateTimePicker();
            this.label3 = new Label();
            this.dateTimePickerenddate = new DateTimePicker();
            this.label4 = new Label();
            this.dTextBox1 = new DTextBox();
            this.label8 = new Label();
            this.sTextBox_customername = new STextBox();
            this.pButton1 = new PButton();
            this.qSupplier1 = new QSupplier();
            this.panel3 = new Panel();
            this.supplierTranTitle1 = new SupplierTranTitle();
            this.panel2 = new Panel();
            this.supplierTranList1 = new SupplierTranList();
            this.torvaniaBar1 = new TorvaniaBar();
            this.transBar1 = new TransBar();
            this.panel4 = new Panel();
            this.label12 = new Label();
            this.hLabel1 = new HLabel();
            this.sTextBox_suppliercode = new STextBox();
            this.hLabel2 = new HLabel();
            this.sTextBox_suppliername = new STextBox();
            this.hLabel3 = new HLabel();
            this.sTextBox_money = new STextBox();
            this.hLabel5 = new HLabel();
            this.sTextBox_remark = new STextBox();
            this.hLabel6 = new HLabel();
            this.panel5 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.label5 = new Label();
            this.pButton2 = new PButton();
            this.supplierTips1 = new SupplierTips();
            this.panel6 = new Panel();
            this.label1 = new Label();
            this.hLabel7 = new HLabel();
            this.sTextBox2 = new STextBox();
            this.hLabel9 = new HLabel();
            this.sTextBox3 = new STextBox();
            this.hLabel8 = new HLabel();
            this.sTextBox1 = new STextBox();
            this.hLabel4 = new HLabel();
            this.pictureBox2 = new PictureBox();
            this.pButton3 = new PButton();
            this.toolTip1 = new ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            Font font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Font font9 = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Color gray = Color.FromArgb(96, 98, 102);
            Color border = Color.FromArgb(200, 200, 200);
            Action<Label, string, int, int> label = (l, text, x, y) =>
            {
                l.AutoSize = true;
                l.Font = font;
                l.ForeColor = gray;
                l.Location = new Point(x, y);
                l.Text = text;
            };
            Action<HLabel, string, int, int> hlabel = (l, text, x, y) =>
            {
                l.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
                l.HColor = gray;
                l.HSpace = -3F;
                l.Location = new Point(x, y);
                l.Size = new Size(82, 24);
                l.Txt = text;
            };
            Action<STextBox, string, int, int, int> textbox = (t, name, x, y, w) =>
            {
                t.Font = font9;
                t.HBackColor = Color.White;
                t.HBorderColor = border;
                t.HTxt = "";
                t.IsNumber = 0;
                t.IsPassword = 0;
                t.Location = new Point(x, y);
                t.Name = name;
                t.Size = new Size(w, 23);
            };
            Action<PButton, string, int, int> button = (b, text, x, y) =>
            {
                b.Back = Color.FromArgb(24, 144, 255);
                b.Cursor = Cursors.Hand;
                b.HText = text;
                b.isCheck = false;
                b.Location = new Point(x, y);
                b.MatrixRound = 25;
                b.Size = new Size(92, 31);
            };
            // 
            // panel1：时间、状态、供应商、查询
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dateTimePickerbegindate);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.dateTimePickerenddate);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.dTextBox1);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.sTextBox_customername);
            this.panel1.Controls.Add(this.pButton1);
            this.panel1.Location = new Point(2, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1216, 64);
            label(this.label2, "时间", 15, 23);
            this.dateTimePickerbegindate.CustomFormat = "yyyy-MM-dd";
            this.dateTimePickerbegindate.Font = font9;
            this.dateTimePickerbegindate.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerbegindate.Location = new Point(58, 23);
            this.dateTimePickerbegindate.Name = "dateTimePickerbegindate";
            this.dateTimePickerbegindate.Size = new Size(95, 23);
            label(this.label3, "至", 158, 24);
            this.dateTimePickerenddate.CustomFormat = "yyyy-MM-dd";
            this.dateTimePickerenddate.Font = font9;
            this.dateTimePickerenddate.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerenddate.Location = new Point(186, 23);
            this.dateTimePickerenddate.Name = "dateTimePickerenddate";
            this.dateTimePickerenddate.Size = new Size(95, 23);
            label(this.label4, "状态", 300, 24);
            this.dTextBox1.DHeight = 23;
            this.dTextBox1.Font = font9;
            this.dTextBox1.HBackColor = Color.White;
            this.dTextBox1.HBorderColor = border;
            this.dTextBox1.HTxt = "";
            this.dTextBox1.IsUp = false;
            this.dTextBox1.Location = new Point(345, 23);
            this.dTextBox1.Name = "dTextBox1";
            this.dTextBox1.Size = new Size(103, 23);
            label(this.label8, "供应商", 470, 24);
            textbox(this.sTextBox_customername, "sTextBox_customername", 530, 23, 150);
            this.sTextBox_customername.doKeyUp += new STextBox.KeyUpInvoke(this.sTextBox_customername_doKeyUp);
            this.sTextBox_customername.doTextChanged += new STextBox.TextChangedInvoke(this.sTextBox_customername_doTextChanged);
            this.sTextBox_customername.OnNext += new STextBox.NextInvoke(this.sTextBox_customername_OnNext);
            button(this.pButton1, "查询", 700, 18);
            this.pButton1.Name = "pButton1";
            this.pButton1.Click += new EventHandler(this.pButton1_Click);
            // 
            // qSupplier1：按关键词查供应商（查询条件）
            // 
            this.qSupplier1.BackColor = Color.White;
            this.qSupplier1.borderColor = border;
            this.qSupplier1.Location = new Point(532, 48);
            this.qSupplier1.Name = "qSupplier1";
            this.qSupplier1.Size = new Size(236, 300);
            this.qSupplier1.Visible = false;
            this.qSupplier1.OnItemSelect += new QSupplier.selectInvoke(this.qSupplier1_OnItemSelect);
            // 
            // panel3：转账列表
            // 
            this.panel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel3.BackColor = Color.White;
            this.panel3.Controls.Add(this.torvaniaBar1);
            this.panel3.Controls.Add(this.supplierTranTitle1);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.transBar1);
            this.panel3.Location = new Point(2, 70);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(900, 495);
            this.supplierTranTitle1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.supplierTranTitle1.BackColor = Color.FromArgb(237, 243, 255);
            this.supplierTranTitle1.Location = new Point(17, 18);
            this.supplierTranTitle1.Name = "supplierTranTitle1";
            this.supplierTranTitle1.Size = new Size(866, 34);
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.supplierTranList1);
            this.panel2.Location = new Point(17, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(866, 392);
            this.supplierTranList1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.supplierTranList1.BackColor = Color.White;
            this.supplierTranList1.Location = new Point(1, 0);
            this.supplierTranList1.Name = "supplierTranList1";
            this.supplierTranList1.Size = new Size(863, 30);
            this.supplierTranList1.OnItemSelect += new SupplierTranList.selectInvoke(this.supplierTranList1_OnItemSelect);
            this.supplierTranList1.Resize += new EventHandler(this.supplierTranList1_Resize);
            this.torvaniaBar1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.torvaniaBar1.BackColor = Color.FromArgb(255, 255, 192);
            this.torvaniaBar1.Location = new Point(883, 52);
            this.torvaniaBar1.Name = "torvaniaBar1";
            this.torvaniaBar1.Size = new Size(10, 392);
            this.torvaniaBar1.Visible = false;
            this.torvaniaBar1.OnSetY += new TorvaniaBar.setContentPosition(this.hongBar1_OnSetY);
            this.transBar1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.transBar1.BackColor = Color.FromArgb(237, 243, 255);
            this.transBar1.Location = new Point(17, 447);
            this.transBar1.Name = "transBar1";
            this.transBar1.Size = new Size(866, 41);
            // 
            // panel4：新增转账申请
            // 
            this.panel4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.panel4.BackColor = Color.White;
            this.panel4.Controls.Add(this.label12);
            this.panel4.Controls.Add(this.hLabel1);
            this.panel4.Controls.Add(this.sTextBox_suppliercode);
            this.panel4.Controls.Add(this.hLabel2);
            this.panel4.Controls.Add(this.sTextBox_suppliername);
            this.panel4.Controls.Add(this.hLabel3);
            this.panel4.Controls.Add(this.sTextBox_money);
            this.panel4.Controls.Add(this.hLabel5);
            this.panel4.Controls.Add(this.sTextBox_remark);
            this.panel4.Controls.Add(this.hLabel6);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.pButton2);
            this.panel4.Location = new Point(908, 70);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(310, 495);
            this.panel4.Paint += new PaintEventHandler(this.panel4_Paint);
            label(this.label12, "新增转账申请", 20, 11);
            this.label12.ForeColor = Color.FromArgb(144, 147, 153);
            hlabel(this.hLabel1, "供应商编号", 16, 45);
            textbox(this.sTextBox_suppliercode, "sTextBox_suppliercode", 110, 45, 170);
            this.sTextBox_suppliercode.doKeyUp += new STextBox.KeyUpInvoke(this.sTextBox_suppliercode_doKeyUp);
            this.sTextBox_suppliercode.doTextChanged += new STextBox.TextChangedInvoke(this.sTextBox_suppliercode_doTextChanged);
            hlabel(this.hLabel2, "供应商名称", 16, 80);
            textbox(this.sTextBox_suppliername, "sTextBox_suppliername", 110, 80, 170);
            this.sTextBox_suppliername.doTextChanged += new STextBox.TextChangedInvoke(this.sTextBox_suppliername_doTextChanged);
            hlabel(this.hLabel3, "申请金额", 16, 115);
            textbox(this.sTextBox_money, "sTextBox_money", 110, 115, 170);
            this.sTextBox_money.OnNext += new STextBox.NextInvoke(this.sTextBox_money_OnNext);
            hlabel(this.hLabel5, "备注", 16, 150);
            textbox(this.sTextBox_remark, "sTextBox_remark", 110, 150, 170);
            hlabel(this.hLabel6, "转账凭证", 16, 185);
            this.panel5.BorderStyle = BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.pictureBox1);
            this.panel5.Controls.Add(this.pictureBox3);
            this.panel5.Location = new Point(110, 185);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(122, 122);
            this.pictureBox1.Cursor = Cursors.Hand;
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            this.pictureBox1.DoubleClick += new EventHandler(this.pictureBox1_DoubleClick);
            this.toolTip1.SetToolTip(this.pictureBox1, "点击上传转账凭证，右键清除");
            // pictureBox3 只保存“添加图片”的空白图，清除凭证时 pictureBox1 换回它。
            this.pictureBox3.Image = (Image)resources.GetObject("pictureBox3.Image");
            this.pictureBox3.Location = new Point(0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(20, 20);
            this.pictureBox3.Visible = false;
            this.pictureBox3.Click += new EventHandler(this.pictureBox3_Click);
            this.pictureBox3.DoubleClick += new EventHandler(this.pictureBox3_DoubleClick);
            this.label5.AutoSize = true;
            this.label5.Font = font9;
            this.label5.ForeColor = Color.FromArgb(144, 147, 153);
            this.label5.Location = new Point(110, 312);
            this.label5.Name = "label5";
            this.label5.Text = "点击上传，右键清除（2M以内）";
            button(this.pButton2, "提交", 110, 345);
            this.pButton2.Name = "pButton2";
            this.pButton2.Click += new EventHandler(this.pButton2_Click);
            // 
            // supplierTips1：按编号或名称查供应商（新增申请）
            // 
            this.supplierTips1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.supplierTips1.BackColor = Color.White;
            this.supplierTips1.Location = new Point(660, 115);
            this.supplierTips1.Name = "supplierTips1";
            this.supplierTips1.Size = new Size(245, 300);
            this.supplierTips1.Visible = false;
            this.supplierTips1.OnItemSelect += new SupplierTips.selectInvoke(this.supplierTips1_OnItemSelect);
            this.supplierTips1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.supplierTips1_PreviewKeyDown);
            // 
            // panel6：转账详情
            // 
            this.panel6.BackColor = Color.White;
            this.panel6.BorderStyle = BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.label1);
            this.panel6.Controls.Add(this.hLabel7);
            this.panel6.Controls.Add(this.sTextBox2);
            this.panel6.Controls.Add(this.hLabel9);
            this.panel6.Controls.Add(this.sTextBox3);
            this.panel6.Controls.Add(this.hLabel8);
            this.panel6.Controls.Add(this.sTextBox1);
            this.panel6.Controls.Add(this.hLabel4);
            this.panel6.Controls.Add(this.pictureBox2);
            this.panel6.Controls.Add(this.pButton3);
            this.panel6.Location = new Point(250, 110);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(420, 390);
            this.panel6.Visible = false;
            label(this.label1, "转账详情", 15, 12);
            hlabel(this.hLabel7, "申请金额", 16, 50);
            textbox(this.sTextBox2, "sTextBox2", 110, 50, 200);
            hlabel(this.hLabel9, "转账金额", 16, 85);
            textbox(this.sTextBox3, "sTextBox3", 110, 85, 200);
            hlabel(this.hLabel8, "备注", 16, 120);
            textbox(this.sTextBox1, "sTextBox1", 110, 120, 280);
            hlabel(this.hLabel4, "转账凭证", 16, 155);
            this.pictureBox2.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox2.Cursor = Cursors.Hand;
            this.pictureBox2.Location = new Point(110, 155);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(200, 170);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox2.Click += new EventHandler(this.pictureBox2_Click);
            button(this.pButton3, "关闭", 160, 340);
            this.pButton3.Name = "pButton3";
            this.pButton3.Click += new EventHandler(this.pButton3_Click);
            // 
            // SupplierTransfer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(1221, 567);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.supplierTips1);
            this.Controls.Add(this.qSupplier1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "SupplierTransfer";
            this.Text = "SupplierTransfer";
            this.Load += new EventHandler(this.SupplierTransfer_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

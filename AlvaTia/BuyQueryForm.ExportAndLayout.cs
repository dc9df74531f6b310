/*
 * Drives the purchase query form's supplier suggestion list, loads more rows as the purchase list
 * scrolls, exports the filtered records to an Excel file and opens a print dialog for the chosen
 * dates. Choosing a supplier in supplierTips1 writes the keyword text and supplier_id, and the
 * export later sends that id. InitializeComponent builds the layout and attaches the handlers in
 * this file along with others, such as pButton1_Click and BuyQueryForm_Load.
 */
using TorvaniaDB;
using ValnoVia;
using SelriLio;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaTia
{
    public partial class BuyQueryForm : Form
    {
        private void sTextBox_keyword_doKeyUp(KeyEventArgs e)
        {
            // Arrow keys move the highlight only while the suggestion list is shown, and focus
            // goes back to the textbox so typing can go on.
            if (e.KeyCode == Keys.Up && this.supplierTips1.Visible)
            {
                this.supplierTips1.doUp();
                this.sTextBox_keyword.doFoucs();
            }
            if (e.KeyCode == Keys.Down && this.supplierTips1.Visible)
            {
                this.supplierTips1.doDown();
                this.sTextBox_keyword.doFoucs();
            }
        }

        private void supplierTips1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marking arrow keys as input keys lets the list receive them instead of having them
            // treated as navigation keys.
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Up || e.KeyCode == Keys.Right || e.KeyCode == Keys.Down)
                e.IsInputKey = true;
        }


        private void supplierTips1_OnItemSelect(string id, string name, string sn)
        {
            // checking stays 1 while the keyword text is overwritten and goes back to 0 once
            // supplier_id is set; int.Parse throws if id is not numeric.
            this.checking = 1;
            this.sTextBox_keyword.HTxt = name;
            this.supplierTips1.Hide();
            this.supplier_id = int.Parse(id);
            this.checking = 0;
        }

        private void buyList1_LocationChanged(object sender, EventArgs e)
        {
            // More data loads only when the list is taller than its parent and its bottom is
            // within 20 px of the parent's bottom; for example, with parent 324, height 1000 and Y
            // -670, 1000 - 670 - 324 = 6 loads, while Y -600 gives 76 and returns.
            if (this.buyList1.Height < this.buyList1.Parent.Height || this.buyList1.Height + this.buyList1.Location.Y - this.buyList1.Parent.Height >= 20)
                return;
            this.loadWebData();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }


        private void sTextBox_keyword_OnNext()
        {
            this.supplierTips1.doSelect();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            Hashtable headers = new Hashtable();
            headers.Add("userId", TorvaniaData.LoginID);
            headers.Add("sessionId", TorvaniaData.SessionId);
            headers.Add("sessionType", "1");
            List<FormItemModel> formItemModelList = new List<FormItemModel>
            {
                new FormItemModel() {
                    Key = "shopId",
                    Value = TorvaniaData.ShopId.ToString()
                },
                new FormItemModel() {
                    Key = "timeBegin",
                    Value = this.dateTimePickerbegindate.Value.ToString("yyyyMMdd")
                },
                new FormItemModel() { Key = "timeEnd", Value = this.dateTimePickerenddate.Value.ToString("yyyyMMdd") }
            };
            // A non-empty keyword sends the last selected supplier_id; empty text sends 0.
            if (!string.IsNullOrEmpty(this.sTextBox_keyword.HTxt))
            {
                formItemModelList.Add(new FormItemModel()
                {
                    Key = "supplierId",
                    Value = this.supplier_id.ToString()
                });
            }
            else
            {
                formItemModelList.Add(new FormItemModel() { Key = "supplierId", Value = "0" });
            }
            formItemModelList.Add(new FormItemModel() { Key = "consignStatus", Value = "1" });
            string savePath = "";
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel文件(*.xls)|*.xls";
            saveFileDialog.FileName = "进货单";
            saveFileDialog.AddExtension = true;
            // Cancelling the dialog returns before any request is made.
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return;
            savePath = saveFileDialog.FileName;
            // The download runs before "完成" is shown, so the message appears only after
            // HttpDownload returns, and only when the file was saved.
            bool saved = TorvaniaData.HttpDownload(TorvaniaData.RootURL + "/api/shop/getConsignExcel", formItemModelList, savePath, "GET", headers);
            TorvaniaData.ShowBox(saved ? "完成" : "导出失败");
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            BuyListDialog buyListDialog = new BuyListDialog();
            // The query uses compact yyyyMMdd dates, and the period text uses dashed dates joined
            // by "至".
            string strDateTimeBegin = this.dateTimePickerbegindate.Value.ToString("yyyyMMdd");
            string strDateTimeEnd = this.dateTimePickerenddate.Value.ToString("yyyyMMdd");
            string periodText = this.dateTimePickerbegindate.Value.ToString("yyyy-MM-dd") + "至" + this.dateTimePickerenddate.Value.ToString("yyyy-MM-dd");
            buyListDialog.setTime(strDateTimeBegin, strDateTimeEnd, periodText);
            buyListDialog.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, not from a finalizer.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each icon shares its click handler with the label beside it, for export and for print.
        /// supplierTips1 is a child of the form rather than panel1, so its 581 px height is not cut
        /// to panel1's 64 px.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BuyQueryForm));
            this.panel1 = new Panel();
            this.pictureBox3 = new PictureBox();
            this.label17 = new Label();
            this.pictureBox1 = new PictureBox();
            this.label15 = new Label();
            this.pButton1 = new PButton();
            this.sTextBox_keyword = new STextBox();
            this.label3 = new Label();
            this.dateTimePickerenddate = new DateTimePicker();
            this.dateTimePickerbegindate = new DateTimePicker();
            this.label1 = new Label();
            this.label2 = new Label();
            this.panel2 = new Panel();
            this.buyList1 = new BuyList();
            this.buyTitle1 = new BuyTitle();
            this.panel3 = new Panel();
            this.buyBar1 = new BuyBar();
            this.hongBar2 = new TorvaniaBar();
            this.supplierTips1 = new QSupplier();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)this.pictureBox3).BeginInit();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add((Control)this.pictureBox3);
            this.panel1.Controls.Add((Control)this.label17);
            this.panel1.Controls.Add((Control)this.pictureBox1);
            this.panel1.Controls.Add((Control)this.label15);
            this.panel1.Controls.Add((Control)this.pButton1);
            this.panel1.Controls.Add((Control)this.sTextBox_keyword);
            this.panel1.Controls.Add((Control)this.label3);
            this.panel1.Controls.Add((Control)this.dateTimePickerenddate);
            this.panel1.Controls.Add((Control)this.dateTimePickerbegindate);
            this.panel1.Controls.Add((Control)this.label1);
            this.panel1.Controls.Add((Control)this.label2);
            this.panel1.Location = new Point(12, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(817, 64);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            this.pictureBox3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBox3.Cursor = Cursors.Hand;
            this.pictureBox3.Image = (Image)resources.GetObject("pictureBox3.Image");
            this.pictureBox3.Location = new Point(749, 21);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(25, 25);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 79;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new EventHandler(this.pictureBox3_Click);
            this.label17.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label17.AutoSize = true;
            this.label17.Cursor = Cursors.Hand;
            this.label17.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.label17.Location = new Point(776, 25);
            this.label17.Name = "label17";
            this.label17.Size = new Size(32, 17);
            this.label17.TabIndex = 78;
            this.label17.Text = "打印";
            this.label17.Click += new EventHandler(this.pictureBox3_Click);
            this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBox1.Cursor = Cursors.Hand;
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(677, 22);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(30, 25);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 77;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            this.label15.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label15.AutoSize = true;
            this.label15.Cursor = Cursors.Hand;
            this.label15.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.label15.Location = new Point(707, 26);
            this.label15.Name = "label15";
            this.label15.Size = new Size(32, 17);
            this.label15.TabIndex = 76;
            this.label15.Text = "导出";
            this.label15.Click += new EventHandler(this.pictureBox1_Click);
            this.pButton1.Back = Color.FromArgb(24, 144, 255);
            this.pButton1.Cursor = Cursors.Hand;
            this.pButton1.HText = "查询";
            this.pButton1.isCheck = false;
            this.pButton1.Location = new Point(538, 19);
            this.pButton1.MatrixRound = (byte)25;
            this.pButton1.Name = "pButton1";
            this.pButton1.Size = new Size(92, 31);
            this.pButton1.TabIndex = 65;
            this.pButton1.Click += new EventHandler(this.pButton1_Click);
            this.sTextBox_keyword.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.sTextBox_keyword.HBackColor = Color.White;
            this.sTextBox_keyword.HBorderColor = Color.FromArgb(200, 200, 200);
            this.sTextBox_keyword.HTxt = "";
            this.sTextBox_keyword.IsNumber = 0;
            this.sTextBox_keyword.IsPassword = 0;
            this.sTextBox_keyword.Location = new Point(372, 23);
            this.sTextBox_keyword.Margin = new Padding(3, 4, 3, 4);
            this.sTextBox_keyword.Name = "sTextBox_keyword";
            this.sTextBox_keyword.Size = new Size(126, 23);
            this.sTextBox_keyword.TabIndex = 64;
            this.sTextBox_keyword.OnNext += new STextBox.NextInvoke(this.sTextBox_keyword_OnNext);
            this.sTextBox_keyword.doTextChanged += new STextBox.TextChangedInvoke(this.sTextBox_keyword_doTextChanged);
            this.sTextBox_keyword.doKeyUp += new STextBox.KeyUpInvoke(this.sTextBox_keyword_doKeyUp);
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.label3.ForeColor = Color.FromArgb(96, 98, 102);
            this.label3.Location = new Point(158, 24);
            this.label3.Name = "label3";
            this.label3.Size = new Size(23, 20);
            this.label3.TabIndex = 63;
            this.label3.Text = "至";
            this.dateTimePickerenddate.CalendarFont = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.dateTimePickerenddate.CustomFormat = "yyyy-MM-dd";
            this.dateTimePickerenddate.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.dateTimePickerenddate.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerenddate.Location = new Point(186, 23);
            this.dateTimePickerenddate.Name = "dateTimePickerenddate";
            this.dateTimePickerenddate.Size = new Size(95, 23);
            this.dateTimePickerenddate.TabIndex = 62;
            this.dateTimePickerbegindate.CalendarFont = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.dateTimePickerbegindate.CustomFormat = "yyyy-MM-dd";
            this.dateTimePickerbegindate.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.dateTimePickerbegindate.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerbegindate.Location = new Point(58, 23);
            this.dateTimePickerbegindate.Name = "dateTimePickerbegindate";
            this.dateTimePickerbegindate.Size = new Size(95, 23);
            this.dateTimePickerbegindate.TabIndex = 61;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.label1.ForeColor = Color.FromArgb(96, 98, 102);
            this.label1.Location = new Point(317, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(51, 20);
            this.label1.TabIndex = 22;
            this.label1.Text = "供应商";
            this.label1.Click += new EventHandler(this.label1_Click);
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.label2.ForeColor = Color.FromArgb(96, 98, 102);
            this.label2.Location = new Point(15, 23);
            this.label2.Name = "label2";
            this.label2.Size = new Size(37, 20);
            this.label2.TabIndex = 21;
            this.label2.Text = "时间";
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add((Control)this.buyList1);
            this.panel2.Location = new Point(17, 69);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(777, 324);
            this.panel2.TabIndex = 1;
            this.panel2.Paint += new PaintEventHandler(this.panel2_Paint);
            this.buyList1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.buyList1.BackColor = Color.White;
            this.buyList1.Location = new Point(0, 1);
            this.buyList1.Name = "buyList1";
            this.buyList1.Size = new Size(776, 22);
            this.buyList1.TabIndex = 1;
            this.buyList1.OnItemSelect += new BuyList.selectInvoke(this.buyList1_OnItemSelect);
            this.buyList1.LocationChanged += new EventHandler(this.buyList1_LocationChanged);
            this.buyList1.Resize += new EventHandler(this.buyList1_Resize);
            this.buyTitle1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.buyTitle1.BackColor = Color.FromArgb(237, 243, 255);
            this.buyTitle1.Location = new Point(18, 35);
            this.buyTitle1.Name = "buyTitle1";
            this.buyTitle1.Size = new Size(777, 34);
            this.buyTitle1.TabIndex = 0;
            this.panel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel3.BackColor = Color.White;
            this.panel3.Controls.Add((Control)this.buyBar1);
            this.panel3.Controls.Add((Control)this.hongBar2);
            this.panel3.Controls.Add((Control)this.buyTitle1);
            this.panel3.Controls.Add((Control)this.panel2);
            this.panel3.Location = new Point(12, 93);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(817, 435);
            this.panel3.TabIndex = 2;
            this.buyBar1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.buyBar1.Location = new Point(17, 394);
            this.buyBar1.Name = "buyBar1";
            this.buyBar1.Size = new Size(776, 32);
            this.buyBar1.TabIndex = 26;
            this.hongBar2.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.hongBar2.BackColor = Color.FromArgb(255, 255, 192);
            this.hongBar2.Location = new Point(799, 70);
            this.hongBar2.Name = "hongBar2";
            this.hongBar2.Size = new Size(10, 322);
            this.hongBar2.TabIndex = 25;
            this.hongBar2.Visible = false;
            this.hongBar2.OnSetY += new TorvaniaBar.setContentPosition(this.hongBar2_OnSetY);
            this.supplierTips1.BackColor = Color.White;
            this.supplierTips1.borderColor = Color.FromArgb(200, 200, 200);
            this.supplierTips1.Location = new Point(511, 9);
            this.supplierTips1.Name = "supplierTips1";
            this.supplierTips1.Size = new Size(214, 581);
            this.supplierTips1.TabIndex = 23;
            this.supplierTips1.Visible = false;
            this.supplierTips1.OnItemSelect += new QSupplier.selectInvoke(this.supplierTips1_OnItemSelect);
            this.supplierTips1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.supplierTips1_PreviewKeyDown);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(841, 531);
            this.Controls.Add((Control)this.panel3);
            this.Controls.Add((Control)this.panel1);
            this.Controls.Add((Control)this.supplierTips1);
            this.Name = nameof(BuyQueryForm);
            this.Text = nameof(BuyQueryForm);
            this.Load += new EventHandler(this.BuyQueryForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBox3).EndInit();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
        }
    }
}

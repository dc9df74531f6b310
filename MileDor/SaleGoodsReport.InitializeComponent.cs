/*
 * Builds the report's three stacked areas: filters on top, goods statistics, then the chosen
 * goods' sale orders.
 */
using System.Drawing;
using System.Windows.Forms;
using ValnoVia;

namespace MileDor
{
    /// <summary>
    /// 销售商品统计的界面。SaleGoodsReport.Designer.cs 是另一个窗体（BilSellbillReport）的，不在编译之列；
    /// 这里按本页各部分用到的控件建界面：上为日期、供应商、商品和查询、打印，中为商品统计，下为所选商品的销售单。
    /// </summary>
    public partial class SaleGoodsReport
    {
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.dateTimePickerbegindate = new DateTimePicker();
            this.label2 = new Label();
            this.dateTimePickerenddate = new DateTimePicker();
            this.label3 = new Label();
            this.sTextBox_keyword = new STextBox();
            this.label4 = new Label();
            this.sTextBox_goods = new STextBox();
            this.label5 = new Label();
            this.sTextBox_keywords = new STextBox();
            this.pButton1 = new PButton();
            this.pictureBox3 = new PictureBox();
            this.label17 = new Label();
            this.pictureBox1 = new PictureBox();
            this.label15 = new Label();
            this.supplierTips1 = new QSupplier();
            this.goodTips = new QGoods();
            this.panel3 = new Panel();
            this.saleGoodsTitle1 = new SaleGoodsTitle();
            this.panel2 = new Panel();
            this.saleGoodsList1 = new SaleGoodsList();
            this.hongBar2 = new TorvaniaBar();
            this.panel4 = new Panel();
            this.saleOrderTitle1 = new SaleOrderTitle();
            this.panel5 = new Panel();
            this.saleOrderList1 = new SaleOrderList();
            this.hongBar1 = new TorvaniaBar();
            this.print_rebill = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new PrintPreviewDialog();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1：查询条件
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dateTimePickerbegindate);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dateTimePickerenddate);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.sTextBox_keyword);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.sTextBox_goods);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.sTextBox_keywords);
            this.panel1.Controls.Add(this.pButton1);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1080, 64);
            Label[] labels = { this.label1, this.label2, this.label3, this.label4, this.label5, this.label17, this.label15 };
            string[] names = { "label1", "label2", "label3", "label4", "label5", "label17", "label15" };
            string[] texts = { "日期", "至", "供应商", "商品", "关键字", "打印预览", "打印PDF" };
            int[] xs = { 20, 196, 366, 586, 0, 900, 990 };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                labels[i].ForeColor = Color.FromArgb(96, 98, 102);
                labels[i].Location = new Point(xs[i], 22);
                labels[i].Name = names[i];
                labels[i].Text = texts[i];
            }
            this.label17.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label17.Cursor = Cursors.Hand;
            this.label17.Click += new System.EventHandler(this.label17_Click);
            this.label15.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label15.Cursor = Cursors.Hand;
            this.label15.Click += new System.EventHandler(this.label15_Click);
            // 关键字框只供没有调用者的汇总打印取数（getWebCustomerPrint、getWebPricePrint）读，不显示。
            this.label5.Visible = false;
            this.sTextBox_keywords.Visible = false;
            // 
            // dateTimePickerbegindate / dateTimePickerenddate
            // 
            this.dateTimePickerbegindate.CustomFormat = "yyyy-MM-dd";
            this.dateTimePickerbegindate.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerbegindate.Location = new Point(62, 19);
            this.dateTimePickerbegindate.Name = "dateTimePickerbegindate";
            this.dateTimePickerbegindate.Size = new Size(126, 23);
            this.dateTimePickerenddate.CustomFormat = "yyyy-MM-dd";
            this.dateTimePickerenddate.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerenddate.Location = new Point(222, 19);
            this.dateTimePickerenddate.Name = "dateTimePickerenddate";
            this.dateTimePickerenddate.Size = new Size(126, 23);
            // 
            // sTextBox_keyword（供应商）/ sTextBox_goods（商品）/ sTextBox_keywords
            // 
            STextBox[] boxes = { this.sTextBox_keyword, this.sTextBox_goods, this.sTextBox_keywords };
            string[] boxnames = { "sTextBox_keyword", "sTextBox_goods", "sTextBox_keywords" };
            int[] boxxs = { 424, 628, 0 };
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i].Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                boxes[i].HBackColor = Color.White;
                boxes[i].HBorderColor = Color.FromArgb(200, 200, 200);
                boxes[i].HTxt = "";
                boxes[i].IsNumber = 0;
                boxes[i].IsPassword = 0;
                boxes[i].Location = new Point(boxxs[i], 20);
                boxes[i].Name = boxnames[i];
                boxes[i].Size = new Size(150, 23);
            }
            this.sTextBox_keyword.OnNext += new STextBox.NextInvoke(this.sTextBox_keyword_OnNext);
            this.sTextBox_goods.OnNext += new STextBox.NextInvoke(this.sTextBox_goods_OnNext);
            // 
            // pButton1
            // 
            this.pButton1.Back = Color.FromArgb(24, 144, 255);
            this.pButton1.Cursor = Cursors.Hand;
            this.pButton1.HText = "查询";
            this.pButton1.isCheck = false;
            this.pButton1.Location = new Point(798, 16);
            this.pButton1.MatrixRound = 10;
            this.pButton1.Name = "pButton1";
            this.pButton1.Size = new Size(80, 31);
            this.pButton1.Click += new System.EventHandler(this.pButton1_Click);
            // 
            // pictureBox3 / pictureBox1：两种打印的图标位
            // 
            this.pictureBox3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBox3.Location = new Point(876, 22);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(20, 20);
            this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBox1.Location = new Point(966, 22);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(20, 20);
            // 
            // supplierTips1 / goodTips：供应商、商品的候选框（在窗体上，盖住下面的列表）
            // 
            this.supplierTips1.Location = new Point(424, 44);
            this.supplierTips1.Name = "supplierTips1";
            this.supplierTips1.Size = new Size(283, 300);
            this.supplierTips1.Visible = false;
            this.supplierTips1.OnItemSelect += new QSupplier.selectInvoke(this.supplierTips1_OnItemSelect);
            this.supplierTips1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.supplierTips1_PreviewKeyDown);
            this.goodTips.Location = new Point(628, 44);
            this.goodTips.Name = "goodTips";
            this.goodTips.Size = new Size(283, 300);
            this.goodTips.Visible = false;
            this.goodTips.OnItemSelect += new QGoods.selectInvoke(this.goodTips_OnItemSelect);
            this.goodTips.PreviewKeyDown += new PreviewKeyDownEventHandler(this.goodTips_PreviewKeyDown);
            // 
            // panel3：商品统计（标题、可滚动的列表 panel2 和滚动条 hongBar2）
            // 
            this.panel3.BackColor = Color.White;
            this.panel3.Controls.Add(this.hongBar2);
            this.panel3.Controls.Add(this.saleGoodsTitle1);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Name = "panel3";
            this.panel3.Padding = new Padding(0, 8, 0, 0);
            this.panel3.Size = new Size(1080, 320);
            this.saleGoodsTitle1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.saleGoodsTitle1.Location = new Point(10, 15);
            this.saleGoodsTitle1.Name = "saleGoodsTitle1";
            this.saleGoodsTitle1.Size = new Size(1040, 39);
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.Controls.Add(this.saleGoodsList1);
            this.panel2.Location = new Point(10, 54);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1040, 260);
            this.saleGoodsList1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.saleGoodsList1.Location = new Point(1, 0);
            this.saleGoodsList1.Name = "saleGoodsList1";
            this.saleGoodsList1.Size = new Size(1038, 150);
            this.saleGoodsList1.OnItemSelect += new SaleGoodsList.selectInvoke(this.saleGoodsList1_OnItemSelect_1);
            this.saleGoodsList1.Resize += new System.EventHandler(this.saleGoodsList1_Resize);
            this.hongBar2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.hongBar2.Location = new Point(1063, 54);
            this.hongBar2.Name = "hongBar2";
            this.hongBar2.Size = new Size(10, 260);
            this.hongBar2.Visible = false;
            this.hongBar2.OnSetY += new TorvaniaBar.setContentPosition(this.hongBar2_OnSetY);
            // 
            // panel4：所选商品的销售单（标题、可滚动的列表 panel5 和滚动条 hongBar1）
            // 
            this.panel4.BackColor = Color.White;
            this.panel4.Controls.Add(this.hongBar1);
            this.panel4.Controls.Add(this.saleOrderTitle1);
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(1080, 316);
            this.saleOrderTitle1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.saleOrderTitle1.Location = new Point(10, 15);
            this.saleOrderTitle1.Name = "saleOrderTitle1";
            this.saleOrderTitle1.Size = new Size(1040, 39);
            this.panel5.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel5.Controls.Add(this.saleOrderList1);
            this.panel5.Location = new Point(10, 54);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(1040, 252);
            this.panel5.Resize += new System.EventHandler(this.panel5_Resize);
            this.saleOrderList1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.saleOrderList1.Location = new Point(1, 0);
            this.saleOrderList1.Name = "saleOrderList1";
            this.saleOrderList1.Size = new Size(1038, 150);
            this.saleOrderList1.OnItemSelect += new SaleOrderList.selectInvoke(this.saleOrderList1_OnItemSelect);
            this.saleOrderList1.Resize += new System.EventHandler(this.saleOrderList1_Resize);
            this.hongBar1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.hongBar1.Location = new Point(1063, 54);
            this.hongBar1.Name = "hongBar1";
            this.hongBar1.Size = new Size(10, 252);
            this.hongBar1.Visible = false;
            this.hongBar1.OnSetY += new TorvaniaBar.setContentPosition(this.hongBar1_OnSetY);
            // 
            // print_rebill / printPreviewDialog1
            // 
            this.print_rebill.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.print_rebill_PrintPage);
            this.printPreviewDialog1.Document = this.print_rebill;
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Load += new System.EventHandler(this.printPreviewDialog1_Load);
            // 
            // SaleGoodsReport（Dock 为 Top 的后加的在上面）
            // 
            this.BackColor = Color.FromArgb(240, 242, 245);
            this.ClientSize = new Size(1080, 700);
            this.Controls.Add(this.supplierTips1);
            this.Controls.Add(this.goodTips);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "SaleGoodsReport";
            this.Text = "销售商品统计";
            this.Load += new System.EventHandler(this.SaleGoodsReport_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

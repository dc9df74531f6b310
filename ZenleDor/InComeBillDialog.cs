/*
 * Fetches one income or expense bill by its number, shows it on screen, and prints it or exports
 * it to PDF. setOrderInfo is the only method that fills the record and the on-screen fields, so it
 * has to run before printing or exporting, or both come out with the default values. The btype set
 * by the constructor decides the title, the column captions and which JSON field fills the first
 * row. Printing draws from the labels and inComeBox1, while the PDF export is built from
 * orderinfo.
 */
using HongDB;
using JallaVia;
using ValnoVia;
using SelriLio;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ZenleDor
{
    /// <summary>
    /// 补打收入单（支出单）：按单号取回一张收支单，显示、打印，或导出 PDF（PDFTool.printToPDF_Bill）。
    /// FeeBillDialog（档口费用）和 SupplierFeeDialog（供应商费用）是同一个对话框，单据类别不同。
    /// </summary>
    public class InComeBillDialog : Form
    {
        private Panel panel_top;
        private Button bt_close;
        private Label label1;
        private Panel panel_bill;
        private Label label18;
        private Label label_title;
        private Label label_time;
        private Label label_sn;
        private InComeBox inComeBox1;
        private Panel panel_menu;
        private Label label17;
        private Label label15;
        private PrintDocument print_re;
        /// <summary>
        /// The three panel_top mouse handlers share these two fields to drag the borderless window.
        /// </summary>
        private Point m_mousePos = new Point();
        private bool m_isMouseDown = false;
        /// <summary>0 收入，1 档口费用，2 供应商费用（PDFTool.printToPDF_Bill 的 btype）</summary>
        private int btype = 0;
        /// <summary>
        /// Until setOrderInfo succeeds this is an empty record, and that empty record is what the
        /// PDF export would use.
        /// </summary>
        private WebFeeDetailInfo orderinfo = new WebFeeDetailInfo();
        /// <summary>
        /// Every x coordinate on the printed page is shifted right by this amount.
        /// </summary>
        private int marginLeft = 200;

        public InComeBillDialog() : this(0)
        {
        }

        /// <summary>
        /// btype is set before InitializeComponent, and the captions are set after it, because
        /// label_title and inComeBox1 exist only once InitializeComponent has run.
        /// </summary>
        protected InComeBillDialog(int _btype)
        {
            btype = _btype;
            InitializeComponent();
            label_title.Text = title();
            inComeBox1.Xtitle = btype == 2 ? "供应商" : "经手人";
            inComeBox1.Moneytitle = btype == 0 ? "收入金额" : "支出金额";
        }

        string title()
        {
            // For example, btype 1 gives 补打支出单(档口费用), and btype 0 gives 补打收入单 with no suffix.
            return (btype > 0 ? "补打支出单" : "补打收入单") + (btype == 1 ? "(档口费用)" : btype == 2 ? "(供应商费用)" : "");
        }

        /// <summary>取回单号为 id 的收支单并显示。</summary>
        public void setOrderInfo(string id)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("userId", HongData.LoginID);
            hashtable.Add("sessionId", HongData.SessionId);
            hashtable.Add("sessionType", "1");
            List<FormItemModel> list = new List<FormItemModel>();
            list.Add(new FormItemModel { Key = "outlaySn", Value = id });
            string str = HongData.Http(HongData.RootURL + "/api/shopFinance/getShopOutlay", list, "GET", hashtable);
            dynamic json = JsonConvert.DeserializeObject<dynamic>(str);
            // On any other code the message is shown and nothing changes, so the fields from an
            // earlier load stay as they were.
            if ((int)json.code != 10000)
            {
                HongData.ShowBox(json.msg.ToString());
                return;
            }
            orderinfo.outlaySn = (string)json.data.outlaySn;
            orderinfo.createTime = (long)json.data.createTime;
            // 供应商费用没有经手人，PDF 的第一行（供应商）写供应商名称。
            orderinfo._operator = btype == 2 ? (string)json.data.supplierName : (string)json.data["operator"];
            orderinfo.expenseName = (string)json.data.expenseName;
            // The amount is kept as text, taken from the JSON value as it arrives, with no number
            // formatting.
            orderinfo.outlayMoney = json.data.outlayMoney.ToString();
            orderinfo.remark = (string)json.data.remark;
            label_sn.Text = "单号：" + orderinfo.outlaySn;
            // orderinfo keeps the raw createTime, and only the date on screen uses the value times
            // 1000.
            label_time.Text = "日期：" + HongData.TimeStampToDateTime(orderinfo.createTime * 1000).ToString("yyyy-MM-dd HH:mm");
            inComeBox1.CustomerName = orderinfo._operator;
            inComeBox1.FeeType = orderinfo.expenseName;
            inComeBox1.Money = orderinfo.outlayMoney;
            inComeBox1.Remark = orderinfo.remark;
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void panel_top_MouseDown(object sender, MouseEventArgs e)
        {
            m_mousePos = Cursor.Position;
            m_isMouseDown = true;
        }

        private void panel_top_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_isMouseDown)
            {
                Point pt = Cursor.Position;
                // The window moves by the cursor's change since the last event, and the start
                // point is then reset. So a 5px move to the right moves the form 5px right, and
                // the moves don't add up.
                Location = new Point(Location.X + (pt.X - m_mousePos.X), Location.Y + (pt.Y - m_mousePos.Y));
                m_mousePos = Cursor.Position;
            }
        }

        private void panel_top_MouseUp(object sender, MouseEventArgs e)
        {
            m_isMouseDown = false;
        }

        /// <summary>导出 PDF</summary>
        private void label15_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "PDF文件(*.pdf)|*.pdf";
            sfd.FileName = btype > 0 ? "补打支出单" : "补打收入单";
            sfd.AddExtension = true;
            // A cancelled save dialog writes no file.
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                new PDFTool().printToPDF_Bill(sfd.FileName, orderinfo, btype);
                HongData.ShowBox("导出完毕!");
            }
            catch (Exception ex)
            {
                HongData.ShowBox("导出失败" + ex.ToString());
            }
        }

        /// <summary>打印</summary>
        private void label17_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception thrown by Print is caught here, and no message is shown.
                print_re.Print();
            }
            catch
            {
            }
        }

        private void print_re_PrintPage(object sender, PrintPageEventArgs e)
        {
            print_re.DefaultPageSettings.PaperSize = new PaperSize("A4", 413, 582);
            print_re.DefaultPageSettings.Margins.Left = marginLeft;
            float width = print_re.DefaultPageSettings.PaperSize.Width;
            float height = print_re.DefaultPageSettings.PaperSize.Height;
            Brush brush = Brushes.Black;
            Pen pen = new Pen(brush);
            Font font1 = new Font("微软雅黑", 14, FontStyle.Bold);
            Font font2 = new Font("微软雅黑", 12, FontStyle.Bold);
            Font font3 = new Font("微软雅黑", 10, FontStyle.Bold);
            string coName = HongData._SHOPBILL_.coName;
            // The text is centred across the 413-wide paper and then shifted by marginLeft. The
            // title on the next line is placed the same way.
            e.Graphics.DrawString(coName, font1, brush, (width - e.Graphics.MeasureString(coName, font1).Width) / 2 + marginLeft, 10);
            string t = title();
            e.Graphics.DrawString(t, font2, brush, (width - e.Graphics.MeasureString(t, font2).Width) / 2 + marginLeft, 45);
            int top = 70;
            e.Graphics.DrawString(label_time.Text, font3, brush, 1 + marginLeft, top + 12);
            e.Graphics.DrawString(label_sn.Text, font3, brush, 200 + marginLeft, top + 12);
            // The five lines, 34 apart and starting at y 115, make four rows that end at y 251.
            // The vertical lines below close the sides and split off a caption column 20% wide
            // (82px).
            for (int i = 0; i < 5; i++)
            {
                e.Graphics.DrawLine(pen, 2 + marginLeft, top + 45 + i * 34, (int)width - 2 + marginLeft, top + 45 + i * 34);
            }
            e.Graphics.DrawLine(pen, 2 + marginLeft, top + 45, 2 + marginLeft, top + 45 + 136);
            e.Graphics.DrawLine(pen, (int)width - 2 + marginLeft, top + 45, (int)width - 2 + marginLeft, top + 45 + 136);
            e.Graphics.DrawLine(pen, (int)(width * 0.2) + marginLeft, top + 45, (int)(width * 0.2) + marginLeft, top + 45 + 136);
            string[] titles = { inComeBox1.Xtitle, "费用类别", inComeBox1.Moneytitle, "备注" };
            string[] values = { inComeBox1.CustomerName, inComeBox1.FeeType, inComeBox1.Money, inComeBox1.Remark };
            // Captions are centred in the narrow column and values start just right of it. For row
            // 0, the text y is 70+17+34 = 121, inside the band from 115 to 149.
            for (int i = 0; i < 4; i++)
            {
                float w = e.Graphics.MeasureString(titles[i], font2).Width;
                e.Graphics.DrawString(titles[i], font2, brush, 2 + (int)(width * 0.2) / 2 - w / 2 + marginLeft, top + 17 + (i + 1) * 34);
                // A null value prints as an empty string.
                e.Graphics.DrawString(values[i] ?? "", font2, brush, (int)(width * 0.2) + 2 + marginLeft, top + 17 + (i + 1) * 34);
            }
            // The signature captions sit one row below the table, at y 291.
            e.Graphics.DrawString("经手人(签名)：", font2, brush, 6 + marginLeft, top + 17 + 6 * 34);
            e.Graphics.DrawString("审批人(签名)：", font2, brush, (int)(width * 0.55) + marginLeft, top + 17 + 6 * 34);
            // The footer is placed from the bottom of the page, with the rule at 582-80 = 502.
            e.Graphics.DrawLine(pen, 2 + marginLeft, (int)height - 80, (int)width - 2 + marginLeft, (int)height - 80);
            e.Graphics.DrawString("销售地址：" + HongData._SHOPBILL_.shopAddress, font3, brush, 6 + marginLeft, (int)height - 66);
            e.Graphics.DrawString("服务热线：" + HongData._SHOPBILL_.complaintName + " " + HongData._SHOPBILL_.complaintTel, font3, brush, 6 + marginLeft, (int)height - 40);
        }

        /// <summary>
        /// label18 reads the company name once, when the dialog is constructed. The print handler
        /// reads the name again each time it prints.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_top = new Panel();
            this.bt_close = new Button();
            this.label1 = new Label();
            this.panel_bill = new Panel();
            this.label18 = new Label();
            this.label_title = new Label();
            this.label_time = new Label();
            this.label_sn = new Label();
            this.inComeBox1 = new InComeBox();
            this.panel_menu = new Panel();
            this.label17 = new Label();
            this.label15 = new Label();
            this.print_re = new PrintDocument();
            this.panel_top.SuspendLayout();
            this.panel_bill.SuspendLayout();
            this.panel_menu.SuspendLayout();
            this.SuspendLayout();
            Font font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            // panel_top：标题栏，可拖动
            this.panel_top.BackColor = Color.FromArgb(24, 144, 255);
            this.panel_top.Controls.Add(this.bt_close);
            this.panel_top.Controls.Add(this.label1);
            this.panel_top.Dock = DockStyle.Top;
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new Size(640, 37);
            this.panel_top.MouseDown += new MouseEventHandler(this.panel_top_MouseDown);
            this.panel_top.MouseMove += new MouseEventHandler(this.panel_top_MouseMove);
            this.panel_top.MouseUp += new MouseEventHandler(this.panel_top_MouseUp);
            this.bt_close.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bt_close.FlatStyle = FlatStyle.Flat;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.ForeColor = Color.White;
            this.bt_close.Text = "×";
            this.bt_close.Location = new Point(608, 4);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new Size(28, 28);
            this.bt_close.TabStop = false;
            this.bt_close.Click += new EventHandler(this.bt_close_Click);
            this.label1.AutoSize = true;
            this.label1.Font = font;
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(12, 8);
            this.label1.Name = "label1";
            this.label1.Text = "单据详情";
            // panel_bill：单据
            this.panel_bill.BackColor = Color.White;
            this.panel_bill.Controls.Add(this.label18);
            this.panel_bill.Controls.Add(this.label_title);
            this.panel_bill.Controls.Add(this.label_time);
            this.panel_bill.Controls.Add(this.label_sn);
            this.panel_bill.Controls.Add(this.inComeBox1);
            this.panel_bill.Location = new Point(12, 49);
            this.panel_bill.Name = "panel_bill";
            this.panel_bill.Size = new Size(484, 260);
            this.label18.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label18.Location = new Point(0, 10);
            this.label18.Name = "label18";
            this.label18.Size = new Size(484, 30);
            this.label18.TextAlign = ContentAlignment.MiddleCenter;
            this.label18.Text = HongData._SHOPBILL_.coName;
            this.label_title.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label_title.Location = new Point(0, 44);
            this.label_title.Name = "label_title";
            this.label_title.Size = new Size(484, 26);
            this.label_title.TextAlign = ContentAlignment.MiddleCenter;
            this.label_time.AutoSize = true;
            this.label_time.Font = font;
            this.label_time.Location = new Point(13, 84);
            this.label_time.Name = "label_time";
            this.label_time.Text = "日期：";
            this.label_sn.AutoSize = true;
            this.label_sn.Font = font;
            this.label_sn.Location = new Point(240, 84);
            this.label_sn.Name = "label_sn";
            this.label_sn.Text = "单号：";
            this.inComeBox1.Location = new Point(13, 112);
            this.inComeBox1.Name = "inComeBox1";
            this.inComeBox1.Size = new Size(461, 137);
            // panel_menu：打印、导出 PDF
            this.panel_menu.BackColor = Color.White;
            this.panel_menu.Controls.Add(this.label17);
            this.panel_menu.Controls.Add(this.label15);
            this.panel_menu.Location = new Point(508, 223);
            this.panel_menu.Name = "panel_menu";
            this.panel_menu.Size = new Size(120, 86);
            this.label17.Cursor = Cursors.Hand;
            this.label17.Font = font;
            this.label17.Location = new Point(0, 8);
            this.label17.Name = "label17";
            this.label17.Size = new Size(120, 30);
            this.label17.Text = "打印";
            this.label17.TextAlign = ContentAlignment.MiddleCenter;
            this.label17.Click += new EventHandler(this.label17_Click);
            this.label15.Cursor = Cursors.Hand;
            this.label15.Font = font;
            this.label15.Location = new Point(0, 48);
            this.label15.Name = "label15";
            this.label15.Size = new Size(120, 30);
            this.label15.Text = "导出PDF";
            this.label15.TextAlign = ContentAlignment.MiddleCenter;
            this.label15.Click += new EventHandler(this.label15_Click);
            this.print_re.PrintPage += new PrintPageEventHandler(this.print_re_PrintPage);
            // InComeBillDialog
            this.BackColor = Color.FromArgb(240, 242, 245);
            this.ClientSize = new Size(640, 321);
            this.Controls.Add(this.panel_menu);
            this.Controls.Add(this.panel_bill);
            this.Controls.Add(this.panel_top);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "InComeBillDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "InComeBillDialog";
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.panel_bill.ResumeLayout(false);
            this.panel_bill.PerformLayout();
            this.panel_menu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Shows a saved repayment slip in a borderless window and reprints it on paper or exports it as a
 * PDF. setOrderInfo fills the InBillBox and the date and number labels from a WebRepayInfo, and
 * the Load handler adds the shop name, logo, QR image, address and hotline from
 * TorvaniaData._SHOPBILL_. Export and print both read the slip back through getInfo, so they carry
 * whatever setOrderInfo put into the box. The paper copy is drawn by hand in print_re_PrintPage
 * rather than copied from the on-screen panel, and dragging the title bar moves the window.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using JallaVia;
using TorvaniaDB;
using ValnoVia;

namespace SelriLio
{
    /// <summary>
    /// 补打还款单：显示一张已保存的还款单，可再打印或导出为 PDF（与补打借款单 OutBillDialog 相同的做法）。
    /// </summary>
    public class InBillDialog : Form
    {
        private Panel panel_top;
        private Button bt_close;
        private Panel panel_menu;
        private Label label15;
        private Label label17;
        private Panel panel_bill;
        private PictureBox pictureBox4;
        private Label label18;
        private Label label19;
        private Label label25;
        private Label label_time;
        private Label label1;
        private Label label_sn;
        private InBillBox inBillBox1;
        private Label label2;
        private TorvaniaLine hongLine1;
        private PictureBox pictureBox5;
        private Label label28;
        private ALabel aLabel1;
        private Label label33;
        private PrintDocument print_re;
        /// <summary>
        /// Last cursor position in screen coordinates while the title bar is held; each move adds
        /// only the change since this point.
        /// </summary>
        private Point m_mousePos = new Point();
        private bool m_isMouseDown = false;
        private string billsn = "";
        /// <summary>
        /// Added to every x coordinate drawn on the print page, shifting the whole slip right by
        /// 200 page units.
        /// </summary>
        private int marginLeft = 200;

        public InBillDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 填写还款单；金额的写法与还款单页面的预览相同。
        /// </summary>
        public void setOrderInfo(WebRepayInfo _info, WebShopBillDoc _doc)
        {
            this.billsn = _info.repaySn;
            this.label_sn.Text = this.billsn;
            this.inBillBox1.CustomerName = _info.customerName;
            this.inBillBox1.Pre_owe = Money(_info.shopPreArrears);
            // A zero mantissa prints as a bare "0" instead of the yuan sign and the upper-case
            // form.
            this.inBillBox1.Weishu = _info.mantissaMoney == 0 ? "0" : Money(_info.mantissaMoney);
            this.inBillBox1.Money = Money(_info.receiptMoney);
            this.inBillBox1.All_Owe = Money(_info.shopArrears);
            this.inBillBox1.Remark = _info.remark;
            // createTime is scaled by 1000 before conversion and formatted down to the minute; the
            // same string fills the box and the date label.
            this.inBillBox1.RTime = TorvaniaData.TimeStampToDateTime(_info.createTime * 1000).ToString("yyyy-MM-dd HH:mm");
            this.label_time.Text = this.inBillBox1.RTime;
        }

        static string Money(float money)
        {
            // For 12.5 this gives "￥12.5(大写：" followed by QTool's upper-case form of "12.5" and a
            // closing bracket.
            return "￥" + money + "(大写：" + QTool.MoneyToUpper(money.ToString()) + ")";
        }

        private InBillInfo getInfo()
        {
            // Collects the slip from the box, not from the WebRepayInfo, so export and print both
            // show what the box currently holds; InTime and RTime get the same string.
            InBillInfo info = new InBillInfo();
            info.Billsn = this.billsn;
            info.CustomerName = this.inBillBox1.CustomerName;
            info.Pre_owe = this.inBillBox1.Pre_owe;
            info.Weishu = this.inBillBox1.Weishu;
            info.Money = this.inBillBox1.Money;
            info.All_Owe = this.inBillBox1.All_Owe;
            info.Remark = this.inBillBox1.Remark;
            info.RTime = this.inBillBox1.RTime;
            info.InTime = this.inBillBox1.RTime;
            return info;
        }

        private void LoadInfo()
        {
            this.label18.Text = TorvaniaData._SHOPBILL_.coName;
            // Only the part after the last '/' is used as the file name inside webimage under the
            // program folder; with no '/' the whole value is used. A missing file leaves the image
            // null, which printing checks for.
            string logo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", TorvaniaData._SHOPBILL_.coLogo.Substring(TorvaniaData._SHOPBILL_.coLogo.LastIndexOf("/") + 1));
            if (File.Exists(logo))
            {
                this.pictureBox4.Image = Image.FromFile(logo);
            }
            string qr = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", TorvaniaData._SHOPBILL_.qrUrl.Substring(TorvaniaData._SHOPBILL_.qrUrl.LastIndexOf("/") + 1));
            if (File.Exists(qr))
            {
                this.pictureBox5.Image = Image.FromFile(qr);
            }
            this.aLabel1.Txt = TorvaniaData._SHOPBILL_.shopAddress;
            this.label33.Text = "服务热线：" + TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaData._SHOPBILL_.complaintTel;
            // The logo and the company name are centred as one block.
            this.pictureBox4.Location = new Point((this.panel_bill.Width - this.pictureBox4.Width - this.label18.Width) / 2, this.pictureBox4.Location.Y);
            // With the panel 484 wide, the picture 51 and a name 200 wide, the picture lands at
            // x=116 and the name right after it at 167.
            this.label18.Location = new Point(this.pictureBox4.Location.X + this.pictureBox4.Width, this.label18.Location.Y);
        }

        private void InBillDialog_Load(object sender, EventArgs e)
        {
            this.LoadInfo();
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void panel_top_MouseDown(object sender, MouseEventArgs e)
        {
            this.m_mousePos = Cursor.Position;
            this.m_isMouseDown = true;
        }

        private void panel_top_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_isMouseDown)
            {
                Point pt = Cursor.Position;
                // Moves the window by the cursor's change; storing the new position next keeps
                // each step relative to the previous one.
                this.Location = new Point(this.Location.X + (pt.X - this.m_mousePos.X), this.Location.Y + (pt.Y - this.m_mousePos.Y));
                this.m_mousePos = pt;
            }
        }

        private void panel_top_MouseUp(object sender, MouseEventArgs e)
        {
            this.m_isMouseDown = false;
        }

        /// <summary>导出：PDF 文件。</summary>
        private void label15_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "PDF文件(*.pdf)|*.pdf";
            sfd.FileName = "补打还款单";
            sfd.AddExtension = true;
            // A cancelled dialog or an empty name ends the export without writing anything.
            if (sfd.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(sfd.FileName))
            {
                return;
            }
            try
            {
                new PDFTool().printToPDF_inBill(sfd.FileName, this.getInfo());
                TorvaniaData.ShowBox("导出完毕!");
            }
            catch (Exception ex)
            {
                TorvaniaData.ShowBox("导出失败" + ex.ToString());
            }
        }

        /// <summary>打印。</summary>
        private void label17_Click(object sender, EventArgs e)
        {
            try
            {
                // Prints straight to the printer set in print_re without a dialog; any failure is
                // dropped without a message.
                this.print_re.Print();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The A6 slip of the repayment page (InBill) titled 补打还款单: six rows of 34 below the header,
        /// the shop's footer at the bottom.
        /// </summary>
        private void print_re_PrintPage(object sender, PrintPageEventArgs e)
        {
            InBillInfo info = this.getInfo();
            float w = 413;
            float h = 582;
            Brush b = Brushes.Black;
            Pen p = new Pen(b);
            Font htit = new Font("微软雅黑", 14, FontStyle.Bold);
            Font tit = new Font("微软雅黑", 12, FontStyle.Bold);
            Font infofont = new Font("微软雅黑", 10, FontStyle.Bold);
            string title = TorvaniaData._SHOPBILL_.coName;
            // Centres the logo, a 10-unit gap and the title as one block of title width plus 50; a
            // title 200 wide gives topx (413−250)/2 = 81.5.
            float topx = (w - (e.Graphics.MeasureString(title, htit).Width + 50)) / 2;
            if (this.pictureBox4.Image != null)
            {
                e.Graphics.DrawImage(this.pictureBox4.Image, new Rectangle((int)topx + marginLeft, 5, 40, 40));
            }
            e.Graphics.DrawString(title, htit, b, topx + marginLeft + 50, 10);
            string bh = "补打还款单";
            e.Graphics.DrawString(bh, tit, b, w / 2 - e.Graphics.MeasureString(bh, tit).Width / 2 + marginLeft, 45);
            int top = 70;
            e.Graphics.DrawString("日期：" + info.RTime, infofont, b, 1 + marginLeft, top + 12);
            e.Graphics.DrawString("单号：" + info.Billsn, infofont, b, 1 + marginLeft + (int)(w * 0.4), top + 12);
            for (int i = 0; i < 7; i++)
            {
                e.Graphics.DrawLine(p, 2 + marginLeft, top + 45 + i * 34, (int)w - 14 + marginLeft, top + 45 + i * 34);
            }
            // Left edge, right edge and the label column at w*0.2 run the full 204 height of the
            // table.
            foreach (float x in new float[] { 2, w - 14, w * 0.2f })
            {
                e.Graphics.DrawLine(p, (int)x + marginLeft, top + 45, (int)x + marginLeft, top + 45 + 204);
            }
            // These two dividers span only the first row, splitting it so the repay date fits
            // beside the customer name.
            e.Graphics.DrawLine(p, (int)(w * 0.5) + marginLeft, top + 45, (int)(w * 0.5) + marginLeft, top + 79);
            e.Graphics.DrawLine(p, (int)(w * 0.7) + marginLeft, top + 45, (int)(w * 0.7) + marginLeft, top + 79);
            string[] names = { "客户名称", "前欠金额", "尾数", "还款金额", "总欠金额", "备注：" };
            string[] values = { info.CustomerName, info.Pre_owe, info.Weishu, info.Money, info.All_Owe, info.Remark };
            for (int i = 0; i < names.Length; i++)
            {
                // Row y is drawn at 87 + y*34, so row 1 sits at 121, just under the line at 115.
                writeTxt(e, names[i], 2, i + 1, (int)(w * 0.2), true);
                writeTxt(e, values[i], (int)(w * 0.2), i + 1, 0, false);
            }
            writeTxt(e, "还款时间", (int)(w * 0.5), 1, (int)(w * 0.2), true);
            // Keeps only the "yyyy-MM-dd" part of the stored time.
            writeTxt(e, info.RTime.Length > 10 ? info.RTime.Substring(0, 10) : info.RTime, (int)(w * 0.7), 1, 0, false);
            // Row 8 falls at 359, below the table's last line at 319.
            writeTxt(e, "收款人(签名)：", (int)(w * 0.5), 8, (int)(w * 0.3), true);
            e.Graphics.DrawLine(p, 2 + marginLeft, (int)h - 80, (int)w - 2 + marginLeft, (int)h - 80);
            if (this.pictureBox5.Image != null)
            {
                e.Graphics.DrawImage(this.pictureBox5.Image, new Rectangle(5 + marginLeft, (int)h - 67, 55, 55));
            }
            e.Graphics.DrawString("扫一扫关", infofont, b, 70 + marginLeft, (int)h - 56);
            e.Graphics.DrawString("注公众号", infofont, b, 70 + marginLeft, (int)h - 41);
            string address = TorvaniaData._SHOPBILL_.shopAddress;
            // The address is split after 14 characters; everything past that goes onto the second
            // line, however long it is.
            e.Graphics.DrawString("销售地址：" + (address.Length > 14 ? address.Substring(0, 14) : address), infofont, b, 135 + marginLeft, (int)h - 66);
            if (address.Length > 14)
            {
                e.Graphics.DrawString(address.Substring(14), infofont, b, 135 + marginLeft, (int)h - 48);
            }
            e.Graphics.DrawString("服务热线：" + TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaData._SHOPBILL_.complaintTel, infofont, b, 135 + marginLeft, (int)h - 30);
        }

        /// <summary>Row y of the table; centred in a box of boxwidth when centre is set, else 2 in from x.</summary>
        private void writeTxt(PrintPageEventArgs e, string txt, int x, int y, int boxwidth, bool centre)
        {
            Font font = new Font("微软雅黑", centre ? 12 : 10.5f, FontStyle.Bold);
            // A centred cell with x=2, boxwidth=82 and text 64 wide starts at 2 + 41 − 32 = 11;
            // boxwidth/2 is integer division.
            float left = centre ? x + boxwidth / 2 - e.Graphics.MeasureString(txt, font).Width / 2 : x + 2;
            e.Graphics.DrawString(txt, font, Brushes.Black, left + marginLeft, 70 + 17 + y * 34);
        }

        /// <summary>
        /// Builds the controls by hand and wires the drag, close, export, print and Load handlers;
        /// PrintPage is hooked here, so print_re needs nothing else before Print.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_top = new Panel();
            this.bt_close = new Button();
            this.panel_menu = new Panel();
            this.label15 = new Label();
            this.label17 = new Label();
            this.panel_bill = new Panel();
            this.pictureBox4 = new PictureBox();
            this.label18 = new Label();
            this.label19 = new Label();
            this.label25 = new Label();
            this.label_time = new Label();
            this.label1 = new Label();
            this.label_sn = new Label();
            this.inBillBox1 = new InBillBox();
            this.label2 = new Label();
            this.hongLine1 = new TorvaniaLine();
            this.pictureBox5 = new PictureBox();
            this.label28 = new Label();
            this.aLabel1 = new ALabel();
            this.label33 = new Label();
            this.print_re = new PrintDocument();
            this.panel_top.SuspendLayout();
            this.panel_menu.SuspendLayout();
            this.panel_bill.SuspendLayout();
            this.SuspendLayout();
            Font song = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Font songBold = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 134);
            Font ya = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            // 
            // panel_top: the title bar, dragged to move the dialog
            // 
            this.panel_top.BackColor = Color.FromArgb(24, 144, 255);
            this.panel_top.Controls.Add(this.bt_close);
            this.panel_top.Dock = DockStyle.Top;
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new Size(969, 37);
            this.panel_top.MouseDown += new MouseEventHandler(this.panel_top_MouseDown);
            this.panel_top.MouseMove += new MouseEventHandler(this.panel_top_MouseMove);
            this.panel_top.MouseUp += new MouseEventHandler(this.panel_top_MouseUp);
            this.bt_close.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatStyle = FlatStyle.Flat;
            this.bt_close.ForeColor = Color.White;
            this.bt_close.Location = new Point(936, 4);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new Size(28, 28);
            this.bt_close.TabStop = false;
            this.bt_close.Text = "×";
            this.bt_close.Click += new EventHandler(this.bt_close_Click);
            // 
            // panel_menu: 导出 / 打印
            // 
            this.panel_menu.BackColor = Color.White;
            this.panel_menu.Controls.Add(this.label15);
            this.panel_menu.Controls.Add(this.label17);
            this.panel_menu.Location = new Point(730, 593);
            this.panel_menu.Name = "panel_menu";
            this.panel_menu.Size = new Size(125, 86);
            this.label15.AutoSize = true;
            this.label15.Cursor = Cursors.Hand;
            this.label15.Font = ya;
            this.label15.Location = new Point(37, 16);
            this.label15.Name = "label15";
            this.label15.Text = "导出";
            this.label15.Click += new EventHandler(this.label15_Click);
            this.label17.AutoSize = true;
            this.label17.Cursor = Cursors.Hand;
            this.label17.Font = ya;
            this.label17.Location = new Point(37, 50);
            this.label17.Name = "label17";
            this.label17.Text = "打印";
            this.label17.Click += new EventHandler(this.label17_Click);
            this.print_re.PrintPage += new PrintPageEventHandler(this.print_re_PrintPage);
            // 
            // panel_bill: the slip
            // 
            this.panel_bill.BackColor = Color.White;
            this.panel_bill.Controls.Add(this.pictureBox4);
            this.panel_bill.Controls.Add(this.label18);
            this.panel_bill.Controls.Add(this.label19);
            this.panel_bill.Controls.Add(this.label25);
            this.panel_bill.Controls.Add(this.label_time);
            this.panel_bill.Controls.Add(this.label1);
            this.panel_bill.Controls.Add(this.label_sn);
            this.panel_bill.Controls.Add(this.inBillBox1);
            this.panel_bill.Controls.Add(this.label2);
            this.panel_bill.Controls.Add(this.hongLine1);
            this.panel_bill.Controls.Add(this.pictureBox5);
            this.panel_bill.Controls.Add(this.label28);
            this.panel_bill.Controls.Add(this.aLabel1);
            this.panel_bill.Controls.Add(this.label33);
            this.panel_bill.Location = new Point(246, 52);
            this.panel_bill.Name = "panel_bill";
            this.panel_bill.Size = new Size(484, 660);
            this.pictureBox4.Location = new Point(49, 24);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(51, 50);
            this.pictureBox4.SizeMode = PictureBoxSizeMode.Zoom;
            this.label18.AutoSize = true;
            this.label18.Font = new Font("宋体", 21.75F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label18.Location = new Point(102, 38);
            this.label18.Name = "label18";
            this.label19.AutoSize = true;
            this.label19.Font = new Font("宋体", 18F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label19.Location = new Point(182, 75);
            this.label19.Name = "label19";
            this.label19.Text = "补打还款单";
            this.label25.AutoSize = true;
            this.label25.Font = songBold;
            this.label25.Location = new Point(19, 103);
            this.label25.Name = "label25";
            this.label25.Text = "日期：";
            this.label_time.AutoSize = true;
            this.label_time.Font = songBold;
            this.label_time.Location = new Point(63, 103);
            this.label_time.Name = "label_time";
            this.label1.AutoSize = true;
            this.label1.Font = songBold;
            this.label1.Location = new Point(250, 103);
            this.label1.Name = "label1";
            this.label1.Text = "单号：";
            this.label_sn.AutoSize = true;
            this.label_sn.Font = songBold;
            this.label_sn.Location = new Point(294, 103);
            this.label_sn.Name = "label_sn";
            this.inBillBox1.Location = new Point(21, 131);
            this.inBillBox1.Name = "inBillBox1";
            this.inBillBox1.Size = new Size(442, 204);
            this.label2.AutoSize = true;
            this.label2.Font = songBold;
            this.label2.Location = new Point(273, 352);
            this.label2.Name = "label2";
            this.label2.Text = "收款人(签名)：";
            this.hongLine1.LineColor = Color.Black;
            this.hongLine1.LineDash = System.Drawing.Drawing2D.DashStyle.Dash;
            this.hongLine1.LineWeight = 1F;
            this.hongLine1.Location = new Point(21, 566);
            this.hongLine1.Name = "hongLine1";
            this.hongLine1.Size = new Size(442, 10);
            this.pictureBox5.Location = new Point(20, 578);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new Size(51, 50);
            this.pictureBox5.SizeMode = PictureBoxSizeMode.Zoom;
            this.label28.AutoSize = true;
            this.label28.Font = song;
            this.label28.Location = new Point(163, 579);
            this.label28.Name = "label28";
            this.label28.Text = "销售地址：";
            this.aLabel1.Font = song;
            this.aLabel1.HColor = Color.Black;
            this.aLabel1.HSpace = -3F;
            this.aLabel1.Location = new Point(236, 578);
            this.aLabel1.Name = "aLabel1";
            this.aLabel1.Size = new Size(227, 49);
            this.label33.AutoSize = true;
            this.label33.Font = song;
            this.label33.Location = new Point(164, 630);
            this.label33.Name = "label33";
            // 
            // InBillDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(969, 737);
            this.Controls.Add(this.panel_bill);
            this.Controls.Add(this.panel_menu);
            this.Controls.Add(this.panel_top);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "InBillDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "补打还款单";
            this.Load += new EventHandler(this.InBillDialog_Load);
            this.panel_top.ResumeLayout(false);
            this.panel_menu.ResumeLayout(false);
            this.panel_menu.PerformLayout();
            this.panel_bill.ResumeLayout(false);
            this.panel_bill.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

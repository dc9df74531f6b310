/*
 * Shows a reprinted loan slip in a borderless window and can save it as a PDF or send it to a
 * printer. The caller passes loan data to setOrderInfo, which copies it into outBillBox1,
 * label_sn, label_time and the billsn field. When the form loads, LoadInfo fills the shop header
 * and footer from HongData._SHOPBILL_. The export and print actions read the values back out of
 * outBillBox1, so both reproduce whatever setOrderInfo last wrote. Printing redraws the slip with
 * GDI+ in A6Bill instead of capturing the on-screen panel. The window is moved by dragging
 * panel_top.
 */
using HongDB;
using JallaVia;
using ValnoVia;
using SelriLio;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace MileDor
{
    public class OutBillDialog : Form
    {
        private Panel panel_top;
        private Button bt_close;
        private List<OrderItemInfo> itemlist = new List<OrderItemInfo>();
        private DetailOrderInfo orderinfo;
        private Panel panel_menu;
        private PictureBox pictureBox3;
        private Label label17;
        private PictureBox pictureBox1;
        private Label label15;
        private PrintDocument print_re;
        private Panel panel_bill;
        private ALabel aLabel1;
        private Label label2;
        private OutBillBox outBillBox1;
        private TorvaniaLine hongLine1;
        private Label label33;
        private Label label30;
        private Label label28;
        private Label label27;
        private Label label26;
        private PictureBox pictureBox5;
        private Label label_time;
        private Label label25;
        private Label label22;
        private Label label19;
        private Label label18;
        private PictureBox pictureBox4;
        /// <summary>
        /// Drag state for the borderless window: the last cursor position in screen coordinates and
        /// whether the left panel is held down.
        /// </summary>
        private Point m_mousePos = new Point();
        private bool m_isMouseDown = false;
        /// <summary>
        /// Loan serial number from setOrderInfo. It is shown in label_sn, passed to the PDF export
        /// and read directly by A6Bill.
        /// </summary>
        private string billsn = "";
        private System.Windows.Forms.Label label_sn;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Horizontal offset, in page units, added to every x coordinate drawn in A6Bill, writeTxt
        /// and writeTxt_c. It is also written into the print margins.
        /// </summary>
        private int marginLeft = 200;
        private IContainer components = null;

        public OutBillDialog()
        {
            this.InitializeComponent();
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Fills the shop name, logo, QR image, address and hotline from the shared
        /// HongData._SHOPBILL_. It then centres the logo and name together across panel_bill.
        /// </summary>
        private void LoadInfo()
        {
            this.label18.Text = HongData._SHOPBILL_.coName;
            // Keeps only the file name after the last '/', for example "img/logo.png" gives
            // "logo.png". A value with no '/' gives LastIndexOf -1, so the whole string is kept.
            // The image is then looked up in the local webimage folder.
            string strimg = HongData._SHOPBILL_.coLogo.Substring(HongData._SHOPBILL_.coLogo.LastIndexOf("/") + 1);
            string imgpath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", strimg);
            if (System.IO.File.Exists(imgpath))
            {
                // If the file is missing, pictureBox4 keeps no image; A6Bill checks for this
                // before drawing the logo.
                this.pictureBox4.Image = System.Drawing.Image.FromFile(imgpath);
            }
            else
            {
            }

            string qrimg = HongData._SHOPBILL_.qrUrl.Substring(HongData._SHOPBILL_.qrUrl.LastIndexOf("/") + 1);
            string qrimgpath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", qrimg);
            if (System.IO.File.Exists(qrimgpath))
            {
                // If the QR file is missing, pictureBox5 keeps the image set in
                // InitializeComponent from resources.
                this.pictureBox5.Image = System.Drawing.Image.FromFile(qrimgpath);
            }
            else
            {
            }

            this.aLabel1.Txt = HongData._SHOPBILL_.shopAddress;
            this.label33.Text = HongData._SHOPBILL_.complaintName + " " + HongData._SHOPBILL_.complaintTel;

            int with = this.label18.Width;
            // Centres the logo and name as one block. With panel width 484, logo width 51 and name
            // width 313, the logo goes to x (484-51-313)/2 = 60 and the name follows at 60+51 =
            // 111.
            this.pictureBox4.Location = new Point((this.panel_bill.Width - this.pictureBox4.Width - with) / 2, this.pictureBox4.Location.Y);
            this.label18.Location = new Point(this.pictureBox4.Location.X + this.pictureBox4.Width, this.label18.Location.Y);
        }

        private void panel_top_MouseDown(object sender, MouseEventArgs e)
        {
            // Uses Cursor.Position (screen coordinates) rather than e.Location, so the offset
            // stays correct while the window itself moves.
            this.m_mousePos = Cursor.Position;
            this.m_isMouseDown = true;
        }

        private void panel_top_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_isMouseDown)
            {
                Point pt = Cursor.Position;
                // Moves the form by the cursor delta since the last event, then stores the new
                // position so the next move adds only its own delta.
                this.Location = new Point(base.Location.X + (pt.X - this.m_mousePos.X), base.Location.Y + (pt.Y - this.m_mousePos.Y));
                this.m_mousePos = Cursor.Position;
            }
        }

        private void panel_top_MouseUp(object sender, MouseEventArgs e)
        {
            this.m_isMouseDown = false;
            base.Focus();
        }

        private void panel_bill_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Wired to the form's Load event in InitializeComponent, so the shop header is filled on
        /// first display, independently of setOrderInfo.
        /// </summary>
        private void SaleDialog_Load(object sender, EventArgs e)
        {
            this.LoadInfo();
        }

        private void doMouseWheel_2(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Copies one loan record into the on-screen slip. Amounts are stored as ToString text,
        /// which is also what the export and print paths pass on to MoneyToUpper.
        /// </summary>
        public void setOrderInfo(WebLoadInfo _info, WebShopBillDoc _doc)
        {
            this.billsn = _info.loanSn;
            this.outBillBox1.Contact = _info.borrower;
            this.outBillBox1.Mobile = _info.tel;
            this.outBillBox1.Money = _info.loanAmount.ToString();
            this.outBillBox1.Idcard = _info.identityNumber;
            this.outBillBox1.Reason = _info.remark;
            this.outBillBox1.CustomerName = _info.customerName;
            this.outBillBox1.PreOwe = _info.shopPreArrears.ToString();
            this.label_sn.Text = this.billsn;
            this.outBillBox1.AllOwe = _info.shopTotalArrears.ToString();

            // createTime is multiplied by 1000 before TimeStampToDateTime, for example 1590816000
            // becomes 1590816000000. The slip box gets the date only, while label_time also shows
            // hours and minutes.
            long outorder = _info.createTime * 1000;
            this.outBillBox1.OutTime = HongData.TimeStampToDateTime(outorder).ToString("yyyy-MM-dd");
            this.label_time.Text = HongData.TimeStampToDateTime(outorder).ToString("yyyy-MM-dd HH:mm");

            // repayTime gets the same ×1000 scaling and is shown as a date only.
            long retorder = _info.repayTime * 1000;
            this.outBillBox1.InTime = HongData.TimeStampToDateTime(retorder).ToString("yyyy-MM-dd");
        }

        private void showList(List<OrderItemInfo> _list)
        {
            DataTable dt = QTool.MakeTable(new OrderItemInfo());
            for (int i = 0; i < _list.Count; i++)
            {
                // Items with a null or empty Goods_name are skipped and never become table rows.
                if (string.IsNullOrEmpty(_list[i].Goods_name))
                {
                    continue;
                }
                dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
            }
        }

        private void saleShowBox1_Resize(object sender, EventArgs e)
        {
        }

        private void hongBar2_Load(object sender, EventArgs e)
        {
        }

        private void hongBar2_OnSetY(int y)
        {
        }

        /// <summary>
        /// Export action, wired to both label15 and pictureBox1.
        /// </summary>
        private void label15_Click(object sender, EventArgs e)
        {
            string filepath = "";
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "PDF文件(*.pdf)|*.pdf";
            sfd.FileName = "补打借款单";
            sfd.AddExtension = true;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                filepath = sfd.FileName;
            }
            // If the save dialog is cancelled, filepath stays empty and nothing is exported.
            if (string.IsNullOrEmpty(filepath))
            {
                return;
            }

            OutBillInfo info = new OutBillInfo();
            info.Idcard = this.outBillBox1.Idcard;
            info.InTime = this.outBillBox1.InTime;
            info.Mobile = this.outBillBox1.Mobile;
            info.Money = this.outBillBox1.Money;
            info.OutTime = this.outBillBox1.OutTime;
            info.PreOwe = this.outBillBox1.PreOwe;
            info.AllOwe = this.outBillBox1.AllOwe;
            info.Contact = this.outBillBox1.Contact;
            info.CustomerName = this.outBillBox1.CustomerName;
            info.Reason = this.outBillBox1.Reason;
            // Unlike the print path, the export carries the serial number inside OutBillInfo.
            info.Billsn = this.billsn;
            PDFTool tool = new PDFTool();
            try
            {
                tool.printToPDF_outBill(filepath, info);
                HongData.ShowBox("导出完毕!");
            }
            catch (Exception ex)
            {
                // Any failure from PDFTool is reported with the full exception text instead of
                // being rethrown.
                HongData.ShowBox("导出失败" + ex.ToString());
            }
        }

        /// <summary>
        /// Print action, wired to both label17 and pictureBox3. Print raises print_re's PrintPage,
        /// which leads to A6Bill. Any exception from printing is caught here and nothing is shown.
        /// </summary>
        private void label17_Click(object sender, EventArgs e)
        {
            try
            {
                this.print_re.Print();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds an OutBillInfo from outBillBox1 on every page event. Billsn is not set here,
        /// because A6Bill reads the billsn field itself.
        /// </summary>
        private void print_re_PrintPage(object sender, PrintPageEventArgs e)
        {
            OutBillInfo info = new OutBillInfo();
            info.Idcard = this.outBillBox1.Idcard;
            info.InTime = this.outBillBox1.InTime;
            info.Mobile = this.outBillBox1.Mobile;
            info.Money = this.outBillBox1.Money;
            info.OutTime = this.outBillBox1.OutTime;
            info.PreOwe = this.outBillBox1.PreOwe;
            info.AllOwe = this.outBillBox1.AllOwe;
            info.Contact = this.outBillBox1.Contact;
            info.CustomerName = this.outBillBox1.CustomerName;
            info.Reason = this.outBillBox1.Reason;
            this.A6Bill(e, info);
        }

        /// <summary>
        /// Draws the whole slip on one page: a header, an 8-row table of labels and values, a
        /// signature line and a footer with QR code, address and hotline. Every x coordinate is
        /// shifted right by marginLeft.
        /// </summary>
        private void A6Bill(PrintPageEventArgs e, OutBillInfo _info)
        {
            // Sets the paper size inside the page handler; width and height below are read back
            // from it in hundredths of an inch (413 × 582).
            this.print_re.DefaultPageSettings.PaperSize = new PaperSize("A4", 413, 582);
            this.print_re.DefaultPageSettings.Margins.Left = marginLeft;
            float width = this.print_re.DefaultPageSettings.PaperSize.Width;
            float height = this.print_re.DefaultPageSettings.PaperSize.Height;
            Brush brush = Brushes.Black;
            Pen pen = new Pen(brush);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            Pen pen1 = new Pen(brush);
            StringFormat stringFormat = new StringFormat();
            Font textFont = new Font("微软雅黑", 14, FontStyle.Bold);
            Font mediumFont = new Font("微软雅黑", 12, FontStyle.Bold);
            Font smallFont = new Font("微软雅黑", 10, FontStyle.Bold);
            Font minFont = new Font("微软雅黑", 8, FontStyle.Bold);
            Font samllFont50 = new Font("微软雅黑", 6, FontStyle.Bold);
            string tsTitle = HongData._SHOPBILL_.coName;
            float tsWidth = e.Graphics.MeasureString(tsTitle, textFont).Width;
            // Centres logo and shop name as one block, where 50 is the 40-wide logo plus a 10 gap.
            // With width 413 and a name 163 wide, tssWidth is (413-213)/2 = 100, so the logo is at
            // 300 and the name at 350 after the 200 margin.
            float tssWidth = (width - (tsWidth + 50)) / 2;
            // DrawImage is passed pictureBox4.Image only when it was set, since it stays unset when
            // the logo file was not found in LoadInfo.
            if (this.pictureBox4.Image != null)
            {
                e.Graphics.DrawImage(this.pictureBox4.Image, new Rectangle((int)tssWidth + marginLeft, 5, 40, 40));
            }
            e.Graphics.DrawString(tsTitle, textFont, brush, tssWidth + marginLeft + 50, 10f, stringFormat);

            string title = "补打借款单";
            float titleWidth = e.Graphics.MeasureString(title, mediumFont).Width;
            // Centres the title on the paper width, then shifts it by the margin.
            e.Graphics.DrawString(title, mediumFont, brush, width / 2 - titleWidth / 2 + marginLeft, 45f, stringFormat);

            // Every vertical position in the table derives from this 70. writeTxt and writeTxt_c
            // repeat the same value, so they must change together.
            int tableY = 70;//开始点
            string txt = "日期：" + _info.OutTime;
            e.Graphics.DrawString(txt, smallFont, brush, 1 + marginLeft, tableY + 12, stringFormat);
            string txt2 = "单号：" + billsn;
            e.Graphics.DrawString(txt2, smallFont, brush, 1 + marginLeft + (int)(width * 0.4), tableY + 12, stringFormat);

            //画8行表格
            for (int x = 0; x < 9; x++)
            {
                // Nine lines at y = 115 + 34·x bound eight rows, from 115 down to 387.
                e.Graphics.DrawLine(pen1, new Point(2 + marginLeft, tableY + 45 + x * 34), new Point((int)width - 14 + marginLeft, tableY + 45 + x * 34));
            }
            //左边竖线
            e.Graphics.DrawLine(pen1, new Point(2 + marginLeft, tableY + 45), new Point(2 + marginLeft, tableY + 45 + 34 * 8));
            //右边竖线
            e.Graphics.DrawLine(pen1, new Point((int)width - 14 + marginLeft, tableY + 45), new Point((int)width - 14 + marginLeft, tableY + 45 + 34 * 8));
            //中间竖线
            e.Graphics.DrawLine(pen1, new Point((int)(width * 0.2) + marginLeft, tableY + 45), new Point((int)(width * 0.2) + marginLeft, tableY + 45 + 34 * 8));
            // The splits at 0.5 and 0.7 of the width run only through the first two rows. Those
            // rows hold two label/value pairs each, with loan time and contact on the right.
            e.Graphics.DrawLine(pen1, new Point((int)(width * 0.5) + marginLeft, tableY + 45), new Point((int)(width * 0.5) + marginLeft, tableY + 45 + 34 * 2));
            e.Graphics.DrawLine(pen1, new Point((int)(width * 0.7) + marginLeft, tableY + 45), new Point((int)(width * 0.7) + marginLeft, tableY + 45 + 34 * 2));

            //标题
            this.writeTxt(e, "客户名称", 2, 1, (int)(width * 0.2));
            // Label column: x = 2 and a box width of 0.2·width (82 for 413) centre each label in
            // the first column. Row index n lands at 87 + 34·n, so n = 1 sits in the first table
            // band (115–149).
            this.writeTxt(e, "借款人", 2, 2, (int)(width * 0.2));
            this.writeTxt(e, "身份证号", 2, 3, (int)(width * 0.2));
            this.writeTxt(e, "前欠金额", 2, 4, (int)(width * 0.2));
            this.writeTxt(e, "总欠金额", 2, 5, (int)(width * 0.2));
            this.writeTxt(e, "借款事由", 2, 6, (int)(width * 0.2));
            this.writeTxt(e, "借款金额", 2, 7, (int)(width * 0.2));
            this.writeTxt(e, "还款时间", 2, 8, (int)(width * 0.2));
            this.writeTxt(e, "借款时间", (int)(width * 0.5), 1, (int)(width * 0.2));
            this.writeTxt(e, "联系方式", (int)(width * 0.5), 2, (int)(width * 0.2));
            // Row 10 puts the signature prompt at y 427, below the table bottom at 387.
            this.writeTxt(e, "收款人(签名)：", (int)(width * 0.5), 10, (int)(width * 0.3));

            //赋值单元格
            this.writeTxt_c(e, _info.CustomerName, (int)(width * 0.2), 1, (int)(width * 0.2));
            this.writeTxt_c(e, _info.Contact, (int)(width * 0.2), 2, (int)(width * 0.2));
            this.writeTxt_c(e, _info.Idcard, (int)(width * 0.2), 3, (int)(width * 0.2));
            // Amounts are printed with their upper-case form from QTool.MoneyToUpper, applied to
            // the stored text value.
            this.writeTxt_c(e, _info.PreOwe + "(大写:" + QTool.MoneyToUpper(_info.PreOwe) + ")", (int)(width * 0.2), 4, (int)(width * 0.2));
            this.writeTxt_c(e, _info.AllOwe + "(大写:" + QTool.MoneyToUpper(_info.AllOwe) + ")", (int)(width * 0.2), 5, (int)(width * 0.2));
            this.writeTxt_c(e, _info.Reason, (int)(width * 0.2), 6, (int)(width * 0.2));
            this.writeTxt_c(e, "￥" + _info.Money + "(大写:" + QTool.MoneyToUpper(_info.Money) + ")", (int)(width * 0.2), 7, (int)(width * 0.2));
            this.writeTxt_c(e, _info.InTime, (int)(width * 0.2), 8, (int)(width * 0.2));
            // Right-hand values start at 0.7·width; the box width argument is ignored by
            // writeTxt_c.
            this.writeTxt_c(e, _info.OutTime, (int)(width * 0.7), 1, (int)(width * 0.7));
            this.writeTxt_c(e, _info.Mobile, (int)(width * 0.7), 2, (int)(width * 0.7));

            // The footer is anchored to the paper height: a rule at height-80 (502 for 582), with
            // the QR code at 515 and 55 units square.
            e.Graphics.DrawLine(pen1, new Point(2 + marginLeft, (int)height - 80), new Point((int)width - 2 + marginLeft, (int)height - 80));
            // Unlike the logo, the QR image is drawn without a null check.
            e.Graphics.DrawImage(this.pictureBox5.Image, new Rectangle(5 + marginLeft, (int)height - 67, 55, 55));
            string footer = "扫一扫关";
            e.Graphics.DrawString(footer, smallFont, brush, 70 + marginLeft, (int)height - 56, stringFormat);
            string footer2 = "注公众号";
            e.Graphics.DrawString(footer2, smallFont, brush, 70 + marginLeft, (int)height - 41, stringFormat);
            // Addresses longer than 14 characters wrap onto a second line at height-48. A
            // 20-character address gives 14 characters on the first line and 6 on the second;
            // exactly 14 characters stays on one line.
            if (HongData._SHOPBILL_.shopAddress.Length > 14)
            {
                string footer3 = "销售地址：" + HongData._SHOPBILL_.shopAddress.Substring(0, 14);
                e.Graphics.DrawString(footer3, smallFont, brush, 135 + marginLeft, (int)height - 66, stringFormat);
                string footer31 =  HongData._SHOPBILL_.shopAddress.Substring(14, HongData._SHOPBILL_.shopAddress.Length - 14);
                e.Graphics.DrawString(footer31, smallFont, brush, 135 + marginLeft, (int)height - 48, stringFormat);
            }
            else
            {
                string footer3 = "销售地址：" + HongData._SHOPBILL_.shopAddress;
                e.Graphics.DrawString(footer3, smallFont, brush, 135 + marginLeft, (int)height - 66, stringFormat);
            }
            string footer4 = "服务热线：" + HongData._SHOPBILL_.complaintName + " " + HongData._SHOPBILL_.complaintTel;
            e.Graphics.DrawString(footer4, smallFont, brush, 135 + marginLeft, (int)height - 30, stringFormat);
        }

        /// <summary>
        /// Draws a label centred in a box: the centre is at x + boxwidth/2 + marginLeft. The
        /// vertical position is the table origin plus 17 plus 34 per row index.
        /// </summary>
        private void writeTxt(PrintPageEventArgs e, string txt, int x, int y, int boxwidth)
        {
            int tableY = 70;//开始点
            Brush brush = Brushes.Black;
            Pen pen = new Pen(brush);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            StringFormat stringFormat = new StringFormat();
            Font maxFont = new Font("微软雅黑", 12, FontStyle.Bold);
            float psWidth = e.Graphics.MeasureString(txt, maxFont).Width;
            // Example: "借款人" in row 2 with x = 2 and boxwidth 82 is centred on 243 and drawn at y
            // 155.
            e.Graphics.DrawString(txt, maxFont, brush, x + boxwidth / 2 - psWidth / 2 + marginLeft, (float)(tableY + 17 + y * 34), stringFormat);
        }

        /// <summary>
        /// Draws a value left-aligned 2 units inside the cell that starts at x. It uses the same
        /// row formula as writeTxt, in a smaller 10.5 font, so values share a baseline band with
        /// their labels.
        /// </summary>
        private void writeTxt_c(PrintPageEventArgs e, string txt, int x, int y, int boxwidth)
        {
            int tableY = 70;//开始点
            Brush brush = Brushes.Black;
            Pen pen = new Pen(brush);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            StringFormat stringFormat = new StringFormat();
            Font medFont = new Font("微软雅黑", 10.5f, FontStyle.Bold);
            e.Graphics.DrawString(txt, medFont, brush, x + marginLeft + 2, tableY + 17 + y * 34, stringFormat);
        }

        /// <summary>
        /// Disposes designer components only when called from Dispose(), not from a finaliser, and
        /// then defers to Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the events that drive the form. The top panel's three
        /// mouse handlers do the dragging, each menu icon and its label share one click handler,
        /// print_re.PrintPage leads to A6Bill, and Load calls LoadInfo. The form has no border, so
        /// bt_close and the drag panel replace the title bar.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OutBillDialog));
            this.panel_top = new Panel();
            this.bt_close = new Button();
            this.panel_menu = new Panel();
            this.pictureBox3 = new PictureBox();
            this.label17 = new Label();
            this.pictureBox1 = new PictureBox();
            this.label15 = new Label();
            this.print_re = new PrintDocument();
            this.panel_bill = new Panel();
            this.label_sn = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.aLabel1 = new ALabel();
            this.label2 = new Label();
            this.outBillBox1 = new OutBillBox();
            this.hongLine1 = new TorvaniaLine();
            this.label33 = new Label();
            this.label30 = new Label();
            this.label28 = new Label();
            this.label27 = new Label();
            this.label26 = new Label();
            this.pictureBox5 = new PictureBox();
            this.label_time = new Label();
            this.label25 = new Label();
            this.label22 = new Label();
            this.label19 = new Label();
            this.label18 = new Label();
            this.pictureBox4 = new PictureBox();
            this.panel_top.SuspendLayout();
            this.panel_menu.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel_bill.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((ISupportInitialize)(this.pictureBox4)).BeginInit();
            base.SuspendLayout();
            this.panel_top.BackColor = Color.FromArgb(24, 144, 255);
            this.panel_top.Controls.Add(this.bt_close);
            this.panel_top.Dock = DockStyle.Top;
            this.panel_top.Location = new Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new Size(0x3c9, 0x25);
            this.panel_top.TabIndex = 2;
            this.panel_top.MouseDown += new MouseEventHandler(this.panel_top_MouseDown);
            this.panel_top.MouseMove += new MouseEventHandler(this.panel_top_MouseMove);
            this.panel_top.MouseUp += new MouseEventHandler(this.panel_top_MouseUp);
            this.bt_close.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bt_close.AutoEllipsis = true;
            this.bt_close.BackColor = Color.Transparent;
            this.bt_close.BackgroundImage = (Image)resources.GetObject("bt_close.BackgroundImage");
            this.bt_close.BackgroundImageLayout = ImageLayout.Zoom;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatStyle = FlatStyle.Flat;
            this.bt_close.Location = new Point(0x3b2, 1);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new Size(20, 20);
            this.bt_close.TabIndex = 5;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new EventHandler(this.bt_close_Click);
            this.panel_menu.BackColor = Color.White;
            this.panel_menu.Controls.Add(this.pictureBox3);
            this.panel_menu.Controls.Add(this.label17);
            this.panel_menu.Controls.Add(this.pictureBox1);
            this.panel_menu.Controls.Add(this.label15);
            this.panel_menu.Location = new Point(730, 0x251);
            this.panel_menu.Name = "panel_menu";
            this.panel_menu.Size = new Size(0x7d, 0x77);
            this.panel_menu.TabIndex = 0x29;
            this.pictureBox3.Cursor = Cursors.Hand;
            this.pictureBox3.Image = (Image)resources.GetObject("pictureBox3.Image");
            this.pictureBox3.Location = new Point(10, 70);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(0x19, 0x19);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 5;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new EventHandler(this.label17_Click);
            this.label17.AutoSize = true;
            this.label17.Cursor = Cursors.Hand;
            this.label17.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label17.Location = new Point(0x25, 0x48);
            this.label17.Name = "label17";
            this.label17.Size = new Size(0x25, 20);
            this.label17.TabIndex = 4;
            this.label17.Text = "打印";
            this.label17.Click += new EventHandler(this.label17_Click);
            this.pictureBox1.Cursor = Cursors.Hand;
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(10, 28);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x19, 0x19);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.label15_Click);
            this.label15.AutoSize = true;
            this.label15.Cursor = Cursors.Hand;
            this.label15.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label15.Location = new Point(0x25, 0x20);
            this.label15.Name = "label15";
            this.label15.Size = new Size(0x25, 20);
            this.label15.TabIndex = 0;
            this.label15.Text = "导出";
            this.label15.Click += new EventHandler(this.label15_Click);
            this.print_re.PrintPage += new PrintPageEventHandler(this.print_re_PrintPage);
            this.panel_bill.BackColor = Color.White;
            this.panel_bill.Controls.Add(this.label_sn);
            this.panel_bill.Controls.Add(this.label1);
            this.panel_bill.Controls.Add(this.aLabel1);
            this.panel_bill.Controls.Add(this.label2);
            this.panel_bill.Controls.Add(this.outBillBox1);
            this.panel_bill.Controls.Add(this.hongLine1);
            this.panel_bill.Controls.Add(this.label33);
            this.panel_bill.Controls.Add(this.label30);
            this.panel_bill.Controls.Add(this.label28);
            this.panel_bill.Controls.Add(this.label27);
            this.panel_bill.Controls.Add(this.label26);
            this.panel_bill.Controls.Add(this.pictureBox5);
            this.panel_bill.Controls.Add(this.label_time);
            this.panel_bill.Controls.Add(this.label25);
            this.panel_bill.Controls.Add(this.label22);
            this.panel_bill.Controls.Add(this.label19);
            this.panel_bill.Controls.Add(this.label18);
            this.panel_bill.Controls.Add(this.pictureBox4);
            this.panel_bill.Location = new Point(0xf6, 0x34);
            this.panel_bill.Name = "panel_bill";
            this.panel_bill.Size = new Size(0x1e4, 0x294);
            this.panel_bill.TabIndex = 0x2a;
            this.label_sn.AutoSize = true;
            this.label_sn.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_sn.Location = new System.Drawing.Point(339, 104);
            this.label_sn.Name = "label_sn";
            this.label_sn.Size = new System.Drawing.Size(61, 14);
            this.label_sn.TabIndex = 28;
            this.label_sn.Text = "单号123";
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(296, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 14);
            this.label1.TabIndex = 27;
            this.label1.Text = "单号：";
            this.aLabel1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.aLabel1.HColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.aLabel1.HSpace = -3F;
            this.aLabel1.Location = new System.Drawing.Point(226, 581);
            this.aLabel1.Margin = new System.Windows.Forms.Padding(2);
            this.aLabel1.Name = "aLabel1";
            this.aLabel1.Size = new System.Drawing.Size(240, 47);
            this.aLabel1.TabIndex = 26;
            this.aLabel1.Txt = "示例省示例市示例区1号";
            this.label2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(275, 424);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 14);
            this.label2.TabIndex = 23;
            this.label2.Text = "借款人(签名)：";
            this.outBillBox1.AllOwe = "";
            this.outBillBox1.Contact = "";
            this.outBillBox1.CustomerName = "";
            this.outBillBox1.Idcard = "";
            this.outBillBox1.InTime = "";
            this.outBillBox1.Location = new Point(0x15, 0x83);
            this.outBillBox1.Mobile = "";
            this.outBillBox1.Money = "";
            this.outBillBox1.Name = "outBillBox1";
            this.outBillBox1.OutTime = "";
            this.outBillBox1.PreOwe = "";
            this.outBillBox1.Reason = "";
            this.outBillBox1.Size = new Size(0x1bd, 0x10f);
            this.outBillBox1.TabIndex = 0x16;
            this.hongLine1.LineColor = Color.FromArgb(0, 0, 0);
            this.hongLine1.LineDash = System.Drawing.Drawing2D.DashStyle.Dash;
            this.hongLine1.LineWeight = 1f;
            this.hongLine1.Location = new Point(0x15, 0x239);
            this.hongLine1.Name = "hongLine1";
            this.hongLine1.Size = new Size(0x1bd, 10);
            this.hongLine1.TabIndex = 0x15;
            this.label33.AutoSize = true;
            this.label33.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label33.Location = new Point(0xe9, 0x276);
            this.label33.Name = "label33";
            this.label33.Size = new Size(0x85, 14);
            this.label33.TabIndex = 0x11;
            this.label33.Text = "张先生 13000000000";
            this.label30.AutoSize = true;
            this.label30.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label30.Location = new Point(0x9e, 0x276);
            this.label30.Name = "label30";
            this.label30.Size = new Size(0x4d, 14);
            this.label30.TabIndex = 14;
            this.label30.Text = "服务热线：";
            this.label28.AutoSize = true;
            this.label28.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label28.Location = new Point(0x9d, 0x246);
            this.label28.Name = "label28";
            this.label28.Size = new Size(0x4d, 14);
            this.label28.TabIndex = 12;
            this.label28.Text = "销售地址：";
            this.label27.AutoSize = true;
            this.label27.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label27.Location = new Point(0x4c, 0x260);
            this.label27.Name = "label27";
            this.label27.Size = new Size(0x4d, 14);
            this.label27.TabIndex = 11;
            this.label27.Text = "关注公众号";
            this.label26.AutoSize = true;
            this.label26.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label26.Location = new Point(0x55, 0x250);
            this.label26.Name = "label26";
            this.label26.Size = new Size(0x31, 14);
            this.label26.TabIndex = 10;
            this.label26.Text = "扫一扫";
            this.pictureBox5.Image = (Image)resources.GetObject("pictureBox5.Image");
            this.pictureBox5.Location = new Point(0x14, 0x245);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new Size(0x33, 50);
            this.pictureBox5.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabIndex = 9;
            this.pictureBox5.TabStop = false;
            this.label_time.AutoSize = true;
            this.label_time.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label_time.Location = new Point(0x41, 0x69);
            this.label_time.Name = "label_time";
            this.label_time.Size = new Size(0x87, 14);
            this.label_time.TabIndex = 8;
            this.label_time.Text = "2020-05-30 13:20";
            this.label25.AutoSize = true;
            this.label25.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label25.Location = new Point(0x13, 0x67);
            this.label25.Name = "label25";
            this.label25.Size = new Size(0x34, 14);
            this.label25.TabIndex = 7;
            this.label25.Text = "日期：";
            this.label22.AutoSize = true;
            this.label22.Location = new Point(0xa7, 0x68);
            this.label22.Name = "label22";
            this.label22.Size = new Size(0, 12);
            this.label22.TabIndex = 6;
            this.label19.AutoSize = true;
            this.label19.Font = new Font("宋体", 18f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label19.Location = new Point(0xb6, 0x4b);
            this.label19.Name = "label19";
            this.label19.Size = new Size(0x87, 0x18);
            this.label19.TabIndex = 2;
            this.label19.Text = "补打借款单";
            this.label18.AutoSize = true;
            this.label18.Font = new Font("宋体", 21.75f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.label18.Location = new Point(0x66, 0x26);
            this.label18.Name = "label18";
            this.label18.Size = new Size(0x139, 0x1d);
            this.label18.TabIndex = 1;
            this.label18.Text = "示例商贸行";
            this.pictureBox4.BackColor = Color.White;
            this.pictureBox4.Location = new Point(0x31, 0x18);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(0x33, 50);
            this.pictureBox4.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 0;
            this.pictureBox4.TabStop = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x3c9, 0x2e1);
            base.Controls.Add(this.panel_bill);
            base.Controls.Add(this.panel_menu);
            base.Controls.Add(this.panel_top);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "OutBillDialog";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SaleDialog";
            base.Load += new EventHandler(this.SaleDialog_Load);
            this.panel_top.ResumeLayout(false);
            this.panel_menu.ResumeLayout(false);
            this.panel_menu.PerformLayout();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel_bill.ResumeLayout(false);
            this.panel_bill.PerformLayout();
            ((ISupportInitialize)(this.pictureBox5)).EndInit();
            ((ISupportInitialize)(this.pictureBox4)).EndInit();
            base.ResumeLayout(false);
        }
    }
}

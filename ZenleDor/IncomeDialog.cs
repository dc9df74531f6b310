/*
 * Shows a list of WebFeeInfo records in a borderless, draggable window and prints them as paged A4
 * sheets. setList stores the list and titles, fills the on-screen sheet through showList, and puts
 * the sum of outlayMoney into the bar below it. The print button computes the total and the page
 * count, resets the page index to 1 and starts printing. Each PrintPage event then draws one page
 * through A4Bill and drawTxt, which share the running column offset x_begin, and A4Bill advances
 * pageindex. A custom scroll bar moves the sheet inside panel2 when the sheet is taller than that
 * panel.
 */
namespace ZenleDor
{
    using ValnoVia;
    using SelriLio;
    using HongDB;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public class IncomeDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        private TorvaniaBar hongBar1;
        /// <summary>
        /// Last seen cursor position in screen coordinates while the top panel is being dragged; it
        /// is updated on each move so every step applies only the newest delta.
        /// </summary>
        private Point m_mousePos;
        private bool m_isMouseDown = false;
        private SaveFileDialog saveFileDialog1;
        private PrintDocument print_rebill;
        private PrintPreviewDialog printPreviewDialog1;
        private Panel panel_top;
        private Button bt_close;
        private Panel panel2;
        private Panel panel3;
        /// <summary>
        /// Items for both the on-screen sheet and printing; replaced wholesale by setList.
        /// </summary>
        private List<WebFeeInfo> _mlist = new List<WebFeeInfo>();
        private string mtitle = "";
        private string msubtitle = "";
        /// <summary>
        /// Sum printed in the total row of the last page; set only by the print button handler.
        /// </summary>
        private string totalMoney = "0";
        private int marginLeft = 10;
        /// <summary>
        /// Pages needed for the current list; together with pageindex it decides which rows a
        /// PrintPage call draws and whether more pages follow.
        /// </summary>
        private int pagecount = 0;
        private int pagesize = 30;
        /// <summary>
        /// One-based number of the page about to be printed; A4Bill increments it after each page.
        /// </summary>
        private int pageindex = 0;
        private InComeHead inComeHead1;
        private InComeSheet inComeSheet1;
        private PButton pButton1;
        private PButton pButton2;
        private InComeBar inComeBar1;
        /// <summary>
        /// Left edge of the next cell as a fraction of page width; drawTxt adds each column's
        /// fraction, so it must be reset to 0 before each row.
        /// </summary>
        private float x_begin = 0f;

        public IncomeDialog()
        {
            this.InitializeComponent();
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// The total is summed over every item, including those that showList leaves out of the
        /// table.
        /// </summary>
        public void setList(List<WebFeeInfo> _list, string title, string subtitle)
        {
            this.mtitle = title;
            this.msubtitle = subtitle;
            this.inComeHead1.setTitle(title, subtitle);
            this._mlist = _list;
            this.showList(_list);
            int outlayTotal = 0;
            for (int i = 0; i < this._mlist.Count; i++)
            {
                outlayTotal += this._mlist[i].outlayMoney;
            }
            this.inComeBar1.setNumber(outlayTotal.ToString());
        }

        /// <summary>
        /// Builds a DataTable shaped like WebFeeInfo and adds one row per item with a non-empty
        /// outlaySn; a null list leaves the sheet unchanged.
        /// </summary>
        private void showList(List<WebFeeInfo> _list)
        {
            if (_list != null)
            {
                DataTable dt = QTool.MakeTable(new WebFeeInfo());
                for (int i = 0; i < _list.Count; i++)
                {
                    if (!string.IsNullOrEmpty(_list[i].outlaySn))
                    {
                        dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
                    }
                }
                this.inComeSheet1.setData(dt);
            }
        }

        private void panel_top_MouseDown(object sender, MouseEventArgs e)
        {
            this.m_mousePos = Control.MousePosition;
            this.m_isMouseDown = true;
        }

        /// <summary>
        /// The form has no border, so dragging the top panel moves the window by the screen
        /// distance the cursor travelled since the last event.
        /// </summary>
        private void panel_top_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.m_isMouseDown)
            {
                Point position = Control.MousePosition;
                base.Location = new Point(base.Location.X + (position.X - this.m_mousePos.X), base.Location.Y + (position.Y - this.m_mousePos.Y));
                this.m_mousePos = Control.MousePosition;
            }
        }

        private void panel_top_MouseUp(object sender, MouseEventArgs e)
        {
            this.m_isMouseDown = false;
            base.Focus();
        }

        private void print_rebill_PrintPage(object sender, PrintPageEventArgs e)
        {
            this.A4Bill(e, this._mlist);
        }

        /// <summary>
        /// Draws one page: frame line, centred title and subtitle, column headings, then up to
        /// pagesize rows. With 65 items and pagesize 30, pagecount is 3 and page 3 covers indexes
        /// 60 to 64, because endRow 90 is clamped to 65.
        /// </summary>
        private void A4Bill(PrintPageEventArgs e, List<WebFeeInfo> _itemlist)
        {
            // Once every page has been drawn, or when the list is empty and pagecount is 0, the
            // handler returns without drawing.
            if (this.pagecount < this.pageindex)
            {
                return;
            }
            // Width and height are read from this size just below; PaperSize values are in
            // hundredths of an inch.
            this.print_rebill.DefaultPageSettings.PaperSize = new PaperSize("A4", 0x33a, 0x48c);
            this.print_rebill.DefaultPageSettings.Margins.Left = 2;
            float width = this.print_rebill.DefaultPageSettings.PaperSize.Width;
            float height = this.print_rebill.DefaultPageSettings.PaperSize.Height;
            Brush black = Brushes.Black;
            Pen dashPen = new Pen(black);
            dashPen.DashStyle = DashStyle.Dash;
            Pen solidPen = new Pen(black);
            StringFormat format = new StringFormat();
            Font titleFont = new Font("微软雅黑", 14f, FontStyle.Bold);
            Font headingFont = new Font("微软雅黑", 12f, FontStyle.Bold);
            Font bodyFont = new Font("微软雅黑", 10f, FontStyle.Bold);
            Font smallFont = new Font("微软雅黑", 8f, FontStyle.Bold);
            Font tinyFont = new Font("微软雅黑", 6f, FontStyle.Bold);
            e.Graphics.DrawLine(solidPen, new Point(3 + this.marginLeft, 10), new Point(((int)width) - 24 - this.marginLeft, 10));
            string mtitle = this.mtitle;
            float titleWidth = e.Graphics.MeasureString(mtitle, titleFont).Width;
            float titleX = (width - titleWidth) / 2f;
            e.Graphics.DrawString(mtitle, titleFont, black, new PointF(titleX + this.marginLeft, 10f), format);
            string msubtitle = this.msubtitle;
            float subtitleWidth = e.Graphics.MeasureString(msubtitle, bodyFont).Width;
            float subtitleX = (width - subtitleWidth) / 2f;
            e.Graphics.DrawString(msubtitle, bodyFont, black, new PointF(subtitleX + this.marginLeft, 50f), format);
            int y = 70;
            this.x_begin = 0f;
            // Index 0 puts the headings on the first row band; the six fractions add up to 0.94 of
            // the page width.
            this.drawTxt(e, 0, 0.1f, "序号", 0);
            this.drawTxt(e, 0, 0.2f, "订单号", 0);
            this.drawTxt(e, 0, 0.2f, "项目内容", 0);
            this.drawTxt(e, 0, 0.14f, "单据类别", 0);
            this.drawTxt(e, 0, 0.14f, "金额", 0);
            this.drawTxt(e, 0, 0.16f, "日期", 0);
            e.Graphics.DrawLine(solidPen, new Point(2 + this.marginLeft, y + 0x2d), new Point(((int)width) - 24 - this.marginLeft, y + 0x2d));
            // Row numbers printed in the first column are global (i + 1), while index restarts at
            // 1 on each page to give the vertical slot.
            int firstRow = (this.pageindex - 1) * this.pagesize;
            int endRow = this.pageindex * this.pagesize;
            if (endRow > _itemlist.Count)
            {
                endRow = _itemlist.Count;
            }
            int index = 1;
            for (int i = firstRow; i < endRow; i++)
            {
                this.x_begin = 0f;
                this.drawTxt(e, index, 0.1f, (i + 1).ToString(), 0);
                this.drawTxt(e, index, 0.2f, _itemlist[i].outlaySn, 0);
                this.drawTxt(e, index, 0.2f, _itemlist[i].expenseName, 0);
                this.drawTxt(e, index, 0.14f, _itemlist[i].expenseTypestr, 0);
                this.drawTxt(e, index, 0.14f, _itemlist[i].outlayMoney.ToString(), 0);
                this.drawTxt(e, index, 0.16f, _itemlist[i].createTimestr, 1);
                index++;
            }
            // Only the last page gets the total row, so its side lines reach one band further:
            // with 5 rows index ends at 6, and the lines end at 7*34+75 = 313 instead of 279.
            if (this.pagecount == this.pageindex)
            {
                e.Graphics.DrawLine(solidPen, new Point(2 + this.marginLeft, 10), new Point(2 + this.marginLeft, (((index + 1) * 0x22) + 28) + 0x2f));
                e.Graphics.DrawLine(solidPen, new Point(((int)width) - 24 - this.marginLeft, 10), new Point(((int)width) - 24 - this.marginLeft, (((index + 1) * 0x22) + 28) + 0x2f));
                this.x_begin = 0f;
                this.drawTxt(e, index, 0.1f, "合计", 0);
                this.drawTxt(e, index, 0.55f, "", 0);
                this.drawTxt(e, index, 0.15f, this.totalMoney, 2);
            }
            else
            {
                e.Graphics.DrawLine(solidPen, new Point(2 + this.marginLeft, 10), new Point(2 + this.marginLeft, (index * 0x22) + 28 + 0x2f));
                e.Graphics.DrawLine(solidPen, new Point(((int)width) - 24 - this.marginLeft, 10), new Point(((int)width) - 24 - this.marginLeft, (index * 0x22) + 28 + 0x2f));
            }
            // Footer: a rule 65 units above the page bottom, the shop address at the left and the
            // service line at the right, both read from HongData._SHOPBILL_.
            e.Graphics.DrawLine(solidPen, new Point(2 + this.marginLeft, ((int)height) - 0x41), new Point(((int)width) - 24 - this.marginLeft, ((int)height) - 0x41));
            string shopAddress = HongData._SHOPBILL_.shopAddress;
            e.Graphics.DrawString(shopAddress, bodyFont, black, new PointF((float)(0x23 + this.marginLeft), (float)(((int)height) - 60)), format);
            string hotline = "服务热线：" + HongData._SHOPBILL_.complaintName + " " + HongData._SHOPBILL_.complaintTel;
            e.Graphics.DrawString(hotline, bodyFont, black, new PointF((float)(0x1b3 + this.marginLeft), (float)(((int)height) - 60)), format);
            if (this.pagecount > 0)
            {
                string pageMarker = this.pageindex.ToString() + "/" + this.pagecount.ToString();
                int pageMarkerWidth = (int)e.Graphics.MeasureString(pageMarker, smallFont).Width;
                // Right-aligns the page marker, such as "2/3", so that it ends at x = 780 plus the
                // margin.
                e.Graphics.DrawString(pageMarker, smallFont, black, new PointF((float)((780 - pageMarkerWidth) + this.marginLeft), (float)(((int)height) - 0x37)), format);
            }
            // HasMorePages makes the print system raise PrintPage again for the next page; it
            // stays false after the last page.
            this.pageindex++;
            if (this.pageindex <= this.pagecount)
            {
                e.HasMorePages = true;
            }
        }

        /// <summary>
        /// Draws txt centred in a column widthp of the page wide, on row band _index, which is 34
        /// units high and starts at 75 + 34*_index. For widthp 0.2 the column is (int)(826*0.2) =
        /// 165, and text 60 wide gets a 52 offset from x_begin*826. isline 1 adds a dashed rule
        /// under the band and 2 adds a solid one.
        /// </summary>
        private void drawTxt(PrintPageEventArgs e, int _index, float widthp, string txt, int isline)
        {
            int topOffset = 0x1c;
            Color black = Color.Black;
            Pen thinPen = new Pen(black, 0.3f);
            Font font = new Font("微软雅黑", 10f, FontStyle.Bold, GraphicsUnit.Point, 0xe0);
            float width = e.Graphics.MeasureString(txt, font).Width;
            float height = e.Graphics.MeasureString(txt, font).Height;
            int pageWidth = 0x33a;
            int columnWidth = (int)(pageWidth * widthp);
            int spareWidth = columnWidth - ((int)width);
            e.Graphics.DrawString(txt, font, new SolidBrush(black), new PointF((float)((spareWidth / 2) + (this.x_begin * pageWidth)), (float)(((topOffset + 0x2f) + (0x22 * _index)) + ((34f - height) / 2f))));
            this.x_begin += widthp;
            Brush dashBrush = Brushes.Black;
            Pen dashPen = new Pen(dashBrush);
            dashPen.DashStyle = DashStyle.Dash;
            if (isline == 1)
            {
                e.Graphics.DrawLine(dashPen, (float)(this.marginLeft + 2), (float)((topOffset + 0x2f) + ((_index + 1) * 0x22)), (float)((pageWidth - this.marginLeft) - 0x18), (float)((topOffset + 0x2f) + ((_index + 1) * 0x22)));
            }
            if (isline == 2)
            {
                Brush lineBrush = Brushes.Black;
                Pen solidPen = new Pen(lineBrush);
                e.Graphics.DrawLine(solidPen, (float)(this.marginLeft + 2), (float)((topOffset + 0x2f) + ((_index + 1) * 0x22)), (float)((pageWidth - this.marginLeft) - 0x18), (float)((topOffset + 0x2f) + ((_index + 1) * 0x22)));
            }
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {
        }

        private void IncomeDialog_Load(object sender, EventArgs e)
        {
            // Wheel events over panel2 are forwarded to the custom bar, which moves the sheet
            // through OnSetY.
            this.panel2.MouseWheel += new MouseEventHandler(this.doMouseWheel_2);
        }

        private void doMouseWheel_2(object sender, MouseEventArgs e)
        {
            this.hongBar1.setDelta(e.Delta);
        }

        /// <summary>
        /// Panels shorter than 10 are skipped. When the sheet is taller than panel2, the bar gets
        /// the view and content heights and is shown; otherwise the sheet is put back at the top.
        /// </summary>
        private void inComeSheet1_Resize(object sender, EventArgs e)
        {
            if (this.panel2.Height >= 10)
            {
                this.hongBar1.Location = new Point(this.panel3.Width - 0x11, 0x70);
                this.hongBar1.Height = this.panel2.Height;
                if (this.inComeSheet1.Height < 2)
                {
                    return;
                }
                if (this.inComeSheet1.Height > this.panel2.Height)
                {
                    this.hongBar1.setData(this.panel2.Height, this.inComeSheet1.Height);
                    this.hongBar1.Height = this.panel2.Height;
                    this.hongBar1.Show();
                }
                else
                {
                    this.inComeSheet1.Location = new Point(1, 0);
                }
            }
        }

        /// <summary>
        /// Moves the sheet to the offset chosen by the bar. When the space from the sheet's top to
        /// the parent's bottom exceeds the sheet height minus 50, the heights are sent again; for
        /// example, a parent of 406, sheet of 800 and y of -400 give 806 &gt; 750.
        /// </summary>
        private void hongBar1_OnSetY(int y)
        {
            this.inComeSheet1.Location = new Point(1, y);
            if ((this.inComeSheet1.Parent.Height - this.inComeSheet1.Location.Y) > (this.inComeSheet1.Height - 50))
            {
                this.hongBar1.setData(this.panel2.Height, this.inComeSheet1.Height);
            }
        }

        private void pButton1_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// pagecount, pageindex and totalMoney must be set before Print, because each PrintPage
        /// call reads them.
        /// </summary>
        private void pButton2_Click(object sender, EventArgs e)
        {
            int outlayTotal = 0;
            for (int i = 0; i < this._mlist.Count; i++)
            {
                outlayTotal += this._mlist[i].outlayMoney;
            }
            this.totalMoney = outlayTotal.ToString();
            // Ceiling of count/pagesize: 30 items give 1 page and 31 give 2.
            this.pagecount = (int)Math.Ceiling((double)(((float)this._mlist.Count) / ((float)this.pagesize)));
            this.pageindex = 1;
            // Print raises PrintPage once per page; any exception it throws is caught here and not
            // reported.
            try
            {
                this.print_rebill.Print();
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, wires the print, drag, scroll and button events, and lays out the
        /// dialog; panel3 holds the header, sheet panel, scroll bar, total bar and buttons.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(IncomeDialog));
            this.saveFileDialog1 = new SaveFileDialog();
            this.print_rebill = new PrintDocument();
            this.printPreviewDialog1 = new PrintPreviewDialog();
            this.panel_top = new Panel();
            this.bt_close = new Button();
            this.panel2 = new Panel();
            this.inComeSheet1 = new InComeSheet();
            this.panel3 = new Panel();
            this.inComeBar1 = new InComeBar();
            this.pButton1 = new PButton();
            this.pButton2 = new PButton();
            this.inComeHead1 = new InComeHead();
            this.hongBar1 = new TorvaniaBar();
            this.panel_top.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            base.SuspendLayout();
            this.print_rebill.PrintPage += new PrintPageEventHandler(this.print_rebill_PrintPage);
            this.printPreviewDialog1.AutoScrollMargin = new Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new Size(0, 0);
            this.printPreviewDialog1.ClientSize = new Size(400, 300);
            this.printPreviewDialog1.Document = this.print_rebill;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = (Icon)manager.GetObject("printPreviewDialog1.Icon");
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            this.panel_top.BackColor = Color.FromArgb(0x18, 0x90, 0xff);
            this.panel_top.Controls.Add(this.bt_close);
            this.panel_top.Dock = DockStyle.Top;
            this.panel_top.Location = new Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new Size(0x3cf, 0x25);
            this.panel_top.TabIndex = 0x27;
            this.panel_top.MouseDown += new MouseEventHandler(this.panel_top_MouseDown);
            this.panel_top.MouseMove += new MouseEventHandler(this.panel_top_MouseMove);
            this.panel_top.MouseUp += new MouseEventHandler(this.panel_top_MouseUp);
            this.bt_close.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bt_close.AutoEllipsis = true;
            this.bt_close.BackColor = Color.Transparent;
            this.bt_close.BackgroundImage = (Image)manager.GetObject("bt_close.BackgroundImage");
            this.bt_close.BackgroundImageLayout = ImageLayout.Zoom;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatStyle = FlatStyle.Flat;
            this.bt_close.Location = new Point(0x3b8, 1);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new Size(20, 20);
            this.bt_close.TabIndex = 5;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new EventHandler(this.bt_close_Click);
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.inComeSheet1);
            this.panel2.Location = new Point(0x11, 0x6f);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(930, 0x196);
            this.panel2.TabIndex = 1;
            this.inComeSheet1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.inComeSheet1.BackColor = Color.White;
            this.inComeSheet1.Location = new Point(1, 4);
            this.inComeSheet1.Name = "inComeSheet1";
            this.inComeSheet1.Size = new Size(0x39f, 150);
            this.inComeSheet1.TabIndex = 0;
            this.inComeSheet1.Resize += new EventHandler(this.inComeSheet1_Resize);
            this.panel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel3.BackColor = Color.White;
            this.panel3.Controls.Add(this.inComeBar1);
            this.panel3.Controls.Add(this.pButton1);
            this.panel3.Controls.Add(this.pButton2);
            this.panel3.Controls.Add(this.inComeHead1);
            this.panel3.Controls.Add(this.hongBar1);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Location = new Point(2, 0x27);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(970, 0x26a);
            this.panel3.TabIndex = 40;
            this.panel3.Paint += new PaintEventHandler(this.panel3_Paint);
            this.inComeBar1.Location = new Point(0x11, 0x203);
            this.inComeBar1.Name = "inComeBar1";
            this.inComeBar1.Size = new Size(0x3a0, 0x22);
            this.inComeBar1.TabIndex = 0x61;
            this.pButton1.Back = Color.FromArgb(0x18, 0x90, 0xff);
            this.pButton1.Cursor = Cursors.Hand;
            this.pButton1.HText = "取消";
            this.pButton1.isCheck = false;
            this.pButton1.Location = new Point(0x2d2, 0x239);
            this.pButton1.MatrixRound = 0x19;
            this.pButton1.Name = "pButton1";
            this.pButton1.Size = new Size(0x5c, 0x1f);
            this.pButton1.TabIndex = 0x60;
            this.pButton1.Click += new EventHandler(this.pButton1_Click);
            this.pButton2.Back = Color.FromArgb(0x18, 0x90, 0xff);
            this.pButton2.Cursor = Cursors.Hand;
            this.pButton2.HText = "打印";
            this.pButton2.isCheck = false;
            this.pButton2.Location = new Point(0x341, 0x239);
            this.pButton2.MatrixRound = 0x19;
            this.pButton2.Name = "pButton2";
            this.pButton2.Size = new Size(0x5c, 0x1f);
            this.pButton2.TabIndex = 0x5f;
            this.pButton2.Click += new EventHandler(this.pButton2_Click);
            this.inComeHead1.Location = new Point(0x11, 9);
            this.inComeHead1.Name = "inComeHead1";
            this.inComeHead1.Size = new Size(930, 0x66);
            this.inComeHead1.TabIndex = 0x28;
            this.hongBar1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.hongBar1.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this.hongBar1.Location = new Point(0x3b8, 0x70);
            this.hongBar1.Name = "hongBar1";
            this.hongBar1.Size = new Size(10, 0x196);
            this.hongBar1.TabIndex = 0x27;
            this.hongBar1.Visible = false;
            this.hongBar1.OnSetY += new TorvaniaBar.setContentPosition(this.hongBar1_OnSetY);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x3cf, 0x29d);
            base.Controls.Add(this.panel3);
            base.Controls.Add(this.panel_top);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "IncomeDialog";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "IncomeListForm";
            base.Load += new EventHandler(this.IncomeDialog_Load);
            this.panel_top.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}

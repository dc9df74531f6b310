/*
 * Shows a list of payment records in a borderless, draggable window and prints them as paginated
 * A4 pages. setList stores the list, fills the on-screen sheet, computes the cash, Alipay, WeChat
 * and received-money totals and passes them to the bottom bar. A custom scroll bar moves the sheet
 * inside its viewport panel. The print button resets the page counters before printing, because
 * A4Bill reads and advances pageindex on each PrintPage event, and drawTxt places cells left to
 * right using the shared x_begin cursor.
 */
using TorvaniaDB;
using ValnoVia;
using SelriLio;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SelbeBex
{
	public class PaidDialog : Form
	{
		/// <summary>
		/// Records used for both totals and printing; the on-screen sheet may show fewer rows than
		/// this list holds.
		/// </summary>
		private List<WebPaidInfo> _mlist = new List<WebPaidInfo>();

		private string mtitle = "";

		private string msubtitle = "";

		private string totalMoney = "0";

		private string totalzfb = "";

		private string totalwx = "";

		private string totalcash = "";

		private int marginLeft = 10;

		private int pagecount = 0;

		/// <summary>
		/// Data rows per printed page.
		/// </summary>
		private int pagesize = 30;

		private int pageindex = 0;

		/// <summary>
		/// Fraction of the page width already used by the columns drawn so far in the current row;
		/// drawTxt reads and advances it.
		/// </summary>
		private float x_begin = 0f;

		private IContainer components = null;

		private Point m_mousePos;

		private bool m_isMouseDown;

		private Panel panel_top;

		private Button bt_close;

		private Panel panel3;

		private PButton pButton1;

		private PButton pButton2;

		private TorvaniaBar torvaniaBar1;

		private Panel panel2;

		private PaidHead paidHead1;

		private PaidSheet paidSheet1;

		private PaidBar paidBar1;

		private PrintDocument print_rebill;

		public PaidDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Totals are summed over every entry in the list, including entries with an empty customer
		/// name that showList leaves out of the sheet.
		/// </summary>
		public void setList(List<WebPaidInfo> _list, string title, string subtitle)
		{
			mtitle = title;
			msubtitle = subtitle;
			paidHead1.setTitle(title, subtitle);
			_mlist = _list;
			showList(_list);
			int wxSum = 0;
			int zfbSum = 0;
			int cashSum = 0;
			int receiptSum = 0;
			for (int i = 0; i < _mlist.Count; i++)
			{
				wxSum += TorvaniaData.toInt(_mlist[i].wx);
				zfbSum += TorvaniaData.toInt(_mlist[i].zfb);
				cashSum += TorvaniaData.toInt(_mlist[i].cash);
				receiptSum += TorvaniaData.toInt(_mlist[i].receiptMoney);
			}
			totalMoney = receiptSum.ToString();
			totalcash = cashSum.ToString();
			totalwx = wxSum.ToString();
			totalzfb = zfbSum.ToString();
			paidBar1.setNumber(totalwx, totalzfb, totalcash, totalMoney);
		}

		private void showList(List<WebPaidInfo> _list)
		{
			if (_list != null)
			{
				// Builds an empty table shaped after WebPaidInfo, then adds one row per named
				// entry.
				DataTable dT = QTool.MakeTable(new WebPaidInfo());
				for (int i = 0; i < _list.Count; i++)
				{
					if (!string.IsNullOrEmpty(_list[i].customerName))
					{
						dT.Rows.Add(QTool.EntityTable(dT, _list[i]));
					}
				}
				paidSheet1.setData(dT);
			}
		}

		private void panel_top_MouseDown(object sender, MouseEventArgs e)
		{
			// Screen coordinates are used because the panel moves with the form, so positions
			// relative to the panel would shift during the drag.
			m_mousePos = Cursor.Position;
			m_isMouseDown = true;
		}

		private void panel_top_MouseMove(object sender, MouseEventArgs e)
		{
			if (m_isMouseDown)
			{
				Point position = Cursor.Position;
				// Moves the form by the cursor offset since the last move event, then takes the
				// current position as the new reference.
				base.Location = new Point(base.Location.X + (position.X - m_mousePos.X), base.Location.Y + (position.Y - m_mousePos.Y));
				m_mousePos = Cursor.Position;
			}
		}

		private void panel_top_MouseUp(object sender, MouseEventArgs e)
		{
			m_isMouseDown = false;
			Focus();
		}

		private void bt_close_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void paidSheet1_Resize(object sender, EventArgs e)
		{
			// Skips layout while the viewport is nearly collapsed.
			if (panel2.Height < 10)
			{
				return;
			}
			// Pins the scroll bar to the right edge of the content panel, level with the viewport.
			torvaniaBar1.Location = new Point(panel3.Width - 17, 112);
			torvaniaBar1.Height = panel2.Height;
			if (paidSheet1.Height >= 2)
			{
				// The bar appears only when the sheet is taller than the viewport; otherwise the
				// sheet goes back to the top.
				if (paidSheet1.Height > panel2.Height)
				{
					torvaniaBar1.setData(panel2.Height, paidSheet1.Height);
					torvaniaBar1.Height = panel2.Height;
					torvaniaBar1.Show();
				}
				else
				{
					paidSheet1.Location = new Point(1, 0);
				}
			}
		}

		private void PaidDialog_Load(object sender, EventArgs e)
		{
			// The wheel handler is attached here instead of in InitializeComponent; each wheel
			// delta goes to the scroll bar, which then raises OnSetY.
			panel2.MouseWheel += doMouseWheel_2;
		}

		private void doMouseWheel_2(object sender, MouseEventArgs e)
		{
			torvaniaBar1.setDelta(e.Delta);
		}

		/// <summary>
		/// The bar reports the sheet's vertical offset; when less than 50 px of the sheet is left
		/// below the viewport bottom, the bar's ranges are refreshed from the current sizes.
		/// </summary>
		private void torvaniaBar1_OnSetY(int y)
		{
			paidSheet1.Location = new Point(1, y);
			if (paidSheet1.Parent.Height - paidSheet1.Location.Y > paidSheet1.Height - 50)
			{
				torvaniaBar1.setData(panel2.Height, paidSheet1.Height);
			}
		}

		private void pButton2_Click(object sender, EventArgs e)
		{
			int wxSum = 0;
			int zfbSum = 0;
			int cashSum = 0;
			int receiptSum = 0;
			for (int i = 0; i < _mlist.Count; i++)
			{
				wxSum += TorvaniaData.toInt(_mlist[i].wx);
				zfbSum += TorvaniaData.toInt(_mlist[i].zfb);
				cashSum += TorvaniaData.toInt(_mlist[i].cash);
				receiptSum += TorvaniaData.toInt(_mlist[i].receiptMoney);
			}
			totalMoney = receiptSum.ToString();
			totalcash = cashSum.ToString();
			totalwx = wxSum.ToString();
			totalzfb = zfbSum.ToString();
			// Page count rounds up: 65 records at 30 per page gives ceil(2.17) = 3 pages.
			pagecount = (int)Math.Ceiling((float)_mlist.Count / (float)pagesize);
			// Must be reset before Print, since A4Bill keeps advancing it across pages.
			pageindex = 1;
			print_rebill.Print();
		}

		private void print_rebill_PrintPage(object sender, PrintPageEventArgs e)
		{
			A4Bill(e, _mlist);
		}

		private void A4Bill(PrintPageEventArgs e, List<WebPaidInfo> _itemlist)
		{
			// With an empty list pagecount is 0, so the first page is left blank and HasMorePages
			// stays false.
			if (pagecount < pageindex)
			{
				return;
			}
			print_rebill.DefaultPageSettings.PaperSize = new PaperSize("A4", 826, 1164);
			print_rebill.DefaultPageSettings.Margins.Left = 2;
			float pageWidth = print_rebill.DefaultPageSettings.PaperSize.Width;
			float pageHeight = print_rebill.DefaultPageSettings.PaperSize.Height;
			Brush black = Brushes.Black;
			Pen dashPen = new Pen(black);
			dashPen.DashStyle = DashStyle.Dash;
			Pen solidPen = new Pen(black);
			StringFormat format = new StringFormat();
			Font titleFont = new Font("微软雅黑", 14f, FontStyle.Bold);
			Font mediumFont = new Font("微软雅黑", 12f, FontStyle.Bold);
			Font bodyFont = new Font("微软雅黑", 10f, FontStyle.Bold);
			Font smallFont = new Font("微软雅黑", 8f, FontStyle.Bold);
			Font tinyFont = new Font("微软雅黑", 6f, FontStyle.Bold);
			e.Graphics.DrawLine(solidPen, new Point(3 + marginLeft, 10), new Point((int)pageWidth - 24 - marginLeft, 10));
			string titleText = mtitle;
			float titleWidth = e.Graphics.MeasureString(titleText, titleFont).Width;
			float titleLeft = (pageWidth - titleWidth) / 2f;
			e.Graphics.DrawString(titleText, titleFont, black, new PointF(titleLeft + (float)marginLeft, 10f), format);
			string subtitleText = msubtitle;
			float subtitleWidth = e.Graphics.MeasureString(subtitleText, bodyFont).Width;
			float subtitleLeft = (pageWidth - subtitleWidth) / 2f;
			e.Graphics.DrawString(subtitleText, bodyFont, black, new PointF(subtitleLeft + (float)marginLeft, 50f), format);
			int headerTop = 70;
			x_begin = 0f;
			// Header row at row index 0; its column widths add up to 1.0 of the page width.
			drawTxt(e, 0, 0.1f, "序号", 0, 0);
			drawTxt(e, 0, 0.2f, "客户名称", 0, -1);
			drawTxt(e, 0, 0.13f, "现金", 0, 1);
			drawTxt(e, 0, 0.13f, "支付宝", 0, 1);
			drawTxt(e, 0, 0.13f, "微信", 0, 1);
			drawTxt(e, 0, 0.13f, "实收金额", 0, 1);
			drawTxt(e, 0, 0.18f, "收款日期", 0, 0);
			e.Graphics.DrawLine(solidPen, new Point(2 + marginLeft, headerTop + 45), new Point((int)pageWidth - 24 - marginLeft, headerTop + 45));
			int rowHeight = 27;
			// Page 3 of 65 records covers indexes 60 to 64, since endRow 90 is clamped to 65.
			int firstRow = (pageindex - 1) * pagesize;
			int endRow = pageindex * pagesize;
			if (endRow > _itemlist.Count)
			{
				endRow = _itemlist.Count;
			}
			// Data rows start at row index 1, below the header.
			int rowIndex = 1;
			for (int i = firstRow; i < endRow; i++)
			{
				// Each row restarts the column cursor at the left edge.
				x_begin = 0f;
				drawTxt(e, rowIndex, 0.1f, (i + 1).ToString(), 0, 0);
				drawTxt(e, rowIndex, 0.2f, _itemlist[i].customerName, 0, -1);
				drawTxt(e, rowIndex, 0.13f, _itemlist[i].cash, 0, 1);
				drawTxt(e, rowIndex, 0.13f, _itemlist[i].zfb, 0, 1);
				drawTxt(e, rowIndex, 0.13f, _itemlist[i].wx.ToString(), 0, 1);
				drawTxt(e, rowIndex, 0.13f, _itemlist[i].receiptMoney.ToString(), 0, 1);
				// Drawing a dashed line with the last cell separates one data row from the next.
				drawTxt(e, rowIndex, 0.16f, _itemlist[i].createTimestr, 1, 0);
				rowIndex++;
			}
			// On the last page the totals row goes at the next free row index, so the side borders
			// reach one row lower to enclose it.
			if (pagecount == pageindex)
			{
				e.Graphics.DrawLine(solidPen, new Point(2 + marginLeft, 10), new Point(2 + marginLeft, (rowIndex + 1) * 34 + 28 + 47));
				e.Graphics.DrawLine(solidPen, new Point((int)pageWidth - 24 - marginLeft, 10), new Point((int)pageWidth - 24 - marginLeft, (rowIndex + 1) * 34 + 28 + 47));
				x_begin = 0f;
				drawTxt(e, rowIndex, 0.1f, "", 0, 0);
				drawTxt(e, rowIndex, 0.2f, "总合计：", 0, -1);
				drawTxt(e, rowIndex, 0.13f, totalcash, 0, 1);
				drawTxt(e, rowIndex, 0.13f, totalzfb, 0, 1);
				drawTxt(e, rowIndex, 0.13f, totalwx, 0, 1);
				// A solid line closes the totals row.
				drawTxt(e, rowIndex, 0.13f, totalMoney, 2, 1);
			}
			else
			{
				e.Graphics.DrawLine(solidPen, new Point(2 + marginLeft, 10), new Point(2 + marginLeft, rowIndex * 34 + 28 + 47));
				e.Graphics.DrawLine(solidPen, new Point((int)pageWidth - 24 - marginLeft, 10), new Point((int)pageWidth - 24 - marginLeft, rowIndex * 34 + 28 + 47));
			}
			e.Graphics.DrawLine(solidPen, new Point(2 + marginLeft, (int)pageHeight - 65), new Point((int)pageWidth - 24 - marginLeft, (int)pageHeight - 65));
			string shopAddress = TorvaniaData._SHOPBILL_.shopAddress;
			e.Graphics.DrawString(shopAddress, bodyFont, black, new PointF(35 + marginLeft, (int)pageHeight - 60), format);
			e.Graphics.DrawString("服务热线：" + TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaData._SHOPBILL_.complaintTel, bodyFont, black, new PointF(435 + marginLeft, (int)pageHeight - 60), format);
			// Page number is right-aligned so that it ends at x 780 plus the margin.
			if (pagecount > 0)
			{
				string pageText = pageindex + "/" + pagecount;
				int pageTextWidth = (int)e.Graphics.MeasureString(pageText, smallFont).Width;
				e.Graphics.DrawString(pageText, smallFont, black, new PointF(780 - pageTextWidth + marginLeft, (int)pageHeight - 55), format);
			}
			// HasMorePages stays true while pages remain, so the printer raises PrintPage again
			// with the next pageindex.
			pageindex++;
			if (pageindex <= pagecount)
			{
				e.HasMorePages = true;
			}
		}

		/// <summary>
		/// Draws one cell in row _index, in a column widthp of the 826 px page width starting at
		/// x_begin. Rows are 34 px bands starting at y 75, with text centred vertically. zside -1
		/// aligns the text left, 0 centres it and 1 aligns it right. Example: a centred 0.1 column
		/// is 82 px wide, so 30 px of text is placed 26 px in. isline 1 draws a dashed line under
		/// the row and 2 a solid one.
		/// </summary>
		private void drawTxt(PrintPageEventArgs e, int _index, float widthp, string txt, int isline, int zside)
		{
			int topPadding = 28;
			Color color = Color.Black;
			Pen thinPen = new Pen(color, 0.3f);
			Font font = new Font("微软雅黑", 10f, FontStyle.Bold, GraphicsUnit.Point, 224);
			float textWidth = e.Graphics.MeasureString(txt, font).Width;
			float textHeight = e.Graphics.MeasureString(txt, font).Height;
			int pageWidth = 826;
			if (zside == -1)
			{
				e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF(x_begin * (float)pageWidth, (float)(topPadding + 47) + 34f * (float)_index + (34f - textHeight) / 2f));
			}
			if (zside == 0)
			{
				int columnWidth = (int)((float)pageWidth * widthp);
				int freeWidth = columnWidth - (int)textWidth;
				e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF((float)(freeWidth / 2) + x_begin * (float)pageWidth, (float)(topPadding + 47) + 34f * (float)_index + (34f - textHeight) / 2f));
			}
			if (zside == 1)
			{
				e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF((x_begin + widthp) * (float)pageWidth - textWidth, (float)(topPadding + 47) + 34f * (float)_index + (34f - textHeight) / 2f));
			}
			// Advances the cursor, so cells of a row must be drawn left to right.
			x_begin += widthp;
			Brush black = Brushes.Black;
			Pen dashPen = new Pen(black);
			dashPen.DashStyle = DashStyle.Dash;
			if (isline == 1)
			{
				e.Graphics.DrawLine(dashPen, marginLeft + 2, (float)topPadding + 47f + (float)((_index + 1) * 34), pageWidth - marginLeft - 24, (float)topPadding + 47f + (float)((_index + 1) * 34));
			}
			if (isline == 2)
			{
				Brush solidBlack = Brushes.Black;
				Pen solidPen = new Pen(solidBlack);
				e.Graphics.DrawLine(solidPen, marginLeft + 2, (float)topPadding + 47f + (float)((_index + 1) * 34), pageWidth - marginLeft - 24, (float)topPadding + 47f + (float)((_index + 1) * 34));
			}
		}

		/// <summary>
		/// Releases the designer components before the base form cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: a blue title panel with the close button and drag handlers, and a
		/// white content panel holding the header, the viewport with the sheet, the scroll bar, the
		/// totals bar and the two buttons. It also wires the print document's PrintPage event.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelbeBex.PaidDialog));
			this.panel_top = new System.Windows.Forms.Panel();
			this.bt_close = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.paidBar1 = new ValnoVia.PaidBar();
			this.paidHead1 = new ValnoVia.PaidHead();
			this.pButton1 = new ValnoVia.PButton();
			this.pButton2 = new ValnoVia.PButton();
			this.torvaniaBar1 = new ValnoVia.TorvaniaBar();
			this.panel2 = new System.Windows.Forms.Panel();
			this.paidSheet1 = new ValnoVia.PaidSheet();
			this.print_rebill = new System.Drawing.Printing.PrintDocument();
			this.panel_top.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			base.SuspendLayout();
			this.panel_top.BackColor = System.Drawing.Color.FromArgb(24, 144, 255);
			this.panel_top.Controls.Add(this.bt_close);
			this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel_top.Location = new System.Drawing.Point(0, 0);
			this.panel_top.Name = "panel_top";
			this.panel_top.Size = new System.Drawing.Size(975, 37);
			this.panel_top.TabIndex = 40;
			this.panel_top.MouseDown += new System.Windows.Forms.MouseEventHandler(panel_top_MouseDown);
			this.panel_top.MouseMove += new System.Windows.Forms.MouseEventHandler(panel_top_MouseMove);
			this.panel_top.MouseUp += new System.Windows.Forms.MouseEventHandler(panel_top_MouseUp);
			this.bt_close.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.bt_close.AutoEllipsis = true;
			this.bt_close.BackColor = System.Drawing.Color.Transparent;
			this.bt_close.BackgroundImage = (System.Drawing.Image)resources.GetObject("bt_close.BackgroundImage");
			this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.bt_close.FlatAppearance.BorderSize = 0;
			this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_close.Location = new System.Drawing.Point(952, 1);
			this.bt_close.Name = "bt_close";
			this.bt_close.Size = new System.Drawing.Size(20, 20);
			this.bt_close.TabIndex = 5;
			this.bt_close.TabStop = false;
			this.bt_close.UseVisualStyleBackColor = false;
			this.bt_close.Click += new System.EventHandler(bt_close_Click);
			this.panel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.panel3.BackColor = System.Drawing.Color.White;
			this.panel3.Controls.Add(this.paidBar1);
			this.panel3.Controls.Add(this.paidHead1);
			this.panel3.Controls.Add(this.pButton1);
			this.panel3.Controls.Add(this.pButton2);
			this.panel3.Controls.Add(this.torvaniaBar1);
			this.panel3.Controls.Add(this.panel2);
			this.panel3.Location = new System.Drawing.Point(2, 37);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(970, 618);
			this.panel3.TabIndex = 41;
			this.paidBar1.Location = new System.Drawing.Point(17, 516);
			this.paidBar1.Name = "paidBar1";
			this.paidBar1.Size = new System.Drawing.Size(929, 34);
			this.paidBar1.TabIndex = 99;
			this.paidHead1.Location = new System.Drawing.Point(17, 13);
			this.paidHead1.Name = "paidHead1";
			this.paidHead1.Size = new System.Drawing.Size(929, 98);
			this.paidHead1.TabIndex = 98;
			this.pButton1.Back = System.Drawing.Color.FromArgb(24, 144, 255);
			this.pButton1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pButton1.HText = "取消";
			this.pButton1.isCheck = false;
			this.pButton1.Location = new System.Drawing.Point(722, 569);
			this.pButton1.MatrixRound = 25;
			this.pButton1.Name = "pButton1";
			this.pButton1.Size = new System.Drawing.Size(92, 31);
			this.pButton1.TabIndex = 96;
			this.pButton2.Back = System.Drawing.Color.FromArgb(24, 144, 255);
			this.pButton2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pButton2.HText = "打印";
			this.pButton2.isCheck = false;
			this.pButton2.Location = new System.Drawing.Point(833, 569);
			this.pButton2.MatrixRound = 25;
			this.pButton2.Name = "pButton2";
			this.pButton2.Size = new System.Drawing.Size(92, 31);
			this.pButton2.TabIndex = 95;
			this.pButton2.Click += new System.EventHandler(pButton2_Click);
			this.torvaniaBar1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.torvaniaBar1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.torvaniaBar1.Location = new System.Drawing.Point(952, 112);
			this.torvaniaBar1.Name = "torvaniaBar1";
			this.torvaniaBar1.Size = new System.Drawing.Size(10, 406);
			this.torvaniaBar1.TabIndex = 39;
			this.torvaniaBar1.Visible = false;
			this.torvaniaBar1.OnSetY += new ValnoVia.TorvaniaBar.setContentPosition(torvaniaBar1_OnSetY);
			this.panel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.Controls.Add(this.paidSheet1);
			this.panel2.Location = new System.Drawing.Point(17, 111);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(930, 406);
			this.panel2.TabIndex = 1;
			this.paidSheet1.BackColor = System.Drawing.Color.White;
			this.paidSheet1.Location = new System.Drawing.Point(2, 0);
			this.paidSheet1.Name = "paidSheet1";
			this.paidSheet1.Size = new System.Drawing.Size(927, 150);
			this.paidSheet1.TabIndex = 0;
			this.paidSheet1.Resize += new System.EventHandler(paidSheet1_Resize);
			this.print_rebill.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(print_rebill_PrintPage);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(975, 669);
			base.Controls.Add(this.panel3);
			base.Controls.Add(this.panel_top);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Name = "PaidDialog";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PaidDialog";
			base.Load += new System.EventHandler(PaidDialog_Load);
			this.panel_top.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}

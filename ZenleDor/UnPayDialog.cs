/*
 * Shows a shop's customer-arrears report in a borderless window and prints it as A4 pages. setTime
 * fetches the rows over HTTP, appends a summed total row, keeps the list in ulist and fills the
 * on-screen sheet through showList. The print button sets the page counters and starts the
 * PrintDocument, whose PrintPage handler calls A4Bill once per page. A4Bill lays out each row
 * column by column through drawTxt and drawTxtSmall, which share the x_begin cursor. A custom
 * scroll bar is kept in step with the sheet's height and offset.
 */
using ValnoVia;
using SelriLio;
using HongDB;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ZenleDor
{
	public class UnPayDialog : Form
	{
		private string mtitle = "";

		private string msubtitle = "";

		/// <summary>
		/// Date-range caption set by setTime; it is shown in label3 and printed at the top right of
		/// every page.
		/// </summary>
		private string timestr = "";

		/// <summary>
		/// Rows from the last successful query, with the total row last; the print path reads only
		/// this list.
		/// </summary>
		private List<WebUnpayInfo> ulist = new List<WebUnpayInfo>();

		/// <summary>
		/// Screen cursor position at the previous drag step, used to move the borderless form by
		/// the cursor's change.
		/// </summary>
		private Point m_mousePos;

		private bool m_isMouseDown;

		/// <summary>
		/// Horizontal shift in hundredths of an inch, added to the printed borders, rules, title
		/// and footer but not to column text.
		/// </summary>
		private int marginLeft = 10;

		/// <summary>
		/// Number of printed pages, set by the print button as the ceiling of ulist.Count /
		/// pagesize.
		/// </summary>
		private int pagecount = 0;

		private int pagesize = 29;

		/// <summary>
		/// 1-based number of the page A4Bill draws next; A4Bill advances it after each page.
		/// </summary>
		private int pageindex = 0;

		private PrintDocument print_rebill;

		/// <summary>
		/// Column cursor as a fraction of the 826-wide page; each drawTxt or drawTxtSmall call
		/// draws at it and then adds its column width.
		/// </summary>
		private float x_begin = 0f;

		private IContainer components = null;

		private Panel panel_top;

		private Button bt_close;

		private Label label1;

		private Label label2;

		private Label label3;

		private UnPayHead unPayHead1;

		private Panel panel1;

		private TorvaniaBar hongBar2;

		private PButton pButton_sale;

		private PButton pButton1;

		private UnpaySheet unpaySheet1;
		public UnPayDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Any reply code other than 10000 shows the message and returns, so ulist and the sheet
		/// keep their earlier contents.
		/// </summary>
		public void setTime(string begin, string end, string keywords, string _timestr)
		{
			timestr=_timestr;
			label3.Text = timestr;
			Hashtable headers = new Hashtable();
			headers.Add("userId", HongData.LoginID);
			headers.Add("sessionId", HongData.SessionId);
			headers.Add("sessionType", "1");
			List<FormItemModel> formItemModels = new List<FormItemModel>();
			FormItemModel shopIdParam = new FormItemModel()
			{
				Key = "shopId",
				Value = HongData.ShopId.ToString()
			};
			formItemModels.Add(shopIdParam);
			FormItemModel timeBeginParam = new FormItemModel()
			{
				Key = "timeBegin",
				Value = begin
			};
			formItemModels.Add(timeBeginParam);
			FormItemModel timeEndParam = new FormItemModel()
			{
				Key = "timeEnd",
				Value = end
			};
			formItemModels.Add(timeEndParam);
			FormItemModel keywordsParam = new FormItemModel()
			{
				Key = "keywords",
				Value = keywords
			};
			formItemModels.Add(keywordsParam);
			string response = HongData.Http(HongData.RootURL + "/api/shopFinance/getCustomerArrearsPrint", formItemModels, "GET", headers);
			dynamic reply = JsonConvert.DeserializeObject<object>(response);
			if ((int)reply.code != 10000)
			{ 
                HongData.ShowBox("查询异常" + reply.msg.ToString());
				return;
			}
			List<WebUnpayInfo> webUnpayInfos = new List<WebUnpayInfo>();
			// Each reply field is assigned from the dynamic JSON, so a field that won't convert to
			// the WebUnpayInfo member type throws at run time.
			int count =reply.data.list.Count;
            WebUnpayInfo totalRow = new WebUnpayInfo();
			for (int i = 0; i < count; i++)
			{
                    WebUnpayInfo customerRow = new WebUnpayInfo();
				customerRow.coId = reply.data.list[i].coId;
                    customerRow.shopId = reply.data.list[i].shopId;
                    customerRow.receiptMoney =reply.data.list[i].receiptMoney;
                    customerRow.preArrears = reply.data.list[i].preArrears;
                    customerRow.mantissaMoney = reply.data.list[i].mantissaMoney;
                    customerRow.totalArrears = reply.data.list[i].totalArrears;
                    customerRow.arrearsBeginTime =reply.data.list[i].arrearsBeginTime;
                    customerRow.arrearsEndTime =reply.data.list[i].arrearsEndTime;
                    customerRow.arrearsNumber =reply.data.list[i].arrearsNumber;
                    customerRow.customerId = reply.data.list[i].customerId;
                    customerRow.customerName = reply.data.list[i].customerName;
                    customerRow.currentArrears = reply.data.list[i].currentArrears;
                    webUnpayInfos.Add(customerRow);
                    // The total row gets its name only inside the loop, so for an empty reply it
                    // stays unnamed and showList leaves it out.
                    totalRow.customerName = "总合计";
				// The five money columns are summed; arrearsNumber is not, and the total row's
				// dates stay empty.
				totalRow.preArrears = totalRow.preArrears + customerRow.preArrears;
				totalRow.currentArrears = totalRow.currentArrears + customerRow.currentArrears;
				totalRow.totalArrears = totalRow.totalArrears + customerRow.totalArrears;
				totalRow.mantissaMoney = totalRow.mantissaMoney + customerRow.mantissaMoney;
				totalRow.receiptMoney = totalRow.receiptMoney + customerRow.receiptMoney;
				totalRow.arrearsBeginTime = "";
				totalRow.arrearsEndTime = "";
			}
			webUnpayInfos.Add(totalRow);
			ulist = webUnpayInfos;
			showList(webUnpayInfos);
		}

		/// <summary>
		/// A null list clears the sheet; otherwise rows with no customerName are skipped and the
		/// rest go into a table shaped by a blank WebUnpayInfo.
		/// </summary>
		private void showList(List<WebUnpayInfo> _list)
		{
			if (_list == null)
			{
				unpaySheet1.setData(null);
			}
			else
			{
				DataTable dataTable = QTool.MakeTable(new WebUnpayInfo());
				for (int i = 0; i < _list.Count; i++)
				{
					if (string.IsNullOrEmpty(_list[i].customerName))
					{
						continue;
					}
					dataTable.Rows.Add(QTool.EntityTable(dataTable, _list[i] as object));
				}
				unpaySheet1.setData(dataTable);
			}
		}

		private void bt_close_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Positions are read from Cursor.Position in screen coordinates, so moving the form under
		/// the pointer does not skew the next step.
		/// </summary>
		private void panel_top_MouseDown(object sender, MouseEventArgs e)
		{
			m_mousePos = Cursor.Position;
			m_isMouseDown = true;
		}

		private void panel_top_MouseMove(object sender, MouseEventArgs e)
		{
			if (m_isMouseDown)
			{
				Point position = Cursor.Position;
				// Example: the cursor going from (500,300) to (510,295) moves the form 10 right
				// and 5 up.
				Location = new Point(Location.X + (position.X - m_mousePos.X), Location.Y + (position.Y - m_mousePos.Y));
				m_mousePos = Cursor.Position;
			}
		}

		private void panel_top_MouseUp(object sender, MouseEventArgs e)
		{
			m_isMouseDown = false;
			Focus();
		}

		private void unpaySheet1_XLocationChange(int _xheight)
		{
		}

		/// <summary>
		/// Keeps the scroll bar beside panel1 (top 178) and shows it only when the sheet's content
		/// height exceeds the panel's height.
		/// </summary>
		private void unpaySheet1_XResize(int _xheight)
		{
			// A panel under 10 pixels high is treated as collapsed, and the bar is left as it is.
			if (panel1.Height < 10)
			{
				return;
			}
			hongBar2.Location = new Point(Width - 17, 178);
			hongBar2.Height = panel1.Height;
			// When everything fits, the content offset is reset to 0 so no rows stay scrolled out
			// of view.
			if (unpaySheet1.XHeight <= panel1.Height)
			{
				unpaySheet1.XLocation = 0;
				hongBar2.Hide();
			}
			else
			{
				// Example: a 507-high panel and 800 of content give the bar a 507 viewport over
				// 800 of content, and the bar is shown.
				hongBar2.setData(panel1.Height, unpaySheet1.XHeight);
				hongBar2.Height = panel1.Height;
				hongBar2.Show();
			}
		}

		/// <summary>
		/// Applies the bar's position as the sheet's content offset, then passes the heights to the
		/// bar again when the parent's height minus the offset exceeds the sheet's height less 50.
		/// </summary>
		private void hongBar2_OnSetY(int y)
		{
			unpaySheet1.XLocation = y;
			if (unpaySheet1.Parent.Height - unpaySheet1.XLocation <= unpaySheet1.Height - 50)
			{
				return;
			}
			hongBar2.setData(panel1.Height, unpaySheet1.XHeight);
		}

		private void UnPayDialog_Load(object sender, EventArgs e)
		{
			// Wheel turns over the panel go to the bar as raw deltas, and the bar then reports the
			// new offset through OnSetY.
			panel1.MouseWheel += new MouseEventHandler(doMouseWheel_2);
			mtitle = HongData.ShopName + "客户欠款";
			msubtitle = "时间不能超（5天）";
		}

		private void doMouseWheel_2(object sender, MouseEventArgs e)
		{
			hongBar2.setDelta(e.Delta);
		}

		private void pButton1_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void print_rebill_PrintPage(object sender, PrintPageEventArgs e)
		{
			A4Bill(e, ulist);
		}

		/// <summary>
		/// Draws page pageindex of the report: title and date range, the column headings on row 0,
		/// up to pagesize rows at rows 1 and up, then side borders and a footer. Rows are 34 units
		/// high, starting at y = 75 + 34 * row.
		/// </summary>
		private void A4Bill(PrintPageEventArgs e, List<WebUnpayInfo> _itemlist)
		{
			string hotline;
			string pageMarker;
			// A call after the last page draws nothing; with pagecount 0 this covers every page.
			if (pagecount < pageindex)
			{
				return;
			}
			// PaperSize is in hundredths of an inch, so 826 x 1164 is about an A4 sheet; these two
			// sizes drive the right-hand and footer positions.
			print_rebill.DefaultPageSettings.PaperSize = new PaperSize("A4", 826, 1164);
			print_rebill.DefaultPageSettings.Margins.Left = 2;
			float width = (float)print_rebill.DefaultPageSettings.PaperSize.Width;
			float height = (float)print_rebill.DefaultPageSettings.PaperSize.Height;
			Pen dashPen = new Pen(Brushes.Black);
			dashPen.DashStyle = DashStyle.Dash;
			Pen solidPen = new Pen(Brushes.Black);
			StringFormat stringFormat = new StringFormat();
			Font titleFont = new Font("微软雅黑", 14f, FontStyle.Bold);
			Font headingFont = new Font("微软雅黑", 12f, FontStyle.Bold);
			Font bodyFont = new Font("微软雅黑", 10f, FontStyle.Bold);
			Font smallFont = new Font("微软雅黑", 8f, FontStyle.Bold);
			Font tinyFont = new Font("微软雅黑", 6f, FontStyle.Bold);
			e.Graphics.DrawLine(solidPen, new Point(3 + marginLeft, 10), new Point((int)width - 24 - marginLeft, 10));
			string title = mtitle;
			float titleWidth = e.Graphics.MeasureString(title, titleFont).Width;
			float titleX = 15f;
			e.Graphics.DrawString(title, titleFont, Brushes.Black, new PointF(titleX + (float)marginLeft, 10f), stringFormat);
			float timeWidth = e.Graphics.MeasureString(timestr, titleFont).Width;
			// The date range is right-aligned: its right edge falls at width - 40 + marginLeft =
			// 796.
			float timeX = width - timeWidth - 40f;
			e.Graphics.DrawString(timestr, titleFont, Brushes.Black, new PointF(timeX + (float)marginLeft, 10f), stringFormat);
			string subtitle = msubtitle;
			float subtitleWidth = e.Graphics.MeasureString(subtitle, bodyFont).Width;
			float subtitleX = 15f;
			e.Graphics.DrawString(subtitle, bodyFont, Brushes.Black, new PointF(subtitleX + (float)marginLeft, 50f), stringFormat);
			int headerTop = 70;
			x_begin = 0f;
			// The headings use the same widths as the data rows; together with the 0.02 lead
			// spacer they span 0.96 of the page width.
			drawTxt(e, 0, 0.02f, "", 0, -1);
			drawTxt(e, 0, 0.13f, "客户名称", 0, -1);
			drawTxt(e, 0, 0.13f, "前欠金额", 0, 1);
			drawTxt(e, 0, 0.13f, "本欠金额", 0, 1);
			drawTxt(e, 0, 0.12f, "总欠金额", 0, 1);
			drawTxt(e, 0, 0.1f, "尾数", 0, 1);
			drawTxt(e, 0, 0.1f, "实收金额", 0, 1);
			drawTxt(e, 0, 0.11f, "单数", 0, 1);
			drawTxt(e, 0, 0.12f, "交易时间", 0, 1);
			e.Graphics.DrawLine(solidPen, new Point(2 + marginLeft, headerTop + 40), new Point((int)width - 24 - marginLeft, headerTop + 40));
			// Example: 40 rows give 2 pages; page 1 draws rows 0 to 28 and page 2 draws rows 29 to
			// 39, with endRow cut back to the list size.
			int firstRow = (pageindex - 1) * pagesize;
			int endRow = pageindex * pagesize;
			if (endRow > _itemlist.Count)
			{
				endRow = _itemlist.Count;
			}
			int rowIndex = 1;
			for (int i = firstRow; i < endRow; i++)
			{
				x_begin = 0f;
				drawTxt(e, 0, 0.02f, "", 0, -1);
				// The total row is found by its name; it prints only the amount columns, and only
				// the receipt column draws the dashed rule under it.
				if (_itemlist[i].customerName == "总合计")
				{
					drawTxt(e, rowIndex, 0.13f, _itemlist[i].customerName, 0, -1);
					drawTxt(e, rowIndex, 0.13f, _itemlist[i].preArrears.ToString(), 0, 1);
					drawTxt(e, rowIndex, 0.13f, _itemlist[i].currentArrears.ToString(), 0, 1);
					drawTxt(e, rowIndex, 0.12f, _itemlist[i].totalArrears.ToString(), 0, 1);
					drawTxt(e, rowIndex, 0.1f, _itemlist[i].mantissaMoney.ToString(), 0, 1);
					drawTxt(e, rowIndex, 0.1f, _itemlist[i].receiptMoney.ToString(), 1, 1);
					rowIndex++;
				}
				else
				{
					drawTxt(e, rowIndex, 0.13f, _itemlist[i].customerName, 0, -1);
					// Style 2 draws a solid divider at each amount column's right edge, and style
					// 1 on the receipt and count columns draws the dashed row rule.
					drawTxt(e, rowIndex, 0.13f, _itemlist[i].preArrears.ToString(), 2, 1);
					drawTxt(e, rowIndex, 0.13f, _itemlist[i].currentArrears.ToString(), 2, 1);
					drawTxt(e, rowIndex, 0.12f, _itemlist[i].totalArrears.ToString(), 2, 1);
					drawTxt(e, rowIndex, 0.1f, _itemlist[i].mantissaMoney.ToString(), 2, 1);
					drawTxt(e, rowIndex, 0.1f, _itemlist[i].receiptMoney.ToString(), 1, 1);
					drawTxt(e, rowIndex, 0.11f, _itemlist[i].arrearsNumber.ToString(), 1, 1);
					drawTxtSmall(e, rowIndex, 0.12f, _itemlist[i].arrearsBeginTime.ToString(), 0, 1);
					// Rewinding the cursor puts the end time in the same column as the begin time;
					// drawTxtSmall's style argument places one in the upper half of the row and
					// the other in the lower half.
					x_begin = x_begin - 0.12f;
					drawTxtSmall(e, rowIndex, 0.12f, _itemlist[i].arrearsEndTime.ToString(), 1, 1);
					rowIndex++;
				}
			}
			if (pagecount == pageindex)
			{
				// The side borders end below the last drawn row: rowIndex*34 + 75. With 29 rows, rowIndex
				// is 30, which gives 1095, just above the footer rule at height-65 = 1099.
				e.Graphics.DrawLine(solidPen, new Point(2 + marginLeft, 10), new Point(2 + marginLeft, rowIndex * 34 + 28 + 47));
				e.Graphics.DrawLine(solidPen, new Point((int)width - 24 - marginLeft, 10), new Point((int)width - 24 - marginLeft, rowIndex * 34 + 28 + 47));
			}
			else
			{
				e.Graphics.DrawLine(solidPen, new Point(2 + marginLeft, 10), new Point(2 + marginLeft, rowIndex * 34 + 28 + 47));
				e.Graphics.DrawLine(solidPen, new Point((int)width - 24 - marginLeft, 10), new Point((int)width - 24 - marginLeft, rowIndex * 34 + 28 + 47));
			}
			// The footer sits at fixed offsets from the paper bottom: a rule at 1099, then the
			// shop address and the service-hotline text 5 units lower.
			e.Graphics.DrawLine(solidPen, new Point(2 + marginLeft, (int)height - 65), new Point((int)width - 24 - marginLeft, (int)height - 65));
			e.Graphics.DrawString(HongData._SHOPBILL_.shopAddress, bodyFont, Brushes.Black, new PointF((float)(35 + marginLeft), height - 60f), stringFormat);
			hotline = string.Concat("服务热线：", HongData._SHOPBILL_.complaintName, " ", HongData._SHOPBILL_.complaintTel);
			e.Graphics.DrawString(hotline, bodyFont, Brushes.Black, new PointF((float)(435 + marginLeft), height - 60f), stringFormat);
			if (pagecount > 0)
			{
				pageMarker = string.Concat(pageindex.ToString(), "/", pagecount.ToString());
				int pageMarkerWidth = (int)e.Graphics.MeasureString(pageMarker, smallFont).Width;
				// The page marker, as in "2/3", is right-aligned to 776 + marginLeft.
				e.Graphics.DrawString(pageMarker, smallFont, Brushes.Black, new PointF((float)(776 - pageMarkerWidth + marginLeft), height - 55f), stringFormat);
			}
			// Setting HasMorePages makes the PrintDocument raise PrintPage again, which draws the
			// next slice.
			pageindex++;
			if (pageindex <= pagecount)
			{
				e.HasMorePages = true;
			}
		}

		/// <summary>
		/// Draws one cell of row _index at the x_begin cursor, then advances the cursor by widthp,
		/// so cells must be drawn left to right after x_begin is reset. zside picks alignment: -1
		/// left, 0 centred, 1 right. isline 1 adds a dashed rule under the row and 2 adds a solid
		/// divider at the cell's right edge.
		/// </summary>
		private void drawTxt(PrintPageEventArgs e, int _index, float widthp, string txt, int isline, int zside)
		{
			int topOffset = 28;
			Color black = Color.Black;
			Pen thinPen = new Pen(black, 0.3f);
			Font font = new Font("微软雅黑", 10f, FontStyle.Bold, GraphicsUnit.Point, 224);
			float textWidth = e.Graphics.MeasureString(txt, font).Width;
			float textHeight = e.Graphics.MeasureString(txt, font).Height;
			int pageWidth = 826;
			if (zside == -1)
			{
				// Text is vertically centred in the 34-high row by adding half the spare height.
				e.Graphics.DrawString(txt, font, new SolidBrush(black), new PointF(x_begin * (float)pageWidth, (float)(topOffset + 47 + 34 * _index) + (34f - textHeight) / 2f));
			}
			if (zside == 0)
			{
				int columnWidth = (int)((float)pageWidth * widthp);
				// Text wider than the column makes spareWidth negative, so centred text starts
				// left of the column.
				int spareWidth = columnWidth - (int)textWidth;
				e.Graphics.DrawString(txt, font, new SolidBrush(black), new PointF((float)(spareWidth / 2) + x_begin * (float)pageWidth, (float)(topOffset + 47 + 34 * _index) + (34f - textHeight) / 2f));
			}
			if (zside == 1)
			{
				// Example: x_begin 0.15 and widthp 0.13 put the text's right edge at 0.28 * 826 =
				// 231.28.
				e.Graphics.DrawString(txt, font, new SolidBrush(black), new PointF((x_begin + widthp) * (float)pageWidth - textWidth, (float)(topOffset + 47 + 34 * _index) + (34f - textHeight) / 2f));
			}
			x_begin = x_begin + widthp;
			Brush brush = Brushes.Black;
			Pen dashPen = new Pen(brush);
			dashPen.DashStyle = DashStyle.Dash;
			if (isline == 1)
			{
				e.Graphics.DrawLine(dashPen, marginLeft + 2, topOffset + 47 + (_index + 1) * 34, pageWidth - marginLeft - 24, topOffset + 47 + (_index + 1) * 34);
			}
			if (isline == 2)
			{
				Brush dividerBrush = Brushes.Black;
				Pen dividerPen = new Pen(dividerBrush);
				e.Graphics.DrawLine(dividerPen, (float)pageWidth * x_begin, (float)(topOffset + 47 + _index * 34), (float)pageWidth * x_begin, (float)(topOffset + 47 + (_index + 1) * 34));
			}
		}

		/// <summary>
		/// Same column cursor and alignment as drawTxt, with a smaller regular font and no rules.
		/// Here isline only chooses the line within the row: 0 puts the text 3 units down, and
		/// anything else puts it 17 down.
		/// </summary>
		private void drawTxtSmall(PrintPageEventArgs e, int _index, float widthp, string txt, int isline, int zside)
		{
			int topOffset = 28;
			Color black = Color.Black;
			Pen thinPen = new Pen(black, 0.3f);
			Font font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 224);
			float textWidth = e.Graphics.MeasureString(txt, font).Width;
			float textHeight = e.Graphics.MeasureString(txt, font).Height;
			int pageWidth = 826;
			int halfOffset = 0;
			if (isline == 0)
			{
				halfOffset = 3;
			}
			else
			{
				halfOffset = 17;
			}
			if (zside == -1)
			{
				e.Graphics.DrawString(txt, font, new SolidBrush(black), new PointF(x_begin * (float)pageWidth, (float)(topOffset + 40 + halfOffset + 34 * _index) + (34f - textHeight) / 2f));
			}
			if (zside == 0)
			{
				int columnWidth = (int)((float)pageWidth * widthp);
				int spareWidth = columnWidth - (int)textWidth;
				e.Graphics.DrawString(txt, font, new SolidBrush(black), new PointF((float)(spareWidth / 2) + x_begin * (float)pageWidth, (float)(topOffset + 40 + halfOffset + 34 * _index) + (34f - textHeight) / 2f));
			}
			if (zside == 1)
			{
				e.Graphics.DrawString(txt, font, new SolidBrush(black), new PointF((x_begin + widthp) * (float)pageWidth - textWidth, (float)(topOffset + 40 + halfOffset + 34 * _index) + (34f - textHeight) / 2f));
			}
			x_begin = x_begin + widthp;
			Brush brush = Brushes.Black;
			Pen dashPen = new Pen(brush);
			dashPen.DashStyle = DashStyle.Dash;
		}

		/// <summary>
		/// The total row is counted in ulist, so 58 rows make 2 pages and 59 make 3, the last
		/// holding only the total.
		/// </summary>
		private void pButton_sale_Click(object sender, EventArgs e)
		{
			pagecount = (int)Math.Ceiling((double)((float)ulist.Count / (float)pagesize));
			pageindex = 1;
			try
			{
				// Print sends the job to the default printer with no dialog; any exception is
				// caught and nothing is shown.
				print_rebill.Print();
			}
			catch { }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires the print handler, the title-bar drag handlers, the sheet's resize and offset
		/// events, and the bar's OnSetY; the bar starts hidden until the sheet's resize event shows
		/// it.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(UnPayDialog));
			this.print_rebill = new System.Drawing.Printing.PrintDocument();
			this.panel_top = new System.Windows.Forms.Panel();
			this.bt_close = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.unpaySheet1 = new ValnoVia.UnpaySheet();
			this.pButton1 = new ValnoVia.PButton();
			this.pButton_sale = new ValnoVia.PButton();
			this.hongBar2 = new ValnoVia.TorvaniaBar();
			this.unPayHead1 = new ValnoVia.UnPayHead();
			this.panel_top.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			this.print_rebill.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.print_rebill_PrintPage);
			this.panel_top.BackColor = System.Drawing.Color.FromArgb(24, 144, 255);
			this.panel_top.Controls.Add(this.bt_close);
			this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel_top.Location = new System.Drawing.Point(0, 0);
			this.panel_top.Name = "panel_top";
			this.panel_top.Size = new System.Drawing.Size(975, 37);
			this.panel_top.TabIndex = 41;
			this.panel_top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_top_MouseDown);
			this.panel_top.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_top_MouseMove);
			this.panel_top.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_top_MouseUp);
			this.bt_close.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.bt_close.AutoEllipsis = true;
			this.bt_close.BackColor = System.Drawing.Color.Transparent;
			this.bt_close.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("bt_close.BackgroundImage");
			this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.bt_close.FlatAppearance.BorderSize = 0;
			this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_close.Location = new System.Drawing.Point(952, 1);
			this.bt_close.Name = "bt_close";
			this.bt_close.Size = new System.Drawing.Size(20, 20);
			this.bt_close.TabIndex = 5;
			this.bt_close.TabStop = false;
			this.bt_close.UseVisualStyleBackColor = false;
			this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("宋体", 21.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.label1.Location = new System.Drawing.Point(33, 62);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(129, 29);
			this.label1.TabIndex = 42;
			this.label1.Text = "客户欠款";
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 18f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
			this.label2.Location = new System.Drawing.Point(33, 101);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(199, 24);
			this.label2.TabIndex = 43;
			this.label2.Text = "时间不能超(5天)";
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("宋体", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.label3.Location = new System.Drawing.Point(640, 62);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(298, 24);
			this.label3.TabIndex = 44;
			this.label3.Text = "2020-09-25 至 2020-09-25";
			this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.panel1.Controls.Add(this.unpaySheet1);
			this.panel1.Location = new System.Drawing.Point(38, 178);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(900, 507);
			this.panel1.TabIndex = 46;
			this.unpaySheet1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.unpaySheet1.BackColor = System.Drawing.Color.White;
			this.unpaySheet1.Location = new System.Drawing.Point(3, 3);
			this.unpaySheet1.Name = "unpaySheet1";
			this.unpaySheet1.Size = new System.Drawing.Size(894, 79);
			this.unpaySheet1.TabIndex = 0;
			this.unpaySheet1.XHeight = 0;
			this.unpaySheet1.XLocation = 0;
			this.unpaySheet1.XResize += new ValnoVia.UnpaySheet.ResizeInvode(this.unpaySheet1_XResize);
			this.unpaySheet1.XLocationChange += new ValnoVia.UnpaySheet.ResizeInvode(this.unpaySheet1_XLocationChange);
			this.pButton1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.pButton1.Back = System.Drawing.Color.FromArgb(24, 144, 255);
			this.pButton1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pButton1.HText = "取消";
			this.pButton1.isCheck = false;
			this.pButton1.Location = new System.Drawing.Point(786, 701);
			this.pButton1.MatrixRound = 5;
			this.pButton1.Name = "pButton1";
			this.pButton1.Size = new System.Drawing.Size(64, 31);
			this.pButton1.TabIndex = 49;
			this.pButton1.Click += new System.EventHandler(this.pButton1_Click);
			this.pButton_sale.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.pButton_sale.Back = System.Drawing.Color.FromArgb(24, 144, 255);
			this.pButton_sale.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pButton_sale.HText = "打印";
			this.pButton_sale.isCheck = false;
			this.pButton_sale.Location = new System.Drawing.Point(872, 701);
			this.pButton_sale.MatrixRound = 5;
			this.pButton_sale.Name = "pButton_sale";
			this.pButton_sale.Size = new System.Drawing.Size(66, 31);
			this.pButton_sale.TabIndex = 48;
			this.pButton_sale.Click += new System.EventHandler(this.pButton_sale_Click);
			this.hongBar2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.hongBar2.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.hongBar2.Location = new System.Drawing.Point(944, 178);
			this.hongBar2.Name = "hongBar2";
			this.hongBar2.Size = new System.Drawing.Size(10, 507);
			this.hongBar2.TabIndex = 47;
			this.hongBar2.Visible = false;
			this.hongBar2.OnSetY += new ValnoVia.TorvaniaBar.setContentPosition(this.hongBar2_OnSetY);
			this.unPayHead1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.unPayHead1.Location = new System.Drawing.Point(37, 145);
			this.unPayHead1.Name = "unPayHead1";
			this.unPayHead1.Size = new System.Drawing.Size(901, 35);
			this.unPayHead1.TabIndex = 45;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(975, 744);
			this.Controls.Add(this.pButton1);
			this.Controls.Add(this.pButton_sale);
			this.Controls.Add(this.hongBar2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.unPayHead1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.panel_top);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "UnPayDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "UnPayDialog";
			this.Load += new System.EventHandler(this.UnPayDialog_Load);
			this.panel_top.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}

/*
 * Prints a loss bill page by page and handles a few of the form's events: removing an item from
 * the loss list, searching suppliers and navigating the supplier dropdown, and resizing. The print
 * handler A6Bill is called once per page. It draws a logo header, the slice of _itemlist for the
 * current pageindex, a total on the last page, and a footer. It then advances pageindex and
 * requests another page while pages remain, so pageindex, pagesize and pagecount must be set
 * before printing starts. Supplier typing refreshes qSupplier1 unless boxchecking is 1.
 */
using TorvaniaDB;
using JallaVia;
using ValnoVia;
using SelriLio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace MileDor
{
	public partial class LossBill : Form
	{
		private void A6Bill(PrintPageEventArgs e, WebLossOrderInfo _order, List<WebPanInfo> _itemlist)
		{
			// Once pageindex has passed pagecount, nothing is drawn and HasMorePages keeps its
			// default of false, which ends the print job.
			if (this.pagecount < this.pageindex)
			{
				return;
			}
			this.print_inbill.DefaultPageSettings.PaperSize = new PaperSize("A4", 413, 582);
			this.print_inbill.DefaultPageSettings.Margins.Left = 200;
			float width = (float)this.print_inbill.DefaultPageSettings.PaperSize.Width;
			float height = (float)this.print_inbill.DefaultPageSettings.PaperSize.Height;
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
			string coName = TorvaniaData._SALEBILL_.coName;
			float coNameWidth = e.Graphics.MeasureString(coName, titleFont).Width;
			// The logo (40 wide) plus a 10-pixel gap plus the name form a block of coNameWidth + 50,
			// centred on the paper; for a width of 413 and a name 200 wide, the block starts at
			// (413 - 250) / 2 = 81.5.
			float logoX = (width - (coNameWidth + 50f)) / 2f;
			// The logo file name is whatever follows the last '/' in coLogo, or the whole string
			// if there is none, and it is read from the webimage folder under the application
			// directory. Image.FromFile throws if that file is absent.
			string logoFileName = TorvaniaData._SALEBILL_.coLogo.Substring(TorvaniaData._SALEBILL_.coLogo.LastIndexOf("/") + 1);
			string logoPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", logoFileName);
			using (Image logoImage = Image.FromFile(logoPath)) e.Graphics.DrawImage(logoImage, new Rectangle((int)logoX + this.marginLeft, 25, 40, 40));
			e.Graphics.DrawString(coName, titleFont, black, new PointF(logoX + (float)this.marginLeft + 50f, 35f), format);
			// headerTop anchors the header area: order number and date at +2, column headings at
			// +22, the solid rule at +45 and the first item row at +47.
			int headerTop = 95;
			string snText = "单号：" + this.orderinfo.lossSn;
			e.Graphics.DrawString(snText, smallFont, black, new PointF((float)(1 + this.marginLeft), (float)(headerTop + 2)), format);
			// The date shows the first ten characters of label_time, so that text must be at least
			// ten characters long.
			string dateText = "日期：" + this.label_time.Text.Substring(0, 10);
			e.Graphics.DrawString(dateText, smallFont, black, new PointF((float)(290 + this.marginLeft), (float)(headerTop + 2)), format);
			string nameHeader = "商品名称";
			e.Graphics.DrawString(nameHeader, smallFont, black, new PointF((float)(5 + this.marginLeft), (float)(headerTop + 22)), format);
			string countHeader = "件数";
			e.Graphics.DrawString(countHeader, smallFont, black, new PointF((float)(120 + this.marginLeft), (float)(headerTop + 22)), format);
			// Header widths are measured so numeric values can be right-aligned under their
			// headings. A heading 24 wide and a value 8 wide puts the value at 120 + 24 - 8 = 136,
			// plus marginLeft.
			int countHeaderWidth = (int)e.Graphics.MeasureString(countHeader, smallFont).Width;
			string weightHeader = "重量";
			e.Graphics.DrawString(weightHeader, smallFont, black, new PointF((float)(170 + this.marginLeft), (float)(headerTop + 22)), format);
			int weightHeaderWidth = (int)e.Graphics.MeasureString(weightHeader, smallFont).Width;
			string unitHeader = "单位";
			int unitHeaderWidth = (int)e.Graphics.MeasureString(unitHeader, smallFont).Width;
			// The unit heading and its values share a right edge at x = 290, since each is shifted
			// left by its own width.
			e.Graphics.DrawString(unitHeader, smallFont, black, new PointF((float)(290 + this.marginLeft - unitHeaderWidth), (float)(headerTop + 22)), format);
			string originHeader = "产地";
			e.Graphics.DrawString(originHeader, smallFont, black, new PointF((float)(340 + this.marginLeft), (float)(headerTop + 22)), format);
			int originHeaderWidth = (int)e.Graphics.MeasureString(originHeader, smallFont).Width;
			e.Graphics.DrawLine(solidPen, new Point(2 + this.marginLeft, headerTop + 45), new Point((int)width - 2 + this.marginLeft, headerTop + 45));
			int rowHeight = 20;
			// pageindex is 1-based. With pagesize 10 and 23 items, page 3 covers rows 20 to 29,
			// and endRow is clamped from 30 to 23, so rows 20 to 22 print.
			int firstRow = (this.pageindex - 1) * this.pagesize;
			int endRow = this.pageindex * this.pagesize;
			if (endRow > _itemlist.Count)
			{
				endRow = _itemlist.Count;
			}
			int rowIndex = 0;
			int firstRowOffset = 47;
			for (int i = firstRow; i < endRow; i++)
			{
				string goodsName = _itemlist[i].goodsName;
				e.Graphics.DrawString(goodsName, smallFont, black, new PointF((float)(5 + this.marginLeft), (float)(headerTop + firstRowOffset + rowHeight * rowIndex)), format);
				string countText = _itemlist[i].goodsNumber.ToString();
				int countWidth = (int)e.Graphics.MeasureString(countText, smallFont).Width;
				e.Graphics.DrawString(countText, smallFont, black, new PointF((float)(120 + this.marginLeft + countHeaderWidth - countWidth), (float)(headerTop + firstRowOffset + rowHeight * rowIndex)), format);
				string weightText = _itemlist[i].goodsWeight.ToString();
				int weightWidth = (int)e.Graphics.MeasureString(weightText, smallFont).Width;
				e.Graphics.DrawString(weightText, smallFont, black, new PointF((float)(170 + this.marginLeft + weightHeaderWidth - weightWidth), (float)(headerTop + firstRowOffset + rowHeight * rowIndex)), format);
				string unitText = TorvaniaData.IntToUnit(_itemlist[i].unit);
				int unitWidth = (int)e.Graphics.MeasureString(unitText, smallFont).Width;
				e.Graphics.DrawString(unitText, smallFont, black, new PointF((float)(290 + this.marginLeft - unitWidth), (float)(headerTop + firstRowOffset + rowHeight * rowIndex)), format);
				string orgin = _itemlist[i].orgin;
				// Origin values start 8 right of their heading at 340.
				e.Graphics.DrawString(orgin, smallFont, black, new PointF((float)(348 + this.marginLeft), (float)(headerTop + firstRowOffset + rowHeight * rowIndex)), format);
				// Each row gets a dashed separator 20 below the previous line, at headerTop + 45 +
				// 20 × (rowIndex + 1).
				e.Graphics.DrawLine(dashPen, new Point(2 + this.marginLeft, headerTop + 45 + rowHeight * (rowIndex + 1)), new Point((int)width - 2 + this.marginLeft, headerTop + 45 + rowHeight * (rowIndex + 1)));
				rowIndex++;
			}
			string billTitle = "报损单";
			float billTitleWidth = e.Graphics.MeasureString(billTitle, headingFont).Width;
			// The title is centred by subtracting half its measured width from half the paper
			// width.
			e.Graphics.DrawString(billTitle, headingFont, black, new PointF(width / 2f - billTitleWidth / 2f + (float)this.marginLeft, 70f), format);
			// The total goes only on the last page, in the row slot after the last drawn item. It
			// shows the goods_count field and is not summed from _itemlist.
			if (this.pagecount == this.pageindex)
			{
				e.Graphics.DrawString("合计", smallFont, black, new PointF((float)(5 + this.marginLeft), (float)(headerTop + 47 + rowHeight * rowIndex)), format);
				string totalCountText = this.goods_count.ToString();
				int totalCountWidth = (int)e.Graphics.MeasureString(totalCountText, smallFont).Width;
				e.Graphics.DrawString(totalCountText, smallFont, black, new PointF((float)(120 + this.marginLeft + countHeaderWidth - totalCountWidth), (float)(headerTop + 47 + rowHeight * rowIndex)), format);
			}
			string remarkText = "备注:" + this.orderinfo.remark;
			// Footer items are placed relative to the paper height: the remark 110 above the
			// bottom, the rule at 80 and the QR image at 67.
			e.Graphics.DrawString(remarkText, bodyFont, black, new PointF((float)(5 + this.marginLeft), (float)((int)height - 110)), format);
			e.Graphics.DrawLine(solidPen, new Point(2 + this.marginLeft, (int)height - 80), new Point((int)width - 2 + this.marginLeft, (int)height - 80));
			string qrFileName = TorvaniaData._SALEBILL_.qrUrl.Substring(TorvaniaData._SALEBILL_.qrUrl.LastIndexOf("/") + 1);
			string qrPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", qrFileName);
			using (Image qrImage = Image.FromFile(qrPath)) e.Graphics.DrawImage(qrImage, new Rectangle(5 + this.marginLeft, (int)height - 67, 55, 55));
			string qrCaptionTop = "扫一扫关";
			e.Graphics.DrawString(qrCaptionTop, bodyFont, black, new PointF((float)(70 + this.marginLeft), (float)((int)height - 56)), format);
			string qrCaptionBottom = "注公众号";
			e.Graphics.DrawString(qrCaptionBottom, bodyFont, black, new PointF((float)(70 + this.marginLeft), (float)((int)height - 41)), format);
			if (TorvaniaData._SALEBILL_.shopAddress.Length > 14)
			{
				string addressFirstLine = "销售地址：" + TorvaniaData._SALEBILL_.shopAddress.Substring(0, 14);
				e.Graphics.DrawString(addressFirstLine, bodyFont, black, new PointF((float)(135 + this.marginLeft), (float)((int)height - 66)), format);
				string addressRest = TorvaniaData._SALEBILL_.shopAddress.Substring(14, TorvaniaData._SALEBILL_.shopAddress.Length - 14);
				e.Graphics.DrawString(addressRest, bodyFont, black, new PointF((float)(135 + this.marginLeft), (float)((int)height - 48)), format);
			}
			else
			{
				string addressText = "销售地址：" + TorvaniaData._SALEBILL_.shopAddress;
				e.Graphics.DrawString(addressText, bodyFont, black, new PointF((float)(135 + this.marginLeft), (float)((int)height - 66)), format);
			}
			string hotline = "服务热线：" + TorvaniaData._SALEBILL_.complaintName + " " + TorvaniaData._SALEBILL_.complaintTel;
			e.Graphics.DrawString(hotline, bodyFont, black, new PointF((float)(135 + this.marginLeft), (float)((int)height - 30)), format);
			if (this.pagecount > 0)
			{
				string pageMarker = this.pageindex.ToString() + "/" + this.pagecount.ToString();
				int pageMarkerWidth = (int)e.Graphics.MeasureString(pageMarker, smallFont).Width;
				// The page marker, such as "2/3", is right-aligned to x = 390.
				e.Graphics.DrawString(pageMarker, smallFont, black, new PointF((float)(390 - pageMarkerWidth + this.marginLeft), (float)((int)height - 25)), format);
			}
			// pageindex is advanced before the check. With pagecount 3, printing page 3 leaves
			// pageindex at 4, so HasMorePages stays false. A later print run starts from whatever
			// value pageindex holds.
			this.pageindex++;
			if (this.pageindex <= this.pagecount)
			{
				e.HasMorePages = true;
			}
		}

		private void lossBox1_OnItemSelect(int index, int etype)
		{
			// Only event type 1 removes the entry at index and redraws the list; other types are
			// ignored.
			if (etype == 1)
			{
				this._losslist.RemoveAt(index);
				this.showPanList(this._losslist);
			}
		}

		private void doGoodsNext()
		{
			this.goodsLogTips1.doSelect();
		}

		public void doNext()
		{
			// Simulates a Tab key so focus moves to the next control in tab order.
			SendKeys.Send("{TAB}");
		}

		private void panel_menu_Paint(object sender, PaintEventArgs e)
		{
		}

		private void LossBill_Resize(object sender, EventArgs e)
		{
			// Re-runs doFixedBox on every resize so the fixed boxes follow the new form size.
			this.doFixedBox();
		}

		private void sTextBox_supplier_doKeyUp(KeyEventArgs e)
		{
			// Up and Down move the dropdown selection only while qSupplier1 is visible. Focus is
			// then returned to the text box so typing continues there.
			if (e.KeyCode == Keys.Up && this.qSupplier1.Visible)
			{
				this.qSupplier1.doUp();
				this.sTextBox_supplier.doFoucs();
			}
			if (e.KeyCode == Keys.Down && this.qSupplier1.Visible)
			{
				this.qSupplier1.doDown();
				this.sTextBox_supplier.doFoucs();
			}
		}

		private void sTextBox_supplier_doTextChanged(string txt)
		{
			// While boxchecking is 1, text changes do not trigger a search or show the dropdown.
			if (this.boxchecking == 1)
			{
				return;
			}
			// Suppliers are fetched only when LoginMode is 1. Otherwise the empty list is passed
			// on and the dropdown is still shown with no rows.
			List<SupplierInfo> suppliers = new List<SupplierInfo>();
			if (TorvaniaData.LoginMode == 1)
			{
				suppliers = this.getWebSuppliers(txt.Trim());
			}
			this.showSupplier(suppliers);
			this.qSupplier1.Show();
			this.qSupplier1.BringToFront();
		}

		private void showSupplier(List<SupplierInfo> _list)
		{
			// A null list leaves qSupplier1's current data untouched.
			if (_list == null)
			{
				return;
			}
			DataTable dataTable = QTool.MakeTable(new SupplierInfo());
			for (int i = 0; i < _list.Count; i++)
			{
				// Suppliers with a null or empty Supplier_name are left out of the table.
				if (!string.IsNullOrEmpty(_list[i].Supplier_name))
				{
					dataTable.Rows.Add(QTool.EntityTable(dataTable, _list[i]));
				}
			}
			this.qSupplier1.setData(dataTable);
		}
	}
}

/*
 * Prints a paged stock-count bill and handles keyboard flow between the form's input boxes. Each
 * time the print document raises its page event, the handler totals goodsNumber over the whole
 * _panlist into goodscount and calls A6Bill, which draws one page and then advances pageindex.
 * A6Bill uses the shared fields pageindex, pagecount, pagesize, marginLeft and orderinfo. It draws
 * a header with the logo, title, order number and date, then the page's slice of items. The grand
 * total appears only on the last page, and every page gets a footer. The other handlers move focus
 * with simulated Tab keys, remove list items and react to resizing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValnoVia;
using SelriLio;
using TorvaniaDB;
using Newtonsoft.Json;
using System.Drawing.Printing;
using JallaVia;
namespace MileDor
{
	public partial class PanBill : Form
	{
		/// <summary>
		/// Draws the page numbered pageindex; when pageindex is already past pagecount it returns
		/// without drawing anything.
		/// </summary>
		private void A6Bill(PrintPageEventArgs e, WebPanOrderInfo _order, List<WebPanInfo> _itemlist)
		{
			if (pagecount >= pageindex) { }
			else { return; }
			// The paper size is reset on every page, and pageWidth and pageHeight are read back
			// from it, so every position below is laid out against this size.
			print_inbill.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("A4", 413, 582);
			print_inbill.DefaultPageSettings.Margins.Left = 200;
			float pageWidth = print_inbill.DefaultPageSettings.PaperSize.Width;
			float pageHeight = print_inbill.DefaultPageSettings.PaperSize.Height;
			Brush mybrush = Brushes.Black;
			System.Drawing.Pen pen1 = new System.Drawing.Pen(mybrush);
			pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			System.Drawing.Pen pen2 = new System.Drawing.Pen(mybrush);
			StringFormat format = new StringFormat();
			Font font1 = new Font("微软雅黑", 14, FontStyle.Bold);
			Font font2 = new Font("微软雅黑", 12, FontStyle.Bold);
			Font font3 = new Font("微软雅黑", 10, FontStyle.Bold);
			Font font4 = new Font("微软雅黑", 8, FontStyle.Bold);
			Font font5 = new Font("微软雅黑", 6, FontStyle.Bold);
			//第一区
			string cotitle = TorvaniaData._SALEBILL_.coName;
			float wordw1 = e.Graphics.MeasureString(cotitle, font1).Width;
			// Centres the logo and title as one block: 40 for the logo plus 10 of gap, then the
			// title. With pageWidth 413 and a title 200 wide, startw1 is (413-250)/2 = 81.5, so
			// the logo starts at 81 and the title at 131.5, each plus marginLeft.
			float startw1 = (pageWidth - (wordw1 + 50)) / 2;
			// Keeps only the text after the last '/'; with no '/', LastIndexOf gives -1 and the
			// whole string is kept. The file is then loaded from the webimage folder beside the
			// application, and Image.FromFile throws if it is absent.
			string logo = TorvaniaData._SALEBILL_.coLogo.Substring(TorvaniaData._SALEBILL_.coLogo.LastIndexOf("/") + 1);
			string largepic = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", logo);
			using (Image logoImage = Image.FromFile(largepic)) e.Graphics.DrawImage(logoImage, new System.Drawing.Rectangle((int)startw1 + marginLeft, 25, 40, 40));
			e.Graphics.DrawString(cotitle, font1, mybrush, new PointF(startw1 + marginLeft + 50, 35), format);
			int y00 = 95;
			string orderno = "单号：" + orderinfo.inventorySn;
			e.Graphics.DrawString(orderno, font4, mybrush, new PointF(1 + marginLeft, y00 + 2), format);
			// Takes the first 10 characters of the time label; Substring throws if the label is
			// shorter.
			string datalabel = "日期：" + label_time.Text.Substring(0, 10);
			e.Graphics.DrawString(datalabel, font4, mybrush, new PointF(290 + marginLeft, y00 + 2), format);
			string sname = "序号";
			e.Graphics.DrawString(sname, font4, mybrush, new PointF(5 + marginLeft, y00 + 22), format);
			string gnametitle = "商品名称";
			e.Graphics.DrawString(gnametitle, font4, mybrush, new PointF(120 + marginLeft, y00 + 22), format);
			int gnamew1 = (int)e.Graphics.MeasureString(gnametitle, font4).Width;
			string qty = "数量";
			e.Graphics.DrawString(qty, font4, mybrush, new PointF(290 + marginLeft, y00 + 22), format);
			// The heading width qtyw is used below to right-align quantities under this heading.
			int qtyw = (int)e.Graphics.MeasureString(qty, font4).Width;
			string orgin = "产地";
			e.Graphics.DrawString(orgin, font4, mybrush, new PointF(340 + marginLeft, y00 + 22), format);
			int orginw = (int)e.Graphics.MeasureString(orgin, font4).Width;

			e.Graphics.DrawLine(pen2, new Point(2 + marginLeft, y00 + 45), new Point((int)pageWidth - 2 + marginLeft, y00 + 45));
			int gap = 20;
			//打印明细分页处理
			int ss = (pageindex - 1) * pagesize;
			int ee = pageindex * pagesize;
			if (ee > _itemlist.Count)
			{
				ee = _itemlist.Count;
			}
			int j = 0;
			int y01 = 47;
			for (int x = ss; x < ee; x++)
			{
				// Serial numbers use x+1, so they continue across pages, while the row position
				// uses j, which restarts at 0 on each page.
				e.Graphics.DrawString((x + 1).ToString(), font4, mybrush, new PointF(5 + marginLeft, y00 + y01 + gap * j), format);
				string gname = _itemlist[x].goodsName;
				e.Graphics.DrawString(gname, font4, mybrush, new PointF(120 + marginLeft, y00 + y01 + gap * j), format);
				string gqty = _itemlist[x].goodsNumber.ToString();
				int gqtyw = (int)e.Graphics.MeasureString(gqty, font4).Width;
				// Right-aligns the quantity: x = 290 + qtyw - gqtyw puts its right edge at the
				// heading's right edge.
				e.Graphics.DrawString(gqty, font4, mybrush, new PointF(290 + marginLeft + qtyw - gqtyw, y00 + y01 + gap * j), format);
				string ggorgin = _itemlist[x].orgin;
				e.Graphics.DrawString(ggorgin, font4, mybrush, new PointF(340 + marginLeft, y00 + y01 + gap * j), format);
				// Draws a dashed rule under row j, one gap of 20 below the previous rule.
				e.Graphics.DrawLine(pen1, new Point(2 + marginLeft, y00 + 45 + gap * (j + 1)), new Point((int)pageWidth - 2 + marginLeft, y00 + 45 + gap * (j + 1)));
				j++;
			}
			string Billtitle = "盘点单";
			float wordw2 = e.Graphics.MeasureString(Billtitle, font2).Width;
			e.Graphics.DrawString(Billtitle, font2, mybrush, new PointF(pageWidth / 2 - wordw2 / 2 + marginLeft, 70), format);
			//处理末尾合计
			if (pagecount == pageindex)
			{
				//处理合计
				//商品合计
				e.Graphics.DrawString("合计", font4, mybrush, new PointF(5 + marginLeft, y00 + 47 + gap * j), format);
				// goodscount sums the whole list, not just this page, and is drawn on the row just
				// after the last item.
				string gqty = goodscount.ToString();
				int gqtyw = (int)e.Graphics.MeasureString(gqty, font4).Width;
				e.Graphics.DrawString(gqty, font4, mybrush, new PointF(290 + marginLeft + qtyw - gqtyw, y00 + 47 + gap * j), format);
			}
			e.Graphics.DrawLine(pen2, new Point(2 + marginLeft, (int)pageHeight - 80), new Point((int)pageWidth - 2 + marginLeft, (int)pageHeight - 80));
			//二维码
			string qrcode = TorvaniaData._SALEBILL_.qrUrl.Substring(TorvaniaData._SALEBILL_.qrUrl.LastIndexOf("/") + 1);
			string smallpic = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", qrcode);
			using (Image qrImage = Image.FromFile(smallpic)) e.Graphics.DrawImage(qrImage, new System.Drawing.Rectangle(5 + marginLeft, (int)pageHeight - 67, 55, 55));
			string label1 = "扫一扫关";
			e.Graphics.DrawString(label1, font3, mybrush, new PointF(70 + marginLeft, (int)pageHeight - 56), format);
			string label2 = "注公众号";
			e.Graphics.DrawString(label2, font3, mybrush, new PointF(70 + marginLeft, (int)pageHeight - 41), format);
			if (TorvaniaData._SALEBILL_.shopAddress.Length > 14)
			{
				string adress1 = "销售地址：" + TorvaniaData._SALEBILL_.shopAddress.Substring(0, 14);
				e.Graphics.DrawString(adress1, font3, mybrush, new PointF(135 + marginLeft, (int)pageHeight - 66), format);
				string adress2 = TorvaniaData._SALEBILL_.shopAddress.Substring(14, TorvaniaData._SALEBILL_.shopAddress.Length - 14);
				e.Graphics.DrawString(adress2, font3, mybrush, new PointF(135 + marginLeft, (int)pageHeight - 48), format);
			}
			else
			{
				string adress1 = "销售地址：" + TorvaniaData._SALEBILL_.shopAddress;
				e.Graphics.DrawString(adress1, font3, mybrush, new PointF(135 + marginLeft, (int)pageHeight - 66), format);
			}
			string heTel = "服务热线：" + TorvaniaData._SALEBILL_.complaintName + " " + TorvaniaData._SALEBILL_.complaintTel;
			e.Graphics.DrawString(heTel, font3, mybrush, new PointF(135 + marginLeft, (int)pageHeight - 30), format);

			// The page number is right-aligned so that it ends at x = 390 plus marginLeft.
			if (pagecount > 0)
			{
				string pageno = pageindex.ToString() + "/" + pagecount.ToString();
				int pagenow = (int)e.Graphics.MeasureString(pageno, font4).Width;
				e.Graphics.DrawString(pageno, font4, mybrush, new PointF(390 - pagenow + marginLeft, (int)pageHeight - 25), format);
			}
			pageindex++;
			// Setting HasMorePages makes the print document raise the page event again, which
			// draws the page now indexed by pageindex.
			if (pageindex <= pagecount)
			{
				e.HasMorePages = true;
			}
		}
		private void print_inbill_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// goodscount is reset and recomputed on every page from the full _panlist.
			goodscount = 0;
			for (int x = 0; x < _panlist.Count; x++)
			{
				goodscount += _panlist[x].goodsNumber;
			}
			A6Bill(e, orderinfo, _panlist);
		}
		public void doNext()
		{
			SendKeys.Send("{TAB}");
		}
		private void doGoodsNext()
		{
			// While the suggestion list is shown, this picks its entry instead of moving focus.
			if (goodsTips1.Visible)
			{
				goodsTips1.doSelect();
			}
			else
			{
				SendKeys.Send("{TAB}");
			}
		}
		private void panBox1_OnItemSelect(int index, int etype)
		{
			// Only event type 1 removes the item at index and redraws the list; other types are
			// ignored.
			if(etype == 1)
			{
				_panlist.RemoveAt(index);
				showPanList(_panlist);
			}
		}
		private void PanBill_Resize(object sender, EventArgs e)
		{
			doFixedBox();
		}
		private void sTextBox_suppliercode_OnNext()
		{
			// Takes the current supplier suggestion before focus moves to the goods code box.
			supplierTips1.doSelect();
			sTextBox_goodscode.Focus();
		}

		private void sTextBox_orgin_OnNext()
		{
			panel_dist.Hide();
			hongBar1.Hide();
			pButton2.Focus();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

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
			if (this.pagecount < this.pageindex)
			{
				return;
			}
			// Paper size and left margin are set on every page before the width and height used
			// below are read from them.
			this.print_inbill.DefaultPageSettings.PaperSize = new PaperSize("A4", 413, 582);
			this.print_inbill.DefaultPageSettings.Margins.Left = 200;
			float width = (float)this.print_inbill.DefaultPageSettings.PaperSize.Width;
			float height = (float)this.print_inbill.DefaultPageSettings.PaperSize.Height;
			Brush black = Brushes.Black;
			Pen pen = new Pen(black);
			pen.DashStyle = DashStyle.Dash;
			Pen pen2 = new Pen(black);
			StringFormat format = new StringFormat();
			Font font = new Font("微软雅黑", 14f, FontStyle.Bold);
			Font font2 = new Font("微软雅黑", 12f, FontStyle.Bold);
			Font font3 = new Font("微软雅黑", 10f, FontStyle.Bold);
			Font font4 = new Font("微软雅黑", 8f, FontStyle.Bold);
			Font font5 = new Font("微软雅黑", 6f, FontStyle.Bold);
			string coName = TorvaniaData._SALEBILL_.coName;
			float width2 = e.Graphics.MeasureString(coName, font).Width;
			// The logo (40 wide) plus a 10-pixel gap plus the name form a block of width2 + 50,
			// centred on the paper; for a width of 413 and a name 200 wide, the block starts at
			// (413 - 250) / 2 = 81.5.
			float num = (width - (width2 + 50f)) / 2f;
			// Only the part after the last "/" of the logo URL is used, and the image is read from
			// the webimage folder under the program folder; Image.FromFile throws if the file is
			// not there.
			string text = TorvaniaData._SALEBILL_.coLogo.Substring(TorvaniaData._SALEBILL_.coLogo.LastIndexOf("/") + 1);
			string filename = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", text);
			e.Graphics.DrawImage(Image.FromFile(filename), new Rectangle((int)num + this.marginLeft, 25, 40, 40));
			e.Graphics.DrawString(coName, font, black, new PointF(num + (float)this.marginLeft + 50f, 35f), format);
			int num2 = 95;
			string s = "单号：" + this.orderinfo.lossSn;
			e.Graphics.DrawString(s, font4, black, new PointF((float)(1 + this.marginLeft), (float)(num2 + 2)), format);
			// The text must be at least 10 characters long, or Substring throws.
			string s2 = "日期：" + this.label_time.Text.Substring(0, 10);
			e.Graphics.DrawString(s2, font4, black, new PointF((float)(290 + this.marginLeft), (float)(num2 + 2)), format);
			string s3 = "商品名称";
			e.Graphics.DrawString(s3, font4, black, new PointF((float)(5 + this.marginLeft), (float)(num2 + 22)), format);
			string s4 = "件数";
			e.Graphics.DrawString(s4, font4, black, new PointF((float)(120 + this.marginLeft), (float)(num2 + 22)), format);
			// The header widths are kept so the number columns below can be right-aligned under
			// their headers.
			int num3 = (int)e.Graphics.MeasureString(s4, font4).Width;
			string s5 = "重量";
			e.Graphics.DrawString(s5, font4, black, new PointF((float)(170 + this.marginLeft), (float)(num2 + 22)), format);
			int num4 = (int)e.Graphics.MeasureString(s5, font4).Width;
			string s6 = "单位";
			int num5 = (int)e.Graphics.MeasureString(s6, font4).Width;
			e.Graphics.DrawString(s6, font4, black, new PointF((float)(290 + this.marginLeft - num5), (float)(num2 + 22)), format);
			string s7 = "产地";
			e.Graphics.DrawString(s7, font4, black, new PointF((float)(340 + this.marginLeft), (float)(num2 + 22)), format);
			int num6 = (int)e.Graphics.MeasureString(s7, font4).Width;
			e.Graphics.DrawLine(pen2, new Point(2 + this.marginLeft, num2 + 45), new Point((int)width - 2 + this.marginLeft, num2 + 45));
			int num7 = 20;
			// Rows for this page are [(pageindex-1)*pagesize, pageindex*pagesize), with the end
			// clamped to the list size; for a pagesize of 10 on page 2 of 15 items, rows 10 to 14
			// are drawn.
			int num8 = (this.pageindex - 1) * this.pagesize;
			int num9 = this.pageindex * this.pagesize;
			if (num9 > _itemlist.Count)
			{
				num9 = _itemlist.Count;
			}
			int num10 = 0;
			// Each row sits 20 pixels below the previous one, starting 47 below the slip number
			// line.
			int num11 = 47;
			for (int i = num8; i < num9; i++)
			{
				string goodsName = _itemlist[i].goodsName;
				e.Graphics.DrawString(goodsName, font4, black, new PointF((float)(5 + this.marginLeft), (float)(num2 + num11 + num7 * num10)), format);
				string text2 = _itemlist[i].goodsNumber.ToString();
				int num12 = (int)e.Graphics.MeasureString(text2, font4).Width;
				// Right-aligned: the text ends where the "件数" header ends.
				e.Graphics.DrawString(text2, font4, black, new PointF((float)(120 + this.marginLeft + num3 - num12), (float)(num2 + num11 + num7 * num10)), format);
				string text3 = _itemlist[i].goodsWeight.ToString();
				int num13 = (int)e.Graphics.MeasureString(text3, font4).Width;
				e.Graphics.DrawString(text3, font4, black, new PointF((float)(170 + this.marginLeft + num4 - num13), (float)(num2 + num11 + num7 * num10)), format);
				string text4 = TorvaniaData.IntToUnit(_itemlist[i].unit);
				int num14 = (int)e.Graphics.MeasureString(text4, font4).Width;
				// The unit column is right-aligned to x = 290, matching its header.
				e.Graphics.DrawString(text4, font4, black, new PointF((float)(290 + this.marginLeft - num14), (float)(num2 + num11 + num7 * num10)), format);
				string orgin = _itemlist[i].orgin;
				e.Graphics.DrawString(orgin, font4, black, new PointF((float)(348 + this.marginLeft), (float)(num2 + num11 + num7 * num10)), format);
				// A dashed separator is drawn under each row.
				e.Graphics.DrawLine(pen, new Point(2 + this.marginLeft, num2 + 45 + num7 * (num10 + 1)), new Point((int)width - 2 + this.marginLeft, num2 + 45 + num7 * (num10 + 1)));
				num10++;
			}
			string s8 = "报损单";
			float width3 = e.Graphics.MeasureString(s8, font2).Width;
			e.Graphics.DrawString(s8, font2, black, new PointF(width / 2f - width3 / 2f + (float)this.marginLeft, 70f), format);
			// The total goes only on the last page, on the line after that page's last row.
			if (this.pagecount == this.pageindex)
			{
				e.Graphics.DrawString("合计", font4, black, new PointF((float)(5 + this.marginLeft), (float)(num2 + 47 + num7 * num10)), format);
				string text5 = this.goods_count.ToString();
				int num15 = (int)e.Graphics.MeasureString(text5, font4).Width;
				e.Graphics.DrawString(text5, font4, black, new PointF((float)(120 + this.marginLeft + num3 - num15), (float)(num2 + 47 + num7 * num10)), format);
			}
			string s9 = "备注:" + this.orderinfo.remark;
			e.Graphics.DrawString(s9, font3, black, new PointF((float)(5 + this.marginLeft), (float)((int)height - 110)), format);
			e.Graphics.DrawLine(pen2, new Point(2 + this.marginLeft, (int)height - 80), new Point((int)width - 2 + this.marginLeft, (int)height - 80));
			// The QR image is resolved the same way as the logo.
			string filename2 = TorvaniaData._SALEBILL_.qrUrl.Substring(TorvaniaData._SALEBILL_.qrUrl.LastIndexOf("/") + 1);
			string filename3 = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", filename2);
			e.Graphics.DrawImage(Image.FromFile(filename3), new Rectangle(5 + this.marginLeft, (int)height - 67, 55, 55));
			string s10 = "扫一扫关";
			e.Graphics.DrawString(s10, font3, black, new PointF((float)(70 + this.marginLeft), (float)((int)height - 56)), format);
			string s11 = "注公众号";
			e.Graphics.DrawString(s11, font3, black, new PointF((float)(70 + this.marginLeft), (float)((int)height - 41)), format);
			// Addresses longer than 14 characters are split into two lines: the first 14
			// characters, then the rest.
			if (TorvaniaData._SALEBILL_.shopAddress.Length > 14)
			{
				string s12 = "销售地址：" + TorvaniaData._SALEBILL_.shopAddress.Substring(0, 14);
				e.Graphics.DrawString(s12, font3, black, new PointF((float)(135 + this.marginLeft), (float)((int)height - 66)), format);
				string s13 = TorvaniaData._SALEBILL_.shopAddress.Substring(14, TorvaniaData._SALEBILL_.shopAddress.Length - 14);
				e.Graphics.DrawString(s13, font3, black, new PointF((float)(135 + this.marginLeft), (float)((int)height - 48)), format);
			}
			else
			{
				string s14 = "销售地址：" + TorvaniaData._SALEBILL_.shopAddress;
				e.Graphics.DrawString(s14, font3, black, new PointF((float)(135 + this.marginLeft), (float)((int)height - 66)), format);
			}
			string s15 = "服务热线：" + TorvaniaData._SALEBILL_.complaintName + " " + TorvaniaData._SALEBILL_.complaintTel;
			e.Graphics.DrawString(s15, font3, black, new PointF((float)(135 + this.marginLeft), (float)((int)height - 30)), format);
			// With pagecount at zero, the "index/count" marker is left off.
			if (this.pagecount > 0)
			{
				string text6 = this.pageindex.ToString() + "/" + this.pagecount.ToString();
				int num16 = (int)e.Graphics.MeasureString(text6, font4).Width;
				e.Graphics.DrawString(text6, font4, black, new PointF((float)(390 - num16 + this.marginLeft), (float)((int)height - 25)), format);
			}
			// Advancing the index here is what moves the next PrintPage call to the next page;
			// HasMorePages stays false after the last one.
			this.pageindex++;
			if (this.pageindex <= this.pagecount)
			{
				e.HasMorePages = true;
			}
		}

		/// <summary>
		/// An event type of 1 removes the item at that index, and the list is then redrawn so the
		/// display matches _losslist.
		/// </summary>
		private void lossBox1_OnItemSelect(int index, int etype)
		{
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
			// Sends a Tab key so focus moves to the next control.
			SendKeys.Send("{TAB}");
		}

		private void panel_menu_Paint(object sender, PaintEventArgs e)
		{
		}

		private void LossBill_Resize(object sender, EventArgs e)
		{
			this.doFixedBox();
		}

		/// <summary>
		/// Arrow keys move the supplier suggestion selection only while the list is shown, and
		/// focus is then returned to the text box so typing can go on.
		/// </summary>
		private void sTextBox_supplier_doKeyUp(KeyEventArgs e)
		{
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
			// While boxchecking is 1, text changes do not open the suggestion list.
			if (this.boxchecking == 1)
			{
				return;
			}
			List<SupplierInfo> list = new List<SupplierInfo>();
			// Suppliers are fetched only in login mode 1; otherwise an empty list is shown.
			if (TorvaniaData.LoginMode == 1)
			{
				list = this.getWebSuppliers(txt.Trim());
			}
			this.showSupplier(list);
			this.qSupplier1.Show();
			this.qSupplier1.BringToFront();
		}

		private void showSupplier(List<SupplierInfo> _list)
		{
			// A null list leaves the previous suggestions unchanged.
			if (_list == null)
			{
				return;
			}
			DataTable dataTable = QTool.MakeTable(new SupplierInfo());
			for (int i = 0; i < _list.Count; i++)
			{
				// Entries with an empty or null supplier name are not added as rows.
				if (!string.IsNullOrEmpty(_list[i].Supplier_name))
				{
					dataTable.Rows.Add(QTool.EntityTable(dataTable, _list[i]));
				}
			}
			this.qSupplier1.setData(dataTable);
		}
	}
}

/*
 * Sends a purchase consignment for the goods on this form to the server, then prints the returned
 * order as a paged bill. It also keeps the goods panel scrollable and removes attached photos.
 * label17_Click posts the goods list, stores the returned number in orderNumber and calls
 * PrintBill. PrintBill sets pagecount and pageindex and starts print_re. Each PrintPage event goes
 * through printBill to A6Bill, which draws the pageindex-th slice of _list and advances pageindex
 * until pagecount is passed. The photo handlers edit imagestr, a comma-separated list of image
 * locations mirrored into boxlist, and that same string is sent as imgList.
 */
using SelriLio;
using TorvaniaDB;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace AlvaTia
{
    public partial class BuyForm : Form, IgetActoionCommand
    {
        /// <summary>
        /// Sends only when a supplier is chosen and LoginMode is 1; in any other login mode the
        /// click does nothing after the supplier check. On success orderNumber is set before
        /// PrintBill, so the bill shows the server's number. The goods and input boxes are cleared
        /// only after printing.
        /// </summary>
        private void label17_Click(object sender, EventArgs e)
        {
            // A supplier_id of 0 means no supplier is selected, so a message box is shown and
            // nothing is sent.
            if (supplier_id == 0)
            {
                TorvaniaData.ShowBox("请选择供应商");
                return;
            }
            if (TorvaniaData.LoginMode == 1)
            {
                // Each row of _list becomes one BuyGoodsInfo. Its field names are what JsonConvert
                // writes into the goodsList field, so renaming them changes the request body.
                // Origin_id is sent as cityId.
                List<BuyGoodsInfo> goodsList = new List<BuyGoodsInfo>();
                for (int i = 0; i < this._list.Count; i++)
                {
                    BuyGoodsInfo buyGoodsInfo = new BuyGoodsInfo();
                    buyGoodsInfo.goodsId = this._list[i].Id;
                    buyGoodsInfo.goodsName = this._list[i].Name;
                    buyGoodsInfo.goodsNumber = this._list[i].Buy_count;
                    buyGoodsInfo.goodsPrice = this._list[i].Price;
                    buyGoodsInfo.goodsWeight = this._list[i].Weight;
                    buyGoodsInfo.cityId = this._list[i].Origin_id;
                    goodsList.Add(buyGoodsInfo);
                }
                // The session credentials travel as headers, separate from the form fields built
                // below.
                Hashtable headers = new Hashtable();
                headers.Add("userId", TorvaniaData.LoginID);
                headers.Add("sessionId", TorvaniaData.SessionId);
                headers.Add("sessionType", "1");
                // The form has four fields: shopId, supplierId, goodsList as a JSON array, and
                // imgList. imgList is imagestr passed as is, in the comma-separated form the
                // double-click handlers below maintain.
                List<FormItemModel> formItems = new List<FormItemModel>();
                FormItemModel shopItem = new FormItemModel();
                shopItem.Key = "shopId";
                shopItem.Value = TorvaniaData.ShopId.ToString();
                formItems.Add(shopItem);
                FormItemModel supplierItem = new FormItemModel();
                supplierItem.Key = "supplierId";
                supplierItem.Value = this.supplier_id.ToString();
                formItems.Add(supplierItem);
                FormItemModel goodsItem = new FormItemModel();
                goodsItem.Key = "goodsList";
                goodsItem.Value = JsonConvert.SerializeObject(goodsList);
                formItems.Add(goodsItem);
                FormItemModel imagesItem = new FormItemModel();
                imagesItem.Key = "imgList";
                imagesItem.Value = this.imagestr;
                formItems.Add(imagesItem);
                // The call waits up to 20000 ms on the UI thread.
                string replyText = QTool.PostForm(TorvaniaData.RootURL + "/api/shop/saveConsign", formItems, headers, "POST", null, null, null, 20000);
                dynamic reply = JsonConvert.DeserializeObject<object>(replyText);
                // Only code 10000 counts as success; the order number is read from data.consignSn.
                // Any other code shows a failure box and leaves the list in place.
                if (Convert.ToInt32(reply.code) == 10000)
                {
                    this.orderNumber = reply.data.consignSn.ToString();
                    this.PrintBill();
                    this.GoodsClear();
                    this.ClearBox();
                    return;
                }
                TorvaniaData.ShowBox("失败");
            }
        }

        private void PrintBill()
        {
            // Page count is the ceiling of items divided by pagesize: 11 items with pagesize 5
            // gives 2.2, rounded up to 3 pages. An empty list gives 0. pageindex must be reset to
            // 1 here because A6Bill reads and advances it across PrintPage events.
            this.pagecount = (int)Math.Ceiling((double)((float)this._list.Count / (float)this.pagesize));
            this.pageindex = 1;
            try
            {
                // Any exception from Print is discarded, so label17_Click goes on to clear the
                // goods whether or not printing worked.
                this.print_re.Print();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Called once per page while the print job runs; all drawing is delegated to printBill.
        /// </summary>
        private void print_re_PrintPage(object sender, PrintPageEventArgs e)
        {
            this.printBill(e);
        }

        private void printBill(PrintPageEventArgs e)
        {
            // A6Bill assigns its own custom paper size right after this, and its layout reads that
            // size. It does not use its order argument, so null is passed.
            this.print_re.DefaultPageSettings.PaperSize = this.GetPaperSize("A6");
            this.A6Bill(e, null, this._list);
        }

        /// <summary>
        /// Scans the paper sizes of the default printer and returns the first whose PaperKind name
        /// matches Name case-insensitively; "a6" matches PaperKind.A6. It returns null when the
        /// printer lists no such size.
        /// </summary>
        public PaperSize GetPaperSize(string Name)
        {
            PaperSize result = null;
            Name = Name.ToUpper();
            PrinterSettings printerSettings = new PrinterSettings();
            PrinterSettings.PaperSizeCollection paperSizes = printerSettings.PaperSizes;
            foreach (PaperSize paperSize in paperSizes)
            {
                if (paperSize.Kind.ToString().ToUpper() == Name)
                {
                    result = paperSize;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Draws one bill page per call, using pageindex to pick the row slice. When pageindex is
        /// already past pagecount it returns without drawing, and HasMorePages stays false, which
        /// ends the job. Every x position adds marginLeft.
        /// </summary>
        private void A6Bill(PrintPageEventArgs e, BuyOrderInfo _buyorder, List<BuyOrderItemInfo> _itemlist)
        {
            if (this.pagecount < this.pageindex)
            {
                return;
            }
            
            // pageWidth and pageHeight come from this 413 by 582 size, in hundredths of an inch.
            // That makes the rule lengths and the footer position follow it.
            print_re.DefaultPageSettings.PaperSize = new PaperSize("A4", 413, 582);
            print_re.DefaultPageSettings.Margins.Left=200;
            float pageWidth = (float)this.print_re.DefaultPageSettings.PaperSize.Width;
            float pageHeight = (float)this.print_re.DefaultPageSettings.PaperSize.Height;
            Brush black = Brushes.Black;
            Pen dashPen = new Pen(black);
            dashPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            Pen solidPen = new Pen(black);
            StringFormat stringFormat = new StringFormat();
            Font shopNameFont = new Font("微软雅黑", 14f, FontStyle.Bold);
            Font titleFont = new Font("微软雅黑", 12f, FontStyle.Bold);
            Font bodyFont = new Font("微软雅黑", 10f, FontStyle.Bold);
            Font smallFont = new Font("微软雅黑", 8f, FontStyle.Bold);
            Font tinyFont = new Font("微软雅黑", 6f, FontStyle.Bold);
            string shopName = TorvaniaData._SHOPBILL_.coName;
            float shopNameWidth = e.Graphics.MeasureString(shopName, shopNameFont).Width;
            // Centres the logo and name as one block: the 40-wide logo plus a 10 gap makes 50. A
            // name 200 wide on the 413 page gives left = (413 - 250) / 2 = 81.5.
            float logoLeft = (pageWidth - (shopNameWidth + 50f)) / 2f;
            e.Graphics.DrawImage(this.pictureBox4.Image, new Rectangle((int)logoLeft + this.marginLeft, 5, 40, 40));
            e.Graphics.DrawString(shopName, shopNameFont, black, new PointF(logoLeft + (float)this.marginLeft + 50f, 10f), stringFormat);
            int headerTop = 70;
            string supplierText = "供应商：" + this.sTextBox_suppliername.HTxt;
            e.Graphics.DrawString(supplierText, smallFont, black, new PointF((float)(1 + this.marginLeft), (float)(headerTop + 2)), stringFormat);
            string orderText = "单号：" + this.orderNumber;
            e.Graphics.DrawString(orderText, smallFont, black, new PointF((float)(105 + this.marginLeft), (float)(headerTop + 2)), stringFormat);
            // Takes the first ten characters of label_time's text; a shorter text throws
            // ArgumentOutOfRangeException.
            string dateText = "日期：" + this.label_time.Text.Substring(0, 10);
            e.Graphics.DrawString(dateText, smallFont, black, new PointF((float)(290 + this.marginLeft), (float)(headerTop + 2)), stringFormat);
            string nameHeader = "商品名称";
            e.Graphics.DrawString(nameHeader, bodyFont, black, new PointF((float)(5 + this.marginLeft), (float)(headerTop + 22)), stringFormat);
            string countHeader = "件数";
            e.Graphics.DrawString(countHeader, bodyFont, black, new PointF((float)(100 + this.marginLeft), (float)(headerTop + 22)), stringFormat);
            // Header widths are measured so numeric cells below can be right-aligned to the right
            // edge of their header.
            int countHeaderWidth = (int)e.Graphics.MeasureString(countHeader, bodyFont).Width;
            string weightHeader = "重量";
            e.Graphics.DrawString(weightHeader, bodyFont, black, new PointF((float)(150 + this.marginLeft), (float)(headerTop + 22)), stringFormat);
            int weightHeaderWidth = (int)e.Graphics.MeasureString(weightHeader, bodyFont).Width;
            string priceHeader = "单价/单位";
            e.Graphics.DrawString(priceHeader, bodyFont, black, new PointF((float)(200 + this.marginLeft), (float)(headerTop + 22)), stringFormat);
            int priceHeaderWidth = (int)e.Graphics.MeasureString(priceHeader, bodyFont).Width;
            string amountHeader = "金额";
            e.Graphics.DrawString(amountHeader, bodyFont, black, new PointF((float)(300 + this.marginLeft), (float)(headerTop + 22)), stringFormat);
            int amountHeaderWidth = (int)e.Graphics.MeasureString(amountHeader, bodyFont).Width;
            string originHeader = "产地";
            e.Graphics.DrawString(originHeader, bodyFont, black, new PointF((float)(350 + this.marginLeft), (float)(headerTop + 22)), stringFormat);
            int originHeaderWidth = (int)e.Graphics.MeasureString(originHeader, bodyFont).Width;
            e.Graphics.DrawLine(solidPen, new Point(2 + this.marginLeft, headerTop + 45), new Point((int)pageWidth - 2 + this.marginLeft, headerTop + 45));
            int rowHeight = 27;
            // Rows for this page run from (pageindex-1)*pagesize up to pageindex*pagesize, clipped
            // to the list size. With pagesize 5 and pageindex 3 that is rows 10 to 14, and only 10
            // and 11 if there are 12 items.
            int firstRow = (this.pageindex - 1) * this.pagesize;
            int endRow = this.pageindex * this.pagesize;
            if (endRow > _itemlist.Count)
            {
                endRow = _itemlist.Count;
            }
            int rowIndex = 0;
            for (int i = firstRow; i < endRow; i++)
            {
                string name = _itemlist[i].Name;
                e.Graphics.DrawString(name, bodyFont, black, new PointF((float)(5 + this.marginLeft), (float)(headerTop + 47 + rowHeight * rowIndex)), stringFormat);
                string countText = _itemlist[i].Buy_count.ToString();
                int countWidth = (int)e.Graphics.MeasureString(countText, bodyFont).Width;
                // x = column start + header width - text width, so the number ends where the
                // header ends. A text wider than its header extends further left.
                e.Graphics.DrawString(countText, bodyFont, black, new PointF((float)(100 + this.marginLeft + countHeaderWidth - countWidth), (float)(headerTop + 47 + rowHeight * rowIndex)), stringFormat);
                string weightText = _itemlist[i].Weight.ToString();
                int weightWidth = (int)e.Graphics.MeasureString(weightText, bodyFont).Width;
                e.Graphics.DrawString(weightText, bodyFont, black, new PointF((float)(150 + this.marginLeft + weightHeaderWidth - weightWidth), (float)(headerTop + 47 + rowHeight * rowIndex)), stringFormat);
                string priceText = _itemlist[i].Price.ToString() + "元/" + _itemlist[i].Unit;
                int priceWidth = (int)e.Graphics.MeasureString(priceText, bodyFont).Width;
                e.Graphics.DrawString(priceText, bodyFont, black, new PointF((float)(200 + this.marginLeft + priceHeaderWidth - priceWidth), (float)(headerTop + 47 + rowHeight * rowIndex)), stringFormat);
                string amountText = _itemlist[i].Sub_total.ToString();
                int amountWidth = (int)e.Graphics.MeasureString(amountText, bodyFont).Width;
                e.Graphics.DrawString(amountText, bodyFont, black, new PointF((float)(300 + this.marginLeft + amountHeaderWidth - amountWidth), (float)(headerTop + 47 + rowHeight * rowIndex)), stringFormat);
                string origin = _itemlist[i].Origin;
                // The origin cell is left-aligned at 340, while its header sits at 350.
                e.Graphics.DrawString(origin, bodyFont, black, new PointF((float)(340 + this.marginLeft), (float)(headerTop + 47 + rowHeight * rowIndex)), stringFormat);
                // The dashed line goes under each row, 27 units below the previous one, starting
                // from the solid header rule at headerTop + 45.
                e.Graphics.DrawLine(dashPen, new Point(2 + this.marginLeft, headerTop + 45 + rowHeight * (rowIndex + 1)), new Point((int)pageWidth - 2 + this.marginLeft, headerTop + 45 + rowHeight * (rowIndex + 1)));
                rowIndex++;
            }
            string titleText = "进货单";
            float titleWidth = e.Graphics.MeasureString(titleText, titleFont).Width;
            // The title is drawn at a fixed y of 45, between the shop name and the supplier line,
            // so drawing it after the rows changes nothing.
            e.Graphics.DrawString(titleText, titleFont, black, new PointF(pageWidth / 2f - titleWidth / 2f + (float)this.marginLeft, 45f), stringFormat);
            // Only the last page gets the totals row. It sits in the slot after the last item,
            // since rowIndex has already been advanced. The totals come from buyBox1's allCount
            // and allMoney, not from summing _list. Two solid lines frame it, drawn over the
            // dashed line of the last item.
            if (this.pagecount == this.pageindex)
            {
                e.Graphics.DrawString("合计", bodyFont, black, new PointF((float)(5 + this.marginLeft), (float)(headerTop + 47 + rowHeight * rowIndex)), stringFormat);
                string totalCountText = this.buyBox1.allCount.ToString();
                int totalCountWidth = (int)e.Graphics.MeasureString(totalCountText, bodyFont).Width;
                e.Graphics.DrawString(totalCountText, bodyFont, black, new PointF((float)(100 + this.marginLeft + countHeaderWidth - totalCountWidth), (float)(headerTop + 47 + rowHeight * rowIndex)), stringFormat);
                string totalAmountText = this.buyBox1.allMoney.ToString();
                int totalAmountWidth = (int)e.Graphics.MeasureString(totalAmountText, bodyFont).Width;
                e.Graphics.DrawString(totalAmountText, bodyFont, black, new PointF((float)(300 + this.marginLeft + amountHeaderWidth - totalAmountWidth), (float)(headerTop + 47 + rowHeight * rowIndex)), stringFormat);
                e.Graphics.DrawLine(solidPen, new Point(2 + this.marginLeft, headerTop + 45 + rowHeight * rowIndex), new Point((int)pageWidth - 2 + this.marginLeft, headerTop + 45 + rowHeight * rowIndex));
                e.Graphics.DrawLine(solidPen, new Point(2 + this.marginLeft, headerTop + 45 + rowHeight * (rowIndex + 1)), new Point((int)pageWidth - 2 + this.marginLeft, headerTop + 45 + rowHeight * (rowIndex + 1)));
            }
            // The footer is anchored to pageHeight, so it stays at the bottom however many rows
            // the page has.
            e.Graphics.DrawImage(this.pictureBox5.Image, new Rectangle(5 + this.marginLeft, (int)pageHeight - 67, 55, 55));
            string scanText1 = "扫一扫关";
            e.Graphics.DrawString(scanText1, bodyFont, black, new PointF((float)(70 + this.marginLeft), (float)((int)pageHeight - 56)), stringFormat);
            string scanText2 = "注公众号";
            e.Graphics.DrawString(scanText2, bodyFont, black, new PointF((float)(70 + this.marginLeft), (float)((int)pageHeight - 41)), stringFormat);
            if (TorvaniaData._SHOPBILL_.shopAddress.Length > 14)
            {
                string addressLine1 = "销售地址：" + TorvaniaData._SHOPBILL_.shopAddress.Substring(0, 14);
                e.Graphics.DrawString(addressLine1, bodyFont, black, new PointF((float)(135 + this.marginLeft), (float)((int)pageHeight - 66)), stringFormat);
                string addressLine2 = TorvaniaData._SHOPBILL_.shopAddress.Substring(14, TorvaniaData._SHOPBILL_.shopAddress.Length - 14);
                e.Graphics.DrawString(addressLine2, bodyFont, black, new PointF((float)(135 + this.marginLeft), (float)((int)pageHeight - 48)), stringFormat);
            }
            else
            {
                string addressText = "销售地址：" + TorvaniaData._SHOPBILL_.shopAddress;
                e.Graphics.DrawString(addressText, bodyFont, black, new PointF((float)(135 + this.marginLeft), (float)((int)pageHeight - 66)), stringFormat);
            }
            string hotlineText = "服务热线：" + TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaData._SHOPBILL_.complaintTel;
            e.Graphics.DrawString(hotlineText, bodyFont, black, new PointF((float)(135 + this.marginLeft), (float)((int)pageHeight - 30)), stringFormat);
            // The page number "index/count" is right-aligned to x 390.
            if (this.pagecount > 0)
            {
                string pageText = this.pageindex.ToString() + "/" + this.pagecount.ToString();
                int pageTextWidth = (int)e.Graphics.MeasureString(pageText, smallFont).Width;
                e.Graphics.DrawString(pageText, smallFont, black, new PointF((float)(390 - pageTextWidth + this.marginLeft), (float)((int)pageHeight - 25)), stringFormat);
            }
            // Advancing pageindex after drawing lets the next PrintPage event draw the next slice.
            // With pagecount 3, calls run with pageindex 1, 2 and 3; the last leaves it at 4 and
            // HasMorePages false.
            this.pageindex++;
            if (this.pageindex <= this.pagecount)
            {
                e.HasMorePages = true;
            }
        }

        private void printPreviewDialog1_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When buyBox1 is taller than panel3, hongBar2 is sized to the panel, given both heights
        /// and shown. Otherwise buyBox1 is moved back to the top and the bar is hidden.
        /// </summary>
        private void buyBox1_Resize(object sender, EventArgs e)
        {
            if (this.buyBox1.Height > this.panel3.Height)
            {
                this.hongBar2.setData(this.panel3.Height, this.buyBox1.Height);
                this.hongBar2.Height = this.panel3.Height;
                this.hongBar2.Show();
                return;
            }
            this.buyBox1.Location = new Point(0, 0);
            this.hongBar2.Hide();
        }

        private void torvaniaBar2_OnSetY(int y)
        {
            // Moves buyBox1 to the y the bar reports. The bar's data is refreshed only when the
            // part of the parent below that offset is taller than buyBox1's height minus 50.
            this.buyBox1.Location = new Point(0, y);
            if (this.buyBox1.Parent.Height - this.buyBox1.Location.Y > this.buyBox1.Height - 50)
            {
                this.hongBar2.setData(this.panel3.Height, this.buyBox1.Height);
            }
        }

        private void sTextBox_suppliercode_Load(object sender, EventArgs e)
        {
        }

        private void label15_Click(object sender, EventArgs e)
        {
        }

        private void panel_menu_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Confirms the current choice in supplierTips1, then moves input on to the goods code box.
        /// </summary>
        private void sTextBox_suppliercode_OnNext()
        {
            this.supplierTips1.doSelect();
            this.sTextBox_goodscode.Focus();
        }

        /// <summary>
        /// Removes the photo at position 0 when imagestr holds more than one. All boxes are hidden
        /// and the remaining entries rebuild imagestr in order and refill boxlist from index 0.
        /// setbox gets each shown box's X plus 70, so the last call is for the last shown box.
        /// "a,b,c" becomes "b,c": boxlist[0] gets b, boxlist[1] gets c, and boxlist[2] stays
        /// hidden.
        /// </summary>
        private void pictureBox7_DoubleClick(object sender, EventArgs e)
        {

            if (this.imagestr.IndexOf(",") > 0)
            {
                for (int i = 0; i < this.boxlist.Count; i++)
                {
                    this.boxlist[i].Hide();
                }
                string[] photos = this.imagestr.Split(new char[]
				{
					','
				});
                List<string> keptPhotos = new List<string>();
                for (int j = 0; j < photos.Length; j++)
                {
                    if (j != 0)
                    {
                        // Index 0 is skipped, so entry 1 starts the new string and each later
                        // entry is appended after a comma.
                        if (j == 1)
                        {
                            this.imagestr = photos[j];
                        }
                        else
                        {
                            this.imagestr = this.imagestr + "," + photos[j];
                        }
                        keptPhotos.Add(photos[j]);
                    }
                }
                for (int k = 0; k < keptPhotos.Count; k++)
                {
                    this.boxlist[k].ImageLocation = keptPhotos[k];
                    this.boxlist[k].Show();
                    this.setbox(this.boxlist[k].Location.X + 70);
                }
                this.imageindex--;
                return;
            }
            // With a single photo, imagestr is emptied, pictureBox7 is hidden and setbox gets its
            // X plus 10. imageindex is decremented in both branches so it keeps counting the
            // photos.
            this.imagestr = "";
            this.pictureBox7.Hide();
            this.setbox(this.pictureBox7.Location.X + 10);
            this.imageindex--;
        }

        /// <summary>
        /// Same rebuild as above, but it removes the entry at position 1, so entry 0 starts the new
        /// string: "a,b,c" becomes "a,c".
        /// </summary>
        private void pictureBox8_DoubleClick(object sender, EventArgs e)
        {
            if (this.imagestr.IndexOf(",") > 0)
            {
                for (int i = 0; i < this.boxlist.Count; i++)
                {
                    this.boxlist[i].Hide();
                }
                string[] photos = this.imagestr.Split(new char[]
				{
					','
				});
                List<string> keptPhotos = new List<string>();
                for (int j = 0; j < photos.Length; j++)
                {
                    if (j != 1)
                    {
                        if (j == 0)
                        {
                            this.imagestr = photos[j];
                        }
                        else
                        {
                            this.imagestr = this.imagestr + "," + photos[j];
                        }
                        keptPhotos.Add(photos[j]);
                    }
                }
                for (int k = 0; k < keptPhotos.Count; k++)
                {
                    this.boxlist[k].ImageLocation = keptPhotos[k];
                    this.boxlist[k].Show();
                    this.setbox(this.boxlist[k].Location.X + 70);
                }
                this.imageindex--;
                return;
            }
            // The single-photo branch is the same in all four double-click handlers: it empties
            // imagestr and hides pictureBox7.
            this.imagestr = "";
            this.pictureBox7.Hide();
            this.setbox(this.pictureBox7.Location.X + 10);
            this.imageindex--;
        }

        /// <summary>
        /// Same rebuild, removing the entry at position 2: "a,b,c" becomes "a,b".
        /// </summary>
        private void pictureBox9_DoubleClick(object sender, EventArgs e)
        {
            if (this.imagestr.IndexOf(",") > 0)
            {
                for (int i = 0; i < this.boxlist.Count; i++)
                {
                    this.boxlist[i].Hide();
                }
                string[] photos = this.imagestr.Split(new char[]
				{
					','
				});
                List<string> keptPhotos = new List<string>();
                for (int j = 0; j < photos.Length; j++)
                {
                    if (j != 2)
                    {
                        if (j == 0)
                        {
                            this.imagestr = photos[j];
                        }
                        else
                        {
                            this.imagestr = this.imagestr + "," + photos[j];
                        }
                        keptPhotos.Add(photos[j]);
                    }
                }
                for (int k = 0; k < keptPhotos.Count; k++)
                {
                    this.boxlist[k].ImageLocation = keptPhotos[k];
                    this.boxlist[k].Show();
                    this.setbox(this.boxlist[k].Location.X + 70);
                }
                this.imageindex--;
                return;
            }
            this.imagestr = "";
            this.pictureBox7.Hide();
            this.setbox(this.pictureBox7.Location.X + 10);
            this.imageindex--;
        }

        /// <summary>
        /// Same rebuild, removing the entry at position 3: "a,b,c,d" becomes "a,b,c". If there are
        /// fewer than four entries, nothing is dropped but imageindex still decreases.
        /// </summary>
        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            if (this.imagestr.IndexOf(",") > 0)
            {
                for (int i = 0; i < this.boxlist.Count; i++)
                {
                    this.boxlist[i].Hide();
                }
                string[] photos = this.imagestr.Split(new char[]
				{
					','
				});
                List<string> keptPhotos = new List<string>();
                for (int j = 0; j < photos.Length; j++)
                {
                    if (j != 3)
                    {
                        if (j == 0)
                        {
                            this.imagestr = photos[j];
                        }
                        else
                        {
                            this.imagestr = this.imagestr + "," + photos[j];
                        }
                        keptPhotos.Add(photos[j]);
                    }
                }
                for (int k = 0; k < keptPhotos.Count; k++)
                {
                    this.boxlist[k].ImageLocation = keptPhotos[k];
                    this.boxlist[k].Show();
                    this.setbox(this.boxlist[k].Location.X + 70);
                }
                this.imageindex--;
                return;
            }
            this.imagestr = "";
            this.pictureBox7.Hide();
            this.setbox(this.pictureBox7.Location.X + 10);
            this.imageindex--;
        }

        private void pictureBox8_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is released only on an explicit dispose, then
            // the base Form disposes its own resources.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

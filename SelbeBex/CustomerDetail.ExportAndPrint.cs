/*
 * Adds order-list handling to CustomerDetail: showList turns a list of OrderInfo into a DataTable
 * for custDetailList1, and the resize and location handlers keep the torvaniaBar2 scroll bar and
 * incremental loading in step with the list's size and position. One click handler asks the server
 * for an Excel export of the current filters and saves it to a chosen file; another prints
 * orderlist on A4 pages. Printing is driven by the form fields pagecount and pageindex:
 * label17_Click sets them, and each PrintPage event rebuilds the list with a grand-total row,
 * draws one page through A4Bill and advances pageindex. drawTxt draws one table cell at a time and
 * moves the shared x_begin column offset right, so each row must start with x_begin reset to 0.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using TorvaniaDB;
using SelriLio;
using System.Drawing.Printing;
using JallaVia;
namespace SelbeBex
{
    public partial class CustomerDetail : Form
    {
        /// <summary>
        /// Rebuilds the list's table from scratch, and a null list clears it. Columns come from an
        /// empty OrderInfo, and entries with a null or empty Order_number are left out, so the
        /// table can have fewer rows than _list.
        /// </summary>
        private void showList(List<OrderInfo> _list)
        {
            if (_list == null) {
                custDetailList1.setData(null);
            } else {
                DataTable cktable = QTool.MakeTable(new OrderInfo());
                for (int i = 0; i < _list.Count; i++) {
                    if (string.IsNullOrEmpty(_list[i].Order_number)) {
                        continue;
                    }
                    cktable.Rows.Add(QTool.EntityTable(cktable, _list[i]));
                }
                custDetailList1.setData(cktable);
            }
        }

        /// <summary>
        /// Shows torvaniaBar2 beside panel2 only when the list is taller than the visible panel,
        /// passing both heights so the bar can size itself; otherwise the list is moved back to the
        /// top and the bar is hidden. A panel height under 10 makes the handler do nothing.
        /// </summary>
        private void custDetailList1_Resize(object sender, EventArgs e)
        {
            if(panel2.Height<10){
                return;
            }
            this.torvaniaBar2.Location = new Point(panel1.Width - 17, 111);
            this.torvaniaBar2.Height = panel2.Height;
            if (custDetailList1.Height > panel2.Height) {
                torvaniaBar2.setData(panel2.Height, custDetailList1.Height);
                this.torvaniaBar2.Height = panel2.Height;
                this.torvaniaBar2.Show();
            }
            else
            {
                this.custDetailList1.Location = new Point(0,0);//这里解决拉大父对象后custDetailList1和实际偏离，原因可能和process有关
                torvaniaBar2.Hide();
            }
        }

        /// <summary>
        /// Export works online only (LoginMode 1). The session goes in the headers and the search
        /// filters go as GET parameters: both dates as yyyyMMdd, the keyword text and the selected
        /// order type id. Nothing is sent if the save dialog is cancelled.
        /// </summary>
        private void label15_Click(object sender, EventArgs e)
        {
            if (TorvaniaData.LoginMode != 1) {
                TorvaniaData.ShowBox("仅支持在线导出");
                return;
            }
            Hashtable _header = new Hashtable();
            _header.Add("userId", TorvaniaData.LoginID);
            _header.Add("sessionId", TorvaniaData.SessionId);
            _header.Add("sessionType", "1");
            List<FormItemModel> _paramlist = new List<FormItemModel>();


            FormItemModel _FormItemModel = new FormItemModel();
            _FormItemModel.Key = "shopId";
            _FormItemModel.Value = TorvaniaData.ShopId.ToString();
            _paramlist.Add(_FormItemModel);

            FormItemModel mm = new FormItemModel();
            mm.Key = "timeBegin";
            mm.Value = dateTimePickerbegindate.Value.ToString("yyyyMMdd");
            _paramlist.Add(mm);
            FormItemModel mm1 = new FormItemModel();
            mm1.Key = "timeEnd";
            mm1.Value = dateTimePickerenddate.Value.ToString("yyyyMMdd");
            _paramlist.Add(mm1);
            FormItemModel mm2 = new FormItemModel();
            mm2.Key = "keywords";
            mm2.Value = sTextBox_keyword.HTxt;
            _paramlist.Add(mm2);
            FormItemModel mm3 = new FormItemModel();
            mm3.Key = "orderType";
            mm3.Value = dTextBox1.ValueID.ToString();
            _paramlist.Add(mm3);
            string _filename = "";
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel文件(*.xls)|*.xls";
            sfd.FileName = "客户单";
            sfd.AddExtension = true;

            if (sfd.ShowDialog() == DialogResult.OK)
            {

                _filename = sfd.FileName;
                // The response is written to the chosen path, and the message box reports only the
                // boolean result.
                bool _isok = TorvaniaData.HttpDownload(TorvaniaData.RootURL + "/api/shopReport/listCustomerOrderExcel", _paramlist, _filename, "GET", _header);
                TorvaniaData.ShowBox(_isok ? "完成" : "导出失败");
            }
        }


        private void label17_Click(object sender, EventArgs e)
        {
            int _pagesize = 30;

            // The first page holds _pagesize rows and each later page holds pagesize rows. With
            // both at 30, 65 orders plus the total row give Ceiling(36/30) + 1 = 3 pages.
            pagecount = (int)Math.Ceiling((orderlist.Count + 1 - _pagesize) / (float)pagesize) + 1;
            pageindex = 1;
            // Print raises PrintPage once per page. pageindex must start at 1 because A4Bill reads
            // it to choose the rows and advances it after each page.
            print_rebill.Print();
        }

        /// <summary>
        /// Runs once per printed page, so the total row is rebuilt each time from orderlist rather
        /// than kept. It is marked only by its Order_number text, which A4Bill checks to draw it as
        /// a totals line. Its four money fields hold the sums over every order; for example,
        /// Pay_money values of 100 and 250 give 350.
        /// </summary>
        private void print_rebill_PrintPage(object sender, PrintPageEventArgs e)
        {
            List<OrderInfo> _elist = new List<OrderInfo>();
            _elist.AddRange(orderlist);
            OrderInfo _t = new OrderInfo();
            _t.Order_number = "总合计";
            for (int i = 0; i < orderlist.Count; i++)
            {
                _t.Pre_owe_money += orderlist[i].Pre_owe_money;
                _t.Owe_money += orderlist[i].Owe_money;
                _t.Pay_money += orderlist[i].Pay_money;
                _t.All_owe_money += orderlist[i].All_owe_money;

            }
            _elist.Add(_t);
            A4Bill(e, _elist);
        }

        /// <summary>
        /// Draws one page: title, subtitle, header row, then the slice of _itemlist for pageindex,
        /// the borders and the page number. If pageindex has passed pagecount, nothing is drawn and
        /// HasMorePages stays false, which ends the job.
        /// </summary>
        void A4Bill(PrintPageEventArgs e, List<OrderInfo> _itemlist)
        {
            if (pagecount < pageindex)
            {
                return;
            }

            print_rebill.DefaultPageSettings.PaperSize = new PaperSize("A4", 826, 1164);
            print_rebill.DefaultPageSettings.Margins.Left = 2;

            // PaperSize is in hundredths of an inch, so these hold the page width and height (826
            // and 1164) in those units.
            float dpi_x = print_rebill.DefaultPageSettings.PaperSize.Width;
            float dpi_y = print_rebill.DefaultPageSettings.PaperSize.Height;
            Brush brush = Brushes.Black;
            Pen pen = new Pen(brush);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            Pen pen2 = new Pen(brush);
            StringFormat strformat = new StringFormat();
            Font font1 = new Font("微软雅黑", 14f, FontStyle.Bold);
            Font font1b2 = new Font("微软雅黑", 12f, FontStyle.Bold);
            Font font2 = new Font("微软雅黑", 10f, FontStyle.Bold);
            Font font3 = new Font("微软雅黑", 8f, FontStyle.Bold);

            Font font3b = new Font("微软雅黑", 6f, FontStyle.Bold);

            //标题
            e.Graphics.DrawLine(pen2, new Point(3 + marginLeft, 10), new Point((int)dpi_x - 24 - marginLeft, 10));
            string _name1 = mtitle;
            float _name1len = e.Graphics.MeasureString(_name1, font1).Width;
            // Centres the title across the full paper width, then shifts it by marginLeft like
            // every other drawing call.
            float _name1x = (dpi_x - _name1len) / 2;
            e.Graphics.DrawString(_name1, font1, brush, new PointF(_name1x + marginLeft, 10f), strformat);

            string _name2 = msubtitle;
            float _name2len = e.Graphics.MeasureString(_name2, font2).Width;
            float _name2x = (dpi_x - _name2len) / 2;
            e.Graphics.DrawString(_name2, font2, brush, new PointF(_name2x + marginLeft, 50f), strformat);

            int _headeri = 70;
            //表头
            x_begin = 0f;


            // Header cells use row 0. The ten column widths are fractions of 826 and add up to
            // 0.95, so the last column ends about 785 units in from marginLeft.
            drawTxt(e, 0, 0.06f, "序号", 0, 0);
            drawTxt(e, 0, 0.18f, "单号", 0, 0);
            drawTxt(e, 0, 0.16f, "客户名称", 0, 0);
            drawTxt(e, 0, 0.08f, "单据类别", 0, 0);

            drawTxt(e, 0, 0.07f, "前欠金额", 0, 0);
            drawTxt(e, 0, 0.07f, "本欠金额", 0, 0);
            drawTxt(e, 0, 0.07f, "实收金额", 0, 0);
            drawTxt(e, 0, 0.07f, "总欠金额", 0, 0);
            drawTxt(e, 0, 0.07f, "开单人", 0, 1);
            drawTxt(e, 0, 0.12f, "时间", 0, 0);


            e.Graphics.DrawLine(pen2, new Point(2 + marginLeft, _headeri + 11), new Point((int)dpi_x - 24 - marginLeft, _headeri + 11));
            e.Graphics.DrawLine(pen2, new Point(2 + marginLeft, _headeri + 11 + 34), new Point((int)dpi_x - 24 - marginLeft, _headeri + 11 + 34));
            int _leave = 27;
            int _pagesize = pagesize;
            // Rows shown run from (pageindex-1)·pagesize up to but not including
            // pageindex·pagesize, capped at the list length; with pagesize 30, page 2 shows
            // indexes 30 to 59.
            int showbegini = (pageindex - 1) * _pagesize;
            int showendi = pageindex * _pagesize;
            if (showendi > _itemlist.Count) { showendi = _itemlist.Count; }


            // _j is the row slot on this page, with the header at 0. It rises only for order rows,
            // so the total row takes the slot right after the last order.
            int _j = 1;
            float _maxendy = 0f;
            for (int i = showbegini; i < showendi; i++)
            {
                x_begin = 0f;

                // The total row fills only the first eight columns and draws a solid line under
                // itself (isline 2), where order rows get a dashed one from the time column.
                if (_itemlist[i].Order_number == "总合计")
                {
                    drawTxt(e, _j, 0.06f, "", 0, 0);
                    drawTxt(e, _j, 0.18f, _itemlist[i].Order_number, 0, 0);
                    drawTxt(e, _j, 0.16f, "", 0, 0);
                    drawTxt(e, _j, 0.08f, "", 0, 0);
                    drawTxt(e, _j, 0.07f, _itemlist[i].Pre_owe_money.ToString(), 0, 1);
                    drawTxt(e, _j, 0.07f, _itemlist[i].Owe_money.ToString(), 0, 1);
                    drawTxt(e, _j, 0.07f, _itemlist[i].Pay_money.ToString(), 0, 1);
                    drawTxt(e, _j, 0.07f, _itemlist[i].All_owe_money.ToString(), 2, 1);


                }
                else
                {

                    // The serial number uses the list index, so numbering continues across pages
                    // instead of restarting at 1.
                    drawTxt(e, _j, 0.06f, (i + 1).ToString(), 0, 0);
                    drawTxt(e, _j, 0.18f, _itemlist[i].Order_number, 0, 0);
                    drawTxt(e, _j, 0.16f, _itemlist[i].Customer_name, 0, 0);
                    // Bill types 1 and 2 get their own labels; any other value prints the default
                    // label.
                    int _billtype = _itemlist[i].Bill_type;
                    string _billtypename = "销售单";
                    if (_billtype == 1)
                    {
                        _billtypename = "借款单";
                    }
                    else if (_billtype == 2)
                    {
                        _billtypename = "还款单";
                    }
                    drawTxt(e, _j, 0.08f, _billtypename, 0, 0);
                    drawTxt(e, _j, 0.07f, _itemlist[i].Pre_owe_money.ToString(), 0, 1);
                    drawTxt(e, _j, 0.07f, _itemlist[i].Owe_money.ToString(), 0, 1);
                    drawTxt(e, _j, 0.07f, _itemlist[i].Pay_money.ToString(), 0, 1);
                    drawTxt(e, _j, 0.07f, _itemlist[i].All_owe_money.ToString(), 0, 1);
                    drawTxt(e, _j, 0.07f, _itemlist[i].Opman, 0, 1);
                    // Rtime needs at least 10 characters; only its first 10 are printed.
                    drawTxt(e, _j, 0.12f, _itemlist[i].Rtime.Substring(0, 10), 1, 1);

                    _j++;
                }
            }
            // Side borders run from the title line down to the bottom of the last drawn row, at 78
            // + 34·slot. With 5 orders on the final page, _j ends at 6, and the extra slot for the
            // total row gives 7·34 + 78 = 316; other pages stop at _j·34 + 78.
            if (pagecount == pageindex)
            {
                e.Graphics.DrawLine(pen2, new Point(2 + marginLeft, 10), new Point(2 + marginLeft, (_j + 1) * 34 + 31 + 47));
                e.Graphics.DrawLine(pen2, new Point((int)dpi_x - 24 - marginLeft, 10), new Point((int)dpi_x - 24 - marginLeft, (_j + 1) * 34 + 31 + 47));

            }
            else
            {
                e.Graphics.DrawLine(pen2, new Point(2 + marginLeft, 10), new Point(2 + marginLeft, (_j) * 34 + 31 + 47));
                e.Graphics.DrawLine(pen2, new Point((int)dpi_x - 24 - marginLeft, 10), new Point((int)dpi_x - 24 - marginLeft, (_j) * 34 + 31 + 47));
            }



            string _footerL = TorvaniaData._SHOPBILL_.shopAddress;
            string _footerR = "服务热线：" + TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaData._SHOPBILL_.complaintTel;

            // The page number is right-aligned so its right edge sits at x = 770 + marginLeft, 40
            // units above the bottom of the paper.
            if (pagecount > 0)
            {
                string _pagestr = pageindex.ToString() + "/" + pagecount.ToString();
                int _pagestrlen = (int)e.Graphics.MeasureString(_pagestr, font3).Width;
                e.Graphics.DrawString(_pagestr, font3, brush, new PointF(770 - _pagestrlen + marginLeft, dpi_y - 40), strformat);
            }

            // pageindex is advanced here rather than in the caller, so the next PrintPage event
            // draws the next slice. HasMorePages stays false on the last page.
            pageindex = pageindex + 1;
            if (pageindex <= pagecount)
            {
                e.HasMorePages = true;
            }

        }
        /// <summary>
        /// Draws one cell in row _index (0 is the header), starting at the shared x_begin fraction,
        /// then moves x_begin past it by widthp. Rows are 34 high from y = 78, and text is centred
        /// vertically in them. zside -1 left-aligns with 2 units of padding, 0 centres and 1
        /// right-aligns; any other value draws no text but still advances the column. isline 1 adds
        /// a dashed full-width line along the row's bottom edge, and 2 adds a solid one.
        /// </summary>
        void drawTxt(PrintPageEventArgs e, int _index, float widthp, string txt, int isline, int zside)
        {
            int _lineheadert = 78;//明细表格上边界

            Color _color1 = Color.Black;
            Pen p1 = new Pen(_color1, 0.3f);//边框线的样式及宽度
            Font _font1 = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float _strwidth = e.Graphics.MeasureString(txt, _font1).Width;
            float _strheight = e.Graphics.MeasureString(txt, _font1).Height;
            int dpi_x = 826;
            if (zside == -1)
            {
                e.Graphics.DrawString(txt, _font1, new SolidBrush(_color1), new PointF(marginLeft + x_begin * dpi_x + 2f, _lineheadert + 34 * _index + (34 - _strheight) / 2));
            }
            if (zside == 0)
            {
                // Example: widthp 0.18 gives (int)(826 × 0.18) = 148; text 60 wide leaves 88, so
                // the text starts 44 into the column. The integer division drops any half unit.
                int _thiswidth = (int)(dpi_x * widthp);//宽度
                int _cha = _thiswidth - (int)_strwidth;//差值
                e.Graphics.DrawString(txt, _font1, new SolidBrush(_color1), new PointF(marginLeft + _cha / 2 + x_begin * dpi_x, _lineheadert + 34 * _index + (34 - _strheight) / 2));
            }
            if (zside == 1)
            {
                // The column's right edge is (x_begin + widthp) × 826, and the text ends exactly
                // on it.
                e.Graphics.DrawString(txt, _font1, new SolidBrush(_color1), new PointF(marginLeft + (x_begin + widthp) * dpi_x - _strwidth, _lineheadert + 34 * _index + (34 - _strheight) / 2));
            }
            x_begin = x_begin + widthp;
            Brush brush = Brushes.Black;
            Pen pen = new Pen(brush);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            if (isline == 1)
            {
                e.Graphics.DrawLine(pen, marginLeft + 2, (_lineheadert + (_index + 1) * 34), dpi_x - marginLeft - 24, (_lineheadert + (_index + 1) * 34));
            }
            if (isline == 2)
            {
                Brush brush2 = Brushes.Black;
                Pen pen2 = new Pen(brush2);
                e.Graphics.DrawLine(pen2, marginLeft + 2, (_lineheadert + (_index + 1) * 34), dpi_x - marginLeft - 24, (_lineheadert + (_index + 1) * 34));
            }
        }

        private void panel2_LocationChanged(object sender, EventArgs e)
        {

        }

        private void custDetailList1_LocationChanged(object sender, EventArgs e)
        {
            // Nothing loads while the whole list fits inside its parent, since it cannot scroll
            // then.
            if (custDetailList1.Height < custDetailList1.Parent.Height)
            {
                return;
            }
            // When the list's bottom edge comes within 20 of the parent's bottom edge, the next
            // batch of data is loaded once the move is done (a height set while the list is being
            // moved is put back when the move ends).
            if ((custDetailList1.Height + custDetailList1.Location.Y - custDetailList1.Parent.Height) < 20)
            {
                // Example: height 1000, parent height 400 and Y of -590 give 1000 - 590 - 400 =
                // 10, which is under 20, so loadWebData is queued.
                BeginInvoke(new Action(loadWebData));
            }
        }
    }
}

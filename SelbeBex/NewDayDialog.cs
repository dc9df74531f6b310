using SelriLio;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SelbeBex
{
    public class NewDayDialog : Form
    {
        private List<DayBigBox> boxlist = new List<DayBigBox>();

        private List<List<WebJieGoodsInfo>> _day_list = new List<List<WebJieGoodsInfo>>();

        private List<WebJieGoodsInfo> _mlist = new List<WebJieGoodsInfo>();

        private string timebegin = "";

        private string timeend = "";

        private string mtitle = "";

        private string msubtitle = "";

        private string mtimetitle = "";

        private List<List<WebFeeDetail>> incomelist = new List<List<WebFeeDetail>>();

        private List<List<WebFeeDetail>> expan_list = new List<List<WebFeeDetail>>();

        private List<List<WebFeeDetail>> supplier_list = new List<List<WebFeeDetail>>();

        private List<List<WebFeeDetail>> wei_list = new List<List<WebFeeDetail>>();

        private WebshopStatistics info1 = new WebshopStatistics();

        private WebsupplierStatistics info2 = new WebsupplierStatistics();

        private WebshopCash info3 = new WebshopCash();

        private WebincomeAndExpenses info4 = new WebincomeAndExpenses();

        private WebshopManage info5 = new WebshopManage();

        private int marginLeft = 35;

        private int pagecount = 0;

        private int pagesize = 18;

        private int pageindex = 0;

        private float x_begin = 0f;

        private IContainer components = null;

        private Point m_mousePos;

        private bool m_isMouseDown;

        private ValnoVia.TorvaniaBar torvaniaBar1;

        private ValnoVia.PButton pButton5;

        private ValnoVia.PButton pButton4;

        private ValnoVia.PButton pButton1;

        private ValnoVia.PButton pButton2;

        private PrintDocument print_rebill;

        private Panel panel2;

        private Panel panel1;

        private Panel panel_top;

        private Button bt_close;
        public NewDayDialog()
        {
            this.InitializeComponent();
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Records the cursor in screen coordinates, because the form has no border to drag.
        /// </summary>
        private void panel_top_MouseDown(object sender, MouseEventArgs e)
        {
            this.m_mousePos = Cursor.Position;
            this.m_isMouseDown = true;
        }

        private void panel_top_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.m_isMouseDown)
            {
                Point point = Cursor.Position;
                // Moves the form by the cursor movement since the last event, then stores the new
                // position so that each step adds only the new movement.
                point = new Point(base.Location.X + (point.X - this.m_mousePos.X), base.Location.Y + (point.Y - this.m_mousePos.Y));
                base.Location = point;
                this.m_mousePos = Cursor.Position;
            }
        }

        private void panel_top_MouseUp(object sender, MouseEventArgs e)
        {
            this.m_isMouseDown = false;
            base.Focus();
        }

        public void setList(List<List<WebJieGoodsInfo>> _list, string title, string subtitle, string _timebegin, string _timeend, string _timetxt)
        {
            this.timeend = _timeend;
            this.timebegin = _timebegin;
            this.mtitle = title;
            this.msubtitle = subtitle;
            // The time text is wrapped in parentheses once here, and printed as it stands.
            this.mtimetitle = "(" + _timetxt + ")";
            this._day_list = _list;
        }

        public void setFeeList(List<List<WebFeeDetail>> _incomelist, List<List<WebFeeDetail>> _expan_list, List<List<WebFeeDetail>> _supplier_list, List<List<WebFeeDetail>> _wei_list)
        {
            this.incomelist = _incomelist;
            this.expan_list = _expan_list;
            this.supplier_list = _supplier_list;
            this.wei_list = _wei_list;
        }

        /// <summary>
        /// The pages the longest of the four fee tables needs, at pagesize rows a page.
        /// </summary>
        private int getFeePageCount()
        {
            int feeCount = Math.Max(Math.Max(this.getFeeListCount(this.supplier_list), this.getFeeListCount(this.wei_list)), Math.Max(this.getFeeListCount(this.incomelist), this.getFeeListCount(this.expan_list)));
            return (int)Math.Ceiling((float)feeCount / (float)this.pagesize);
        }

        /// <summary>
        /// Counts the rows getFeeLis produces: 2 per group plus its entries.
        /// </summary>
        private int getFeeListCount(List<List<WebFeeDetail>> _list)
        {
            int rowCount = 0;
            for (int i = 0; i < _list.Count; i++)
            {
                rowCount += 2;
                for (int j = 0; j < _list[i].Count; j++)
                {
                    rowCount++;
                }
            }
            return rowCount;
        }

        public void setTotalData(WebshopStatistics _info1, WebsupplierStatistics _info2, WebshopCash _info3, WebincomeAndExpenses _info4, WebshopManage _info5)
        {
            this.info1 = _info1;
            this.info2 = _info2;
            this.info3 = _info3;
            this.info4 = _info4;
            this.info5 = _info5;
        }

        public void doShowBox()
        {
            this.doTurnList();
            int listCount = this.getListCount(this._day_list);
            // Below 18 rows the report is one page; otherwise the pages are ceil(rows / 18). For
            // 19 rows, ceil(19/18) = 2 boxes. Exactly 18 rows also gives 1, through the ceiling.
            if (listCount < 18)
            {
                this.pagecount = 1;
            }
            else
            {
                // The float division and ceiling round a partial last page up to a whole page.
                this.pagecount = (int)Math.Ceiling((float)listCount / (float)this.pagesize);
            }
            // A fee table longer than the goods table adds pages of its own.
            this.pagecount = Math.Max(this.pagecount, this.getFeePageCount());
            // One DayBigBox per page, stacked top to bottom. Growing panel1 fires panel1_Resize,
            // which shows or hides the scroll bar.
            for (int i = 0; i < this.pagecount; i++)
            {
                DayBigBox dayBigBox = new DayBigBox();
                dayBigBox.Location = new Point(0, i * dayBigBox.Height);
                dayBigBox.Width = this.panel1.Width;
                dayBigBox.setPage(i + 1, this.pagecount);
                this.panel1.Controls.Add(dayBigBox);
                this.panel1.Height = this.panel1.Height + dayBigBox.Height;
                dayBigBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                dayBigBox.setTotalData(this.info1, this.info2, this.info3, this.info4, this.info5);
                dayBigBox.setList(this._day_list, TorvaniaDB.TorvaniaData._SHOPBILL_.coName, TorvaniaDB.TorvaniaData.ShopName + "日报表", this.timebegin, this.timeend, this.mtimetitle, i);
                dayBigBox.setFeeList(this.incomelist, this.expan_list, this.supplier_list, this.wei_list, i);
                this.boxlist.Add(dayBigBox);
            }
        }

        /// <summary>
        /// Builds one table per group, skipping entries whose name is empty. A null list leaves the
        /// box unchanged.
        /// </summary>
        private void showFeeList(List<List<WebFeeDetail>> _list, ValnoVia.DaySheetBox _box)
        {
            if (_list != null)
            {
                DataTable[] tables = new DataTable[_list.Count];
                for (int i = 0; i < _list.Count; i++)
                {
                    DataTable dataTable = QTool.MakeTable(new WebFeeDetail());
                    for (int j = 0; j < _list[i].Count; j++)
                    {
                        if (!string.IsNullOrEmpty(_list[i][j].name))
                        {
                            dataTable.Rows.Add(QTool.EntityTable(dataTable, _list[i][j]));
                        }
                    }
                    tables[i] = dataTable;
                }
                _box.setData(tables);
            }
        }

        /// <summary>
        /// Flattens the grouped goods into printable rows. Each supplier group becomes a header row
        /// (supplierId "-1"), then a "_标题_" column-title row, then its items. Every inner list must
        /// hold at least one item, because [0] is read for the supplier name. The row count equals
        /// what getListCount returns.
        /// </summary>
        private void doTurnList()
        {
            this._mlist.Clear();
            for (int i = 0; i < this._day_list.Count; i++)
            {
                WebJieGoodsInfo headerRow = new WebJieGoodsInfo();
                headerRow.supplierName = this._day_list[i][0].supplierName;
                headerRow.supplierId = "-1";
                this._mlist.Add(headerRow);
                WebJieGoodsInfo titleRow = new WebJieGoodsInfo();
                titleRow.supplierName = "_标题_";
                this._mlist.Add(titleRow);
                for (int j = 0; j < this._day_list[i].Count; j++)
                {
                    this._mlist.Add(this._day_list[i][j]);
                }
            }
        }

        private void daySheet1_Resize(object sender, EventArgs e)
        {
        }

        private void doMouseWheel_2(object sender, MouseEventArgs e)
        {
            this.torvaniaBar1.setDelta(e.Delta);
        }

        private void torvaniaBar1_OnSetY(int y)
        {
            // Centres the page column and leaves 20 units for the scroll bar. The bar is refreshed
            // when the content's bottom comes near the view.
            this.panel1.Location = new Point((this.panel2.Width - 20 - this.panel1.Width) / 2, y);
            if (this.panel1.Parent.Height - this.panel1.Location.Y > this.panel1.Height - 50)
            {
                this.torvaniaBar1.setData(this.panel2.Height, this.panel1.Height);
            }
        }

        private void DayDialog_Load(object sender, EventArgs e)
        {
            this.panel1.MouseWheel += doMouseWheel_2;
        }

        private void pButton1_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void pButton2_Click(object sender, EventArgs e)
        {
            // The Excel file is made by the server, so it is only offered when logged in online
            // (LoginMode 1). The session values go in the request headers table, and the shop and
            // the time range go in as form items.
            if (TorvaniaDB.TorvaniaData.LoginMode == 1)
            {
                Hashtable hashtable = new Hashtable();
                hashtable.Add("userId", TorvaniaDB.TorvaniaData.LoginID);
                hashtable.Add("sessionId", TorvaniaDB.TorvaniaData.SessionId);
                hashtable.Add("sessionType", "1");
                List<FormItemModel> formItems = new List<FormItemModel>();
                FormItemModel shopItem = new FormItemModel
                {
                    Key = "shopId",
                    Value = TorvaniaDB.TorvaniaData.ShopId.ToString()
                };
                formItems.Add(shopItem);
                FormItemModel beginItem = new FormItemModel
                {
                    Key = "timeBegin",
                    Value = this.timebegin
                };
                formItems.Add(beginItem);
                FormItemModel endItem = new FormItemModel
                {
                    Key = "timeEnd",
                    Value = this.timeend
                };
                formItems.Add(endItem);
                string filePath = "";
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Excel文件(*.xls)|*.xls";
                saveFileDialog.FileName = this.timebegin + "-" + this.timeend + "日报表";
                saveFileDialog.AddExtension = true;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    filePath = saveFileDialog.FileName;
                    bool saved = TorvaniaDB.TorvaniaData.HttpDownload(TorvaniaDB.TorvaniaData.RootURL + "/api/shopReport/getShopReportExcel", formItems, filePath, "GET", hashtable);
                    TorvaniaDB.TorvaniaData.ShowBox(saved ? "完成" : "导出失败");
                }
            }
            else
            {
                TorvaniaDB.TorvaniaData.ShowBox("只支持在线模式导出");
            }
        }

        /// <summary>
        /// Counts the rows doTurnList produces: 2 per group plus its items. Groups of 5 and 10 give
        /// 2+5 + 2+10 = 19 rows.
        /// </summary>
        private int getListCount(List<List<WebJieGoodsInfo>> _list)
        {
            int rowCount = 0;
            for (int i = 0; i < _list.Count; i++)
            {
                rowCount += 2;
                for (int j = 0; j < _list[i].Count; j++)
                {
                    rowCount++;
                }
            }
            return rowCount;
        }

        private void pButton5_Click(object sender, EventArgs e)
        {
            this.doTurnList();
            int listCount = this.getListCount(this._day_list);
            // Print uses the same paging rule as doShowBox. pageindex restarts at 1 so that A4Bill
            // begins from the first slice on every print.
            if (listCount <= 18)
            {
                this.pagecount = 1;
            }
            else
            {
                this.pagecount = (int)Math.Ceiling((float)listCount / (float)this.pagesize);
            }
            // A fee table longer than the goods table adds pages of its own.
            this.pagecount = Math.Max(this.pagecount, this.getFeePageCount());
            this.pageindex = 1;
            this.print_rebill.Print();
        }

        private void print_rebill_PrintPage(object sender, PrintPageEventArgs e)
        {
            this.A4Bill(e);
        }

        private void A4Bill(PrintPageEventArgs e)
        {
            if (this.pagecount >= this.pageindex)
            {
                // Translate first, then rotate by -90 degrees, so that each point (x, y) of the
                // landscape drawing lands at (y, 1164 - x) on the portrait page. The drawing is
                // laid out 1164 wide by 826 high.
                e.Graphics.TranslateTransform(0f, 1164f);
                e.Graphics.RotateTransform(-90f);
                // The size is in hundredths of an inch, so 1164 by 826 is about 11.64 by 8.26
                // inches, the A4 size turned on its side. The settings are changed while a page is
                // already printing, and the current page's settings were fixed when the event was
                // raised.
                this.print_rebill.DefaultPageSettings.PaperSize = new PaperSize("A4", 1164, 826);
                this.print_rebill.DefaultPageSettings.Margins.Left = 2;
                // Usable drawing width and height: 1164 - 20 = 1144, and 826 - 20 = 806. The
                // footer rule and footer text are placed from pageHeight (806), and 0.62 of pageWidth (1144)
                // gives the goods table's right edge.
                float pageWidth = (float)(this.print_rebill.DefaultPageSettings.PaperSize.Width - 20);
                float pageHeight = (float)(this.print_rebill.DefaultPageSettings.PaperSize.Height - 20);
                Brush brush = Brushes.Black;
                Pen dashPen = new Pen(brush);
                dashPen.DashStyle = DashStyle.Dash;
                Pen solidPen = new Pen(brush);
                StringFormat stringFormat = new StringFormat();
                Font titleFont = new Font("微软雅黑", 14f, FontStyle.Bold);
                Font mediumFont = new Font("微软雅黑", 12f, FontStyle.Bold);
                Font textFont = new Font("微软雅黑", 10f, FontStyle.Bold);
                Font pageNumberFont = new Font("微软雅黑", 8f, FontStyle.Bold);
                new Font("微软雅黑", 6f, FontStyle.Bold);
                string titleText = this.mtitle;
                float titleWidth = e.Graphics.MeasureString(titleText, titleFont).Width;
                float titleLeft = (pageWidth - titleWidth) / 2f;
                e.Graphics.DrawString(titleText, titleFont, brush, new PointF(titleLeft + (float)this.marginLeft, 10f), stringFormat);
                string subtitleText = this.msubtitle;
                float subtitleWidth = e.Graphics.MeasureString(subtitleText, textFont).Width;
                float subtitleLeft = (pageWidth - subtitleWidth) / 2f;
                e.Graphics.DrawString(subtitleText, textFont, brush, new PointF(subtitleLeft + (float)this.marginLeft, 40f), stringFormat);
                string timeText = this.mtimetitle;
                float timeWidth = e.Graphics.MeasureString(timeText, textFont).Width;
                float timeLeft = (pageWidth - timeWidth) / 2f;
                e.Graphics.DrawString(timeText, textFont, brush, new PointF(timeLeft + (float)this.marginLeft, 70f), stringFormat);
                // The summary block is drawn for every page index below 1000. The drawTxt helpers
                // move the table up to y = 95 only when the index is above 1000.
                if (this.pageindex < 1000)
                {
                    // x_begin is shared state, and each drawTxt call moves it right by its width.
                    // It must be reset to 0 before each row, or that row continues from where the
                    // last one ended.
                    this.x_begin = 0f;
                    // Each summary row is five label/value pairs of 0.07 + 0.13 = 0.20 of 1164, so
                    // the five pairs fill the full width.
                    this.drawTxt_Title(e, 0, 0.07f, "投入资金：", 0, -2);
                    this.drawTxt_Title(e, 0, 0.13f, this.info1.investMoney, 0, -1);
                    this.drawTxt_Title(e, 0, 0.07f, "授信额度：", 0, -2);
                    this.drawTxt_Title(e, 0, 0.13f, this.info1.creditLimit, 0, -1);
                    this.drawTxt_Title(e, 0, 0.07f, "前欠金额：", 0, -2);
                    this.drawTxt_Title(e, 0, 0.13f, this.info1.preArrears, 0, -1);
                    this.drawTxt_Title(e, 0, 0.07f, "本欠金额：", 0, -2);
                    this.drawTxt_Title(e, 0, 0.13f, this.info1.currentArrears, 0, -1);
                    this.drawTxt_Title(e, 0, 0.07f, "总欠金额：", 0, -2);
                    this.drawTxt_Title(e, 0, 0.13f, this.info1.totalArrears, 0, -1);
                    this.x_begin = 0f;
                    this.drawTxt_Title(e, 1, 0.07f, "销售金额：", 0, -2);
                    this.drawTxt_Title(e, 1, 0.13f, this.info2.saleMoney, 0, -1);
                    this.drawTxt_Title(e, 1, 0.07f, "供应商费用：", 0, -2);
                    this.drawTxt_Title(e, 1, 0.13f, this.info2.outlayMoney, 0, -1);
                    this.drawTxt_Title(e, 1, 0.07f, "供应商尾数：", 0, -2);
                    this.drawTxt_Title(e, 1, 0.13f, this.info2.mantissaMoney, 0, -1);
                    this.drawTxt_Title(e, 1, 0.07f, "服务费：", 0, -2);
                    this.drawTxt_Title(e, 1, 0.13f, this.info2.commission, 0, -1);
                    this.drawTxt_Title(e, 1, 0.07f, "供应商实存：", 0, -2);
                    this.drawTxt_Title(e, 1, 0.13f, this.info2.supplierMoney, 0, -1);
                    this.x_begin = 0f;
                    this.drawTxt_Title(e, 2, 0.07f, "实收金额：", 0, -2);
                    this.drawTxt_Title(e, 2, 0.13f, this.info3.receiptMoney, 0, -1);
                    this.drawTxt_Title(e, 2, 0.07f, "借款金额：", 0, -2);
                    this.drawTxt_Title(e, 2, 0.13f, this.info3.loanMoney, 0, -1);
                    this.drawTxt_Title(e, 2, 0.07f, "档口费用：", 0, -2);
                    this.drawTxt_Title(e, 2, 0.13f, this.info3.outlayMoney, 0, -1);
                    this.drawTxt_Title(e, 2, 0.07f, "三轮+出场：", 0, -2);
                    this.drawTxt_Title(e, 2, 0.13f, this.info3.fareMoney, 0, -1);
                    this.drawTxt_Title(e, 2, 0.07f, "当日金额：", 0, -2);
                    this.drawTxt_Title(e, 2, 0.13f, this.info3.dayMoney, 0, -1);
                    this.x_begin = 0f;
                    this.drawTxt_Title(e, 3, 0.07f, "档口收入：", 0, -2);
                    this.drawTxt_Title(e, 3, 0.13f, this.info4.incomeMoney, 0, -1);
                    this.drawTxt_Title(e, 3, 0.07f, "档口支出：", 0, -2);
                    this.drawTxt_Title(e, 3, 0.13f, this.info4.payMoney, 0, -1);
                    this.drawTxt_Title(e, 3, 0.07f, "档口尾数：", 0, -2);
                    this.drawTxt_Title(e, 3, 0.13f, this.info4.mantissaMoney, 0, -1);
                    this.drawTxt_Title(e, 3, 0.07f, "当日结余：", 0, -2);
                    this.drawTxt_Title(e, 3, 0.13f, this.info4.balanceMoney, 0, -1);
                    this.drawTxt_Title(e, 3, 0.07f, "累计结余：", 0, -2);
                    this.drawTxt_Title(e, 3, 0.13f, this.info4.totalBalanceMoney, 0, -1);
                    this.x_begin = 0f;
                    this.drawTxt_Title(e, 4, 0.07f, "供应商累计：", 0, -2);
                    this.drawTxt_Title(e, 4, 0.13f, this.info5.preSupplierMoney, 0, -1);
                    this.drawTxt_Title(e, 4, 0.07f, "供应商转账：", 0, -2);
                    this.drawTxt_Title(e, 4, 0.13f, this.info5.dayTransferMoney, 0, -1);
                    this.drawTxt_Title(e, 4, 0.07f, "供应商结余：", 0, -2);
                    this.drawTxt_Title(e, 4, 0.13f, this.info5.currentSupplierMoney, 0, -1);
                    this.drawTxt_Title(e, 4, 0.07f, "资金结余：", 0, -2);
                    this.drawTxt_Title(e, 4, 0.13f, this.info5.currentShopMoney, 0, -1);
                }
                // Top of the goods table. This matches the 240 used inside drawTxt and the fee
                // helpers, so their rows line up.
                int tableTop = 240;
                this.x_begin = 0f;
                if (this._mlist != null)
                {
                    // Each page shows a slice of the flattened row list that is pagesize rows
                    // long. Page 2 covers rows 18 to 35, and the end is clamped to the list length
                    // on the last page.
                    int firstRow = (this.pageindex - 1) * this.pagesize;
                    int endRow = this.pageindex * this.pagesize;
                    if (endRow > this._mlist.Count)
                    {
                        endRow = this._mlist.Count;
                    }
                    int rowIndex = 0;
                    for (int i = firstRow; i < endRow; i++)
                    {
                        if (i == firstRow)
                        {
                            // The first row of each page draws a rule along the top of that row
                            // (isline 3). The empty text only moves x_begin, and x_begin is reset
                            // on the next line.
                            this.drawTxt(e, rowIndex, 0.01f, "", 3, -1);
                        }
                        this.x_begin = 0f;
                        // The marker rows built by doTurnList are told apart by name. "_标题_"
                        // prints the column headings, and supplierId "-1" prints the supplier
                        // header.
                        if (this._mlist[i].supplierName == "_标题_")
                        {
                            // Column widths: 0.13 + 14 × 0.06 = 0.97 of 709, about 688 units.
                            // isline 2 after "实存" draws a vertical divider after that column, and
                            // isline 1 on the last column underlines the row.
                            this.drawTxt(e, rowIndex, 0.13f, "商品名称", 0, -1);
                            this.drawTxt(e, rowIndex, 0.06f, "件数", 0, 0);
                            this.drawTxt(e, rowIndex, 0.06f, "重量", 0, 0);
                            this.drawTxt(e, rowIndex, 0.06f, "均价", 0, 0);
                            this.drawTxt(e, rowIndex, 0.06f, "包装", 0, 0);
                            this.drawTxt(e, rowIndex, 0.06f, "过磅", 0, 0);
                            this.drawTxt(e, rowIndex, 0.06f, "合计", 0, 0);
                            this.drawTxt(e, rowIndex, 0.06f, "服务", 0, 0);
                            this.drawTxt(e, rowIndex, 0.06f, "实存", 2, 0);
                            this.drawTxt(e, rowIndex, 0.06f, "前存", 0, 0);
                            this.drawTxt(e, rowIndex, 0.06f, "进货", 0, 0);
                            this.drawTxt(e, rowIndex, 0.06f, "销售", 0, 0);
                            this.drawTxt(e, rowIndex, 0.06f, "报损", 0, 0);
                            this.drawTxt(e, rowIndex, 0.06f, "库存", 0, 0);
                            this.drawTxt(e, rowIndex, 0.06f, "货差", 1, 0);
                            rowIndex++;
                        }
                        else if (this._mlist[i].supplierId == "-1")
                        {
                            this.drawTxt(e, rowIndex, 0.13f, this._mlist[i].supplierName, 0, -1);
                            // An empty cell 0.48 wide with isline 2 places the divider in line
                            // with the divider after "实存" in the item rows (0.13 + 8 × 0.06 =
                            // 0.61).
                            this.drawTxt(e, rowIndex, 0.48f, "", 2, -1);
                            this.drawTxt(e, rowIndex, 0.06f, "", 3, -1);
                            rowIndex++;
                        }
                        else
                        {
                            // Ordinary item rows are underlined with a dashed rule. Rows named
                            // "合计" or "总合计", and rows with an empty name, use the solid rule of
                            // drawTxt.
                            if (this._mlist[i].goodsName != "合计" && this._mlist[i].goodsName != "总合计" && this._mlist[i].goodsName != "")
                            {
                                this.drawTxt_Dash(e, rowIndex, 0.13f, this._mlist[i].goodsName, 0, -1);
                                this.drawTxt_Dash(e, rowIndex, 0.06f, this._mlist[i].saleNumber, 0, 0);
                                this.drawTxt_Dash(e, rowIndex, 0.06f, this._mlist[i].saleWeight, 0, 0);
                                this.drawTxt_Dash(e, rowIndex, 0.06f, this._mlist[i].goodsPrice, 0, 0);
                                this.drawTxt_Dash(e, rowIndex, 0.06f, this._mlist[i].packMoney, 0, 0);
                                this.drawTxt_Dash(e, rowIndex, 0.06f, this._mlist[i].weightMoney, 0, 0);
                                this.drawTxt_Dash(e, rowIndex, 0.06f, this._mlist[i].totalMoney, 0, 0);
                                this.drawTxt_Dash(e, rowIndex, 0.06f, this._mlist[i].consignMoney, 0, 0);
                                this.drawTxt_Dash(e, rowIndex, 0.06f, this._mlist[i].supplierMoney, 2, 0);
                                this.drawTxt_Dash(e, rowIndex, 0.06f, this._mlist[i].preStockNumber, 0, 0);
                                this.drawTxt_Dash(e, rowIndex, 0.06f, this._mlist[i].stockNumber, 0, 0);
                                this.drawTxt_Dash(e, rowIndex, 0.06f, this._mlist[i].saleNumber, 0, 0);
                                this.drawTxt_Dash(e, rowIndex, 0.06f, this._mlist[i].lossNumber, 0, 0);
                                this.drawTxt_Dash(e, rowIndex, 0.06f, this._mlist[i].stockNumber, 0, 0);
                                this.drawTxt_Dash(e, rowIndex, 0.06f, this._mlist[i].numberDiff, 1, 0);
                            }
                            else
                            {
                                this.drawTxt(e, rowIndex, 0.13f, this._mlist[i].goodsName, 0, -1);
                                this.drawTxt(e, rowIndex, 0.06f, this._mlist[i].saleNumber, 0, 0);
                                this.drawTxt(e, rowIndex, 0.06f, this._mlist[i].saleWeight, 0, 0);
                                this.drawTxt(e, rowIndex, 0.06f, this._mlist[i].goodsPrice, 0, 0);
                                this.drawTxt(e, rowIndex, 0.06f, this._mlist[i].packMoney, 0, 0);
                                this.drawTxt(e, rowIndex, 0.06f, this._mlist[i].weightMoney, 0, 0);
                                this.drawTxt(e, rowIndex, 0.06f, this._mlist[i].totalMoney, 0, 0);
                                this.drawTxt(e, rowIndex, 0.06f, this._mlist[i].consignMoney, 0, 0);
                                this.drawTxt(e, rowIndex, 0.06f, this._mlist[i].supplierMoney, 2, 0);
                                this.drawTxt(e, rowIndex, 0.06f, this._mlist[i].preStockNumber, 0, 0);
                                this.drawTxt(e, rowIndex, 0.06f, this._mlist[i].stockNumber, 0, 0);
                                this.drawTxt(e, rowIndex, 0.06f, this._mlist[i].saleNumber, 0, 0);
                                this.drawTxt(e, rowIndex, 0.06f, this._mlist[i].lossNumber, 0, 0);
                                this.drawTxt(e, rowIndex, 0.06f, this._mlist[i].stockNumber, 0, 0);
                                this.drawTxt(e, rowIndex, 0.06f, this._mlist[i].numberDiff, 1, 0);
                            }
                            rowIndex++;
                        }
                    }
                    if (this.pagecount == this.pageindex)
                    {
                        // The outer left edge, and the right edge at 0.62 × 1144 + 2 = 711, run
                        // down the height of the rows drawn on this page, at 28 per row.
                        e.Graphics.DrawLine(solidPen, new Point(2 + this.marginLeft, tableTop), new Point(2 + this.marginLeft, tableTop + rowIndex * 28));
                        e.Graphics.DrawLine(solidPen, new Point((int)(pageWidth * 0.62) + 2, tableTop), new Point((int)(pageWidth * 0.62) + 2, tableTop + rowIndex * 28));
                        this.x_begin = 0f;
                    }
                    else
                    {
                        e.Graphics.DrawLine(solidPen, new Point(2 + this.marginLeft, tableTop), new Point(2 + this.marginLeft, tableTop + rowIndex * 28));
                        e.Graphics.DrawLine(solidPen, new Point((int)(pageWidth * 0.62) + 2, tableTop), new Point((int)(pageWidth * 0.62) + 2, tableTop + rowIndex * 28));
                    }
                    // The four fee tables are paged with the same pagesize and page index as the
                    // goods table, so each page shows the matching slice of every list.
                    if (this.pageindex < 1000)
                    {
                        this.doPrintFee(e, this.pageindex);
                        this.doPrintFee_0(e, this.pageindex);
                        this.doPrintFee_1(e, this.pageindex);
                        this.doPrintFee_2(e, this.pageindex);
                    }
                    e.Graphics.DrawLine(solidPen, new Point(2 + this.marginLeft, (int)pageHeight - 55), new Point((int)pageWidth - 2 - this.marginLeft, (int)pageHeight - 55));
                    string shopAddress = TorvaniaDB.TorvaniaData._SHOPBILL_.shopAddress;
                    e.Graphics.DrawString(shopAddress, textFont, brush, new PointF((float)(35 + this.marginLeft), (float)((int)pageHeight - 50)), stringFormat);
                    string hotlineText = "服务热线：" + TorvaniaDB.TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaDB.TorvaniaData._SHOPBILL_.complaintTel;
                    e.Graphics.DrawString(hotlineText, textFont, brush, new PointF((float)(435 + this.marginLeft), (float)((int)pageHeight - 50)), stringFormat);
                    if (this.pagecount > 0)
                    {
                        // Page number "n/total", right-aligned to x = 1119 + marginLeft.
                        string pageText = this.pageindex.ToString() + "/" + this.pagecount.ToString();
                        int pageTextWidth = (int)e.Graphics.MeasureString(pageText, pageNumberFont).Width;
                        e.Graphics.DrawString(pageText, pageNumberFont, brush, new PointF((float)(1119 - pageTextWidth + this.marginLeft), (float)((int)pageHeight - 45)), stringFormat);
                    }
                    // pageindex is advanced before HasMorePages is set. The print system raises
                    // PrintPage again only while pages remain, and the next call draws the next
                    // slice.
                    this.pageindex++;
                    if (this.pageindex <= this.pagecount)
                    {
                        e.HasMorePages = true;
                    }
                }
            }
        }

        /// <summary>
        /// Flattens a grouped fee list in the same shape as doTurnList: a "_供应商_" row carrying the
        /// group title, a "_标题_" row, and then the entries. Each inner list must be non-empty,
        /// because [0] is read.
        /// </summary>
        private List<WebFeeDetail> getFeeLis(List<List<WebFeeDetail>> _list)
        {
            List<WebFeeDetail> rows = new List<WebFeeDetail>();
            for (int i = 0; i < _list.Count; i++)
            {
                WebFeeDetail groupRow = new WebFeeDetail
                {
                    title = _list[i][0].title,
                    name = "_供应商_"
                };
                rows.Add(groupRow);
                WebFeeDetail titleRow = new WebFeeDetail
                {
                    name = "_标题_"
                };
                rows.Add(titleRow);
                for (int j = 0; j < _list[i].Count; j++)
                {
                    rows.Add(_list[i][j]);
                }
            }
            return rows;
        }

        /// <summary>
        /// Supplier fee table. Its left edge is at 1144 × 0.6 = 686 and its divider at 1144 × 0.69
        /// = 789, both shifted by marginLeft.
        /// </summary>
        private void doPrintFee(PrintPageEventArgs e, int _pageindex)
        {
            List<WebFeeDetail> feeLis = this.getFeeLis(this.supplier_list);
            float leftFraction = 0.6f;
            float dividerFraction = 0.69f;
            int pageWidth = 1144;
            int firstRow = (_pageindex - 1) * this.pagesize;
            int endRow = this.pagesize * _pageindex;
            // When the slice starts exactly at the list's end, nothing is drawn and the two lines
            // have zero length. A start past the end skips the table.
            if (firstRow <= feeLis.Count)
            {
                if (endRow > feeLis.Count)
                {
                    endRow = feeLis.Count;
                }
                int rowIndex = 0;
                for (int i = firstRow; i < endRow; i++)
                {
                    if (rowIndex == 0)
                    {
                        // A rule across the top of the first row on the page.
                        this.drawFeeTxt(e, rowIndex, 0.5f, "", (int)((float)pageWidth * leftFraction), 2, -1);
                    }
                    this.x_begin = 0f;
                    if (feeLis[i].name == "_标题_")
                    {
                        this.drawFeeTxt(e, rowIndex, 0.5f, "费用名称", (int)((float)pageWidth * leftFraction), 1, -1);
                        this.drawFeeTxt(e, rowIndex, 0.5f, "金额", (int)((float)pageWidth * leftFraction), 1, 1);
                        rowIndex++;
                    }
                    else if (feeLis[i].name == "_供应商_")
                    {
                        this.drawFeeTxt(e, rowIndex, 0.5f, feeLis[i].title, (int)((float)pageWidth * leftFraction), 1, -1);
                        rowIndex++;
                    }
                    else
                    {
                        if (feeLis[i].name != "合计" && feeLis[i].name != "总合计" && feeLis[i].name != "")
                        {
                            this.drawFeeTxt_Dash(e, rowIndex, 0.5f, feeLis[i].name, (int)((float)pageWidth * leftFraction), 1, -1);
                            this.drawFeeTxt_Dash(e, rowIndex, 0.5f, feeLis[i].money, (int)((float)pageWidth * leftFraction), 1, 1);
                        }
                        else
                        {
                            this.drawFeeTxt(e, rowIndex, 0.5f, feeLis[i].name, (int)((float)pageWidth * leftFraction), 1, -1);
                            this.drawFeeTxt(e, rowIndex, 0.5f, feeLis[i].money, (int)((float)pageWidth * leftFraction), 1, 1);
                        }
                        rowIndex++;
                    }
                }
                int tableTop = 240;
                Brush brush = Brushes.Black;
                Pen pen = new Pen(brush);
                // Vertical lines, 28 units per row of the slice drawn.
                e.Graphics.DrawLine(pen, new Point((int)((float)pageWidth * leftFraction) + this.marginLeft, tableTop), new Point((int)((float)pageWidth * leftFraction) + this.marginLeft, tableTop + (endRow - firstRow) * 28));
                e.Graphics.DrawLine(pen, new Point((int)((float)pageWidth * dividerFraction) + this.marginLeft, tableTop), new Point((int)((float)pageWidth * dividerFraction) + this.marginLeft, tableTop + (endRow - firstRow) * 28));
            }
        }

        /// <summary>
        /// The remainder table uses the same layout, placed at 0.695 to 0.785 of 1144.
        /// </summary>
        private void doPrintFee_0(PrintPageEventArgs e, int _pageindex)
        {
            List<WebFeeDetail> feeLis = this.getFeeLis(this.wei_list);
            float leftFraction = 0.695f;
            float dividerFraction = 0.785f;
            int pageWidth = 1144;
            int firstRow = (_pageindex - 1) * this.pagesize;
            int endRow = this.pagesize * _pageindex;
            if (firstRow <= feeLis.Count)
            {
                if (endRow > feeLis.Count)
                {
                    endRow = feeLis.Count;
                }
                int rowIndex = 0;
                for (int i = firstRow; i < endRow; i++)
                {
                    if (rowIndex == 0)
                    {
                        this.drawFeeTxt(e, rowIndex, 0.5f, "", (int)((float)pageWidth * leftFraction), 2, -1);
                    }
                    this.x_begin = 0f;
                    if (feeLis[i].name == "_标题_")
                    {
                        this.drawFeeTxt(e, rowIndex, 0.5f, "客户名称", (int)((float)pageWidth * leftFraction), 1, -1);
                        this.drawFeeTxt(e, rowIndex, 0.5f, "尾数", (int)((float)pageWidth * leftFraction), 1, 1);
                        rowIndex++;
                    }
                    else if (feeLis[i].name == "_供应商_")
                    {
                        // The group title here is drawn without an underline, unlike the other fee
                        // tables.
                        this.drawFeeTxt(e, rowIndex, 0.5f, feeLis[i].title, (int)((float)pageWidth * leftFraction), 0, -1);
                        rowIndex++;
                    }
                    else
                    {
                        if (feeLis[i].name != "合计" && feeLis[i].name != "总合计" && feeLis[i].name != "")
                        {
                            this.drawFeeTxt_Dash(e, rowIndex, 0.5f, feeLis[i].name, (int)((float)pageWidth * leftFraction), 1, -1);
                            this.drawFeeTxt_Dash(e, rowIndex, 0.5f, feeLis[i].money, (int)((float)pageWidth * leftFraction), 1, 1);
                        }
                        else
                        {
                            this.drawFeeTxt(e, rowIndex, 0.5f, feeLis[i].name, (int)((float)pageWidth * leftFraction), 1, -1);
                            this.drawFeeTxt(e, rowIndex, 0.5f, feeLis[i].money, (int)((float)pageWidth * leftFraction), 1, 1);
                        }
                        rowIndex++;
                    }
                }
                int tableTop = 240;
                Brush brush = Brushes.Black;
                Pen pen = new Pen(brush);
                e.Graphics.DrawLine(pen, new Point((int)((float)pageWidth * leftFraction) + this.marginLeft, tableTop), new Point((int)((float)pageWidth * leftFraction) + this.marginLeft, tableTop + (endRow - firstRow) * 28));
                e.Graphics.DrawLine(pen, new Point((int)((float)pageWidth * dividerFraction) + this.marginLeft, tableTop), new Point((int)((float)pageWidth * dividerFraction) + this.marginLeft, tableTop + (endRow - firstRow) * 28));
            }
        }

        /// <summary>
        /// The income table is placed at 0.79 to 0.88 of 1144.
        /// </summary>
        private void doPrintFee_1(PrintPageEventArgs e, int _pageindex)
        {
            List<WebFeeDetail> feeLis = this.getFeeLis(this.incomelist);
            float leftFraction = 0.79f;
            float dividerFraction = 0.88f;
            int pageWidth = 1144;
            int firstRow = (_pageindex - 1) * this.pagesize;
            int endRow = this.pagesize * _pageindex;
            if (firstRow <= feeLis.Count)
            {
                if (endRow > feeLis.Count)
                {
                    endRow = feeLis.Count;
                }
                int rowIndex = 0;
                for (int i = firstRow; i < endRow; i++)
                {
                    if (rowIndex == 0)
                    {
                        this.drawFeeTxt(e, rowIndex, 0.5f, "", (int)((float)pageWidth * leftFraction), 2, -1);
                    }
                    this.x_begin = 0f;
                    if (feeLis[i].name == "_标题_")
                    {
                        this.drawFeeTxt(e, rowIndex, 0.5f, "费用名称", (int)((float)pageWidth * leftFraction), 1, -1);
                        this.drawFeeTxt(e, rowIndex, 0.5f, "金额", (int)((float)pageWidth * leftFraction), 1, 1);
                        rowIndex++;
                    }
                    else if (feeLis[i].name == "_供应商_")
                    {
                        this.drawFeeTxt(e, rowIndex, 0.5f, feeLis[i].title, (int)((float)pageWidth * leftFraction), 1, -1);
                        rowIndex++;
                    }
                    else
                    {
                        if (feeLis[i].name != "合计" && feeLis[i].name != "总合计" && feeLis[i].name != "")
                        {
                            this.drawFeeTxt_Dash(e, rowIndex, 0.5f, feeLis[i].name, (int)((float)pageWidth * leftFraction), 1, -1);
                            this.drawFeeTxt_Dash(e, rowIndex, 0.5f, feeLis[i].money, (int)((float)pageWidth * leftFraction), 1, 1);
                        }
                        else
                        {
                            this.drawFeeTxt(e, rowIndex, 0.5f, feeLis[i].name, (int)((float)pageWidth * leftFraction), 1, -1);
                            this.drawFeeTxt(e, rowIndex, 0.5f, feeLis[i].money, (int)((float)pageWidth * leftFraction), 1, 1);
                        }
                        rowIndex++;
                    }
                }
                int tableTop = 240;
                Brush brush = Brushes.Black;
                Pen pen = new Pen(brush);
                e.Graphics.DrawLine(pen, new Point((int)((float)pageWidth * leftFraction) + this.marginLeft, tableTop), new Point((int)((float)pageWidth * leftFraction) + this.marginLeft, tableTop + (endRow - firstRow) * 28));
                e.Graphics.DrawLine(pen, new Point((int)((float)pageWidth * dividerFraction) + this.marginLeft, tableTop), new Point((int)((float)pageWidth * dividerFraction) + this.marginLeft, tableTop + (endRow - firstRow) * 28));
            }
        }

        /// <summary>
        /// The expense table is placed at 0.885 to 0.975 of 1144.
        /// </summary>
        private void doPrintFee_2(PrintPageEventArgs e, int _pageindex)
        {
            List<WebFeeDetail> feeLis = this.getFeeLis(this.expan_list);
            float leftFraction = 0.885f;
            float dividerFraction = 0.975f;
            int pageWidth = 1144;
            int firstRow = (_pageindex - 1) * this.pagesize;
            int endRow = this.pagesize * _pageindex;
            if (firstRow <= feeLis.Count)
            {
                if (endRow > feeLis.Count)
                {
                    endRow = feeLis.Count;
                }
                int rowIndex = 0;
                for (int i = firstRow; i < endRow; i++)
                {
                    if (rowIndex == 0)
                    {
                        this.drawFeeTxt(e, rowIndex, 0.5f, "", (int)((float)pageWidth * leftFraction), 2, -1);
                    }
                    this.x_begin = 0f;
                    if (feeLis[i].name == "_标题_")
                    {
                        this.drawFeeTxt(e, rowIndex, 0.5f, "费用名称", (int)((float)pageWidth * leftFraction), 1, -1);
                        this.drawFeeTxt(e, rowIndex, 0.5f, "金额", (int)((float)pageWidth * leftFraction), 1, 1);
                        rowIndex++;
                    }
                    else if (feeLis[i].name == "_供应商_")
                    {
                        this.drawFeeTxt(e, rowIndex, 0.5f, feeLis[i].title, (int)((float)pageWidth * leftFraction), 1, -1);
                        rowIndex++;
                    }
                    else
                    {
                        if (feeLis[i].name != "合计" && feeLis[i].name != "总合计" && feeLis[i].name != "")
                        {
                            this.drawFeeTxt_Dash(e, rowIndex, 0.5f, feeLis[i].name, (int)((float)pageWidth * leftFraction), 1, -1);
                            this.drawFeeTxt_Dash(e, rowIndex, 0.5f, feeLis[i].money, (int)((float)pageWidth * leftFraction), 1, 1);
                        }
                        else
                        {
                            this.drawFeeTxt(e, rowIndex, 0.5f, feeLis[i].name, (int)((float)pageWidth * leftFraction), 1, -1);
                            this.drawFeeTxt(e, rowIndex, 0.5f, feeLis[i].money, (int)((float)pageWidth * leftFraction), 1, 1);
                        }
                        rowIndex++;
                    }
                }
                int tableTop = 240;
                Brush brush = Brushes.Black;
                Pen pen = new Pen(brush);
                e.Graphics.DrawLine(pen, new Point((int)((float)pageWidth * leftFraction) + this.marginLeft, tableTop), new Point((int)((float)pageWidth * leftFraction) + this.marginLeft, tableTop + (endRow - firstRow) * 28));
                e.Graphics.DrawLine(pen, new Point((int)((float)pageWidth * dividerFraction) + this.marginLeft, tableTop), new Point((int)((float)pageWidth * dividerFraction) + this.marginLeft, tableTop + (endRow - firstRow) * 28));
            }
        }

        /// <summary>
        /// Draws one cell of a fee table. wstart is the table's left offset. Widths are fractions
        /// of 205, and rows are 28 high from y = 240. zside chooses the alignment: -1 left, 0
        /// centred, 1 right. isline 1 rules below the row and isline 2 rules above it, each tableWidth/2
        /// = 102 wide.
        /// </summary>
        private void drawFeeTxt(PrintPageEventArgs e, int _index, float widthp, string txt, int wstart, int isline, int zside)
        {
            int tableTop = 240;
            int tableWidth = 205;
            Color color = Color.Black;
            new Pen(color, 0.3f);
            Font font = new Font("微软雅黑", 7.5f, FontStyle.Regular, GraphicsUnit.Point, 224);
            float width = e.Graphics.MeasureString(txt, font).Width;
            float height = e.Graphics.MeasureString(txt, font).Height;
            if (zside == -1)
            {
                e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF((float)this.marginLeft + (float)wstart + this.x_begin * (float)tableWidth + 2f, (float)tableTop + 28f * (float)_index + (28f - height) / 2f));
            }
            if (zside == 0)
            {
                int cellWidth = (int)((float)tableWidth * widthp);
                int freeWidth = cellWidth - (int)width;
                e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF((float)this.marginLeft + (float)wstart + (float)(freeWidth / 2) + this.x_begin * (float)tableWidth, (float)tableTop + 28f * (float)_index + (28f - height) / 2f));
            }
            if (zside == 1)
            {
                e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF((float)this.marginLeft + (float)wstart + (this.x_begin + widthp) * (float)tableWidth - width, (float)tableTop + 28f * (float)_index + (28f - height) / 2f));
            }
            Brush brush = Brushes.Black;
            new Pen(brush);
            if (isline == 1)
            {
                e.Graphics.DrawLine(new Pen(brush), (float)this.marginLeft + (float)wstart, (float)(tableTop + (_index + 1) * 28), (float)(tableWidth / 2 + this.marginLeft + wstart), (float)(tableTop + (_index + 1) * 28));
            }
            if (isline == 2)
            {
                e.Graphics.DrawLine(new Pen(brush), (float)this.marginLeft + (float)wstart, (float)(tableTop + _index * 28), (float)(tableWidth / 2 + this.marginLeft + wstart), (float)(tableTop + _index * 28));
            }
        }

        /// <summary>
        /// Same as drawFeeTxt, except that the rule below the row is dashed.
        /// </summary>
        private void drawFeeTxt_Dash(PrintPageEventArgs e, int _index, float widthp, string txt, int wstart, int isline, int zside)
        {
            int tableTop = 240;
            int tableWidth = 205;
            Color color = Color.Black;
            new Pen(color, 0.3f);
            Font font = new Font("微软雅黑", 7.5f, FontStyle.Regular, GraphicsUnit.Point, 224);
            float width = e.Graphics.MeasureString(txt, font).Width;
            float height = e.Graphics.MeasureString(txt, font).Height;
            if (zside == -1)
            {
                e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF((float)this.marginLeft + (float)wstart + this.x_begin * (float)tableWidth + 2f, (float)tableTop + 28f * (float)_index + (28f - height) / 2f));
            }
            if (zside == 0)
            {
                int cellWidth = (int)((float)tableWidth * widthp);
                int freeWidth = cellWidth - (int)width;
                e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF((float)this.marginLeft + (float)wstart + (float)(freeWidth / 2) + this.x_begin * (float)tableWidth, (float)tableTop + 28f * (float)_index + (28f - height) / 2f));
            }
            if (zside == 1)
            {
                e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF((float)this.marginLeft + (float)wstart + (this.x_begin + widthp) * (float)tableWidth - width, (float)tableTop + 28f * (float)_index + (28f - height) / 2f));
            }
            Brush brush = Brushes.Black;
            Pen dashPen = new Pen(brush);
            dashPen.DashStyle = DashStyle.Dash;
            Brush solidBrush = Brushes.Black;
            Pen solidPen = new Pen(solidBrush);
            if (isline == 1)
            {
                e.Graphics.DrawLine(dashPen, (float)this.marginLeft + (float)wstart, (float)(tableTop + (_index + 1) * 28), (float)(tableWidth / 2 + this.marginLeft + wstart), (float)(tableTop + (_index + 1) * 28));
            }
            if (isline == 2)
            {
                e.Graphics.DrawLine(solidPen, (float)this.marginLeft + (float)wstart, (float)(tableTop + _index * 28), (float)(tableWidth / 2 + this.marginLeft + wstart), (float)(tableTop + _index * 28));
            }
        }

        /// <summary>
        /// Draws one goods-table cell at x_begin, a fraction of 709, and then moves x_begin on by
        /// widthp. Rows are 28 high, and the text is centred vertically by (28 - height)/2.
        /// </summary>
        private void drawTxt(PrintPageEventArgs e, int _index, float widthp, string txt, int isline, int zside)
        {
            int tableTop = 240;
            if (this.pageindex > 1000)
            {
                tableTop = 95;
            }
            Color color = Color.Black;
            new Pen(color, 0.3f);
            Font font = new Font("微软雅黑", 7.5f, FontStyle.Regular, GraphicsUnit.Point, 224);
            float width = e.Graphics.MeasureString(txt, font).Width;
            float height = e.Graphics.MeasureString(txt, font).Height;
            int tableWidth = 709;
            if (zside == -1)
            {
                e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF((float)this.marginLeft + this.x_begin * (float)tableWidth + 2f, (float)tableTop + 28f * (float)_index + (28f - height) / 2f));
            }
            if (zside == 0)
            {
                int cellWidth = (int)((float)tableWidth * widthp);
                int freeWidth = cellWidth - (int)width;
                e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF((float)this.marginLeft + (float)(freeWidth / 2) + this.x_begin * (float)tableWidth, (float)tableTop + 28f * (float)_index + (28f - height) / 2f));
            }
            if (zside == 1)
            {
                // Right-aligned text is pulled 3 units in from the cell edge.
                e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF((float)this.marginLeft + (this.x_begin + widthp) * (float)tableWidth - width - 3f, (float)tableTop + 28f * (float)_index + (28f - height) / 2f));
            }
            this.x_begin += widthp;
            Brush brush = Brushes.Black;
            Pen dashPen = new Pen(brush);
            dashPen.DashStyle = DashStyle.Dash;
            Brush solidBrush = Brushes.Black;
            Pen solidPen = new Pen(solidBrush);
            // isline 1 draws a solid rule under the row, 2 a vertical divider at the new x_begin,
            // and 3 a rule over the row.
            if (isline != 0)
            {
                if (isline == 1)
                {
                    e.Graphics.DrawLine(solidPen, (float)(this.marginLeft + 2), (float)(tableTop + (_index + 1) * 28), (float)(tableWidth - 0 + 2), (float)(tableTop + (_index + 1) * 28));
                }
                else
                if (isline == 2)
                {
                    e.Graphics.DrawLine(solidPen, this.x_begin * (float)tableWidth + 2f + (float)this.marginLeft, (float)(tableTop + _index * 28), this.x_begin * (float)tableWidth + 2f + (float)this.marginLeft, (float)(tableTop + (_index + 1) * 28));
                }
                else
                if (isline == 3)
                {
                    e.Graphics.DrawLine(solidPen, (float)(this.marginLeft + 2), (float)(tableTop + _index * 28), (float)(tableWidth - 0 - 2), (float)(tableTop + _index * 28));
                }
            }
        }

        /// <summary>
        /// Same as drawTxt, except that the rule under the row (isline 1) is dashed.
        /// </summary>
        private void drawTxt_Dash(PrintPageEventArgs e, int _index, float widthp, string txt, int isline, int zside)
        {
            int tableTop = 240;
            if (this.pageindex > 1000)
            {
                tableTop = 95;
            }
            Color color = Color.Black;
            new Pen(color, 0.3f);
            Font font = new Font("微软雅黑", 7.5f, FontStyle.Regular, GraphicsUnit.Point, 224);
            float width = e.Graphics.MeasureString(txt, font).Width;
            float height = e.Graphics.MeasureString(txt, font).Height;
            int tableWidth = 709;
            if (zside == -1)
            {
                e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF((float)this.marginLeft + this.x_begin * (float)tableWidth + 2f, (float)tableTop + 28f * (float)_index + (28f - height) / 2f));
            }
            if (zside == 0)
            {
                int cellWidth = (int)((float)tableWidth * widthp);
                int freeWidth = cellWidth - (int)width;
                e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF((float)this.marginLeft + (float)(freeWidth / 2) + this.x_begin * (float)tableWidth, (float)tableTop + 28f * (float)_index + (28f - height) / 2f));
            }
            if (zside == 1)
            {
                e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF((float)this.marginLeft + (this.x_begin + widthp) * (float)tableWidth - width - 3f, (float)tableTop + 28f * (float)_index + (28f - height) / 2f));
            }
            this.x_begin += widthp;
            Brush brush = Brushes.Black;
            Pen dashPen = new Pen(brush);
            dashPen.DashStyle = DashStyle.Dash;
            Brush solidBrush = Brushes.Black;
            Pen solidPen = new Pen(solidBrush);
            if (isline != 0)
            {
                if (isline == 1)
                {
                    e.Graphics.DrawLine(dashPen, (float)(this.marginLeft + 2), (float)(tableTop + (_index + 1) * 28), (float)(tableWidth - 0 + 2), (float)(tableTop + (_index + 1) * 28));
                }
                else
                if (isline == 2)
                {
                    e.Graphics.DrawLine(solidPen, this.x_begin * (float)tableWidth + 2f + (float)this.marginLeft, (float)(tableTop + _index * 28), this.x_begin * (float)tableWidth + 2f + (float)this.marginLeft, (float)(tableTop + (_index + 1) * 28));
                }
                else
                if (isline == 3)
                {
                    e.Graphics.DrawLine(solidPen, (float)(this.marginLeft + 2), (float)(tableTop + _index * 28), (float)(tableWidth - 0 - 2), (float)(tableTop + _index * 28));
                }
            }
        }

        /// <summary>
        /// Draws the summary cells. Widths are fractions of the full 1164 width, and rows are 30
        /// high from y = 90. zside -2 draws left-aligned, the same as -1.
        /// </summary>
        private void drawTxt_Title(PrintPageEventArgs e, int _index, float widthp, string txt, int isline, int zside)
        {
            int tableTop = 90;
            Color color = Color.Black;
            new Pen(color, 0.3f);
            Font font = new Font("微软雅黑", 10f, FontStyle.Bold, GraphicsUnit.Point, 224);
            float width = e.Graphics.MeasureString(txt, font).Width;
            float height = e.Graphics.MeasureString(txt, font).Height;
            int tableWidth = 1164;
            if (zside == -1)
            {
                e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF((float)this.marginLeft + this.x_begin * (float)tableWidth + 2f, (float)tableTop + 30f * (float)_index + (30f - height) / 2f));
            }
            if (zside == 0)
            {
                int cellWidth = (int)((float)tableWidth * widthp);
                int freeWidth = cellWidth - (int)width;
                e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF((float)this.marginLeft + (float)(freeWidth / 2) + this.x_begin * (float)tableWidth, (float)tableTop + 30f * (float)_index + (30f - height) / 2f));
            }
            if (zside == -2)
            {
                e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF((float)this.marginLeft + this.x_begin * (float)tableWidth + 2f, (float)tableTop + 30f * (float)_index + (30f - height) / 2f));
            }
            if (zside == 1)
            {
                e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF((float)this.marginLeft + (this.x_begin + widthp) * (float)tableWidth - width, (float)tableTop + 30f * (float)_index + (30f - height) / 2f));
            }
            this.x_begin += widthp;
            Brush brush = Brushes.Black;
            Pen dashPen = new Pen(brush);
            dashPen.DashStyle = DashStyle.Dash;
            Brush solidBrush = Brushes.Black;
            Pen solidPen = new Pen(solidBrush);
            if (isline != 0)
            {
                if (isline == 1)
                {
                    e.Graphics.DrawLine(solidPen, (float)(this.marginLeft + 2), (float)(tableTop + (_index + 1) * 30), (float)(tableWidth - this.marginLeft - 2), (float)(tableTop + (_index + 1) * 3));
                }
                else
                if (isline == 2)
                {
                    e.Graphics.DrawLine(solidPen, this.x_begin * (float)tableWidth, (float)(tableTop + _index * 30), this.x_begin * (float)tableWidth, (float)(tableTop + (_index + 1) * 30));
                }
                else
                if (isline == 3)
                {
                    e.Graphics.DrawLine(solidPen, (float)(this.marginLeft + 2), (float)(tableTop + _index * 30), (float)(tableWidth - this.marginLeft - 2), (float)(tableTop + _index * 30));
                }
            }
        }

        private void pButton4_Click(object sender, EventArgs e)
        {
            this.doTurnList();
            int listCount = this.getListCount(this._day_list);
            // The same pages as the print: A4Bill draws 18 rows on every page.
            if (listCount <= 18)
            {
                this.pagecount = 1;
            }
            else
            {
                this.pagecount = (int)Math.Ceiling((float)listCount / (float)this.pagesize);
            }
            // A fee table longer than the goods table adds pages of its own.
            this.pagecount = Math.Max(this.pagecount, this.getFeePageCount());
            this.pageindex = 1;
            PrinterSettings.StringCollection installedPrinters = PrinterSettings.InstalledPrinters;
            // Prints to the first installed printer whose name contains "PDF". The match is
            // case-sensitive. The previous printer name is put back afterwards, so later prints
            // from this dialog go to the usual printer.
            foreach (string printer in installedPrinters)
            {
                if (printer.IndexOf("PDF") > -1)
                {
                    string printerName = this.print_rebill.PrinterSettings.PrinterName;
                    this.print_rebill.PrinterSettings.PrinterName = printer;
                    this.print_rebill.Print();
                    this.print_rebill.PrinterSettings.PrinterName = printerName;
                    return;
                }
            }
            // With no such printer, the message is shown and the report still prints to the
            // current printer.
            TorvaniaDB.TorvaniaData.ShowBox("请安装Microsoft print to pdf");
            this.print_rebill.Print();
        }

        private void panel1_Resize(object sender, EventArgs e)
        {
            // The scroll bar is shown only when the content is taller than the view. Otherwise the
            // content goes back to the top.
            if (this.panel1.Height > this.panel2.Height)
            {
                this.torvaniaBar1.setData(this.panel2.Height, this.panel1.Height);
                this.torvaniaBar1.Height = this.panel2.Height;
                this.torvaniaBar1.Show();
            }
            else
            {
                this.panel1.Location = new Point((this.panel2.Width - 20 - this.panel1.Width) / 2, 0);
                this.torvaniaBar1.Hide();
            }
        }

        private void panel2_Resize(object sender, EventArgs e)
        {
            // Fixed at the 1164 page width, so that the on-screen pages match the printed width.
            this.panel1.Width = 1164;
            this.panel1.Location = new Point((this.panel2.Width - 20 - this.panel1.Width) / 2, 0);
        }

        private void NewDayDialog_Resize(object sender, EventArgs e)
        {
            this.panel1.Width = 1164;
            this.panel1.Location = new Point((this.panel2.Width - 20 - this.panel1.Width) / 2, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NewDayDialog));
            this.panel_top = new Panel();
            this.bt_close = new Button();
            this.panel2 = new Panel();
            this.panel1 = new Panel();
            this.torvaniaBar1 = new ValnoVia.TorvaniaBar();
            this.pButton5 = new ValnoVia.PButton();
            this.pButton4 = new ValnoVia.PButton();
            this.pButton1 = new ValnoVia.PButton();
            this.pButton2 = new ValnoVia.PButton();
            this.print_rebill = new PrintDocument();
            this.panel_top.SuspendLayout();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            this.panel_top.BackColor = Color.FromArgb(24, 144, 255);
            this.panel_top.Controls.Add(this.bt_close);
            this.panel_top.Dock = DockStyle.Top;
            this.panel_top.Location = new Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new Size(1386, 37);
            this.panel_top.TabIndex = 42;
            this.panel_top.MouseDown += new MouseEventHandler(this.panel_top_MouseDown);
            this.panel_top.MouseMove += new MouseEventHandler(this.panel_top_MouseMove);
            this.panel_top.MouseUp += new MouseEventHandler(this.panel_top_MouseUp);
            this.bt_close.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.bt_close.AutoEllipsis = true;
            this.bt_close.BackColor = Color.Transparent;
            this.bt_close.BackgroundImage = (Image)resources.GetObject("bt_close.BackgroundImage");
            this.bt_close.BackgroundImageLayout = ImageLayout.Zoom;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatStyle = FlatStyle.Flat;
            this.bt_close.Location = new Point(1363, 1);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new Size(20, 20);
            this.bt_close.TabIndex = 5;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new EventHandler(this.bt_close_Click);
            this.panel2.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.torvaniaBar1);
            this.panel2.Location = new Point(2, 43);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1381, 701);
            this.panel2.TabIndex = 104;
            this.panel2.Resize += new EventHandler(this.panel2_Resize);
            this.panel1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.panel1.Location = new Point(3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1361, 627);
            this.panel1.TabIndex = 72;
            this.panel1.Resize += new EventHandler(this.panel1_Resize);
            this.torvaniaBar1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);
            this.torvaniaBar1.BackColor = Color.FromArgb(255, 255, 192);
            this.torvaniaBar1.Location = new Point(1370, 7);
            this.torvaniaBar1.Name = "torvaniaBar1";
            this.torvaniaBar1.Size = new Size(6, 693);
            this.torvaniaBar1.TabIndex = 71;
            this.torvaniaBar1.Visible = false;
            this.torvaniaBar1.OnSetY += new ValnoVia.TorvaniaBar.setContentPosition(this.torvaniaBar1_OnSetY);
            this.pButton5.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.pButton5.Back = Color.FromArgb(24, 144, 255);
            this.pButton5.Cursor = Cursors.Hand;
            this.pButton5.HText = "打印";
            this.pButton5.isCheck = false;
            this.pButton5.Location = new Point(1282, 750);
            this.pButton5.MatrixRound = 10;
            this.pButton5.Name = "pButton5";
            this.pButton5.Size = new Size(92, 31);
            this.pButton5.TabIndex = 112;
            this.pButton5.Click += new EventHandler(this.pButton5_Click);
            this.pButton4.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.pButton4.Back = Color.FromArgb(24, 144, 255);
            this.pButton4.Cursor = Cursors.Hand;
            this.pButton4.HText = "导出PDF";
            this.pButton4.isCheck = false;
            this.pButton4.Location = new Point(1184, 750);
            this.pButton4.MatrixRound = 10;
            this.pButton4.Name = "pButton4";
            this.pButton4.Size = new Size(92, 31);
            this.pButton4.TabIndex = 111;
            this.pButton4.Click += new EventHandler(this.pButton4_Click);
            this.pButton1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.pButton1.Back = Color.FromArgb(24, 144, 255);
            this.pButton1.Cursor = Cursors.Hand;
            this.pButton1.HText = "取消";
            this.pButton1.isCheck = false;
            this.pButton1.Location = new Point(987, 750);
            this.pButton1.MatrixRound = 10;
            this.pButton1.Name = "pButton1";
            this.pButton1.Size = new Size(92, 31);
            this.pButton1.TabIndex = 110;
            this.pButton1.Click += new EventHandler(this.pButton1_Click);
            this.pButton2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.pButton2.Back = Color.FromArgb(24, 144, 255);
            this.pButton2.Cursor = Cursors.Hand;
            this.pButton2.HText = "导出Excel";
            this.pButton2.isCheck = false;
            this.pButton2.Location = new Point(1086, 750);
            this.pButton2.MatrixRound = 10;
            this.pButton2.Name = "pButton2";
            this.pButton2.Size = new Size(92, 31);
            this.pButton2.TabIndex = 109;
            this.pButton2.Click += new EventHandler(this.pButton2_Click);
            this.print_rebill.PrintPage += new PrintPageEventHandler(this.print_rebill_PrintPage);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(1386, 788);
            base.Controls.Add(this.pButton5);
            base.Controls.Add(this.pButton4);
            base.Controls.Add(this.pButton1);
            base.Controls.Add(this.pButton2);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel_top);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "NewDayDialog";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DayDialog";
            base.Load += new EventHandler(this.DayDialog_Load);
            base.Resize += new EventHandler(this.NewDayDialog_Resize);
            this.panel_top.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}

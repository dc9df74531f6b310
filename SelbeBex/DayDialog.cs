/*
 * Shows a day report and prints or exports it. The caller must call setList, setFeeList and
 * setTotalData, which fill the on-screen controls and keep copies in fields. Export buttons
 * rebuild a flat goods list, count pages, then start print_rebill. Its PrintPage handler draws one
 * landscape page per call and uses pageindex and pagecount to decide whether another page follows.
 * The drawing helpers share the x_begin field as a running horizontal cursor, so each row must
 * reset it to 0 before its first cell.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelriLio;
using TorvaniaDB;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using JallaVia;
using System.Drawing.Drawing2D;
using ValnoVia;
using Newtonsoft.Json;

namespace SelbeBex
{
    public partial class DayDialog : Form
    {
        /// <summary>
        /// InitializeComponent also wires the drag handlers on panel_top, the scroll callback on
        /// torvaniaBar1, the print handler and every button click.
        /// </summary>
        public DayDialog()
        {
            InitializeComponent();
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Goods rows grouped by supplier, as passed to setList; each inner list is one supplier's
        /// goods.
        /// </summary>
        private List<List<WebJieGoodsInfo>> _day_list = new List<List<WebJieGoodsInfo>>();
        /// <summary>
        /// Flat print list rebuilt by doTurnList before every print: for each group, a supplier
        /// row, a header-marker row, then the goods rows.
        /// </summary>
        private List<WebJieGoodsInfo> _mlist = new List<WebJieGoodsInfo>();
        /// <summary>
        /// Kept only for the Excel request parameters and its default file name.
        /// </summary>
        private string timebegin = "";
        private string timeend = "";
        private string mtitle = "";
        private string msubtitle = "";
        private string mtimetitle = "";
        /// <summary>
        /// The three fee groupings are kept for printing; doPrintFee, doPrintFee_1 and doPrintFee_2
        /// read supplier_list, incomelist and expan_list respectively.
        /// </summary>
        private List<List<WebFeeDetail>> incomelist = new List<List<WebFeeDetail>>();
        private List<List<WebFeeDetail>> expan_list = new List<List<WebFeeDetail>>();
        private List<List<WebFeeDetail>> supplier_list = new List<List<WebFeeDetail>>();

        /// <summary>
        /// Summary figures from setTotalData, reused by A4Bill for the header block of every
        /// printed page.
        /// </summary>
        private WebshopStatistics info1 = new WebshopStatistics();
        private WebsupplierStatistics info2 = new WebsupplierStatistics();
        private WebshopCash info3 = new WebshopCash();
        private WebincomeAndExpenses info4 = new WebincomeAndExpenses();
        private WebshopManage info5 = new WebshopManage();

        /// <summary>
        /// Drag start: records the cursor in screen coordinates, so later moves are measured
        /// against the screen and not the panel.
        /// </summary>
        private void panel_top_MouseDown(object sender, MouseEventArgs e)
        {
            this.m_mousePos = System.Windows.Forms.Cursor.Position;
            this.m_isMouseDown = true;
        }

        private void panel_top_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.m_isMouseDown)
            {
                System.Drawing.Point position = System.Windows.Forms.Cursor.Position;
                // Moves the form by the cursor's movement since the last event; e.g. a cursor
                // going from (100,50) to (110,45) shifts the form 10 right and 5 up. The stored
                // position is then refreshed so each move adds only its own step.
                base.Location = new System.Drawing.Point(base.Location.X + (position.X - this.m_mousePos.X), base.Location.Y + (position.Y - this.m_mousePos.Y));
                this.m_mousePos = System.Windows.Forms.Cursor.Position;
            }
        }

        /// <summary>
        /// Ends the drag; without clearing the flag, any later mouse move over the panel would keep
        /// moving the form.
        /// </summary>
        private void panel_top_MouseUp(object sender, MouseEventArgs e)
        {
            this.m_isMouseDown = false;
            this.Focus();
        }

        /// <summary>
        /// Must run before printing: it supplies the titles and the grouped goods list that A4Bill
        /// and doTurnList read.
        /// </summary>
        public void setList(List<List<WebJieGoodsInfo>> _list,
            string title, string subtitle, string _timebegin, string _timeend, string _timetxt)
        {
            timeend = _timeend;
            timebegin = _timebegin;
            mtitle = title;
            msubtitle = subtitle;
            mtimetitle = _timetxt;

            // Keeps the same list reference given by the caller, not a copy, so doTurnList sees
            // later changes the caller makes to it.
            _day_list = _list;
            showList(_day_list);
            dayHead1.setTitle(title, subtitle, _timetxt);
        }

        /// <summary>
        /// Column order on screen: supplier fees in daySheetBox1, income in daySheetBox2, expenses
        /// in daySheetBox3.
        /// </summary>
        public void setFeeList(List<List<WebFeeDetail>> _incomelist,
            List<List<WebFeeDetail>> _expan_list, List<List<WebFeeDetail>> _supplier_list)
        {
            showFeeList(_supplier_list, daySheetBox1);
            showFeeList(_incomelist, daySheetBox2);
            showFeeList(_expan_list, daySheetBox3);

            incomelist = _incomelist;
            expan_list = _expan_list;
            supplier_list = _supplier_list;
        }

        /// <summary>
        /// The pages the longest of the three fee columns needs, at pagesize rows a page.
        /// </summary>
        private int getFeePageCount()
        {
            // Each list counts two heading rows per group plus its detail rows; e.g. counts 20, 9
            // and 31 give max 31 and ceil(31/15) = 3 pages.
            int _feecount = Math.Max(getFeeListCount(supplier_list), Math.Max(getFeeListCount(incomelist), getFeeListCount(expan_list)));
            return (int)Math.Ceiling((float)_feecount / (float)pagesize);
        }

        /// <summary>
        /// Same counting as getListCount, matching the rows getFeeLis emits: a title row and a
        /// header row per group, then one per detail.
        /// </summary>
        private int getFeeListCount(List<List<WebFeeDetail>> _list)
        {
            int _count = 0;
            for (int i = 0; i < _list.Count; i++)
            {
                _count += 2;
                for (int j = 0; j < _list[i].Count; j++)
                {
                    _count += 1;
                }
            }
            return _count;
        }

        /// <summary>
        /// Each object fills one row of dayHead1, rows 0 to 4 in order; the fifth row has only four
        /// values, so an empty string fills its last slot.
        /// </summary>
        public void setTotalData(WebshopStatistics _info1,
            WebsupplierStatistics _info2,
            WebshopCash _info3,
            WebincomeAndExpenses _info4,
            WebshopManage _info5)
        {
            dayHead1.setContent(_info1.investMoney,
                _info1.creditLimit,
                _info1.preArrears,
                _info1.currentArrears, _info1.totalArrears, 0);
            dayHead1.setContent(_info2.saleMoney,
               _info2.outlayMoney,
               _info2.mantissaMoney,
               _info2.commission, _info2.supplierMoney, 1);
            dayHead1.setContent(_info3.receiptMoney,
               _info3.loanMoney,
               _info3.outlayMoney,
               _info3.fareMoney, _info3.dayMoney, 2);
            dayHead1.setContent(_info4.incomeMoney,
              _info4.payMoney, _info4.mantissaMoney,
              _info4.balanceMoney,
              _info4.totalBalanceMoney, 3);
            dayHead1.setContent(_info5.preSupplierMoney,
              _info5.dayTransferMoney,
              _info5.currentSupplierMoney, _info5.currentShopMoney,
              "", 4);

            // Stored so A4Bill can repeat the same figures in the printed header.
            info1 = _info1;
            info2 = _info2;
            info3 = _info3;
            info4 = _info4;
            info5 = _info5;
        }

        /// <summary>
        /// Builds one DataTable per group from WebFeeDetail's shape; a null list leaves the box
        /// unchanged.
        /// </summary>
        private void showFeeList(List<List<WebFeeDetail>> _list, DaySheetBox _box)
        {
            if (_list == null)
                return;
            DataTable[] dll = new DataTable[_list.Count];
            for (int j = 0; j < _list.Count; j++)
            {
                DataTable _d = QTool.MakeTable(new WebFeeDetail());

                for (int i = 0; i < _list[j].Count; i++)
                {
                    // Details without a name are left out of the on-screen table only; getFeeLis
                    // copies every detail into the printed columns.
                    if (string.IsNullOrEmpty(_list[j][i].name))
                        continue;
                    _d.Rows.Add(QTool.EntityTable(_d, _list[j][i]));
                }
                dll[j] = _d;
            }
            _box.setData(dll);
        }

        /// <summary>
        /// Inserts two synthetic rows before each group: supplierId "-1" marks the supplier-name
        /// row and supplierName "_标题_" marks the column-header row. A4Bill tests these markers, so
        /// the order of the checks there depends on them.
        /// </summary>
        private void doTurnList()
        {
            _mlist.Clear();
            for (int i = 0; i < _day_list.Count; i++)
            {
                WebJieGoodsInfo _ginfo = new WebJieGoodsInfo();
                // Takes the supplier name from the group's first item, so each group needs at
                // least one item.
                _ginfo.supplierName = _day_list[i][0].supplierName;
                _ginfo.supplierId = "-1";
                _mlist.Add(_ginfo);
                _ginfo = new WebJieGoodsInfo();
                _ginfo.supplierName = "_标题_";
                _mlist.Add(_ginfo);
                for (int j = 0; j < _day_list[i].Count; j++)
                {
                    _mlist.Add(_day_list[i][j]);
                }
            }
        }

        // 显示清单列表
        private void showList(List<List<WebJieGoodsInfo>> _list)
        {
            if (_list == null)
                return;
            // One DataTable per supplier group; daySheet1 receives them as an array in the same
            // order.
            DataTable[] dll = new DataTable[_list.Count];
            for (int j = 0; j < _list.Count; j++)
            {
                DataTable _d = QTool.MakeTable(new WebJieGoodsInfo());

                for (int i = 0; i < _list[j].Count; i++)
                {
                    // Rows with no goods name are skipped here, but doTurnList keeps them for
                    // printing.
                    if (string.IsNullOrEmpty(_list[j][i].goodsName))
                        continue;
                    _d.Rows.Add(QTool.EntityTable(_d, _list[j][i]));
                }
                dll[j] = _d;
            }
            daySheet1.setData(dll);
        }

        /// <summary>
        /// Keeps the scrollbar aligned to the right edge of panel1 and shows it only when daySheet1
        /// is taller than panel1.
        /// </summary>
        private void daySheet1_Resize(object sender, EventArgs e)
        {
            // Skips layout while panel1 is collapsed, e.g. during form construction or minimising.
            if (panel1.Height < 10)
                return;
            torvaniaBar1.Location = new System.Drawing.Point(panel1.Width + 5, panel1.Location.Y);
            torvaniaBar1.Height = panel1.Height;

            if (daySheet1.Height < 2)
                return;
            // setData receives the visible height and the full content height, from which the bar
            // sizes its scroll range.
            if (daySheet1.Height > panel1.Height)
            {
                torvaniaBar1.setData(panel1.Height, daySheet1.Height);
                torvaniaBar1.Height = panel1.Height;
                torvaniaBar1.Show();
            }
            else
            {
                // Content fits, so it is pinned back to the top in case an earlier scroll moved
                // it.
                daySheet1.Location = new System.Drawing.Point(1, 0);
            }
        }

        /// <summary>
        /// Forwards wheel steps from panel1 to the scrollbar, which replies through OnSetY.
        /// </summary>
        private void doMouseWheel_2(object sender, MouseEventArgs e)
        {
            torvaniaBar1.setDelta(e.Delta);
        }

        /// <summary>
        /// Scroll callback: y is the new top offset, usually zero or negative, for the content
        /// inside panel1.
        /// </summary>
        private void torvaniaBar1_OnSetY(int y)
        {
            // The sheet and the three fee boxes take the same y so they scroll together as one
            // page.
            daySheet1.Location = new System.Drawing.Point(1, y);
            daySheetBox1.Location = new System.Drawing.Point(daySheetBox1.Location.X, y);
            daySheetBox2.Location = new System.Drawing.Point(daySheetBox2.Location.X, y);
            daySheetBox3.Location = new System.Drawing.Point(daySheetBox3.Location.X, y);

            // When the visible part below the sheet's top exceeds the sheet's height minus 50
            // (e.g. parent 357, y = -200, sheet under 607), the bar is re-synced with the current
            // sizes.
            if (daySheet1.Parent.Height - daySheet1.Location.Y > daySheet1.Height - 50)
            {
                torvaniaBar1.setData(panel1.Height,
                      daySheet1.Height);
            }
        }

        /// <summary>
        /// Hooked here because the handler is attached in code rather than in InitializeComponent.
        /// </summary>
        private void DayDialog_Load(object sender, EventArgs e)
        {
            panel1.MouseWheel += doMouseWheel_2;
        }

        /// <summary>
        /// Cancel button: closes without other action.
        /// </summary>
        private void pButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // 导出excel
        private void pButton2_Click(object sender, EventArgs e)
        {
            // Excel export needs the server, so it stops unless LoginMode is 1, telling the user
            // only online mode is supported.
            if (TorvaniaData.LoginMode != 1)
            {
                TorvaniaData.ShowBox("只支持在线模式导出");
                return;
            }
            // Session values travel in ht, separate from the form items that carry the shop id and
            // date range.
            Hashtable ht = new Hashtable();
            ht.Add("userId", TorvaniaData.LoginID);
            ht.Add("sessionId", TorvaniaData.SessionId);
            ht.Add("sessionType", "1");
            List<FormItemModel> formItems = new List<FormItemModel>();

            FormItemModel fm = new FormItemModel();
            fm.Key = "shopId";
            fm.Value = TorvaniaData.ShopId.ToString();
            formItems.Add(fm);

            FormItemModel fm1 = new FormItemModel();
            fm1.Key = "timeBegin";
            fm1.Value = this.timebegin;
            formItems.Add(fm1);

            FormItemModel fm2 = new FormItemModel();
            fm2.Key = "timeEnd";
            fm2.Value = this.timeend;
            formItems.Add(fm2);

            string f = "";
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = "Excel文件(*.xls)|*.xls";
            // Default name is the begin and end strings joined by a dash plus a suffix;
            // AddExtension appends .xls.
            saveFile.FileName = timebegin + "-" + timeend + "日报表";
            saveFile.AddExtension = true;
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                f = saveFile.FileName;
                // This is a GET request with the shop id and dates as form items and the session
                // in ht. "完成" or "导出失败" tells whether the file was saved.
                bool s = TorvaniaData.HttpDownload(TorvaniaData.RootURL + 
                    "/api/shopReport/getShopReportExcel", formItems, f, "GET", ht);
                TorvaniaData.ShowBox(s ? "完成" : "导出失败");
            }
        }

        /// <summary>
        /// Counts the rows doTurnList will produce: 2 per group plus one per item; e.g. groups of 5
        /// and 10 give 19.
        /// </summary>
        private int getListCount(List<List<WebJieGoodsInfo>> _list)
        {
            int _count = 0;
            for (int i = 0; i < _list.Count; i++)
            {
                _count += 2;
                for (int j = 0; j < _list[i].Count; j++)
                {
                    _count += 1;
                }
            }
            return _count;
        }

        // A4打印
        private void pButton5_Click(object sender, EventArgs e)
        {
            // Rebuilds _mlist first because A4Bill reads rows by index from it.
            doTurnList();
            int _listcount = getListCount(_day_list);
            // Page 1 holds 14 goods rows and later pages 15; e.g. 19 rows give ceil((19-14)/15)+1
            // = 2 pages, while 14 or fewer give 1.
            if (_listcount < 15)
                this.pagecount = 1;
            else
                this.pagecount = (int)Math.Ceiling((float)(_listcount - 14) / (float)pagesize) + 1;
            // The fee columns paginate independently, so the job needs as many pages as the longer
            // of the two.
            this.pagecount = Math.Max(this.pagecount, getFeePageCount());
            // Print raises PrintPage once per page, and A4Bill advances pageindex from 1 on each
            // call.
            this.pageindex = 1;
            print_rebill.Print();
        }

        /// <summary>
        /// Horizontal offset added to most x coordinates in the print drawing.
        /// </summary>
        int marginLeft = 10;
        /// <summary>
        /// Total pages of the current job; A4Bill prints the "index/count" footer only when it is
        /// above zero.
        /// </summary>
        private int pagecount = 0;
        private System.Drawing.Printing.PrintDocument print_rebill;
        /// <summary>
        /// Rows per page for fee columns and for goods pages after the first.
        /// </summary>
        private int pagesize = 15;
        /// <summary>
        /// One-based page being drawn; A4Bill increments it after each page.
        /// </summary>
        private int pageindex = 0;
        /// <summary>
        /// Running horizontal cursor as a fraction of the row width; drawTxt and drawTxt_Title
        /// advance it after each cell.
        /// </summary>
        private float x_begin = 0f;
        /// <summary>
        /// Called by print_rebill for each page until A4Bill stops setting HasMorePages.
        /// </summary>
        private void print_rebill_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            A4Bill(e);
        }

        // A4打印
        private void A4Bill(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Once pageindex passes pagecount nothing is drawn and HasMorePages stays false,
            // ending the job.
            if (pagecount < this.pageindex)
            {
                return;
            }
            // 转换画布
            // 1164-826高
            e.Graphics.TranslateTransform(0f, 1164f);
            // With the translation above, this quarter turn lays the page out landscape, so x runs
            // along the 1164-unit edge and y along the 826-unit edge.
            e.Graphics.RotateTransform(-90f);

            // The paper size is read back as width 1164 and height 826, which the centring and
            // footer math below use.
            print_rebill.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("A4", 1164, 826);
            print_rebill.DefaultPageSettings.Margins.Left = 2;

            float width = (float)print_rebill.DefaultPageSettings.PaperSize.Width;
            float height = (float)print_rebill.DefaultPageSettings.PaperSize.Height;
            Brush brush = System.Drawing.Brushes.Black;
            Pen pen = new Pen(brush);
            pen.DashStyle = DashStyle.Dash;
            Pen pen_left = new Pen(brush);
            StringFormat sf = new StringFormat();
            Font f10 = new System.Drawing.Font("微软雅黑", 14, System.Drawing.FontStyle.Bold);
            Font f1 = new System.Drawing.Font("微软雅黑", 12, System.Drawing.FontStyle.Bold);
            Font f6 = new System.Drawing.Font("微软雅黑", 10, System.Drawing.FontStyle.Bold);
            Font f8 = new System.Drawing.Font("微软雅黑", 8, System.Drawing.FontStyle.Bold);
            Font f7 = new System.Drawing.Font("微软雅黑", 6, System.Drawing.FontStyle.Bold);

            string s10 = mtitle;
            // 标题居中
            float w10 = e.Graphics.MeasureString(s10, f10).Width;
            // Centres against the full 1164 width; e.g. a 300-wide title starts at 432 plus
            // marginLeft.
            float x10 = (width - w10) / 2;
            e.Graphics.DrawString(s10, f10, brush, new PointF(x10 + marginLeft, 10), sf);

            string s11 = msubtitle;
            // 标题居中
            float w11 = e.Graphics.MeasureString(s11, f6).Width;
            float x11 = (width - w11) / 2;
            e.Graphics.DrawString(s11, f6, brush, new PointF(x11 + marginLeft, 40), sf);

            string s12 = mtimetitle;
            // 标题居中
            float w12 = e.Graphics.MeasureString(s12, f6).Width;
            float x12 = (width - w12) / 2;
            e.Graphics.DrawString(s12, f6, brush, new PointF(x12 + marginLeft, 70), sf);


            // This block draws the five summary rows below the titles on each page whose index is
            // below 1000.
            if (pageindex < 1000)
            {
                x_begin = 0;
                // Row 0 alternates label and value cells, 10 cells of 0.1 each, filling the
                // 1164-unit width.
                drawTxt_Title(e, 0, 0.1f, "投入资金：", 0, -1);
                drawTxt_Title(e, 0, 0.1f, info1.investMoney, 0, -1);
                drawTxt_Title(e, 0, 0.1f, "授信额度：", 0, -1);
                drawTxt_Title(e, 0, 0.1f, info1.creditLimit, 0, -1);
                drawTxt_Title(e, 0, 0.1f, "前欠金额：", 0, -1);
                drawTxt_Title(e, 0, 0.1f, info1.preArrears, 0, -1);
                drawTxt_Title(e, 0, 0.1f, "本欠金额：", 0, -1);
                drawTxt_Title(e, 0, 0.1f, info1.currentArrears, 0, -1);
                drawTxt_Title(e, 0, 0.1f, "总欠金额：", 0, -1);
                drawTxt_Title(e, 0, 0.1f, info1.totalArrears, 0, -1);

                x_begin = 0;
                // Rows 1 to 4 put label and value in one string, 5 cells of 0.2 each.
                drawTxt_Title(e, 1, 0.2f, "销售金额：" + info2.saleMoney, 0, -1);
                drawTxt_Title(e, 1, 0.2f, "供应商费用：" + info2.outlayMoney, 0, -1);
                drawTxt_Title(e, 1, 0.2f, "供应商尾数：" + info2.mantissaMoney, 0, -1);
                drawTxt_Title(e, 1, 0.2f, "服务费：" + info2.commission, 0, -1);
                drawTxt_Title(e, 1, 0.2f, "供应商实存：" + info2.supplierMoney, 0, -1);

                x_begin = 0;
                drawTxt_Title(e, 2, 0.2f, "实收金额：" + info3.receiptMoney, 0, -1);
                drawTxt_Title(e, 2, 0.2f, "借款金额：" + info3.loanMoney, 0, -1);
                drawTxt_Title(e, 2, 0.2f, "档口费用：" + info3.outlayMoney, 0, -1);
                drawTxt_Title(e, 2, 0.2f, "三轮+出场：" + info3.fareMoney, 0, -1);
                drawTxt_Title(e, 2, 0.2f, "当日金额：" + info3.dayMoney, 0, -1);

                x_begin = 0;
                drawTxt_Title(e, 3, 0.2f, "档口收入：" + info4.incomeMoney, 0, -1);
                drawTxt_Title(e, 3, 0.2f, "档口支出：" + info4.payMoney, 0, -1);
                drawTxt_Title(e, 3, 0.2f, "档口尾数：" + info4.mantissaMoney, 0, -1);
                drawTxt_Title(e, 3, 0.2f, "当日结余：" + info4.balanceMoney, 0, -1);
                drawTxt_Title(e, 3, 0.2f, "累计结余：" + info4.totalBalanceMoney, 0, -1);

                x_begin = 0;
                drawTxt_Title(e, 4, 0.2f, "供应商累计：" + info5.preSupplierMoney, 0, -1);
                drawTxt_Title(e, 4, 0.2f, "供应商转账：" + info5.dayTransferMoney, 0, -1);
                drawTxt_Title(e, 4, 0.2f, "供应商结余：" + info5.currentSupplierMoney, 0, -1);
                drawTxt_Title(e, 4, 0.2f, "资金结余：" + info5.currentShopMoney, 0, -1);
            }

            // Body rows start at y 240, below the summary block, and each is 34 units tall.
            int pos_top = 240;

            x_begin = 0;
            int n, m;

            if (_mlist == null)
                return;
            // Page 1 takes _mlist indices 0 to 13; page p after that takes 15 rows from
            // (p-2)*15+14, e.g. page 2 covers 14 to 28.
            int con = (pageindex - 1) * pagesize;
            int _count = pageindex * pagesize;
            if (pageindex == 1)
            {
                _count = 14;
            }
            else
            {
                con = (pageindex - 2) * pagesize + 14;
                _count = con + pagesize;
            }
            // Caps the slice at the list end, so the last page may hold fewer rows.
            if (_count > _mlist.Count)
            {
                _count = _mlist.Count;
            }
            n = 0;
            for (m = con; m < _count; m++)
            {
                // The first row on a page gets a 0.01-wide empty cell that only draws the top
                // border line; x_begin is reset right after, so it takes no width.
                if (m == con)
                {
                    // 设置占领首行
                    drawTxt(e, n, 0.01f, "", 3, -1);
                }
                x_begin = 0;
                // Header rows are checked before supplier rows, since both markers live in fields
                // that the other kind of row may also set.
                if (_mlist[m].supplierName == "_标题_")
                {
                    drawTxt(e, n, 0.13f, "商品名称", 0, -1);
                    drawTxt(e, n, 0.06f, "件数", 0, 0);
                    drawTxt(e, n, 0.06f, "重量", 0, 0);
                    drawTxt(e, n, 0.06f, "均价", 0, 0);
                    drawTxt(e, n, 0.06f, "包装", 0, 0);
                    drawTxt(e, n, 0.06f, "过磅", 0, 0);
                    drawTxt(e, n, 0.06f, "合计", 0, 0);
                    drawTxt(e, n, 0.06f, "服务", 0, 0);
                    drawTxt(e, n, 0.06f, "实存", 2, 0);
                    drawTxt(e, n, 0.06f, "前存", 0, 0);
                    drawTxt(e, n, 0.06f, "进货", 0, 0);
                    drawTxt(e, n, 0.06f, "销售", 0, 0);
                    drawTxt(e, n, 0.06f, "报损", 0, 0);
                    drawTxt(e, n, 0.06f, "库存", 0, 0);
                    drawTxt(e, n, 0.06f, "货差", 1, 0);
                    n++;
                    continue;
                }
                // Supplier row: name in the first cell, then an empty 0.48 cell with a right-edge
                // line and a 0.06 cell that draws a line above the row.
                if (_mlist[m].supplierId == "-1")
                {
                    drawTxt(e, n, 0.13f, _mlist[m].supplierName, 0, -1);
                    drawTxt(e, n, 0.48f, "", 2, -1);
                    drawTxt(e, n, 0.06f, "", 3, -1);
                    n++;
                    continue;
                }
                if(n == _count)
                {
                    drawTxt(e, n, 0.13f, "", 0, -1);
                }
                else
                {
                    drawTxt(e, n, 0.13f, _mlist[m].goodsName, 0, -1);
                }
                
                // Fourteen 0.06 cells after the 0.13 name cell fill 0.97 of the 698-unit row,
                // centred (zside 0), matching the header row's columns.
                drawTxt(e, n, 0.06f, _mlist[m].saleNumber, 0, 0);
                drawTxt(e, n, 0.06f, _mlist[m].saleWeight, 0, 0);
                drawTxt(e, n, 0.06f, _mlist[m].goodsPrice, 0, 0);
                drawTxt(e, n, 0.06f, _mlist[m].packMoney, 0, 0);
                drawTxt(e, n, 0.06f, _mlist[m].weightMoney, 0, 0);
                drawTxt(e, n, 0.06f, _mlist[m].totalMoney, 0, 0);
                drawTxt(e, n, 0.06f, _mlist[m].consignMoney, 0, 0);
                // isline 2 draws a vertical separator after the money columns, before the stock
                // columns.
                drawTxt(e, n, 0.06f, _mlist[m].supplierMoney, 2, 0);
                drawTxt(e, n, 0.06f, _mlist[m].preStockNumber, 0, 0);
                drawTxt(e, n, 0.06f, _mlist[m].stockNumber, 0, 0);
                drawTxt(e, n, 0.06f, _mlist[m].saleNumber, 0, 0);
                drawTxt(e, n, 0.06f, _mlist[m].lossNumber, 0, 0);
                drawTxt(e, n, 0.06f, _mlist[m].stockNumber, 0, 0);
                // isline 1 underlines the whole row after its last cell.
                drawTxt(e, n, 0.06f, _mlist[m].numberDiff, 1, 0);
                n++;
            }

            // 画全部竖线

            if (pagecount == pageindex)
            {
                // Outer verticals of the goods table: x = 12 and (int)(1164*0.6)-12 = 686, running
                // down n rows of 34 units.
                e.Graphics.DrawLine(pen_left, new System.Drawing.Point(2 + marginLeft, pos_top), new System.Drawing.Point(2 + marginLeft, pos_top + n * 34));
                e.Graphics.DrawLine(pen_left, new System.Drawing.Point((int)(width * 0.6) - 2 - marginLeft, pos_top), new System.Drawing.Point((int)(width * 0.6) - 2 - marginLeft, pos_top + n * 34));
                x_begin = 0;


            }
            else
            {
                e.Graphics.DrawLine(pen_left, new System.Drawing.Point(2 + marginLeft, pos_top), new System.Drawing.Point(2 + marginLeft, pos_top + n * 34));
                e.Graphics.DrawLine(pen_left, new System.Drawing.Point((int)(width * 0.6) - 2 - marginLeft, pos_top), new System.Drawing.Point((int)(width * 0.6) - 2 - marginLeft, pos_top + n * 34));
            }

            if (pageindex < 1000)
            {
                // Three fee columns to the right of the goods table: supplier, income, then
                // expense fees.
                doPrintFee(e, pageindex);
                doPrintFee_1(e, pageindex);
                doPrintFee_2(e, pageindex);
            }
            

            // Footer rule 35 units above the bottom of the 826-unit height.
            e.Graphics.DrawLine(pen_left, new System.Drawing.Point(2 + marginLeft, (int)(height - 35)), new System.Drawing.Point((int)width - 2 - marginLeft, (int)(height - 35)));

            string stxt = TorvaniaData._SHOPBILL_.shopAddress;
            e.Graphics.DrawString(stxt, f6, brush,
                new PointF(35 + marginLeft, height - 30),
                sf);


            string stxt3 = "服务热线：" + TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaData._SHOPBILL_.complaintTel;
            e.Graphics.DrawString(stxt3, f6, brush,
                new PointF(435 + marginLeft, height - 30),
                sf);

            if (this.pagecount > 0)
            {
                // Footer page label, e.g. "2/3", right-aligned so it ends at x 1154 plus
                // marginLeft.
                string ptxt = this.pageindex.ToString() + "/" + this.pagecount.ToString();
                int pwidth = (int)e.Graphics.MeasureString(ptxt, f8).Width;
                e.Graphics.DrawString(ptxt, f8,
                    brush,
                    new PointF(1154 - pwidth + marginLeft,
                        height - 25),
                    sf);
            }



            // Advanced before the test so the next PrintPage call draws the following page; once
            // it passes pagecount the job ends.
            pageindex++;
            if (pageindex <= pagecount)//如果需要打印多页，设置为TRUE，系统会继续触发本函数进行下一页的打印
            {
                e.HasMorePages = true;
            }
        }

        /// <summary>
        /// Flattens fee groups into print rows: a "_供应商_" row carrying the group title, a "_标题_"
        /// header row, then the details.
        /// </summary>
        private List<WebFeeDetail> getFeeLis(List<List<WebFeeDetail>> _list)
        {
            List<WebFeeDetail> _infolist = new List<WebFeeDetail>();
            for (int i = 0; i < _list.Count; i++)
            {
                WebFeeDetail _itemfinfo = new WebFeeDetail();
                // The group title comes from its first detail, so each group needs at least one
                // entry.
                _itemfinfo.title = _list[i][0].title;
                _itemfinfo.name = "_供应商_";
                _infolist.Add(_itemfinfo);

                _itemfinfo = new WebFeeDetail();
                _itemfinfo.name = "_标题_";
                _infolist.Add(_itemfinfo);
                for (int j = 0; j < _list[i].Count; j++)
                {
                    _infolist.Add(_list[i][j]);
                }
            }
            return _infolist;
        }

        /// <summary>
        /// Prints supplier fees in the column starting at x (int)(1164*0.61) = 710; fee rows
        /// paginate at 15 per page from page 1 with no 14-row first page.
        /// </summary>
        private void doPrintFee(PrintPageEventArgs e, int _pageindex)
        {
            List<WebFeeDetail> _infolist = getFeeLis(supplier_list);

            int height = 1164;
            int n, m;

            // Page p covers rows (p-1)*15 to p*15-1; e.g. 20 rows on page 2 cover 15 to 19.
            int con = (_pageindex - 1) * pagesize;
            int _count = pagesize * _pageindex;
            // A page past this column's rows draws no rows for it.
            if (con > _infolist.Count)
                return;
            if (_count > _infolist.Count)
            {
                _count = _infolist.Count;
            }
            n = 0;
            for (m = con; m < _count; m++)
            {
                // First drawn row also draws the line above it, opening the column's border.
                if (n == 0)
                {
                    // 设置占领首行
                    drawFeeTxt(e, n, 0.5f, "", (int)(height * 0.61), 2, -1);
                }
                x_begin = 0;
                if (_infolist[m].name == "_标题_")
                {
                    // Label and amount share one 0.5 cell: the label left-aligned, the amount
                    // right-aligned at its edge, underlined by isline 1.
                    drawFeeTxt(e, n, 0.5f, "费用名称", (int)(height * 0.61), 1, -1);
                    drawFeeTxt(e, n, 0.5f, "金额", (int)(height * 0.61), 1, 1);
                    n++;
                    continue;
                }
                if (_infolist[m].name == "_供应商_")
                {
                    drawFeeTxt(e, n, 0.5f, _infolist[m].title, (int)(height * 0.61), 1, -1);
                    n++;
                    continue;
                }
                drawFeeTxt(e, n, 0.5f, _infolist[m].name, (int)(height * 0.61), 1, -1);
                drawFeeTxt(e, n, 0.5f, _infolist[m].money, (int)(height * 0.61), 1, 1);
                n++;

            }

            // 画全部竖线
            int pos_top = 240;
            Brush brush = System.Drawing.Brushes.Black;
            Pen pen = new Pen(brush);
            // Verticals at 720 and (int)(1164*0.7)+10 = 824 bracket the 104-unit column across the
            // rows drawn on this page.
            e.Graphics.DrawLine(pen,
                new System.Drawing.Point((int)(height * 0.61) + marginLeft, pos_top),
                new System.Drawing.Point((int)(height * 0.61) + marginLeft, pos_top + (_count - con) * 34));
            e.Graphics.DrawLine(pen,
                new System.Drawing.Point((int)(height * 0.7) + marginLeft, pos_top), new System.Drawing.Point((int)(height * 0.7) + marginLeft, pos_top + (_count - con) * 34));
        }

        /// <summary>
        /// Same layout as doPrintFee for incomelist, with the column between (int)(1164*0.71) = 826
        /// and (int)(1164*0.8) = 931.
        /// </summary>
        private void doPrintFee_1(PrintPageEventArgs e, int _pageindex)
        {
            List<WebFeeDetail> _infolist = getFeeLis(incomelist);
            // 通过比例调整宽度
            float rate = 0.71f;
            float rate2 = 0.8f;
            int height = 1164;
            int n, m;
            int con = (_pageindex - 1) * pagesize;
            int _count = pagesize * _pageindex;
            if (con > _infolist.Count)
                return;
            if (_count > _infolist.Count)
            {
                _count = _infolist.Count;
            }
            n = 0;
            for (m = con; m < _count; m++)
            {
                if (n == 0)
                {
                    // 设置占领首行
                    drawFeeTxt(e, n, 0.5f, "", (int)(height * rate), 2, -1);
                }
                x_begin = 0;
                if (_infolist[m].name == "_标题_")
                {
                    drawFeeTxt(e, n, 0.5f, "费用名称", (int)(height * rate), 1, -1);
                    drawFeeTxt(e, n, 0.5f, "金额", (int)(height * rate), 1, 1);
                    n++;
                    continue;
                }
                if (_infolist[m].name == "_供应商_")
                {
                    drawFeeTxt(e, n, 0.5f, _infolist[m].title, (int)(height * rate), 1, -1);
                    n++;
                    continue;
                }
                drawFeeTxt(e, n, 0.5f, _infolist[m].name, (int)(height * rate), 1, -1);
                drawFeeTxt(e, n, 0.5f, _infolist[m].money, (int)(height * rate), 1, 1);
                n++;

            }

            // 画全部竖线
            int pos_top = 240;
            Brush brush = System.Drawing.Brushes.Black;
            Pen pen = new Pen(brush);
            e.Graphics.DrawLine(pen,
                new System.Drawing.Point((int)(height * rate) + marginLeft, pos_top),
                new System.Drawing.Point((int)(height * rate) + marginLeft, pos_top + (_count - con) * 34));
            e.Graphics.DrawLine(pen,
                new System.Drawing.Point((int)(height * rate2) + marginLeft, pos_top), new System.Drawing.Point((int)(height * rate2) + marginLeft, pos_top + (_count - con) * 34));
        }

        /// <summary>
        /// Same layout for expan_list, with the column between (int)(1164*0.81) = 942 and
        /// (int)(1164*0.9) = 1047.
        /// </summary>
        private void doPrintFee_2(PrintPageEventArgs e, int pageindex)
        {
            List<WebFeeDetail> _infolist = getFeeLis(expan_list);
            // 通过比例调整宽度
            float rate = 0.81f;
            float rate2 = 0.9f;
            int height = 1164;
            int n, m;
            int con = (pageindex - 1) * pagesize;
            int _count = pagesize * pageindex;
            if (con > _infolist.Count)
                return;
            if (_count > _infolist.Count)
            {
                _count = _infolist.Count;
            }
            n = 0;
            for (m = con; m < _count; m++)
            {
                if (n == 0)
                {
                    // 设置占领首行
                    drawFeeTxt(e, n, 0.5f, "", (int)(height * rate), 2, -1);
                }
                x_begin = 0;
                if (_infolist[m].name == "_标题_")
                {
                    drawFeeTxt(e, n, 0.5f, "费用名称", (int)(height * rate), 1, -1);
                    drawFeeTxt(e, n, 0.5f, "金额", (int)(height * rate), 1, 1);
                    n++;
                    continue;
                }
                if (_infolist[m].name == "_供应商_")
                {
                    drawFeeTxt(e, n, 0.5f, _infolist[m].title, (int)(height * rate), 1, -1);
                    n++;
                    continue;
                }
                drawFeeTxt(e, n, 0.5f, _infolist[m].name, (int)(height * rate), 1, -1);
                drawFeeTxt(e, n, 0.5f, _infolist[m].money, (int)(height * rate), 1, 1);
                n++;
            }
            // 画全部竖线
            int pos_top = 240;
            Brush brush = System.Drawing.Brushes.Black;
            Pen pen = new Pen(brush);
            e.Graphics.DrawLine(pen,
                new System.Drawing.Point((int)(height * rate) + marginLeft, pos_top),
                new System.Drawing.Point((int)(height * rate) + marginLeft, pos_top + (_count - con) * 34));
            e.Graphics.DrawLine(pen,
                new System.Drawing.Point((int)(height * rate2) + marginLeft, pos_top), new System.Drawing.Point((int)(height * rate2) + marginLeft, pos_top + (_count - con) * 34));
        }
        

        /// <summary>
        /// Draws one fee-column cell at x offset wstart, row _index; x_begin is not advanced here,
        /// so the callers' 0.5 cells overlap and align at the two ends of one span.
        /// </summary>
        private void drawFeeTxt(PrintPageEventArgs e, int _index, float widthp,
            string txt, int wstart, int isline, int zside)
        {
            int pos_top = 240;
            // Cell unit width: 0.5 of 209 gives a 104-unit span, matching height / 2 in the line
            // ends below.
            int height = 209;
            // 列的宽度
            System.Drawing.Font f1 = new System.Drawing.Font("微软雅黑", 7.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(224)));

            System.Drawing.Color color = System.Drawing.Color.Black;
            System.Drawing.Pen pen = new System.Drawing.Pen(color, 0.3f);
            // Text size is measured so the alignment modes can place the text inside the cell and
            // centre it vertically in the 34-unit row.
            float s = e.Graphics.MeasureString(txt, f1).Width;
            float h = e.Graphics.MeasureString(txt, f1).Height;
            // zside -1: left-aligned with a 2-unit pad.
            if (zside == -1)
            {
                e.Graphics.DrawString(txt,
                           f1,
                           new System.Drawing.SolidBrush(color),
                           new PointF(marginLeft + wstart + (x_begin) * height + 2,
                           pos_top + 34 * _index + (34 - h) / 2));
            }
            // zside 0: centred, though no caller here uses it.
            if (zside == 0)
            {
                int wss = (int)((float)height * widthp);
                int p0 = wss - (int)s;

                e.Graphics.DrawString(txt,
                             f1,
                             new System.Drawing.SolidBrush(color),
                             new PointF(marginLeft + wstart + p0 / 2 + (x_begin) * height,
                             pos_top + 34 * _index + (34 - h) / 2));
            }
            // zside 1: right edge of text on the right end of the cell; e.g. wstart 710 and width
            // 40 give 10 + 710 + 104.5 - 40 = 784.5.
            if (zside == 1)
            {
                e.Graphics.DrawString(txt,
                             f1,
                             new System.Drawing.SolidBrush(color),
                             new PointF(marginLeft + wstart + (x_begin + widthp) * height - s,
                             pos_top + 34 * _index + (34 - h) / 2));
            }


            Brush brush = System.Drawing.Brushes.Black;
            Pen pen_left = new Pen(brush);
            // isline 1 draws a line under the row, 2 a line above it, both across the 104-unit
            // span.
            if (isline == 1)
                e.Graphics.DrawLine(pen_left,
                    new System.Drawing.Point(marginLeft+wstart, pos_top + (_index + 1) * 34),
                    new System.Drawing.Point((height / 2) + marginLeft + wstart, pos_top + (_index + 1) * 34));
            if (isline == 2)
                e.Graphics.DrawLine(pen_left,
                    new System.Drawing.Point(marginLeft + wstart, pos_top + (_index ) * 34),
                    new System.Drawing.Point((height / 2) + marginLeft + wstart, pos_top + (_index) * 34));
        }

        // 绘制因项
        // 这个是按总宽度变化
        // 按列来变化的

        private void drawTxt(PrintPageEventArgs e, int _index, float widthp, string txt, int isline, int zside)
        {
            // Goods rows start at y 240, under the summary block, unless pageindex is above 1000.
            int pos_top = 240;
            if (pageindex > 1000)
            {
                pos_top = 95;
            }
            // 列的宽度
            System.Drawing.Color color = System.Drawing.Color.Black;
            System.Drawing.Pen pen = new System.Drawing.Pen(color, 0.3f);
            System.Drawing.Font f1 = new System.Drawing.Font("微软雅黑", 7.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(224)));

            float s = e.Graphics.MeasureString(txt, f1).Width;
            float h = e.Graphics.MeasureString(txt, f1).Height;
            // Goods table width, about 0.6 of 1164; widthp values are fractions of it.
            int width_b = 698;
            if (zside == -1)
            {
                e.Graphics.DrawString(txt,
                           f1,
                           new System.Drawing.SolidBrush(color),
                           new PointF(marginLeft + (x_begin) * width_b + 2,
                           pos_top + 34 * _index + (34 - h) / 2));
            }
            // zside 0 centres: e.g. widthp 0.06 gives a 41-unit cell, and 20-wide text gives p0 =
            // 21 and an offset of 10 by integer division.
            if (zside == 0)
            {
                int wss = (int)((float)width_b * widthp);
                int p0 = wss - (int)s;

                e.Graphics.DrawString(txt,
                             f1,
                             new System.Drawing.SolidBrush(color),
                             new PointF(marginLeft + p0 / 2 + (x_begin) * width_b,
                             pos_top + 34 * _index + (34 - h) / 2));
            }
            // zside 1 right-aligns the text to the cell's right edge.
            if (zside == 1)
            {
                e.Graphics.DrawString(txt,
                             f1,
                             new System.Drawing.SolidBrush(color),
                             new PointF(marginLeft + (x_begin + widthp) * width_b - s,
                             pos_top + 34 * _index + (34 - h) / 2));
            }
            // Moves the cursor past this cell, so callers must reset x_begin before each row.
            x_begin += widthp;
            Brush brush = System.Drawing.Brushes.Black;
            Pen pen_left = new Pen(brush);
            pen_left.DashStyle = DashStyle.Dash;
            Brush brush2 = System.Drawing.Brushes.Black;
            Pen pen_left_r = new Pen(brush2);
            // isline 0: no line, so the pens are unused.
            if (isline == 0)
                return;
            // isline 1: full-width line under the row.
            if (isline == 1)
                e.Graphics.DrawLine(pen_left_r,
                    new System.Drawing.Point(marginLeft + 2, pos_top + (_index + 1) * 34),
                    new System.Drawing.Point(width_b - marginLeft - 2, pos_top + (_index + 1) * 34));
            // isline 2: vertical line at the cell's right edge, using the cursor already advanced;
            // no marginLeft is added.
            if (isline == 2)
                e.Graphics.DrawLine(pen_left_r,
                    new System.Drawing.PointF(x_begin * width_b + 5, pos_top +  _index * 34),
                    new System.Drawing.PointF(x_begin * width_b + 5, pos_top + (_index+1) * 34));
            // isline 3: full-width line along the top of the row.
            if (isline == 3)
                e.Graphics.DrawLine(pen_left_r,
                    new System.Drawing.Point(marginLeft + 2, pos_top + (_index) * 34),
                    new System.Drawing.Point(width_b - marginLeft - 2, pos_top + (_index) * 34));
        }

        // 绘制因项
        // 这个是按总宽度变化
        // 按列来变化的

        private void drawTxt_Title(PrintPageEventArgs e, int _index, float widthp, string txt, int isline, int zside)
        {
            // 列的宽度

            int pos_top = 90;
            System.Drawing.Color color = System.Drawing.Color.Black;
            System.Drawing.Pen pen = new System.Drawing.Pen(color, 0.3f);
            System.Drawing.Font f1 = new System.Drawing.Font("微软雅黑", 10, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(224)));

            float s = e.Graphics.MeasureString(txt, f1).Width;
            float h = e.Graphics.MeasureString(txt, f1).Height;
            // Summary rows span the full 1164 width, 30 units tall from y 90, so rows 0 to 4 fill
            // y 90 to 240 just above the body.
            int width_b = 1164;
            if (zside == -1)
            {
                e.Graphics.DrawString(txt,
                           f1,
                           new System.Drawing.SolidBrush(color),
                           new PointF(marginLeft + (x_begin) * width_b + 2,
                           pos_top + 30 * _index + (30 - h) / 2));
            }
            if (zside == 0)
            {
                int wss = (int)((float)width_b * widthp);
                int p0 = wss - (int)s;

                e.Graphics.DrawString(txt,
                             f1,
                             new System.Drawing.SolidBrush(color),
                             new PointF(marginLeft + p0 / 2 + (x_begin) * width_b,
                             pos_top + 30 * _index + (30 - h) / 2));
            }
            if (zside == 1)
            {
                e.Graphics.DrawString(txt,
                             f1,
                             new System.Drawing.SolidBrush(color),
                             new PointF(marginLeft + (x_begin + widthp) * width_b - s,
                             pos_top + 30 * _index + (30 - h) / 2));
            }
            // Advances the shared cursor; A4Bill resets it to 0 before each summary row.
            x_begin += widthp;
            Brush brush = System.Drawing.Brushes.Black;
            Pen pen_left = new Pen(brush);
            pen_left.DashStyle = DashStyle.Dash;
            Brush brush2 = System.Drawing.Brushes.Black;
            Pen pen_left_r = new Pen(brush2);
            if (isline == 0)
                return;
            if (isline == 1)
                e.Graphics.DrawLine(pen_left_r,
                    new System.Drawing.Point(marginLeft + 2, pos_top + (_index + 1) * 30),
                    new System.Drawing.Point(width_b - marginLeft - 2, pos_top + (_index + 1) * 3));
            // Vertical separator at the cell's right edge after the advance; as in drawTxt, no
            // marginLeft is added.
            if (isline == 2)
                e.Graphics.DrawLine(pen_left_r,
                    new System.Drawing.PointF(x_begin * width_b, pos_top + _index * 30),
                    new System.Drawing.PointF(x_begin * width_b, pos_top + (_index + 1) * 30));
            if (isline == 3)
                e.Graphics.DrawLine(pen_left_r,
                    new System.Drawing.Point(marginLeft + 2, pos_top + (_index) * 30),
                    new System.Drawing.Point(width_b - marginLeft - 2, pos_top + (_index) * 30));
        }

        // 导出PDF
        private void pButton4_Click(object sender, EventArgs e)
        {
            // Same page count setup as the print button, so the PDF matches the printed pages.
            doTurnList();
            int _listcount = getListCount(_day_list);
            if (_listcount < 15)
                this.pagecount = 1;
            else
                this.pagecount = (int)Math.Ceiling((float)(_listcount - 14) / (float)pagesize)+1;
            this.pagecount = Math.Max(this.pagecount, getFeePageCount());
            this.pageindex = 1;

            // Looks for the first installed printer whose name contains "PDF"; matching is
            // case-sensitive.
            System.Drawing.Printing.PrinterSettings.StringCollection printers
              = System.Drawing.Printing.PrinterSettings.InstalledPrinters;//获取本地打印机列表
            foreach (var printer in printers)
            {
                if (printer.ToString().IndexOf("PDF") > -1)
                {
                    // The current printer name is restored after printing so later prints go to
                    // the usual printer.
                    string s = print_rebill.PrinterSettings.PrinterName;
                    print_rebill.PrinterSettings.PrinterName = printer.ToString();
                    print_rebill.Print();
                    print_rebill.PrinterSettings.PrinterName = s;
                    
                    return;
                }
            }
            // No PDF printer was found, so after the message the job is printed to the current
            // printer.
            TorvaniaData.ShowBox("请安装Microsoft print to pdf");
            print_rebill.Print();
        }
    }
}

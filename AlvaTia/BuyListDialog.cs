using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using SelriLio;
using HongDB;
using ValnoVia;
using System.Drawing.Drawing2D;
using JallaVia;
using System.Collections;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;


namespace AlvaTia
{
    public class BuyListDialog : Form
    {
        private Point m_mousePos = new Point();
        private bool m_isMouseDown = false;

        public BuyListDialog()
        {
            InitializeComponent();
        }

        private SaveFileDialog saveFileDialog1;
        private PrintDocument print_rebill;
        private PrintPreviewDialog printPreviewDialog1;

        private string timebegin = "";
        private string timeend = "";
        private string timestr = "";

        private Panel panel_top;
        private Button bt_close;


        private Panel panel2;
        private Panel panel3;
        private TorvaniaBar hongBar1;
        private BuyListHead inComeHead1;
        private BuyListSheet inComeSheet1;
        private PButton pButton1;
        private PButton pButton2;
        private ValnoVia.BuyListBar inComeBar1;
        private TorvaniaLine hongLine1;
        private Label label3;
        private Label label2;
        private Label label1;
        private IContainer components = null;

        private void bt_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region  加载表格相关
        public void setTime(string _beginstr, string _endstr, string _timestr)
        {
            timebegin = _beginstr;
            timeend = _endstr;
            timestr = _timestr;

        }
        WebBuyList webdata = null;
        private void getWebData(string beginstr, string endstr)
        {
            Hashtable headers = new Hashtable();
            headers.Add("userId", HongData.LoginID);
            headers.Add("sessionId", HongData.SessionId);
            headers.Add("sessionType", "1");
            List<FormItemModel> formItems = new List<FormItemModel>();

            FormItemModel shopItem = new FormItemModel();
            shopItem.Key = "shopId";
            shopItem.Value = HongData.ShopId.ToString();
            formItems.Add(shopItem);

            FormItemModel beginItem = new FormItemModel();
            beginItem.Key = "timeBegin";
            beginItem.Value = beginstr;
            formItems.Add(beginItem);

            FormItemModel endItem = new FormItemModel();
            endItem.Key = "timeEnd";
            endItem.Value = endstr;
            formItems.Add(endItem);


            // Runs synchronously on the UI thread from the Load handler, so the dialog stays
            // blocked until the service replies.
            string returnstr = HongData.Http(HongData.RootURL + "/api/shop/getConsignExport", formItems, "GET", headers);
            dynamic reply = JsonConvert.DeserializeObject<dynamic>(returnstr);

            //解析
            if ((int)reply.code == 10000)
            {
                string datastr = JsonConvert.SerializeObject(reply.data);
                WebBuyList buyList = JsonConvert.DeserializeObject<WebBuyList>(datastr);
                int dayCount = buyList.goodsList.Count;
                this.inComeSheet1.setData(buyList);
                this.inComeBar1.setNumber(buyList.totalNumber.ToString(), buyList.totalWeight.ToString(), buyList.totalMoney.ToString());
                webdata = buyList;
            }
        }

        List<WebBuyGoodsInfo> goodsList = new List<WebBuyGoodsInfo>();

        private List<WebFeeInfo> _mlist = new List<WebFeeInfo>();
        private string mtitle = "";
        private string msubtitle = "";
        string totalMoney = "0";

        public void setList(List<WebFeeInfo> _list, string title, string subtitle)
        {
            mtitle = title;
            msubtitle = subtitle;
            this.inComeHead1.setTitle(title, subtitle);
            _mlist = _list;
            showList(_list);
            // The sum is only local and is not stored anywhere.
            int totalmoney = 0;
            for (int i = 0; i < _mlist.Count; i++)
            {
                totalmoney += _mlist[i].outlayMoney;
            }

        }
        /// <summary>
        /// 转换商品清单
        /// </summary>
        private void TransList()
        {
            // Flattens webdata into goodsList for printing: each date's goods are followed by one
            // subtotal row, and one grand-total row comes last. The printer tells these rows apart
            // only by goodsName, so the "合计：" and "总合计：" labels must match the checks in A4Bill
            // exactly.
            goodsList.Clear();
            // Requires webdata to be non-null; pButton2_Click checks that before calling.
            for (int i = 0; i < webdata.goodsList.Count; i++)
            {
                for (int n = 0; n < webdata.goodsList[i].goodsList.Count; n++)
                {
                    goodsList.Add(webdata.goodsList[i].goodsList[n]);
                }

                WebBuyGoodsInfo subtotalRow = new WebBuyGoodsInfo();
                subtotalRow.period = webdata.goodsList[i].summation.consignDate;
                subtotalRow.goodsName = "合计：";
                subtotalRow.goodsNumber = webdata.goodsList[i].summation.totalNumber;
                subtotalRow.goodsWeight = webdata.goodsList[i].summation.totalWeight;
                subtotalRow.goodsMoney = webdata.goodsList[i].summation.totalMoney;
                goodsList.Add(subtotalRow);
            }
            WebBuyGoodsInfo grandTotalRow = new WebBuyGoodsInfo();
            grandTotalRow.period = "";
            grandTotalRow.goodsName = "总合计：";
            grandTotalRow.goodsNumber = webdata.totalNumber;
            grandTotalRow.goodsWeight = webdata.totalWeight;
            grandTotalRow.goodsMoney = webdata.totalMoney;
            goodsList.Add(grandTotalRow);
        }


        /// <summary>
        /// 初始化表格
        /// </summary>
        private void showList(List<WebFeeInfo> _list)
        {
            if (_list == null)
                return;
            System.Data.DataTable dtable = QTool.MakeTable(new WebFeeInfo());

            for (int i = 0; i <= _list.Count - 1; i++)
            {
                // Entries with an empty outlaySn are left out of the table.
                if (String.IsNullOrEmpty(_list[i].outlaySn))
                    continue;
                dtable.Rows.Add(QTool.EntityTable(dtable, _list[i]));

            }
        }

        #endregion
        #region 单据相关
        //记录鼠标按下的点
        private void panel_top_MouseDown(object sender, MouseEventArgs e)
        {

            m_mousePos = Cursor.Position;
            m_isMouseDown = true;
        }

        private void panel_top_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_isMouseDown)
            {
                Point cursorPos = Cursor.Position;
                // Drags the borderless window by the cursor's screen delta. The saved position is
                // updated after each move so the offsets do not add up.
                this.Location = new Point(this.Location.X + (cursorPos.X - m_mousePos.X), this.Location.Y + (cursorPos.Y - m_mousePos.Y));
                m_mousePos = Cursor.Position;
            }
        }
        private void panel_top_MouseUp(object sender, MouseEventArgs e)
        {
            m_isMouseDown = false;
            this.Focus();
        }
        private void print_rebill_PrintPage(object sender, PrintPageEventArgs e)
        {
            A4Bill(e, webdata);
        }

        private int marginLeft = 10;

        int pagecount = 0;
        int pagesize = 29;
        int pageindex = 0;
        int itemcount = 0;

        /// <summary>
        /// A４大小的单
        /// </summary>
        private void A4Bill(PrintPageEventArgs e, WebBuyList _datainfo)
        {
            // A4Bill runs once per printed page; pageindex is 1-based and set to 1 by
            // pButton2_Click before Print, and pagecount is the ceiling of row count over
            // pagesize. Once pageindex passes pagecount the page is left blank.
            if (pagecount < pageindex)
                return;

            //A4大小的尺寸是：Width=827 Height=1169
            print_rebill.DefaultPageSettings.PaperSize = new PaperSize("A4", 826, 1164);
            print_rebill.DefaultPageSettings.Margins.Left = 2;
            float pageWidth = print_rebill.DefaultPageSettings.PaperSize.Width;
            float pageHeight = print_rebill.DefaultPageSettings.PaperSize.Height;
            Brush blackbrush = Brushes.Black;
            Pen dashPen = new Pen(blackbrush);
            dashPen.DashStyle = DashStyle.Dash;
            Pen solidPen = new Pen(blackbrush);
            StringFormat format = new StringFormat();



            //定义5种合适的大小
            Font titleFont = new Font("微软雅黑", 14, FontStyle.Bold);
            Font mediumFont = new Font("微软雅黑", 12, FontStyle.Bold);
            Font bodyFont = new Font("微软雅黑", 10, FontStyle.Bold);
            Font smallFont = new Font("微软雅黑", 8, FontStyle.Bold);
            Font tinyFont = new Font("微软雅黑", 6, FontStyle.Bold);

            e.Graphics.DrawLine(solidPen, marginLeft + 3, 10, (int)pageWidth - 24 - marginLeft, 10);


            string headingText = mtitle;
            float headingWidth = e.Graphics.MeasureString(headingText, titleFont).Width;
            float headingLeft = (pageWidth - headingWidth) / 2f; //居中 
            e.Graphics.DrawString(headingText, titleFont, blackbrush, new PointF(headingLeft + marginLeft, 10), format);


            headingText = msubtitle;
            headingWidth = e.Graphics.MeasureString(headingText, bodyFont).Width;
            headingLeft = (pageWidth - headingWidth) / 2f; //居中 
            e.Graphics.DrawString(headingText, bodyFont, blackbrush, new PointF(headingLeft + marginLeft, 50), format);


            //表头
            int hrow = 70;
            x_begin = 0;
            // isline 1 draws the full-width rule under the row. zside 0 centres the text and 1
            // aligns it right.
            drawTxt(e, 0, 0.08f, "日期", 0, 0);
            drawTxt(e, 0, 0.14f, "供应商", 0, 0);
            drawTxt(e, 0, 0.18f, "商品名称", 0, 0);
            drawTxt(e, 0, 0.1f, "件数", 0, 1);
            drawTxt(e, 0, 0.1f, "数量", 0, 1);
            drawTxt(e, 0, 0.18f, "单价/单位", 0, 1);
            drawTxt(e, 0, 0.1f, "金额", 1, 1);
            drawTxt(e, 0, 0.1f, "产地", 0, 0);

            int rowheight = 27;
            // Rows shown on this page form the half-open range [firstRow, endRow) of goodsList.
            // Example: pagesize 29, itemcount 70, page 3 gives 58..70, so only 12 rows; endRow is
            // clamped so the last page never reads past the list.
            int firstRow = (pageindex - 1) * pagesize;
            int endRow = pageindex * pagesize;
            if (endRow > itemcount)
                endRow = itemcount;
            int rows = 1;
            float totalmoney = 0;
            for (int i = firstRow; i < endRow; i++)
            {
                x_begin = 0;

                // Subtotal rows put the date in the first cell. The widths passed here are swapped
                // relative to the header (0.14 then 0.08), so the cells shift against the header
                // columns.
                if (goodsList[i].goodsName == "合计：")
                {
                    drawTxt(e, rows, 0.14f, goodsList[i].period, 0, 1);
                    drawTxt(e, rows, 0.08f, goodsList[i].supplierName, 0, 0);
                    drawTxt(e, rows, 0.18f, goodsList[i].goodsName, 0, 0);
                    drawTxt(e, rows, 0.1f, goodsList[i].goodsNumber.ToString(), 0, 1);
                    drawTxt(e, rows, 0.1f, goodsList[i].goodsWeight.ToString(), 0, 1);
                    drawTxt(e, rows,0.18f, "", 0, 1);
                    drawTxt(e, rows, 0.1f, goodsList[i].goodsMoney.ToString(), 0, 1);
                    drawTxt(e, rows, 0.1f, "", 1, 0);
                }
                else if (goodsList[i].goodsName == "总合计：")
                {
                    drawTxt(e, rows,  0.08f, "", 0, 1);
                    drawTxt(e, rows,  0.14f, goodsList[i].supplierName, 0, 0);
                    drawTxt(e, rows, 0.18f, goodsList[i].goodsName, 0, 0);
                    drawTxt(e, rows,  0.1f, goodsList[i].goodsNumber.ToString(), 0, 1);
                    drawTxt(e, rows,  0.1f, goodsList[i].goodsWeight.ToString(), 0, 1);
                    drawTxt(e, rows,  0.18f, "", 0, 1);
                    drawTxt(e, rows, 0.1f, goodsList[i].goodsMoney.ToString(), 0, 1);
                    drawTxt(e, rows, 0.1f, "", 1, 0);
                }
                else
                {
                    drawTxt(e,rows,  0.08f, "", 0, 0);
                    drawTxt(e, rows,  0.14f, goodsList[i].supplierName, 0, 0);
                    drawTxt(e, rows,  0.18f, goodsList[i].goodsName, 0, 0);
                    drawTxt(e, rows,  0.1f, goodsList[i].goodsNumber.ToString(), 0, 1);
                    drawTxt(e, rows,  0.1f, goodsList[i].goodsWeight.ToString(), 0, 1);
                    drawTxt(e, rows,  0.18f, goodsList[i].goodsPrice.ToString() + "元/" + HongData.IntToUnit(goodsList[i].unit), 0, 1);
                    drawTxt(e, rows,  0.1f, goodsList[i].goodsMoney.ToString(), 0, 1);
                    // isline 2 starts the row rule at this.Width / 10, a form width in screen
                    // pixels rather than page units.
                    drawTxt(e, rows,  0.1f, HongData.ShortString(goodsList[i].cityName), 2, 0);
                }
                rows += 1;
            }


            if (pagecount == pageindex)
            {

                // Side borders run from the top rule down to row bottom, 34 per row plus the 75
                // header offset used by drawTxt. Because rows starts at 1 and ends one past the
                // last row, the lines reach one row below the content.
                e.Graphics.DrawLine(solidPen, 2 + marginLeft, 10, 2 + marginLeft, rows * 34 + 28 + 47);
                e.Graphics.DrawLine(solidPen, (int)pageWidth - 24 - marginLeft, 10, (int)pageWidth - 24 - marginLeft, rows * 34 + 28 + 47);
            }
            else
            {
                e.Graphics.DrawLine(solidPen, 2 + marginLeft, 10, 2 + marginLeft, rows * 34 + 28 + 47);
                e.Graphics.DrawLine(solidPen, (int)pageWidth - 24 - marginLeft, 10, (int)pageWidth - 24 - marginLeft, rows * 34 + 28 + 47);
            }

            e.Graphics.DrawLine(solidPen, 2 + marginLeft, (int)pageHeight - 65, (int)pageWidth - 24 - marginLeft, (int)pageHeight - 65);


            string addressText = HongData._SHOPBILL_.shopAddress;

            e.Graphics.DrawString(addressText, bodyFont, blackbrush, new PointF(35 + marginLeft, (int)pageHeight - 60), format);
            string hotlineText = "服务热线：" + HongData._SHOPBILL_.complaintName + " " + HongData._SHOPBILL_.complaintTel;

            e.Graphics.DrawString(hotlineText, bodyFont, blackbrush, new PointF(435 + marginLeft, (int)pageHeight - 60), format);

            if (pagecount > 0)
            {
                string pagestr = pageindex.ToString() + "/" + pagecount.ToString();
                int pageNumberWidth = (int)e.Graphics.MeasureString(pagestr, smallFont).Width;
                e.Graphics.DrawString(pagestr, smallFont, blackbrush, new PointF(780 - pageNumberWidth + marginLeft, (int)pageHeight - 55), format);
            }

            // Advance before deciding HasMorePages, so the next PrintPage call draws the following
            // slice. HasMorePages stays false after the last page, which ends the print job.
            pageindex += 1;
            if (pageindex <= pagecount)
            {
                e.HasMorePages = true;
            }
        }

        float x_begin = 0;

        /// <summary>
        ///     列印時的 左到右的數據輸出 (_index 行數，widthp 欄寬比例，txt 文字，isline 是否畫線，zside 對齊方式)
        /// </summary>
        private void drawTxt(PrintPageEventArgs e, int _index, float widthp, string txt, int isline, int zside)
        {
            // Row y = 28 + 47 + 34·_index, centred in a 34-unit band. Example: row 2 has its top
            // at 143 and its rule at 177. The header is row 0.
            int paddivtop = 28;

            Color txtcolor = Color.Black;
            Pen thinPen = new Pen(txtcolor, 0.3f);
            Font textFont = new Font("微软雅黑", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float textWidth = e.Graphics.MeasureString(txt, textFont).Width;
            float textHeight = e.Graphics.MeasureString(txt, textFont).Height;

            // Page width is fixed at 826, matching the paper width set in A4Bill. Column x =
            // x_begin·826, so width fraction 0.1 is about 82 units.
            int area_width = 826;
            int columnWidth = (int)(area_width * widthp);
            // For centring, left is (column width − text width) and half of it is added, so
            // 100-wide text in a 0.1 column (82) starts 9 units before the column start. That is
            // not the true centre.
            int left = columnWidth - (int)textWidth;

            // Text is placed with marginLeft at 0, and it is set back to 10 for the rule lines and
            // for later A4Bill drawing. Keep this pair if you reorder the code.
            marginLeft = 0;
            if (zside == -1) //左对齐
            {
                e.Graphics.DrawString(txt, textFont, new SolidBrush(txtcolor), new PointF(marginLeft + x_begin * area_width + 2, paddivtop + 47 + 34 * _index + (34 - textHeight) / 2f));
            }
            if (zside == 0) //居中
            {
                e.Graphics.DrawString(txt, textFont, new SolidBrush(txtcolor), new PointF(marginLeft + left / 2 + x_begin * area_width, paddivtop + 47 + 34 * _index + (34 - textHeight) / 2f));
            }
            if (zside == 1) //右对齐
            {
                e.Graphics.DrawString(txt, textFont, new SolidBrush(txtcolor), new PointF(marginLeft + ((x_begin + widthp) * area_width) - textWidth, paddivtop + 47 + 34 * _index + (34 - textHeight) / 2f));
            }
            marginLeft = 10;
            // Shared state with the caller: each call moves the next cell right by its width
            // fraction.
            x_begin = x_begin + widthp;


            Brush blackbrush = Brushes.Black;
            Pen dashPen = new Pen(blackbrush);
            dashPen.DashStyle = DashStyle.Dash;
            Brush lineBrush = Brushes.Black;
            Pen solidPen = new Pen(lineBrush);

            if (isline == 1)
            {
                //底部单号线
                e.Graphics.DrawLine(solidPen, marginLeft + 2, paddivtop + 47 + ((_index + 1) * 34), area_width - marginLeft - 24, paddivtop + 47 + ((_index + 1) * 34));
            }
            if (isline == 2)
            {
                //底部单号线
                e.Graphics.DrawLine(solidPen, this.Width / 10, paddivtop + 47 + ((_index + 1) * 34), area_width - marginLeft - 24, paddivtop + 47 + ((_index + 1) * 34));
            }
        }

        #endregion
        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void IncomeDialog_Load(object sender, EventArgs e)
        {
            this.panel2.MouseWheel += doMouseWheel_2;
            mtitle = HongData.CompanyName;
            msubtitle = timestr;
            inComeHead1.setTitle(HongData.CompanyName,  timestr);
            getWebData(timebegin, timeend);

            label2.Text = HongData._SHOPBILL_.shopAddress;
            label3.Text = "服务热线：" + HongData._SHOPBILL_.complaintName + "  " + HongData._SHOPBILL_.complaintTel;
            label1.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
        }

        private void doMouseWheel_2(object sender, MouseEventArgs e)
        {
            this.hongBar1.setDelta(e.Delta);
        }

        private void inComeSheet1_Resize(object sender, EventArgs e)
        {
            // Ignores sizes while the panel is still tiny during layout. The scrollbar is shown
            // and sized only when the sheet is taller than its viewport.
            if (panel2.Height < 10) return;

            hongBar1.Location = new Point(panel3.Width - 17, 112);
            hongBar1.Height = panel2.Height;
            if (inComeSheet1.Height < 2) return;
            if (inComeSheet1.Height > panel2.Height)
            {
                hongBar1.setData(panel2.Height, inComeSheet1.Height); 
                hongBar1.Height = panel2.Height;
                hongBar1.Show();

            }
            else
            {
                inComeSheet1.Location = new Point(1, 0);
            }
        }

        private void hongBar1_OnSetY(int y)
        {
            inComeSheet1.Location = new Point(1, y);
            if (inComeSheet1.Parent.Height - inComeSheet1.Location.Y > inComeSheet1.Height - 50)
            {
                hongBar1.setData(panel2.Height, inComeSheet1.Height);
            }
        }

        private void pButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Counts goods plus one subtotal per date, which equals the rows TransList makes minus the
        /// grand-total row.
        /// </summary>
        private int getRows(WebBuyList _data)
        {
            int rowCount=0;
            for (int i = 0; i < _data.goodsList.Count; i++)
            {
                for (int y = 0; y < _data.goodsList[i].goodsList.Count; y++)
                {
                    rowCount++;
                }
                rowCount++;
            }
            return rowCount;
        }
        private void pButton2_Click(object sender, EventArgs e)
        {
            if (webdata == null)
                return;
            TransList();
            int total = goodsList.Count;
            itemcount = total;
            // Float division then ceiling: 58 rows give 2 pages, 59 give 3. With no rows pagecount
            // is 0, A4Bill then returns at once and the page-number footer is skipped.
            pagecount = (int)Math.Ceiling(total / (float)pagesize);
            pageindex = 1;
            try
            {
                print_rebill.Print();
            }
            catch
            { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuyListDialog));
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.print_rebill = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.panel_top = new System.Windows.Forms.Panel();
            this.bt_close = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.inComeSheet1 = new BuyListSheet();
            this.panel3 = new System.Windows.Forms.Panel();
            this.hongLine1 = new ValnoVia.TorvaniaLine();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.inComeBar1 = new ValnoVia.BuyListBar();
            this.pButton1 = new ValnoVia.PButton();
            this.pButton2 = new ValnoVia.PButton();
            this.inComeHead1 = new ValnoVia.BuyListHead();
            this.hongBar1 = new ValnoVia.TorvaniaBar();
            this.panel_top.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // print_rebill
            // 
            this.print_rebill.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.print_rebill_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.print_rebill;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // panel_top
            // 
            this.panel_top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.panel_top.Controls.Add(this.bt_close);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(975, 37);
            this.panel_top.TabIndex = 39;
            this.panel_top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_top_MouseDown);
            this.panel_top.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_top_MouseMove);
            this.panel_top.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_top_MouseUp);
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.AutoEllipsis = true;
            this.bt_close.BackColor = System.Drawing.Color.Transparent;
            this.bt_close.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_close.BackgroundImage")));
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
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.inComeSheet1);
            this.panel2.Location = new System.Drawing.Point(17, 111);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(930, 422);
            this.panel2.TabIndex = 1;
            // 
            // inComeSheet1
            // 
            this.inComeSheet1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.inComeSheet1.BackColor = System.Drawing.Color.White;
            this.inComeSheet1.Location = new System.Drawing.Point(0, 4);
            this.inComeSheet1.Margin = new System.Windows.Forms.Padding(0);
            this.inComeSheet1.Name = "inComeSheet1";
            this.inComeSheet1.Size = new System.Drawing.Size(927, 150);
            this.inComeSheet1.TabIndex = 0;
            this.inComeSheet1.Resize += new System.EventHandler(this.inComeSheet1_Resize);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.hongLine1);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.inComeBar1);
            this.panel3.Controls.Add(this.pButton1);
            this.panel3.Controls.Add(this.pButton2);
            this.panel3.Controls.Add(this.inComeHead1);
            this.panel3.Controls.Add(this.hongBar1);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Location = new System.Drawing.Point(2, 39);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(970, 634);
            this.panel3.TabIndex = 40;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // hongLine1
            // 
            this.hongLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hongLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.hongLine1.LineDash = System.Drawing.Drawing2D.DashStyle.Solid;
            this.hongLine1.LineWeight = 1F;
            this.hongLine1.Location = new System.Drawing.Point(19, 552);
            this.hongLine1.Name = "hongLine1";
            this.hongLine1.Size = new System.Drawing.Size(928, 3);
            this.hongLine1.TabIndex = 120;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(425, 569);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 19);
            this.label3.TabIndex = 119;
            this.label3.Text = "label3";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(20, 569);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 19);
            this.label2.TabIndex = 118;
            this.label2.Text = "label2";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(720, 569);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 19);
            this.label1.TabIndex = 117;
            this.label1.Text = "label1";
            // 
            // inComeBar1
            // 
            this.inComeBar1.Location = new System.Drawing.Point(17, 515);
            this.inComeBar1.Name = "inComeBar1";
            this.inComeBar1.Size = new System.Drawing.Size(928, 34);
            this.inComeBar1.TabIndex = 97;
            // 
            // pButton1
            // 
            this.pButton1.Back = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.pButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pButton1.HText = "取消";
            this.pButton1.isCheck = false;
            this.pButton1.Location = new System.Drawing.Point(714, 601);
            this.pButton1.MatrixRound = 25;
            this.pButton1.Name = "pButton1";
            this.pButton1.Size = new System.Drawing.Size(92, 31);
            this.pButton1.TabIndex = 96;
            this.pButton1.Click += new System.EventHandler(this.pButton1_Click);
            // 
            // pButton2
            // 
            this.pButton2.Back = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.pButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pButton2.HText = "打印";
            this.pButton2.isCheck = false;
            this.pButton2.Location = new System.Drawing.Point(833, 598);
            this.pButton2.MatrixRound = 25;
            this.pButton2.Name = "pButton2";
            this.pButton2.Size = new System.Drawing.Size(92, 31);
            this.pButton2.TabIndex = 95;
            this.pButton2.Click += new System.EventHandler(this.pButton2_Click);
            // 
            // inComeHead1
            // 
            this.inComeHead1.Location = new System.Drawing.Point(17, 9);
            this.inComeHead1.Name = "inComeHead1";
            this.inComeHead1.Size = new System.Drawing.Size(928, 102);
            this.inComeHead1.TabIndex = 40;
            // 
            // hongBar1
            // 
            this.hongBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hongBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.hongBar1.Location = new System.Drawing.Point(952, 112);
            this.hongBar1.Name = "hongBar1";
            this.hongBar1.Size = new System.Drawing.Size(10, 406);
            this.hongBar1.TabIndex = 39;
            this.hongBar1.Visible = false;
            this.hongBar1.OnSetY += new ValnoVia.TorvaniaBar.setContentPosition(this.hongBar1_OnSetY);
            // 
            // BuyListDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(975, 685);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel_top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BuyListDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IncomeListForm";
            this.Load += new System.EventHandler(this.IncomeDialog_Load);
            this.panel_top.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

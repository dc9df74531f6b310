/*
 * Shows and prints a supplier statement. setList takes the rows and header details, fills the
 * on-screen sheet through showList, sums the numeric columns into fields that printing also reads,
 * and passes those sums to the footer bar. The custom bar torvaniaBar1 scrolls the sheet and the
 * footer bar together inside panel2 when the sheet resizes, the bar is dragged or the wheel turns.
 * Printing starts in pButton2_Click, which sets the page count and resets the page index; each
 * PrintPage event then draws one A4 page in A4Bill through drawTxt cells, and the isAvage flag
 * chooses the layout with or without an average-price column. HistoryDialog is a separate, empty
 * 800x450 form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using ValnoVia;
using System.Resources;
using SelriLio;
using TorvaniaDB;

namespace SelbeBex
{
    public class DuiForm : Form
    {
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Button bt_close;
        private System.Windows.Forms.Panel panel3;
        private ValnoVia.PButton pButton1;
        private ValnoVia.PButton pButton2;
        private ValnoVia.TorvaniaBar torvaniaBar1;
        private System.Windows.Forms.Panel panel2;
        private ValnoVia.DuiHead duiHead1;
        private ValnoVia.DuiSheet duiSheet1;
        private System.Drawing.Printing.PrintDocument print_rebill;
        private ValnoVia.DuiFormBar duiFormBar1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the list from the last setList call, because printing reads rows from here and not
        /// from the on-screen sheet.
        /// </summary>
        List<WebDuiInfo> _mlist = new List<WebDuiInfo>();
        string mtitle = "";
        string msubtitle = "";
        string mtimetitle = "";
        string totalMoney = "0";
        string totalzfb = "";
        string totalwx = "";
        string totalcash = "";
        /// <summary>
        /// Column totals. setList only adds to these and never resets them, so they hold sums over
        /// every setList call made on this instance.
        /// </summary>
        float saleNumber = 0;
        float saleMoney = 0;
        float outlayMoney = 0;
        float commission = 0;
        float supplierMoney = 0;
        float avgMoney = 0;
        /// <summary>
        /// Horizontal offset added to the printed border lines, titles and page counter.
        /// </summary>
        int marginLeft = 10;
        int pagecount = 0;
        /// <summary>
        /// Rows printed per page. pageindex is 1-based and names the page being drawn next.
        /// </summary>
        int pagesize = 28;
        int pageindex = 0;
        /// <summary>
        /// 1 selects the eight-column printed layout with an average-price column; any other value
        /// selects the seven-column layout.
        /// </summary>
        int isAvage = 0;
        public DuiForm()
        {
            InitializeComponent();
        }
        public void setList(WebDuiEntity _info,List<WebDuiInfo> _list,string title,string subtitle)
        {
            // Only the exact value 1 turns the average column on; every other value, and this
            // form's own flag, falls back to 0.
            if (_info.isAverage == 1)
            {
                duiHead1.IsAvg = 1;
                duiSheet1.IsAvg = 1;
                duiFormBar1.IsAvg = 1;
                isAvage = 1;
            }
            else {
                duiHead1.IsAvg = 0;
                duiSheet1.IsAvg = 0;
                duiFormBar1.IsAvg = 0;
                isAvage = 0;
            }
            mtitle = title;
            // The printed subtitle is the supplier name followed by the statement suffix, the same
            // text passed to the on-screen header.
            msubtitle = _info.supplierName+"对账单";
            duiHead1.setTitle(title,_info.supplierName + "对账单", subtitle);
            mtimetitle = subtitle;
            _mlist = _list;
            // The sheet is filled before the sums. showList hides rows without a statementDate,
            // but the totals below and the printout still count every row.
            showList(_list);
            int mwxMoney = 0;
            int mzfMoeny = 0;
            int mcashMoney = 0;
            int mtotalMoney = 0;
            // Adds each row's quantity, sales, expense, commission and supplier amount into the
            // shared totals.
            for (int i = 0; i < _mlist.Count; i++)
            {
                saleNumber += _mlist[i].saleNumber; 
                saleMoney += _mlist[i].saleMoney;
                outlayMoney += _mlist[i].outlayMoney;
                commission += _mlist[i].commission;
                supplierMoney += _mlist[i].supplierMoney;

            }
            // The average comes from the entity as given, not from the rows.
            avgMoney = _info.averageMoney;
            duiFormBar1.setNumber(saleNumber.ToString(),saleMoney.ToString(),outlayMoney.ToString(),commission.ToString(),supplierMoney.ToString(),_info.averageMoney.ToString());
            totalMoney = mtotalMoney.ToString();
            totalcash = mcashMoney.ToString();
            totalwx = mwxMoney.ToString();
            totalzfb = mzfMoeny.ToString();
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        /// <param name="_list"></param>
        private void showList(List<WebDuiInfo> _list)
        {
            // A null list leaves the sheet unchanged.
            if (_list == null)
                return;

            // The table's columns come from a blank WebDuiInfo, and QTool.EntityTable turns each
            // entry into a row for that table.
            DataTable _table = QTool.MakeTable(new WebDuiInfo());
            for (int i = 0; i < _list.Count; i++)
            {
                // Rows with a null or empty date are left off the screen only.
                if (string.IsNullOrEmpty(_list[i].statementDate))
                {
                    continue;
                }
                _table.Rows.Add(QTool.EntityTable(_table, _list[i]));
            }

            duiSheet1.setData(_table);
        }

        private Point m_mousePos;
        private bool m_isMouseDown;
        /// <summary>
        /// Cursor.Position is in screen coordinates, so the drag works however the panel is placed.
        /// With no border on the form, this top panel is the only way to move it.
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
                Point _pos = Cursor.Position;
                // Shifts the form by the cursor's movement since the last event, then stores the
                // new position so the next move is measured from here.
                this.Location = new Point(this.Location.X + (_pos.X - m_mousePos.X), this.Location.Y + (_pos.Y - m_mousePos.Y));
                m_mousePos = Cursor.Position;
            }
        }

        private void panel_top_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag, so later mouse moves without a pressed button no longer move the
            // form.
            m_isMouseDown = false;
            this.Focus();
        }



        private void bt_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each resize puts the sheet back at the top and the footer bar directly beneath it, so
        /// the scroll offset is lost.
        /// </summary>
        private void duiSheet1_Resize(object sender, EventArgs e)
        {
            duiSheet1.Location = new Point(0, 0);
            duiFormBar1.Location = new Point(0, duiSheet1.Height);
            // Below 10 pixels the viewport is treated as collapsed and the bar is neither placed
            // nor shown.
            if (panel2.Height < 10)
            {

                return;
            }
            // Pins the bar 17 pixels in from panel3's right edge at the viewport's top.
            torvaniaBar1.Location = new Point(panel3.Width - 17, 134);
            torvaniaBar1.Height = panel2.Height;
            if (duiSheet1.Height < 2)
            {
                return;

            }
            else if (duiSheet1.Height > panel2.Height)
            {

                this.torvaniaBar1.setData(panel2.Height, duiSheet1.Height + duiFormBar1.Height);
                this.torvaniaBar1.Height = panel2.Height;
                this.torvaniaBar1.Show();


            }
            else
            {
                duiSheet1.Location = new Point(0, 0);
            }
        }

        /// <summary>
        /// Applies the bar's offset y to the sheet, and places the footer bar directly below it, so
        /// the two move as one.
        /// </summary>
        private void torvaniaBar1_OnSetY(int y)
        {
            duiSheet1.Location = new Point(0, y);
            duiFormBar1.Location = new Point(0, y + duiSheet1.Height);
            // Refreshes the bar's range once the space from the sheet's top to panel2's bottom
            // exceeds the sheet height less 50. Example: panel2 416 high, y = -100, sheet 500 high
            // gives 516 > 450.
            if (duiSheet1.Parent.Height - duiSheet1.Location.Y > duiSheet1.Height - 50)
            {
                this.torvaniaBar1.setData(panel2.Height, duiSheet1.Height + duiFormBar1.Height);
            }
        }

        private void DuiForm_Load(object sender, EventArgs e)
        {
            // Wheel turns over panel2 are passed as raw deltas to the scroll bar.
            this.panel2.MouseWheel += new MouseEventHandler(doMouseWheel_2);
            duiSheet1.Location = new Point(0, 0);
        }
        private void doMouseWheel_2(object sender, MouseEventArgs e)
        {
            this.torvaniaBar1.setDelta(e.Delta);
        }

        /// <summary>
        /// 按钮 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pButton2_Click(object sender, EventArgs e)
        {
            // Rounds up to whole pages. Example: 57 rows at 28 a page gives 57/28 = 2.04, so 3
            // pages. With no rows the count is 0, A4Bill draws nothing and the one page printed
            // stays blank.
            pagecount = (int)Math.Ceiling((float)_mlist.Count / (float)pagesize);
            // Must be reset before each print job, because A4Bill advances it after every page.
            pageindex = 1;
            print_rebill.Print();
        }

        private void print_rebill_PrintPage(object sender, PrintPageEventArgs e)
        {
            A4Bill(e, _mlist);
        }
        private float x_begin = 0;
        /// <summary>
        /// 输出对账单
        /// </summary>
        /// <param name="e"></param>
        /// <param name="_itemlist"></param>
        private void A4Bill(PrintPageEventArgs e, List<WebDuiInfo> _itemlist)
        {
            // Stops drawing once every counted page has been printed.
            if (pagecount < pageindex)
            {
                return;
            }
            // PaperSize is in hundredths of an inch; 826 is also the page width that drawTxt uses
            // to turn column fractions into positions.
            print_rebill.DefaultPageSettings.PaperSize = new PaperSize("A4", 826, 1164);
            print_rebill.DefaultPageSettings.Margins.Left = 2;
            float pag_w = print_rebill.DefaultPageSettings.PaperSize.Width;
            float pag_h = print_rebill.DefaultPageSettings.PaperSize.Height;
            Brush mbrush = Brushes.Black;
            Pen mpen = new Pen(mbrush);
            mpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            Pen mlinepen = new Pen(mbrush);
            StringFormat mformat = new StringFormat();
            Font _ks = new Font("微软雅黑", 14, FontStyle.Bold);
            Font _k = new Font("微软雅黑", 12, FontStyle.Bold);
            Font _m = new Font("微软雅黑", 10, FontStyle.Bold);
            Font _s = new Font("微软雅黑", 8, FontStyle.Bold);
            Font _as = new Font("微软雅黑", 6, FontStyle.Bold);
            //打印标题
            e.Graphics.DrawLine(mlinepen, new Point(3 + marginLeft, 10), new Point((int)pag_w - 24 - marginLeft, 10));
            string title = mtitle;
            float lenght_title = e.Graphics.MeasureString(title, _ks).Width; //总宽，宽度
            // Centres each title line: (826 − text width) / 2, then adds marginLeft.
            float left_title = (pag_w - lenght_title) / 2;
            e.Graphics.DrawString(title, _ks, mbrush, new PointF(left_title + marginLeft, 10), mformat);

            string mtitlesub = msubtitle;
            float lenght_titlesub = e.Graphics.MeasureString(mtitlesub, _m).Width; //总宽，宽度
            float left_titlesub = (pag_w - lenght_titlesub) / 2;
            e.Graphics.DrawString(mtitlesub, _m, mbrush, new PointF(left_titlesub + marginLeft, 50), mformat); //上50

            string mtimesub = mtimetitle;
            float lenght_timesub = e.Graphics.MeasureString(mtimesub, _m).Width; //总宽，宽度
            float left_timesub = (pag_w - lenght_timesub) / 2;
            e.Graphics.DrawString(mtimesub, _m, mbrush, new PointF(left_timesub + marginLeft, 90), mformat);

            //打印表头
            #region 表头
            int hed_top = 110;
            // drawTxt advances x_begin after every cell, so it must be reset at the start of each
            // row. In both layouts the column fractions add up to 0.98 of the page width.
            x_begin = 0f;
            if (isAvage == 1)
            {
                drawTxt(e, 0, 0.16f, "序号", 0, 0);
                drawTxt(e, 0, 0.12f, "日期", 0, 0);
                drawTxt(e, 0, 0.12f, "件数", 0, 0);
                drawTxt(e, 0, 0.12f, "销售", 0, 0);
                drawTxt(e, 0, 0.12f, "费用", 0, 0);
                drawTxt(e, 0, 0.12f, "提成", 0, 0);
                drawTxt(e, 0, 0.11f, "实存", 0, 0);
                // The last cell of a row uses line mode 1, which draws the horizontal rule under
                // the whole row instead of a column divider.
                drawTxt(e, 0, 0.11f, "均价", 1, 0);
            }
            else
            {
                drawTxt(e, 0, 0.16f, "序号", 0, 0);
                drawTxt(e, 0, 0.14f, "日期", 0, 0);
                drawTxt(e, 0, 0.14f, "件数", 0, 0);
                drawTxt(e, 0, 0.14f, "销售", 0, 0);
                drawTxt(e, 0, 0.14f, "费用", 0, 0);
                drawTxt(e, 0, 0.13f, "提成", 0, 0);
                drawTxt(e, 0, 0.13f, "实存", 1, 0);
            }
            e.Graphics.DrawLine(mlinepen, new Point(2 + marginLeft, hed_top + 3), new Point((int)pag_w - 24 - marginLeft, hed_top + 3));
            #endregion
            #region 表体
            int _beginindex, _endindex;
            // Picks this page's slice of the list. Example with 57 rows: page 2 takes indices
            // 28–55, and page 3 starts at 56 and is cut back to end at 57.
            _beginindex = (pageindex - 1) * pagesize;
            _endindex = pageindex * pagesize;
            if (_endindex > _itemlist.Count)
            {
                _endindex = _itemlist.Count;
            }
            // Row slot 0 is the header, so body rows start at slot 1. The printed number k + 1
            // keeps counting across pages.
            int i = 1;
            for (int k = _beginindex; k < _endindex; k++)
            {
                #region 表体一行
                x_begin = 0f;
                if (isAvage == 1)
                {
                    drawTxt(e, i, 0.16f, (k + 1).ToString(), 0, 0);
                    drawTxt(e, i, 0.12f, _itemlist[k].statementDate, 0, 0);
                    drawTxt(e, i, 0.12f, _itemlist[k].saleNumber.ToString(), 0, 0);
                    drawTxt(e, i, 0.12f, _itemlist[k].saleMoney.ToString(), 0, 0);
                    drawTxt(e, i, 0.12f, _itemlist[k].outlayMoney.ToString(), 0, 0);
                    drawTxt(e, i, 0.12f, _itemlist[k].commission.ToString(), 0, 0);
                    drawTxt(e, i, 0.11f, _itemlist[k].supplierMoney.ToString(), 0, 0);
                    drawTxt(e, i, 0.11f, _itemlist[k].averageMoney.ToString(), 1, 0);

                }
                else
                {
                    drawTxt(e, i, 0.16f, (k + 1).ToString(), 0, 0);
                    drawTxt(e, i, 0.14f, _itemlist[k].statementDate, 0, 0);
                    drawTxt(e, i, 0.14f, _itemlist[k].saleNumber.ToString(), 0, 0);
                    drawTxt(e, i, 0.14f, _itemlist[k].saleMoney.ToString(), 0, 0);
                    drawTxt(e, i, 0.14f, _itemlist[k].outlayMoney.ToString(), 0, 0);
                    drawTxt(e, i, 0.13f, _itemlist[k].commission.ToString(), 0, 0);
                    drawTxt(e, i, 0.13f, _itemlist[k].supplierMoney.ToString(), 1, 0);
                }
                i++;
                #endregion
            }
            #endregion
            #region 表尾
            // The remark, totals, amount-payable and signature rows appear only on the last page,
            // in the four slots after the last body row.
            if (pagecount == pageindex)
            {
                //下框
                //显示 备注，
                e.Graphics.DrawLine(mlinepen, new Point(2 + marginLeft, 10), new Point(2 + marginLeft, (i + 5) * 34 + 28 + 51));
                e.Graphics.DrawLine(mlinepen, new Point((int)pag_w - 24 - marginLeft, 10), new Point((int)pag_w - 24 - marginLeft, (i + 5) * 34 + 28 + 51));
                x_begin = 0f;
                if (isAvage == 1)
                {

                    // The first cell is as wide as the number and date columns together (0.16 +
                    // 0.12), so the later cells line up under the body columns; the empty last
                    // cell draws the closing rule.
                    drawTxt(e, i, 0.28f, "备注：", 0, 0);
                    drawTxt(e, i, 0.48f, duiFormBar1.getRemark(), 0, 0);
                    drawTxt(e, i, 0.11f, duiFormBar1.getCal(), 0, 0);
                    drawTxt(e, i, 0.11f, "", 2, 0);
                }
                else
                {
                    // Same scheme for the seven-column layout: 0.3 spans the number and date
                    // columns (0.16 + 0.14).
                    drawTxt(e, i, 0.3f, "备注：", 0, 0);
                    drawTxt(e, i, 0.55f, duiFormBar1.getRemark(), 0, 0);
                    drawTxt(e, i, 0.13f, duiFormBar1.getCal(), 2, 0);
                }
                x_begin = 0f;
                if (isAvage == 1)
                {
                    // Totals come from the fields summed in setList, so they include rows hidden
                    // on screen for having no date.
                    drawTxt(e, i + 1, 0.28f, "合计", 0, 0);
                    drawTxt(e, i + 1, 0.12f, saleNumber.ToString(), 0, 0);
                    drawTxt(e, i + 1, 0.12f, saleMoney.ToString(), 0, 0);
                    drawTxt(e, i + 1, 0.12f, outlayMoney.ToString(), 0, 0);
                    drawTxt(e, i + 1, 0.12f, commission.ToString(), 0, 0);
                    drawTxt(e, i + 1, 0.11f, supplierMoney.ToString(), 0, 0);
                    drawTxt(e, i + 1, 0.11f, avgMoney.ToString(), 2, 0);
                }
                else
                {
                    drawTxt(e, i + 1, 0.3f, "合计", 0, 0);
                    drawTxt(e, i + 1, 0.14f, saleNumber.ToString(), 0, 0);
                    drawTxt(e, i + 1, 0.14f, saleMoney.ToString(), 0, 0);
                    drawTxt(e, i + 1, 0.14f, outlayMoney.ToString(), 0, 0);
                    drawTxt(e, i + 1, 0.13f, commission.ToString(), 0, 0);
                    drawTxt(e, i + 1, 0.13f, supplierMoney.ToString(), 2, 0);
                }
                x_begin = 0f;
                // One cell across 0.97 of the width shows the payable amount, followed in
                // parentheses by the text from QTool.MoneyToUpper.
                drawTxt(e, i + 2, 0.97f, "应付货款：" + supplierMoney.ToString()+"("+ QTool.MoneyToUpper(supplierMoney.ToString()) + ")", 1, 0);
                x_begin = 0f;
                if (isAvage == 1)
                {
                    drawTxt(e, i + 3, 0.16f, "出纳：", 0, 0);
                    drawTxt(e, i + 3, 0.24f, duiFormBar1.getChu(), 0, 0);
                    drawTxt(e, i + 3, 0.12f, "会计：", 0, 0);
                    drawTxt(e, i + 3, 0.24f, duiFormBar1.getKuai(), 0, 0);
                    // Centre mode −1 draws this label from the cell's left edge instead of
                    // centring it in the cell.
                    drawTxt(e, i + 3, 0.11f, "制表：" + duiFormBar1.getZhi(), 0, -1);

                    // An empty cell here serves only to draw the rule beneath the signature row.
                    drawTxt(e, i + 3, 0.11f, "", 1, -1);
                }
                else
                {
                    drawTxt(e, i + 3, 0.16f, "出纳：", 0, 0);
                    drawTxt(e, i + 3, 0.28f, duiFormBar1.getChu(), 0, 0);
                    drawTxt(e, i + 3, 0.14f, "会计：", 0, 0);
                    drawTxt(e, i + 3, 0.27f, duiFormBar1.getKuai(), 0, 0);
                    drawTxt(e, i + 3, 0.13f, "制表：" + duiFormBar1.getZhi(), 1, -1);
                }
            }
            else
            {
                //下框
                e.Graphics.DrawLine(mlinepen, new Point(2 + marginLeft, 10), new Point(2 + marginLeft, i * 34 + 28 + 47));
                e.Graphics.DrawLine(mlinepen, new Point((int)pag_w - 24 - marginLeft, 10), new Point((int)pag_w - 24 - marginLeft, i * 34 + 28 + 47));
            }
            //页脚走线
            e.Graphics.DrawLine(mlinepen, new Point(2 + marginLeft, (int)pag_h - 65), new Point((int)pag_w - 24 - marginLeft, (int)pag_h - 65));
            // Every page gets the footer rule 65 units above the bottom, plus the shop address and
            // complaint contact from TorvaniaData._SHOPBILL_.
            string mtitleaddress = TorvaniaData._SHOPBILL_.shopAddress;
            e.Graphics.DrawString(mtitleaddress, _m, mbrush, new PointF(35 + marginLeft, (int)pag_h - 60), mformat);
            string mtitlephone = "服务热线：" + TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaData._SHOPBILL_.complaintTel;
            e.Graphics.DrawString(mtitlephone, _m, mbrush, new PointF(435 + marginLeft, (int)pag_h - 60), mformat);
            if (pagecount > 0)
            {
                // The "page/count" text is right-aligned so that it ends at x = 766 + marginLeft.
                string sline = pageindex.ToString() + "/" + pagecount.ToString();
                int lenght_line = (int)e.Graphics.MeasureString(sline, _s).Width;
                e.Graphics.DrawString(sline, _s, mbrush, new PointF(766 - lenght_line + marginLeft, (int)pag_h - 55), mformat);
            }
            #endregion
            pageindex++;
            // HasMorePages makes the PrintDocument raise PrintPage again for the next page; on the
            // last page it stays false and the job ends.
            if (pageindex <= pagecount)
            {
                e.HasMorePages = true;
            }
        }

        /// <summary>
        /// Draws one table cell. _index is the row slot, and the row top is 115 + 34·_index (slot 1
        /// spans 149–183). widthp is the cell's fraction of the 826-wide page, starting at x_begin.
        /// Text is centred vertically in the 34-high row. zside −1 draws from the left edge, 0
        /// centres, 1 right-aligns, and other values draw no text. Example with zside 0 and widthp
        /// 0.16: cell width (int)132.16 = 132, and a 40-wide text starts (132 − 40)/2 = 46 past
        /// x_begin·826.
        /// </summary>
        private void drawTxt(PrintPageEventArgs e, int _index, float widthp, string txt, int isline, int zside)
        {
            int hed_top = 68;

            Color lew_color = Color.Black;
            Pen _mpen = new Pen(lew_color, 0.3f);
            Font _m = new Font("微软雅黑", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0xE0)));
            float width_scriptFont = e.Graphics.MeasureString(txt, _m).Width;
            float height_scriptFont = e.Graphics.MeasureString(txt, _m).Height;
            int pag_w = 826; //宽

            if (zside == -1)
            {
                e.Graphics.DrawString(txt, _m, new SolidBrush(lew_color), new PointF(x_begin * pag_w, hed_top + 47 + 34 * _index + (34 - height_scriptFont) / 2));
            }
            //左侧末端
            if (zside == 0)
            {
                int width_all_client = (int)(pag_w * widthp);
                int left_all_client = width_all_client - (int)width_scriptFont;//每一块的剩余宽度
                e.Graphics.DrawString(txt, _m, new SolidBrush(lew_color), new PointF(left_all_client / 2 + (x_begin * pag_w), hed_top + 47 + 34 * _index + (34 - height_scriptFont) / 2));
            }

            //右侧末端
            if (zside == 1)
            {
                e.Graphics.DrawString(txt, _m, new SolidBrush(lew_color), new PointF((x_begin + widthp) * pag_w - width_scriptFont, hed_top + 47 + 34 * _index + (34 - height_scriptFont) / 2));
            }
            // x_begin is advanced before the lines are drawn, so the vertical divider of mode 0
            // falls on this cell's right edge.
            x_begin = x_begin + widthp;
            #region 框线
            Brush mbrush = Brushes.Black;
            Pen mpen = new Pen(mbrush);
            mpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            Brush mlinebrush = Brushes.Black;
            Pen mlinepen = new Pen(mlinebrush);
            if (isline == 0)
            {
                e.Graphics.DrawLine(mlinepen, x_begin * pag_w, hed_top + 47 + _index * 34, x_begin * pag_w, hed_top + 47 + (_index + 1) * 34);
            }
            // Modes 1 and 2 draw the same full-width rule along the bottom of the row; any other
            // mode except 0 draws no line.
            if (isline == 1)
            {

                e.Graphics.DrawLine(mlinepen, marginLeft + 2, hed_top + 47 + (_index + 1) * 34, pag_w - marginLeft - 24, hed_top + 47 + (_index + 1) * 34);
            }
            if (isline == 2)
            {

                e.Graphics.DrawLine(mlinepen, marginLeft + 2, hed_top + 47 + (_index + 1) * 34, pag_w - marginLeft - 24, hed_top + 47 + (_index + 1) * 34);
            }
            #endregion
        }
        /// <summary>
        /// 打印取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pButton1_Click(object sender, EventArgs e)
        {
            // Cancel closes the form without printing.
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container, if one was created, before the base form
            // cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DuiForm));
            this.panel_top = new System.Windows.Forms.Panel();
            this.bt_close = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.duiHead1 = new ValnoVia.DuiHead();
            this.pButton1 = new ValnoVia.PButton();
            this.pButton2 = new ValnoVia.PButton();
            this.torvaniaBar1 = new ValnoVia.TorvaniaBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.duiFormBar1 = new ValnoVia.DuiFormBar();
            this.duiSheet1 = new ValnoVia.DuiSheet();
            this.print_rebill = new System.Drawing.Printing.PrintDocument();
            this.panel_top.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.BackColor = System.Drawing.Color.White;
            this.panel_top.Controls.Add(this.bt_close);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(959, 37);
            this.panel_top.TabIndex = 41;
            this.panel_top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_top_MouseDown);
            this.panel_top.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_top_MouseMove);
            this.panel_top.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_top_MouseUp);
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.AutoEllipsis = true;
            this.bt_close.BackColor = System.Drawing.Color.FromArgb(24, 144, 255);
            this.bt_close.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bt_close.BackgroundImage")));
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Location = new System.Drawing.Point(936, 3);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(20, 20);
            this.bt_close.TabIndex = 5;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.duiHead1);
            this.panel3.Controls.Add(this.pButton1);
            this.panel3.Controls.Add(this.pButton2);
            this.panel3.Controls.Add(this.torvaniaBar1);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Location = new System.Drawing.Point(-6, 37);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(970, 617);
            this.panel3.TabIndex = 42;
            // 
            // duiHead1
            // 
            this.duiHead1.IsAvg = 0;
            this.duiHead1.Location = new System.Drawing.Point(17, 1);
            this.duiHead1.Name = "duiHead1";
            this.duiHead1.Size = new System.Drawing.Size(928, 136);
            this.duiHead1.TabIndex = 100;
            // 
            // pButton1
            // 
            this.pButton1.Back = System.Drawing.Color.FromArgb(24, 144, 255);
            this.pButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pButton1.HText = "取消";
            this.pButton1.isCheck = false;
            this.pButton1.Location = new System.Drawing.Point(722, 569);
            this.pButton1.MatrixRound = 25;
            this.pButton1.Name = "pButton1";
            this.pButton1.Size = new System.Drawing.Size(92, 31);
            this.pButton1.TabIndex = 96;
            this.pButton1.Click += new System.EventHandler(this.pButton1_Click);
            // 
            // pButton2
            // 
            this.pButton2.Back = System.Drawing.Color.FromArgb(24, 144, 255);
            this.pButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pButton2.HText = "打印";
            this.pButton2.isCheck = false;
            this.pButton2.Location = new System.Drawing.Point(833, 569);
            this.pButton2.MatrixRound = 25;
            this.pButton2.Name = "pButton2";
            this.pButton2.Size = new System.Drawing.Size(92, 31);
            this.pButton2.TabIndex = 95;
            this.pButton2.Click += new System.EventHandler(this.pButton2_Click);
            // 
            // torvaniaBar1
            // 
            this.torvaniaBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.torvaniaBar1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.torvaniaBar1.Location = new System.Drawing.Point(952, 134);
            this.torvaniaBar1.Name = "torvaniaBar1";
            this.torvaniaBar1.Size = new System.Drawing.Size(10, 418);
            this.torvaniaBar1.TabIndex = 39;
            this.torvaniaBar1.Visible = false;
            this.torvaniaBar1.OnSetY += new ValnoVia.TorvaniaBar.setContentPosition(this.torvaniaBar1_OnSetY);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.duiFormBar1);
            this.panel2.Controls.Add(this.duiSheet1);
            this.panel2.Location = new System.Drawing.Point(17, 136);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(929, 416);
            this.panel2.TabIndex = 1;
            // 
            // duiFormBar1
            // 
            this.duiFormBar1.IsAvg = 0;
            this.duiFormBar1.Location = new System.Drawing.Point(1, 156);
            this.duiFormBar1.Name = "duiFormBar1";
            this.duiFormBar1.Size = new System.Drawing.Size(928, 127);
            this.duiFormBar1.TabIndex = 101;
            // 
            // duiSheet1
            // 
            this.duiSheet1.BackColor = System.Drawing.Color.White;
            this.duiSheet1.IsAvg = 0;
            this.duiSheet1.Location = new System.Drawing.Point(1, 0);
            this.duiSheet1.Name = "duiSheet1";
            this.duiSheet1.Size = new System.Drawing.Size(928, 150);
            this.duiSheet1.TabIndex = 0;
            this.duiSheet1.Resize += new System.EventHandler(this.duiSheet1_Resize);
            // 
            // print_rebill
            // 
            this.print_rebill.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.print_rebill_PrintPage);
            // 
            // DuiForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(959, 666);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel_top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DuiForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DuiForm";
            this.Load += new System.EventHandler(this.DuiForm_Load);
            this.panel_top.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// An 800x450 form with only a component container and a title.
    /// </summary>
    public class HistoryDialog : Form
    {
        private System.ComponentModel.IContainer components;

        public HistoryDialog()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "HistoryDialog";
        }
    }
}

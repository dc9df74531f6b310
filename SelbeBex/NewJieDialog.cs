/*
 * Shows a supplier settlement statement as a stack of on-screen page boxes, prints it (or sends it
 * to a PDF printer) as landscape pages, and asks the server for Excel exports of the same period.
 * Callers load data through setFeeList, setTotalData and setList; setList appends the totals row
 * and builds the on-screen pages at once, so fee sections must be set first to reach the boxes.
 * Printing shares the fields pagecount, pageindex and x_begin: a button handler computes pagecount
 * and resets pageindex to 1, then each PrintPage call draws one page through A4Bill, advances
 * pageindex and requests another page until pageindex passes pagecount. The draw helpers treat
 * x_begin as a left-to-right column cursor, so every row starts by setting it to 0.
 */
using TorvaniaDB;
using ValnoVia;
using SelriLio;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace SelbeBex
{
    public partial class NewJieDialog : Form
    {
        /// <summary>
        /// On-screen page boxes made by doShowBox, one per page, in page order.
        /// </summary>
        List<JieDialogBigBox> boxlist = new List<JieDialogBigBox>();
        /// <summary>
        /// Goods rows of the statement. setList stores the caller's list itself and appends the
        /// totals record to it, so the caller's list grows by one item.
        /// </summary>
        List<WebJieGoodsInfo> _mlist = new List<WebJieGoodsInfo>();
        /// <summary>
        /// Main heading, centred at the top of every printed page.
        /// </summary>
        string mtitle = "";
        /// <summary>
        /// Second heading; setList builds it from the supplier name plus a fixed suffix rather than
        /// from its subtitle argument.
        /// </summary>
        string msubtitle = "";
        /// <summary>
        /// Third heading, taken from setList's subtitle argument.
        /// </summary>
        string mtimetitle = "";

        /// <summary>
        /// Totals record passed to setList. Its money fields fill the printed summary block and its
        /// supplierId goes into the supplier Excel requests.
        /// </summary>
        WebJieGoodsInfo jieinfo = new WebJieGoodsInfo();
        /// <summary>
        /// Period strings as given by the caller, sent unchanged as timeBegin and timeEnd to the
        /// export endpoints and joined into default file names.
        /// </summary>
        string timebegin = "";
        string timeend = "";
        /// <summary>
        /// Fee lines grouped into sections, one inner list per section. getFeeLis flattens them
        /// with a marker entry before each section.
        /// </summary>
        List<List<WebFeeDetail>> incomelist = new List<List<WebFeeDetail>>();
        WebshopStatistics info1 = new WebshopStatistics();
        WebsupplierStatistics info2 = new WebsupplierStatistics();
        WebshopCash info3 = new WebshopCash();
        WebincomeAndExpenses info4 = new WebincomeAndExpenses();
        WebshopManage info5 = new WebshopManage();
        /// <summary>
        /// Left offset added to every x coordinate on printed pages.
        /// </summary>
        int marginLeft = 25;
        /// <summary>
        /// Page count for the current screen build or print job; doShowBox and the print and PDF
        /// handlers each recompute it.
        /// </summary>
        int pagecount = 0;



        /// <summary>
        /// Lines per page, used to slice both goods rows and flattened fee lines; the header row of
        /// a printed page is drawn in addition.
        /// </summary>
        int pagesize = 18;

        /// <summary>
        /// 1-based number of the page being printed. Values above 1000 select a layout without the
        /// summary block and with the table starting at y 95; the shown handlers set it to 1 and
        /// only count up.
        /// </summary>
        int pageindex = 0;
        /// <summary>
        /// Column cursor as a fraction of the table width. drawTxt and drawTxt_Title add each
        /// cell's width to it, so a row must start with it at 0.
        /// </summary>
        float x_begin = 0;
        public NewJieDialog()
        {
            InitializeComponent();
        }
        #region 界面事件

        private void bt_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        System.Drawing.Point m_mousePos; //记录鼠标指针位置  
        bool m_isMouseDown = false; //记录鼠标是否按下  

        /// <summary>
        /// Records the cursor position when the title bar is pressed so later moves can be measured
        /// as deltas.
        /// </summary>
        private void panel_top_MouseDown(object sender, MouseEventArgs e)
        {
            // Screen coordinates are used because e.Location is relative to the panel, which
            // itself moves with the form during the drag.
            m_mousePos = System.Windows.Forms.Cursor.Position;
            m_isMouseDown = true;
        }

        /// <summary>
        /// Drags the borderless form: while the button is held, the form moves by the cursor's
        /// movement since the last event. Example: cursor goes from (500, 300) to (510, 295), so
        /// the form shifts 10 right and 5 up.
        /// </summary>
        private void panel_top_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_isMouseDown)
            {
                System.Drawing.Point currentPos = System.Windows.Forms.Cursor.Position;

                this.Location = new Point(this.Location.X + (currentPos.X - m_mousePos.X)
                  , this.Location.Y + (currentPos.Y - m_mousePos.Y));
                // Re-basing after each move keeps the deltas incremental; without it each event
                // would add the whole distance from the press again.
                m_mousePos = System.Windows.Forms.Cursor.Position;
            }
        }

        /// <summary>
        /// Ends the drag and gives focus back to the form.
        /// </summary>
        private void panel_top_MouseUp(object sender, MouseEventArgs e)
        {
            m_isMouseDown = false;
            this.Focus();
        }
        #endregion
        /// <summary>
        /// Loads the statement and builds the on-screen pages. _info is the totals record: its
        /// goodsName is overwritten with the total label and it is added as the last goods row. A
        /// second call appends another totals row and adds another set of boxes, because neither
        /// _mlist nor panel1 is cleared here.
        /// </summary>
        public void setList(WebJieGoodsInfo _info, List<WebJieGoodsInfo> _list, string title, string subtitle, string _timebegin, string _timeend)
        {
            timeend = _timeend;
            timebegin = _timebegin;
            jieinfo = _info;
            mtitle = title;
            // The subtitle argument does not feed this heading; it becomes the third heading
            // below.
            msubtitle = _info.supplierName + "结账单";
            mtimetitle = subtitle;

            // The list reference is stored, not copied, so the Add below also changes the caller's
            // list.
            _mlist = _list;
            _info.goodsName = "合计";
            _mlist.Add(_info);
            doShowBox();
        }

        /// <summary>
        /// Builds one box per page and stacks them inside panel1, growing panel1 by each box's
        /// height; panel1's Resize handler then decides whether the scroll bar is shown. Each box
        /// gets the full lists plus its page index, and slices them itself.
        /// </summary>
        public void doShowBox()
        {
            int j = _mlist.Count;
            // Fewer than 18 rows fit on one page; otherwise the count is ceiling(rows / 18).
            // Example: 18 rows give 1 page, 19 give 2, 40 give 3 (40 / 18 = 2.22).
            if (j < 18)
            {
                pagecount = 1;
            }
            else
            {
                pagecount = (int)Math.Ceiling(Convert.ToDouble((float)j / (float)pagesize));
            }
            for (int i = 0; i < pagecount; i++)
            {

                JieDialogBigBox bigbox = new JieDialogBigBox();
                // Each box is 12 narrower than panel1 and placed 8 from its left edge, so it stays
                // inside the panel.
                bigbox.Width = panel1.Width - 12;
                bigbox.setPage(i + 1, pagecount);
                panel1.Controls.Add(bigbox);
                // Placement uses i times the box's own height, so the boxes line up without gaps
                // only while every box has the same height.
                bigbox.Location = new Point(8, i * bigbox.Height);
                bigbox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                // Each increase fires panel1's Resize event, which resizes and shows the scroll
                // bar once the content is taller than panel2.
                panel1.Height += bigbox.Height;
                // setPage takes the 1-based number, while setList and setFeeList take the 0-based
                // index i.
                bigbox.setList(_mlist, jieinfo, mtitle, msubtitle, timebegin, timeend, mtimetitle, i);
                bigbox.setFeeList(incomelist, i);
                boxlist.Add(bigbox);

            }
        }
        /// <summary>
        /// Turns each goods entry with a non-empty goodsName into a row of a table shaped after
        /// WebJieGoodsInfo through QTool; unnamed entries are skipped and a null list returns at
        /// once.
        /// </summary>
        private void showList(List<WebJieGoodsInfo> _list)
        {

            if (_list == null)
            {
                return;
            }

            DataTable newtable_ = QTool.MakeTable(new WebJieGoodsInfo());
            for (int i = 0; i < _list.Count; i++)
            {
                if (string.IsNullOrEmpty(_list[i].goodsName))
                {
                    continue;
                }
                newtable_.Rows.Add(QTool.EntityTable(newtable_, _list[i]));
            }

        }

        /// <summary>
        /// Stores the fee sections by reference. Call it before setList so the page boxes receive
        /// them, and before printing so getFeeLis can flatten them.
        /// </summary>
        public void setFeeList(List<List<WebFeeDetail>> _incomelist)
        {
            this.incomelist = _incomelist;
        }
           
        
        /// <summary>
        /// Counts the lines the fee sections take when laid out: two per section plus one per
        /// entry. Example: sections of 3 and 0 entries give 2 + 3 + 2 = 7. A null list throws at
        /// the Count access.
        /// </summary>
        private int getFeeListCount(List<List<WebFeeDetail>> _list)
        {

            int c = 0;
            for (int i = 0; i < _list.Count; i++)
            {
                c += 2;
                for (int j = 0; j < _list[i].Count; j++)
                {
                    c++;
                }
            }
            return c;
        }

        /// <summary>
        /// Keeps five summary objects in fields, replacing the empty defaults created with the
        /// form.
        /// </summary>
        public void setTotalData(WebshopStatistics _info1,
            WebsupplierStatistics _info2,
            WebshopCash _info3,
            WebincomeAndExpenses _info4,
            WebshopManage _info5)
        {
            this.info1 = _info1;
            this.info2 = _info2;
            this.info3 = _info3;
            this.info4 = _info4;
            this.info5 = _info5;
        }


        /// <summary>
        /// Makes one table per fee section, in section order, from the entries with a non-empty
        /// name, then hands the array to the box. A section whose entries all lack names still
        /// yields a table, an empty one, so table positions match section positions.
        /// </summary>
        private void showFeeList(List<List<WebFeeDetail>> _list, DaySheetBox _box)
        {
            if (_list == null)
            {
                return;
            }

            DataTable[] _tablelist = new DataTable[_list.Count];
            for (int j = 0; j < _list.Count; j++)
            {
                DataTable newtable = QTool.MakeTable(new WebFeeDetail());
                for (int i = 0; i < _list[j].Count; i++)
                {
                    if (string.IsNullOrEmpty(_list[j][i].name))
                    {
                        continue;
                    }
                    newtable.Rows.Add(QTool.EntityTable(newtable, _list[j][i]));
                }
                _tablelist[j] = newtable;
            }

            _box.setData(_tablelist);
        }

        private void daySheet1_Resize(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Hands the wheel delta to the scroll bar, which reports the new offset back through
        /// OnSetY.
        /// </summary>
        private void doMouseWheel_2(object sender, MouseEventArgs e)
        {
            this.torvaniaBar1.setDelta(e.Delta);
        }

        /// <summary>
        /// Called by the scroll bar with a new vertical offset. panel1 is centred in panel2 and
        /// shifted 20 left, then moved to y. Example: panel2 1186 wide and panel1 1166 wide give x
        /// = 10 - 20 = -10.
        /// </summary>
        private void torvaniaBar1_OnSetY(int y)
        {
            panel1.Location = new Point((panel2.Width - panel1.Width) / 2 - 20, y);
            // Once the space from panel1's top to the bottom of its parent exceeds panel1's height
            // less 50, so the end of the content is nearly in view, the bar's range is reset from
            // the current heights.
            if (panel1.Parent.Height - panel1.Location.Y > (panel1.Height - 50))
            {
                torvaniaBar1.setData(panel2.Height, this.panel1.Height);
            }
        }
        /// <summary>
        /// The wheel handler is attached here because the designer wires only panel1's Resize
        /// event.
        /// </summary>
        private void DayDialog_Load(object sender, EventArgs e)
        {
            panel1.MouseWheel += doMouseWheel_2;
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region 导出excel
        /// <summary>
        /// 导出excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pButton2_Click(object sender, EventArgs e)
        {

            // Server exports need LoginMode 1; any other mode shows a message and stops before a
            // file dialog opens.
            if (TorvaniaData.LoginMode != 1)
            {
                TorvaniaData.ShowBox("只支持在线模式导出");
                return;
            }
            // Session credentials travel as request headers, while the shop id and period go as
            // form items.
            Hashtable postHeaderValues = new Hashtable();

            postHeaderValues.Add("userId", TorvaniaData.LoginID);
            postHeaderValues.Add("sessionId", TorvaniaData.SessionId);
            postHeaderValues.Add("sessionType", "1");


            List<FormItemModel> _itemlist = new List<FormItemModel>();

            FormItemModel shopId = new FormItemModel();
            shopId.Key = "shopId";
            shopId.Value = TorvaniaData.ShopId.ToString();
            _itemlist.Add(shopId);

            FormItemModel timeBegin = new FormItemModel();
            timeBegin.Key = "timeBegin";
            timeBegin.Value = timebegin;
            _itemlist.Add(timeBegin);

            FormItemModel timeEnd = new FormItemModel();
            timeEnd.Key = "timeEnd";
            timeEnd.Value = timeend;
            _itemlist.Add(timeEnd);


            String strFileName = "";
            SaveFileDialog win = new SaveFileDialog();
            //设置文件类型  
            win.Filter = "Excel文件(*.xls)|*.xls";
            // The default name is the start string, a hyphen, the end string and a report suffix;
            // AddExtension appends .xls when it is missing.
            win.FileName = timebegin + "-" + timeend + "日报表";
            win.AddExtension = true;
            if (win.ShowDialog() == DialogResult.OK)
            {
                //获得文件路径  
                strFileName = win.FileName;

                // HttpDownload reports success as a bool, shown to the user as done or failed.
                // Cancelling the dialog sends no request.
                bool his = TorvaniaData.HttpDownload(TorvaniaData.RootURL + "/api/shopReport/getShopReportExcel", _itemlist, strFileName, "GET", postHeaderValues);

                TorvaniaData.ShowBox(his ? "完成" : "导出失败");

            }

        }
        #endregion

        /// <summary>
        /// Counts goods lines laid out in groups with the same rule as getFeeListCount: two per
        /// group plus one per entry.
        /// </summary>
        private int getListCount(List<List<WebJieGoodsInfo>> _list)
        {

            int c = 0;
            for (int i = 0; i < _list.Count; i++)
            {
                c += 2;
                for (int j = 0; j < _list[i].Count; j++)
                {
                    c++;
                }
            }
            return c;
        }


        /// <summary>
        /// Flattens fee sections into one list, putting a new marker entry named "_标题_" before each
        /// section so the print loops draw a column header there. Example: sections [a, b] and [c]
        /// give [marker, a, b, marker, c], five lines. The entries themselves are the caller's
        /// objects, and the paging code slices this list with pagesize.
        /// </summary>
        private List<WebFeeDetail> getFeeLis(List<List<WebFeeDetail>> _list)
        {
            List<WebFeeDetail> _templist = new List<WebFeeDetail>();

            for (int i = 0; i < _list.Count; i++)
            {
                WebFeeDetail aa = new WebFeeDetail();
                aa.name = "_标题_";
                _templist.Add(aa);
                for (int j = 0; j < _list[i].Count; j++)
                {

                    _templist.Add(_list[i][j]);
                }
            }
            return _templist;
        }

        /// <summary>
        /// Draws one page's slice of fee lines as a two-column block starting at 58% of the 1164
        /// layout width, with solid rules on every line.
        /// </summary>
        private void doPrintFee(PrintPageEventArgs e, int _pageindex)
        {
            List<WebFeeDetail> _templist = getFeeLis(incomelist);
            float widthstart = 0.58f;
            float widthstart2 = 0.67f;
            int totalwidth = 1164;
            int in_begin = (_pageindex - 1) * pagesize;
            int in_end = pagesize * _pageindex;

            // A start beyond the list ends the method before any line, so pages past the fee lines
            // stay empty there.
            if (in_begin > _templist.Count)
            {
                return;
            }
            if (in_end > _templist.Count)
            {
                in_end = _templist.Count;
            }

            int num_index = 0;
            for (int i = in_begin; i < in_end; i++)
            {
                if (num_index == 0)
                {
                    // The first line of the slice gets a rule along its top edge (isline 2),
                    // closing the block above.
                    drawFeeTxt(e, num_index, 0.5f, "", (int)(totalwidth * widthstart), 2, -1);

                }
                // drawFeeTxt reads x_begin without moving it; resetting it keeps a cursor left
                // over from drawTxt out of the fee positions.
                x_begin = 0;
                if (_templist[i].name == "_标题_")
                {
                    drawFeeTxt(e, num_index, 0.5f, "费用名称", (int)(totalwidth * widthstart), 1, -1);
                    drawFeeTxt(e, num_index, 0.5f, "金额", (int)(totalwidth * widthstart), 1, 1);
                    num_index++;
                }
                else if (_templist[i].name == "_供应商_")
                {
                    drawFeeTxt(e, num_index, 0.5f, _templist[i].title, (int)(totalwidth * widthstart), 1, -1);

                    num_index++;
                }
                else
                {
                    drawFeeTxt(e, num_index, 0.5f, _templist[i].name, (int)(totalwidth * widthstart), 1, -1);
                    drawFeeTxt(e, num_index, 0.5f, _templist[i].money, (int)(totalwidth * widthstart), 1, 1);
                    num_index++;
                }

            }
            // Two vertical lines at 675 and 779 (58% and 67% of 1164) bound the 104-wide fee
            // cells, running 28 down per drawn line from y 240.
            int y = 240;
            Brush aBrush = (Brush)Brushes.Black;
            Pen aPen = new Pen(aBrush);
            e.Graphics.DrawLine(aPen, new Point((int)(totalwidth * widthstart) + marginLeft, y), new Point((int)(totalwidth * widthstart) + marginLeft, y + (in_end - in_begin) * 28));
            e.Graphics.DrawLine(aPen, new Point((int)(totalwidth * widthstart2) + marginLeft, y), new Point((int)(totalwidth * widthstart2) + marginLeft, y + (in_end - in_begin) * 28));
        }

        /// <summary>
        /// Draws one cell of a fee block: row _index is 28 high starting at y 240, with the text
        /// centred vertically. wstart is the block's left offset. zside -1 left-aligns 2 past the
        /// start, 0 centres in widthp of a 209-wide span, and 1 right-aligns at widthp of that
        /// span; example: widthp 0.5 puts the right edge at wstart + 104.5 + marginLeft. x_begin is
        /// not advanced, so a name and an amount share a row through their alignment.
        /// </summary>
        private void drawFeeTxt(PrintPageEventArgs e, int _index, float widthp, string txt, int wstart, int isline, int zside)
        {
            int mtop = 240;
            int totalwidth = 209;
            Color mycolor = Color.Black;
            Pen pen = new Pen(mycolor, 0.3f);
            Font font = new Font("微软雅黑", 7.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(224)));
            float fontwidth = e.Graphics.MeasureString(txt, font).Width;
            float fontheight = e.Graphics.MeasureString(txt, font).Height;
            if (zside == -1)
            {
                e.Graphics.DrawString(txt, font, new SolidBrush(mycolor), new PointF(marginLeft + wstart + x_begin * totalwidth + 2, mtop + 28 * _index + (28 - fontheight) / 2));
            }
            if (zside == 0)
            {
                int TotalWidth0 = (int)(totalwidth * widthp);
                int acceptednewwidth = TotalWidth0 - (int)fontwidth;
                e.Graphics.DrawString(txt, font, new SolidBrush(mycolor), new PointF(marginLeft + wstart + acceptednewwidth / 2 + x_begin * totalwidth, mtop + 28 * _index + (28 - fontheight) / 2));

            }
            if (zside == 1)
            {
                e.Graphics.DrawString(txt, font, new SolidBrush(mycolor), new PointF(marginLeft + wstart + (x_begin + widthp) * totalwidth - fontwidth, mtop + 28 * _index + (28 - fontheight) / 2));
            }
            Brush aBrush = (Brush)Brushes.Black;
            Pen aPen = new Pen(aBrush);


            // isline 1 rules under the row and isline 2 above it, both 209 / 2 = 104 wide in
            // integer division, matching the gap between the block's vertical lines.
            if (isline == 1)
            {
                e.Graphics.DrawLine(aPen, marginLeft + wstart, mtop + (_index + 1) * 28, totalwidth / 2 + marginLeft + wstart, mtop + (_index + 1) * 28);
            }
            if (isline == 2)
            {
                e.Graphics.DrawLine(aPen, marginLeft + wstart, mtop + _index * 28, totalwidth / 2 + marginLeft + wstart, mtop + _index * 28);
            }
        }

        /// <summary>
        /// Works like drawFeeTxt, but its row rules are dashed; doPrintFee_2 uses it for ordinary
        /// fee entries so subtotal and total lines keep solid rules.
        /// </summary>
        private void drawFeeTxt_Dash(PrintPageEventArgs e, int _index, float widthp, string txt, int wstart, int isline, int zside)
        {
            int mtop = 240;
            int totalwidth = 209;
            Color mycolor = Color.Black;
            Pen pen = new Pen(mycolor, 0.3f);
            Font font = new Font("微软雅黑", 7.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(224)));
            float fontwidth = e.Graphics.MeasureString(txt, font).Width;
            float fontheight = e.Graphics.MeasureString(txt, font).Height;
            if (zside == -1)
            {
                e.Graphics.DrawString(txt, font, new SolidBrush(mycolor), new PointF(marginLeft + wstart + x_begin * totalwidth + 2, mtop + 28 * _index + (28 - fontheight) / 2));
            }
            if (zside == 0)
            {
                int TotalWidth0 = (int)(totalwidth * widthp);
                int acceptednewwidth = TotalWidth0 - (int)fontwidth;
                e.Graphics.DrawString(txt, font, new SolidBrush(mycolor), new PointF(marginLeft + wstart + acceptednewwidth / 2 + x_begin * totalwidth, mtop + 28 * _index + (28 - fontheight) / 2));

            }
            if (zside == 1)
            {
                e.Graphics.DrawString(txt, font, new SolidBrush(mycolor), new PointF(marginLeft + wstart + (x_begin + widthp) * totalwidth - fontwidth, mtop + 28 * _index + (28 - fontheight) / 2));
            }
            Brush aBrush = (Brush)Brushes.Black;
            Pen aPen = new Pen(aBrush);
            aPen.DashStyle = DashStyle.Dash;

            if (isline == 1)
            {
                e.Graphics.DrawLine(aPen, marginLeft + wstart, mtop + (_index + 1) * 28, totalwidth / 2 + marginLeft + wstart, mtop + (_index + 1) * 28);
            }
            if (isline == 2)
            {
                e.Graphics.DrawLine(aPen, marginLeft + wstart, mtop + _index * 28, totalwidth / 2 + marginLeft + wstart, mtop + _index * 28);
            }
        }

        /// <summary>
        /// Draws one cell of the goods table, a 931-wide layout. The row sits at mtop + 28 *
        /// _index, and the text is left-aligned, centred or right-aligned in the span from x_begin
        /// * 931 to (x_begin + widthp) * 931. Example: the header's 0.13 label plus 14 cells of
        /// 0.06 sum to 0.97, so a row ends near 903. The second column's right edge is 25 + 0.19 *
        /// 931, about 202.
        /// </summary>
        private void drawTxt(PrintPageEventArgs e, int _index, float widthp, string txt, int isline, int zside)
        {
            int mtop = 240;
            if (pageindex > 1000)
            {
                mtop = 95;
            }
            int totalwidth = 931;
            Color mycolor = Color.Black;
            Pen pen = new Pen(mycolor, 0.3f);
            Font font = new Font("微软雅黑", 7.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(224)));
            float fontwidth = e.Graphics.MeasureString(txt, font).Width;
            float fontheight = e.Graphics.MeasureString(txt, font).Height;
            if (zside == -1)
            {
                e.Graphics.DrawString(txt, font, new SolidBrush(mycolor), new PointF(marginLeft + x_begin * totalwidth + 2, mtop + 28 * _index + (28 - fontheight) / 2));
            }
            if (zside == 0)
            {
                int TotalWidth0 = (int)(totalwidth * widthp);
                int acceptednewwidth = TotalWidth0 - (int)fontwidth;
                e.Graphics.DrawString(txt, font, new SolidBrush(mycolor), new PointF(marginLeft + acceptednewwidth / 2 + x_begin * totalwidth, mtop + 28 * _index + (28 - fontheight) / 2));

            }
            if (zside == 1)
            {
                e.Graphics.DrawString(txt, font, new SolidBrush(mycolor), new PointF(marginLeft + (x_begin + widthp) * totalwidth - fontwidth, mtop + 28 * _index + (28 - fontheight) / 2));
            }
            // Advancing before the rules means isline 2 draws its divider on this cell's right
            // edge.
            x_begin += widthp;
            Brush aBrush = (Brush)Brushes.Black;
            Pen aPen = new Pen(aBrush);
            aPen.DashStyle = DashStyle.Dash;

            Brush aBrush1 = (Brush)Brushes.Black;
            Pen aPen1 = new Pen(aBrush1);
            if (isline == 0)
            {
            }
            // isline 1 rules under the whole row, 2 draws a vertical divider, 3 rules above the
            // row, and 0 draws nothing.
            if (isline == 1)
            {
                e.Graphics.DrawLine(aPen1, marginLeft + 2, mtop + (_index + 1) * 28, totalwidth - 2, mtop + (_index + 1) * 28);
            }
            if (isline == 2)
            {
                e.Graphics.DrawLine(aPen1, x_begin * totalwidth + 2 + marginLeft, mtop + _index * 28, x_begin * totalwidth + 2 + marginLeft, mtop + (_index + 1) * 28);
            }
            if (isline == 3)
            {
                e.Graphics.DrawLine(aPen1, marginLeft + 2, mtop + _index * 28, totalwidth - 2, mtop + _index * 28);
            }
        }


        /// <summary>
        /// Works like drawTxt, but the rule under the row (isline 1) is dashed; dividers and the
        /// rule above stay solid. A4Bill uses it for the last cell of every goods row except the
        /// page's last, so only the bottom row gets a solid rule.
        /// </summary>
        private void drawTxt_Dash(PrintPageEventArgs e, int _index, float widthp, string txt, int isline, int zside)
        {
            int mtop = 240;
            if (pageindex > 1000)
            {
                mtop = 95;
            }
            int totalwidth = 931;
            Color mycolor = Color.Black;
            Pen pen = new Pen(mycolor, 0.3f);
            Font font = new Font("微软雅黑", 7.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(224)));
            float fontwidth = e.Graphics.MeasureString(txt, font).Width;
            float fontheight = e.Graphics.MeasureString(txt, font).Height;
            if (zside == -1)
            {
                e.Graphics.DrawString(txt, font, new SolidBrush(mycolor), new PointF(marginLeft + x_begin * totalwidth + 2, mtop + 28 * _index + (28 - fontheight) / 2));
            }
            if (zside == 0)
            {
                int TotalWidth0 = (int)(totalwidth * widthp);
                int acceptednewwidth = TotalWidth0 - (int)fontwidth;
                e.Graphics.DrawString(txt, font, new SolidBrush(mycolor), new PointF(marginLeft + acceptednewwidth / 2 + x_begin * totalwidth, mtop + 28 * _index + (28 - fontheight) / 2));

            }
            if (zside == 1)
            {
                e.Graphics.DrawString(txt, font, new SolidBrush(mycolor), new PointF(marginLeft + (x_begin + widthp) * totalwidth - fontwidth, mtop + 28 * _index + (28 - fontheight) / 2));
            }
            x_begin += widthp;
            Brush aBrush = (Brush)Brushes.Black;
            Pen aPen = new Pen(aBrush);
            aPen.DashStyle = DashStyle.Dash;

            Brush aBrush1 = (Brush)Brushes.Black;
            Pen aPen1 = new Pen(aBrush1);

            if (isline == 0)
            {
            }
            if (isline == 1)
            {
                e.Graphics.DrawLine(aPen, marginLeft + 2, mtop + (_index + 1) * 28, totalwidth - 2, mtop + (_index + 1) * 28);
            }
            if (isline == 2)
            {
                e.Graphics.DrawLine(aPen1, x_begin * totalwidth + 2 + marginLeft, mtop + _index * 28, x_begin * totalwidth + 2 + marginLeft, mtop + (_index + 1) * 28);
            }
            if (isline == 3)
            {
                e.Graphics.DrawLine(aPen1, marginLeft + 2, mtop + _index * 28, totalwidth - marginLeft - 2, mtop + _index * 28);
            }
        }


        /// <summary>
        /// Draws one cell of the summary block at the top: rows are 30 high from y 90, in 10 pt
        /// bold, across a 1164-wide span. A4Bill pairs a 0.13 label with a 0.05 right-aligned
        /// value, so values end at 0.18 * 1164 + 25, about 235. A4Bill passes isline 0 every time,
        /// so this block is never ruled.
        /// </summary>
        private void drawTxt_Title(PrintPageEventArgs e, int _index, float widthp, string txt, int isline, int zside)
        {
            int mtop = 90;
            int totalwidth = 931 + 233;
            Color mycolor = Color.Black;
            Pen pen = new Pen(mycolor, 0.3f);
            Font font = new Font("微软雅黑", 10, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float fontwidth = e.Graphics.MeasureString(txt, font).Width;
            float fontheight = e.Graphics.MeasureString(txt, font).Height;
            if (zside == -1)
            {
                e.Graphics.DrawString(txt, font, new SolidBrush(mycolor), new PointF(marginLeft + x_begin * totalwidth + 2, mtop + 30 * _index + (30 - fontheight) / 2));
            }
            if (zside == 0)
            {
                int TotalWidth0 = (int)(totalwidth * widthp);
                int acceptednewwidth = TotalWidth0 - (int)fontwidth;
                e.Graphics.DrawString(txt, font, new SolidBrush(mycolor), new PointF(marginLeft + acceptednewwidth / 2 + x_begin * totalwidth, mtop + 30 * _index + (30 - fontheight) / 2));

            }
            if (zside == 1)
            {
                e.Graphics.DrawString(txt, font, new SolidBrush(mycolor), new PointF(marginLeft + (x_begin + widthp) * totalwidth - fontwidth, mtop + 30 * _index + (30 - fontheight) / 2));
            }
            x_begin += widthp;
            Brush aBrush = (Brush)Brushes.Black;
            Pen aPen = new Pen(aBrush);
            aPen.DashStyle = DashStyle.Dash;

            Brush aBrush1 = (Brush)Brushes.Black;
            Pen aPen1 = new Pen(aBrush1);

            if (isline == 0)
            {
            }
            if (isline == 1)
            {
                e.Graphics.DrawLine(aPen1, marginLeft + 2, mtop + (_index + 1) * 30, totalwidth - marginLeft - 2, mtop + (_index + 1) * 3);
            }
            if (isline == 2)
            {
                e.Graphics.DrawLine(aPen1, x_begin * totalwidth, mtop + _index * 30, x_begin * totalwidth, mtop + (_index + 1) * 30);
            }
            if (isline == 3)
            {
                e.Graphics.DrawLine(aPen1, marginLeft + 2, mtop + _index * 30, totalwidth - marginLeft - 2, mtop + _index * 30);
            }
        }

        private void pButton4_Click(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Shows the scroll bar sized to panel2 while the content is taller than panel2; otherwise
        /// it snaps panel1 back to (1, 0) and hides the bar.
        /// </summary>
        private void panel1_Resize(object sender, EventArgs e)
        {
            if (this.panel1.Height > this.panel2.Height)
            {
                torvaniaBar1.setData(panel2.Height, this.panel1.Height);
                torvaniaBar1.Height = this.panel2.Height;
                torvaniaBar1.Show();
            }
            else
            {
                this.panel1.Location = new Point(1, 0);
                torvaniaBar1.Hide();
            }
        }

        private void pButton5_Click(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pButton5_Click_1(object sender, EventArgs e)
        {
            // Fewer than 19 goods rows, totals row included, print on one page; beyond that it is
            // ceiling(rows / 18). Exactly 18 rows give 1 page under either rule.
            if (_mlist.Count < 19)
            {
                pagecount = 1;
            }
            else
            {
                pagecount = (int)Math.Ceiling(Convert.ToDouble((float)_mlist.Count / (float)pagesize));
            }

            // The job also needs enough pages for the flattened fee lines. Example: 25 goods rows
            // need 2 pages and 40 fee lines need 3, so 3 pages print and page 3 has only headers
            // and fee lines.
            pagecount = Math.Max(pagecount, (int)Math.Ceiling((float)getFeeLis(incomelist).Count / (float)pagesize));
            // pageindex must start at 1 because each PrintPage call draws the page it names and
            // then advances it.
            pageindex = 1;
            print_rebill.Print();

           
        }

        /// <summary>
        /// Each PrintPage event draws the page named by pageindex; A4Bill sets HasMorePages.
        /// </summary>
        private void print_rebill_PrintPage(object sender, PrintPageEventArgs e)
        {
            A4Bill(e, _mlist);

        }

        /// <summary>
        /// Draws the fee block of a printed page at the right side of the landscape layout: cells
        /// start at 0.865 * 1164 = 1006, and vertical lines at 1006 and 1111 bound the 104-wide
        /// cells. Marker lines print a header, "_供应商_" lines print only their title, ordinary
        /// entries get dashed rules, and entries named 合计 or 总合计 or left empty get solid ones. Rows
        /// start at y 240 and are 28 high, like the goods rows.
        /// </summary>
        private void doPrintFee_2(PrintPageEventArgs e, int pageindex)
        {
            List<WebFeeDetail> _templist = getFeeLis(incomelist);
            float widthstart = 0.865f;
            float widthstart2 = 0.955f;
            int totalwidth = 1164;
            // The parameter shadows the field pageindex; A4Bill passes the field's current value.
            int in_begin = (pageindex - 1) * pagesize;
            int in_end = pagesize * pageindex;

            if (in_begin > _templist.Count)
            {
                return;
            }
            if (in_end > _templist.Count)
            {
                in_end = _templist.Count;
            }

            int num_index = 0;
            for (int i = in_begin; i < in_end; i++)
            {
                if (num_index == 0)
                {
                    drawFeeTxt(e, num_index, 0.5f, "", (int)(totalwidth * widthstart), 2, -1);

                }
                x_begin = 0;
                if (_templist[i].name == "_标题_")
                {

                   drawFeeTxt(e, num_index, 0.5f, "费用名称", (int)(totalwidth * widthstart), 1, -1);
                    drawFeeTxt(e, num_index, 0.5f, "金额", (int)(totalwidth * widthstart), 1, 1);
                    num_index++;
                }
                else if (_templist[i].name == "_供应商_")
                {
                    drawFeeTxt(e, num_index, 0.5f, _templist[i].title, (int)(totalwidth * widthstart), 1, -1);

                    num_index++;
                }
                else
                {
                    if (_templist[i].name != "合计" && _templist[i].name != "总合计" && _templist[i].name != "")
                    {
                        drawFeeTxt_Dash(e, num_index, 0.5f, _templist[i].name, (int)(totalwidth * widthstart), 1, -1);
                        drawFeeTxt_Dash(e, num_index, 0.5f, _templist[i].money, (int)(totalwidth * widthstart), 1, 1);
                    }
                    else
                    {
                        drawFeeTxt(e, num_index, 0.5f, _templist[i].name, (int)(totalwidth * widthstart), 1, -1);
                        drawFeeTxt(e, num_index, 0.5f, _templist[i].money, (int)(totalwidth * widthstart), 1, 1);
                    }
                    
                    num_index++;
                }

            }
            int y = 240;
            Brush aBrush = (Brush)Brushes.Black;
            Pen aPen = new Pen(aBrush);
            e.Graphics.DrawLine(aPen, new Point((int)(totalwidth * widthstart) + marginLeft, y), new Point((int)(totalwidth * widthstart) + marginLeft, y + (in_end - in_begin) * 28));
            e.Graphics.DrawLine(aPen, new Point((int)(totalwidth * widthstart2) + marginLeft, y), new Point((int)(totalwidth * widthstart2) + marginLeft, y + (in_end - in_begin) * 28));
        }


        /// <summary>
        /// Draws one landscape page: headings, the summary block, the goods header and this page's
        /// goods rows, outer lines, the fee block and a footer with shop address, complaint contact
        /// and page number. It then advances pageindex and sets HasMorePages while pages remain.
        /// When pageindex has passed pagecount it returns without drawing.
        /// </summary>
        private void A4Bill(PrintPageEventArgs e, List<WebJieGoodsInfo> _itemlist)
        {
            if (pagecount < pageindex)
            {
                return;
            }

            // Moving the origin down 1164 and rotating -90 degrees maps a drawing point (x, y) to
            // (y, 1164 - x) on the paper, so the page can be laid out as 1164 wide and 826 high,
            // its left edge along the paper's bottom.
            e.Graphics.TranslateTransform(0, 1164);
            e.Graphics.RotateTransform(-90);

            // PaperSize is in hundredths of an inch; its 1164 by 826 values are read back below as
            // the layout width and height.
            print_rebill.DefaultPageSettings.PaperSize = new PaperSize("A4", 1164, 826);//纸张设置
            print_rebill.DefaultPageSettings.Margins.Left = 2;
            float tempWidth = (float)print_rebill.DefaultPageSettings.PaperSize.Width;
            float tempHeight = (float)print_rebill.DefaultPageSettings.PaperSize.Height;

            Brush aBrush = (Brush)Brushes.Black;
            Pen aPen = new Pen(aBrush);
            aPen.DashStyle = DashStyle.Dash;

            Pen aPen1 = new Pen(aBrush);

            StringFormat actualFormat = new StringFormat();
            Font myfont1 = new Font("微软雅黑", 14, FontStyle.Bold);
            Font myfont2 = new Font("微软雅黑", 12, FontStyle.Bold);
            Font myfont3 = new Font("微软雅黑", 10, FontStyle.Bold);
            Font myfont4 = new Font("微软雅黑", 8, FontStyle.Bold);
            Font myfont5 = new Font("微软雅黑", 6, FontStyle.Bold);
            string actualDate = mtitle;

            //标题
            float tempDateWidth = e.Graphics.MeasureString(actualDate, myfont1).Width;
            // Each heading is centred across the 1164 width and then shifted by marginLeft; the
            // three headings sit at y 10, 40 and 70.
            float acceptednewdatewidth = (tempWidth - tempDateWidth) / 2;
            e.Graphics.DrawString(actualDate, myfont1, aBrush, new PointF(acceptednewdatewidth + marginLeft, 10), actualFormat);

            string subtitle = msubtitle;

            float tempsubDateWidth = e.Graphics.MeasureString(subtitle, myfont3).Width;
            float acceptednewsubdatewidth = (tempWidth - tempsubDateWidth) / 2;
            e.Graphics.DrawString(subtitle, myfont3, aBrush, new PointF(acceptednewsubdatewidth + marginLeft, 40), actualFormat);

            string subtitle2 = mtimetitle;
            float tempsubDateWidth2 = e.Graphics.MeasureString(subtitle2, myfont3).Width;
            float acceptednewsubdatewidth2 = (tempWidth - tempsubDateWidth2) / 2;
            e.Graphics.DrawString(subtitle2, myfont3, aBrush, new PointF(acceptednewsubdatewidth2 + marginLeft, 70), actualFormat);
            //标题

            if (pageindex < 1000)
            {
                // The five summary rows show the totals record's money fields, with x_begin reset
                // before each so label and value start from the left.
                x_begin = 0;
                //销售金额
                drawTxt_Title(e, 0, 0.13f, "销售金额", 0, -1);
                drawTxt_Title(e, 0, 0.05f, jieinfo.totalMoney, 0, 1);

                //费用
                x_begin = 0;
                drawTxt_Title(e, 1, 0.13f, "费用", 0, -1);
                drawTxt_Title(e, 1, 0.05f, jieinfo.outlayMoney, 0, 1);

                //尾数
                x_begin = 0;
                drawTxt_Title(e, 2, 0.13f, "尾数", 0, -1);
                drawTxt_Title(e, 2, 0.05f, jieinfo.mantissaMoney, 0, 1);

                //服务费
                x_begin = 0;
                drawTxt_Title(e, 3, 0.13f, "服务费", 0, -1);
                drawTxt_Title(e, 3, 0.05f, jieinfo.commission, 0, 1);

                //实存
                x_begin = 0;
                drawTxt_Title(e, 4, 0.13f, "实存", 0, -1);
                drawTxt_Title(e, 4, 0.05f, jieinfo.supplierMoney, 0, 1);
            }
            // This matches drawTxt's row origin so the vertical lines below meet the table rows.
            int mtop = 240;
            if (pageindex > 1000)
            {
                mtop = 95;
            }

            // Header row: the 实存 cell adds a divider after the money columns, 库存 rules above the
            // row and 货差 rules beneath it.
            x_begin = 0;
            //第一行
            drawTxt(e, 0, 0.13f, "商品名称", 0, -1);
            drawTxt(e, 0, 0.06f, "件数", 0, 1);
            drawTxt(e, 0, 0.06f, "重量", 0, 1);
            drawTxt(e, 0, 0.06f, "均价", 0, 1);
            drawTxt(e, 0, 0.06f, "包装", 0, 1);
            drawTxt(e, 0, 0.06f, "过磅", 0, 1);
            drawTxt(e, 0, 0.06f, "合计", 0, 1);
            drawTxt(e, 0, 0.06f, "服务", 0, 1);
            drawTxt(e, 0, 0.06f, "实存", 2, 1);
            drawTxt(e, 0, 0.06f, "前存", 0, 1);
            drawTxt(e, 0, 0.06f, "进货", 0, 1);
            drawTxt(e, 0, 0.06f, "销售", 0, 1);
            drawTxt(e, 0, 0.06f, "报损", 0, 1);
            drawTxt(e, 0, 0.06f, "库存", 3, 1);
            drawTxt(e, 0, 0.06f, "货差", 1, 1);

            //打印数据
            int rowHeight = 27;//打印数据行高度
            int rowBeginNO = 0;//采购单数据从第几行开始打印
            int rowEndNO = 0;//采购单数据结束行

            // A null list returns before the footer and before pageindex advances, so HasMorePages
            // stays false and the job ends after this page.
            if (_itemlist == null)
            {
                return;
            }
            // Same slicing as the fee block. Example: 25 rows on page 2 give rows 18 to 24, drawn
            // as table rows 1 to 7.
            rowBeginNO = (pageindex - 1) * pagesize;
            rowEndNO = pageindex * pagesize;
            if (rowEndNO > _itemlist.Count)
            {
                rowEndNO = _itemlist.Count;
            }
            // Row 0 is the header, so data rows start at 1.
            int num_index = 1;
            float mytxttop = 0;
            for (int i = rowBeginNO; i < rowEndNO; i++)
            {
                x_begin = 0;


                if (num_index == rowEndNO - rowBeginNO)
                {
                    drawTxt(e, num_index, 0.13f, _mlist[i].goodsName, 0, -1);
                }
                else
                {
                    drawTxt(e, num_index, 0.13f, _mlist[i].goodsName, 0, -1);
                }



                //正文
                drawTxt(e, num_index, 0.06f, _mlist[i].saleNumber, 0, 1);
                drawTxt(e, num_index, 0.06f, _mlist[i].saleWeight, 0, 1);
                drawTxt(e, num_index, 0.06f, _mlist[i].goodsPrice, 0, 1);
                drawTxt(e, num_index, 0.06f, _mlist[i].packMoney, 0, 1);
                drawTxt(e, num_index, 0.06f, _mlist[i].weightMoney, 0, 1);
                drawTxt(e, num_index, 0.06f, _mlist[i].totalMoney, 0, 1);
                drawTxt(e, num_index, 0.06f, _mlist[i].consignMoney, 0, 1);
                // The supplierMoney cell draws a divider after it, splitting the money columns
                // from the stock columns, as in the header.
                drawTxt(e, num_index, 0.06f, _mlist[i].supplierMoney, 2, 1);
                drawTxt(e, num_index, 0.06f, _mlist[i].preStockNumber, 0, 1);
                drawTxt(e, num_index, 0.06f, _mlist[i].stockNumber, 0, 1);
                drawTxt(e, num_index, 0.06f, _mlist[i].saleNumber, 0, 1);
                drawTxt(e, num_index, 0.06f, _mlist[i].lossNumber, 0, 1);
                drawTxt(e, num_index, 0.06f, _mlist[i].stockNumber, 0, 1);

                // num_index equals the slice length only on the slice's last row, which therefore
                // gets a solid bottom rule.
                if (num_index != rowEndNO - rowBeginNO)
                {
                    drawTxt_Dash(e, num_index, 0.06f, _mlist[i].numberDiff, 1, 1);
                }
                else
                {
                    drawTxt(e, num_index, 0.06f, _mlist[i].numberDiff, 1, 1);
                }

                num_index++;
            }

            if (pagecount == pageindex)
            {
                // The left and right lines (at marginLeft + 2 and 80% of 1164 less 2, about 929)
                // span the header plus each data row: after 7 rows num_index is 8, so they are 224
                // tall.
                e.Graphics.DrawLine(aPen1, new Point(2 + marginLeft, mtop), new Point(2 + marginLeft, mtop + num_index * 28));
                e.Graphics.DrawLine(aPen1, new Point((int)(tempWidth * 0.8) - 2, mtop), new Point((int)(tempWidth * 0.8) - 2, mtop + num_index * 28));
                x_begin = 0;
            }
            else
            {
                e.Graphics.DrawLine(aPen1, new Point(2 + marginLeft, mtop), new Point(2 + marginLeft, mtop + num_index * 28));
                e.Graphics.DrawLine(aPen1, new Point((int)(tempWidth * 0.8) - 2, mtop), new Point((int)(tempWidth * 0.8) - 2, mtop + num_index * 28));
            }
            if (pageindex < 1000)
            {
                // The fee list is cut into pages with the same 18-line size as the goods rows, so
                // page n shows fee lines (n−1)*18 up to n*18. The page count covers whichever of
                // goods rows or fee lines needs more pages.
                doPrintFee_2(e, pageindex);
            }
            // A footer rule 55 above the bottom edge, at y 771.
            e.Graphics.DrawLine(aPen1, new Point(2 + marginLeft, (int)tempHeight - 55), new Point((int)tempWidth - 2 - marginLeft, (int)tempHeight - 55));
            //底部信息

            string _shopaddress = TorvaniaData._SHOPBILL_.shopAddress;
            // The address starts at x 60 in the footer; the complaint contact follows at x 460.
            e.Graphics.DrawString(_shopaddress, myfont3, aBrush, new PointF((35 + marginLeft), (int)tempHeight - 50), actualFormat);

            string _tel = "服务热线：" + TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaData._SHOPBILL_.complaintTel;
            e.Graphics.DrawString(_tel, myfont3, aBrush, new PointF((435 + marginLeft), (int)tempHeight - 50), actualFormat);



            // The page number, for example "2/3", is right-aligned to end at 1134 + marginLeft.
            if (pagecount > 0)
            {
                string msg = pageindex.ToString() + "/" + pagecount.ToString();
                int newwidth = (int)e.Graphics.MeasureString(msg, myfont4).Width;
                e.Graphics.DrawString(msg, myfont4, aBrush, new PointF((1134 - newwidth + marginLeft), (int)tempHeight - 45), actualFormat);
            }

            // Advancing here makes the next PrintPage call draw the next slice. Example: with
            // pagecount 3, after page 3 pageindex is 4 and HasMorePages stays false, ending the
            // job.
            pageindex++;

            if (pageindex <= pagecount)
            {
                e.HasMorePages = true;
            }
        }



        /// <summary>
        /// 导出PDF
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pButton4_Click_1(object sender, EventArgs e)
        {
            // Same page count as printing: the larger of the goods pages and the fee pages.
            if (_mlist.Count < 19)
            {
                pagecount = 1;
            }
            else
            {
                pagecount = (int)Math.Ceiling(Convert.ToDouble((float)_mlist.Count / (float)pagesize));
            }


            pagecount = Math.Max(pagecount, (int)Math.Ceiling((float)getFeeLis(incomelist).Count / (float)pagesize));
            pageindex = 1;
            // Picks the first installed printer whose name contains "PDF" (a case-sensitive
            // match), prints to it, then restores the previous printer name so later printing uses
            // it again.
            System.Drawing.Printing.PrinterSettings.StringCollection InstalledPrinters = System.Drawing.Printing.PrinterSettings.InstalledPrinters;
            foreach (var _s in InstalledPrinters)
            {
                if (_s.ToString().IndexOf("PDF") > -1)
                {
                    string _name = print_rebill.PrinterSettings.PrinterName;
                    print_rebill.PrinterSettings.PrinterName = _s.ToString();
                    print_rebill.Print();
                    print_rebill.PrinterSettings.PrinterName = _name;
                   
                    return;
                }
            }
            // With no such printer, the message is shown and the job still goes to the current
            // printer.
            TorvaniaData.ShowBox("请安装Microsoft print to pdf");
            print_rebill.Print();

        }
       
        #region 导出数据excel
        /// <summary>
        /// 财务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pButton3_Click(object sender, EventArgs e)
        {
            // Same online-only check, headers and form items as the other exports, plus supplierId
            // taken from the record given to setList.
            if (TorvaniaData.LoginMode != 1)
            {
                TorvaniaData.ShowBox("只支持在线模式导出");
                return;
            }
            Hashtable postHeaderValues = new Hashtable();

            postHeaderValues.Add("userId", TorvaniaData.LoginID);
            postHeaderValues.Add("sessionId", TorvaniaData.SessionId);
            postHeaderValues.Add("sessionType", "1");



            


            List<FormItemModel> _itemlist = new List<FormItemModel>();

            FormItemModel shopId = new FormItemModel();
            shopId.Key = "shopId";
            shopId.Value = TorvaniaData.ShopId.ToString();
            _itemlist.Add(shopId);

            FormItemModel supplierId = new FormItemModel();
            supplierId.Key = "supplierId";
            supplierId.Value = jieinfo.supplierId.ToString();
            _itemlist.Add(supplierId);

            FormItemModel timeBegin = new FormItemModel();
            timeBegin.Key = "timeBegin";
            timeBegin.Value = timebegin;
            _itemlist.Add(timeBegin);

            FormItemModel timeEnd = new FormItemModel();
            timeEnd.Key = "timeEnd";
            timeEnd.Value = timeend;
            _itemlist.Add(timeEnd);


            String strFileName = "";
            SaveFileDialog win = new SaveFileDialog();
            //设置文件类型  
            win.Filter = "Excel文件(*.xls)|*.xls";
            // The default name is the period strings joined by a hyphen with a finance suffix.
            win.FileName = timebegin + "-" + timeend + "财务";
            win.AddExtension = true;
            if (win.ShowDialog() == DialogResult.OK)
            {
                //获得文件路径  
                strFileName = win.FileName;

                bool his = TorvaniaData.HttpDownload(TorvaniaData.RootURL + "/api/shopReport/getSupplierReportExcel", _itemlist, strFileName, "GET", postHeaderValues);
                
                TorvaniaData.ShowBox(his ? "完成" : "导出失败");

            }
        }
        #endregion
        #region excel
        /// <summary>
        /// 结账单excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pButton2_Click_1(object sender, EventArgs e)
        {

            // Wired to the Excel button. Same request as the finance export apart from the
            // endpoint and the file-name suffix.
            if (TorvaniaData.LoginMode != 1)
            {
                TorvaniaData.ShowBox("只支持在线模式导出");
                return;
            }
            Hashtable postHeaderValues = new Hashtable();

            postHeaderValues.Add("userId", TorvaniaData.LoginID);
            postHeaderValues.Add("sessionId", TorvaniaData.SessionId);
            postHeaderValues.Add("sessionType", "1");


            List<FormItemModel> _itemlist = new List<FormItemModel>();

            FormItemModel shopId = new FormItemModel();
            shopId.Key = "shopId";
            shopId.Value = TorvaniaData.ShopId.ToString();
            _itemlist.Add(shopId);

            FormItemModel supplierId = new FormItemModel();
            supplierId.Key = "supplierId";
            supplierId.Value = jieinfo.supplierId.ToString();
            _itemlist.Add(supplierId);

            FormItemModel timeBegin = new FormItemModel();
            timeBegin.Key = "timeBegin";
            timeBegin.Value = timebegin;
            _itemlist.Add(timeBegin);

            FormItemModel timeEnd = new FormItemModel();
            timeEnd.Key = "timeEnd";
            timeEnd.Value = timeend;
            _itemlist.Add(timeEnd);


            String strFileName = "";
            SaveFileDialog win = new SaveFileDialog();
            //设置文件类型  
            win.Filter = "Excel文件(*.xls)|*.xls";
            win.FileName = timebegin + "-" + timeend + "结账单";
            win.AddExtension = true;
            if (win.ShowDialog() == DialogResult.OK)
            {
                //获得文件路径  
                strFileName = win.FileName;

               
                bool his = TorvaniaData.HttpDownload(TorvaniaData.RootURL + "/api/shopReport/getSupplierBillExcel", _itemlist, strFileName, "GET", postHeaderValues);
               
                TorvaniaData.ShowBox(his ? "完成" : "导出失败");

            }

        }
        #endregion
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pButton1_Click_1(object sender, EventArgs e)
        {
            // Closing the form ends the dialog; none of the loaded data is kept elsewhere by this
            // class.
            this.Close();
        }
    }
}

/*
 * Records an income entry and can print it as a bill. The operator types a handler name, finds a
 * fee item by code or by name in the feeTips1 popup, then enters an amount and a remark. Each
 * change is copied into inComeBox1, the on-screen bill preview. Fee searches go to a web API when
 * TorvaniaData.LoginMode is 1; code searches use the local fee_setting table in other modes. Both
 * record commands check three things (expenseId, the preview's handler name and its amount) before
 * posting to the server; the print variant then raises PrintPage, which draws the bill from the
 * preview values and orderSn. The checking flag stops the searches from running while ClearBox
 * resets the fields.
 */
using SelriLio;
using ValnoVia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using TorvaniaDB;
using System.IO;
using Newtonsoft.Json;
namespace ZenleDor
{
    public partial class InComeBill : Form
    {
        public InComeBill()
        {
            InitializeComponent();
            // The date is fixed when the form is built, in year-month-day hour:minute form, and
            // A6Bill prints this label. A bill printed later therefore shows the time the form was
            // opened.
            label_time.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
        }

        private void InComeBill_Load(object sender, EventArgs e)
        {
            // Layout runs before LoadInfo. LoadInfo only moves the logo and name inside
            // panel_bill, so it does not depend on where the panel sits.
            doFixedBox();
            LoadInfo();
        }

        #region 基本加载与格式化
        //调整各folw面板显示位置
        void doFixedBox()
        {
            // Worked example: a width of 1200 and panel_bill 484 wide give xr = 1200 - 484 - 200 =
            // 516, so the bill starts at x 258. A height of 800 with the 660-high panel gives yb
            // 140, so y is 70. The menu goes to x 742 and y 70 + 660 - 86 = 644, which lines its
            // bottom edge up with the bill's bottom edge.
            int xr = this.Width - panel_bill.Width - 200;//获取右边对比空白
            int yb = this.Height - panel_bill.Height;
            int by = this.Height - panel_menu.Height;
            panel_bill.Location = new Point(xr / 2, yb / 2);
            panel_menu.Location = new Point(xr / 2 + panel_bill.Width, panel_bill.Location.Y + panel_bill.Height - panel_menu.Height);
        }
        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void InComeBill_Resize(object sender, EventArgs e)
        {
            // Re-centres both panels on every resize. Only panel_bill and panel_menu move; panel2
            // and feeTips1 stay anchored to the top right.
            doFixedBox();
        }
        #endregion

        private void pButton2_Click(object sender, EventArgs e)
        {
            inComeBox1.CustomerName = sTextBox_name.HTxt;
        }

        private void sTextBox_customercode_Load(object sender, EventArgs e)
        {

        }

        private void sTextBox_name_doTextChanged(string txt)
        {
            // The record handlers test inComeBox1.CustomerName, not the text box. This mirror is
            // what makes the handler name count as filled in.
            inComeBox1.CustomerName = sTextBox_name.HTxt;
        }
        /// <summary>
        /// Filled only from the server reply in label17_Click and printed as the bill number by
        /// A6Bill. ClearBox blanks it again.
        /// </summary>
        string orderSn = "";
        /// <summary>
        /// A value of 0 means no fee item has been picked, and both record handlers refuse it. It
        /// becomes non-zero only in feeTips1_OnItemSelect, and editing the code or name text
        /// afterwards leaves it unchanged until another pick or ClearBox.
        /// </summary>
        int expenseId = 0;
        /// <summary>
        /// ClearBox sets this to 1 around its field resets. The search handlers then return early
        /// instead of opening the popup and running a query for every blanked box.
        /// </summary>
        int checking = 0;//断点标识确保断开自动化事件

        //费用编号检索
        private void sTextBox_code_doTextChanged(string txt)
        {
            // Opens the popup first, so it shows even when the search finds nothing. The web
            // branch reads sTextBox_code.HTxt; the local branch uses the txt argument.
            if (checking == 1)
            { return; }
            feeTips1.Show();
            feeTips1.BringToFront();
            List<FeeInfo> newDate = new List<FeeInfo>();
            if (TorvaniaData.LoginMode == 1)
            {
                // Searches by code only, with an empty name and type 0. A null result (a server
                // failure) and an empty list are both handled by clearing the popup.
                List<WebShopFeeInfo> feeList = getFeeList("", sTextBox_code.HTxt.Trim(), 0);
                if (feeList == null || feeList.Count == 0)
                {
                    ShowList(null);
                    return;
                }
                int len = feeList.Count;
                for (int i = 0; i < len; i++)
                {
                    FeeInfo fi = new FeeInfo();
                    fi.Fee_code = feeList[i].expenseSn;
                    fi.Fee_name = feeList[i].expenseName;
                    fi.Id = feeList[i].expenseId;
                    newDate.Add(fi);
                }
                ShowList(newDate);
            }
            else
            {
                PosDB pdb = new PosDB();
                // GetPageList is handed ten blank FeeInfo objects together with the table name,
                // the filter, a page size of 10 and page 1. Blank rows are filtered out below.
                for (int i = 0; i < 10; i++)
                {
                    newDate.Add(new FeeInfo());
                }
                // The typed text is matched anywhere in fee_code, and single quotes are doubled so
                // they stay inside the SQL string literal. For example, typing AB'1 builds
                // fee_code like '%AB''1%'.
                string pars = "fee_code like '%" + txt.Trim().Replace("'", "''") + "%'";
                List<FeeInfo> list = pdb.GetPageList<FeeInfo>(newDate, "fee_setting", pars, 10, 1);
                List<FeeInfo> newDate1 = new List<FeeInfo>();
                for (int i = 0; i < list.Count; i++)
                {
                    // Rows without a fee code are dropped here, before ShowList applies its own
                    // empty-name filter.
                    if (string.IsNullOrEmpty(list[i].Fee_code))
                    {
                    }
                    else
                    {
                        FeeInfo fi = new FeeInfo();
                        fi.Fee_name = list[i].Fee_name;
                        fi.Fee_code = list[i].Fee_code;
                        fi.Id = list[i].Id;
                        newDate1.Add(fi);
                    }
                }
                ShowList(newDate1);
            }
        }

        /// <summary>
        /// Sends the session values as cookies. shopId, expenseType and expenseStatus -1 are always
        /// sent; expenseName and expenseSn are added only when they are non-empty. For example,
        /// ("", "A1", 0) sends shopId, expenseSn=A1, expenseType=0 and expenseStatus=-1.
        /// </summary>
        List<WebShopFeeInfo> getFeeList(string name, string sn, int expenseType)
        {
            Hashtable cookies = new Hashtable();
            cookies.Add("userId", TorvaniaData.LoginID);
            cookies.Add("sessionId", TorvaniaData.SessionId);
            cookies.Add("sessionType", "1");
            List<FormItemModel> parms = new List<FormItemModel>();
            FormItemModel fm1 = new FormItemModel();
            fm1.Key = "shopId";
            fm1.Value = TorvaniaData.ShopId.ToString();
            parms.Add(fm1);
            if (!string.IsNullOrEmpty(name))
            {
                FormItemModel fm = new FormItemModel();
                fm.Key = "expenseName";
                fm.Value = name;
                parms.Add(fm);
            }
            if (!string.IsNullOrEmpty(sn))
            {
                FormItemModel fm2 = new FormItemModel();
                fm2.Key = "expenseSn";
                fm2.Value = sn;
                parms.Add(fm2);
            }

            FormItemModel fm3 = new FormItemModel();
            fm3.Key = "expenseType";
            fm3.Value = expenseType.ToString();
            parms.Add(fm3);
            FormItemModel fm4 = new FormItemModel();
            fm4.Key = "expenseStatus";
            fm4.Value = "-1";
            parms.Add(fm4);
            string r = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shopFinance/listShopExpense", parms, "GET", cookies);
            dynamic json = JsonConvert.DeserializeObject(r);
            List<WebShopFeeInfo> list = new List<WebShopFeeInfo>();
            // Any reply code other than 10000 returns null rather than an empty list. Callers
            // treat the two the same way.
            if (json.code != 10000)
            {
                return null;
            }
            int len = json.data.Count;
            for (int i = 0; i < len; i++)
            {
                // Copies only the four fields the searches use from each entry of the reply's data
                // array.
                WebShopFeeInfo fee = new WebShopFeeInfo();
                fee.expenseId = json.data[i].expenseId;
                fee.expenseName = json.data[i].expenseName;
                fee.expenseSn = json.data[i].expenseSn;
                fee.expenseType = json.data[i].expenseType;
                list.Add(fee);
            }
            return list;
        }

        /// <summary>
        /// 显示查询结果
        /// </summary>
        /// <param name="_list">实体</param>
        private void ShowList(List<FeeInfo> _list)
        {
            // A null list passes null to setData. A non-null list always produces a table, even
            // one with no rows, built from FeeInfo's columns.
            if (_list == null)
            {
                feeTips1.setData(null);

            }
            else
            {
                DataTable dt = SelriLio.QTool.MakeTable(new FeeInfo());
                for (int i = 0; i < _list.Count; i++)
                {
                    // Entries with an empty fee name are skipped, so they never appear as blank
                    // popup rows.
                    if (string.IsNullOrEmpty(_list[i].Fee_name))
                    {

                    }
                    else
                    {
                        dt.Rows.Add(SelriLio.QTool.EntityTable(dt, _list[i]));
                    }
                }

                feeTips1.setData(dt);

            }
        }

        private void sTextBox_money_doTextChanged(string txt)
        {
            // The preview's Money value is what the amount check and the POST use, so this mirror
            // feeds both.
            inComeBox1.Money = sTextBox_money.HTxt;
        }

        private void sTextBox_remark_doTextChanged(string txt)
        {
            // Keeps the preview remark in step with the box; the POST and the printed bill read it
            // from the preview.
            inComeBox1.Remark = sTextBox_remark.HTxt;
        }

        private void feeTips1_Load(object sender, EventArgs e)
        {

        }
        private void LoadInfo()
        {
            // The name is set before label18.Width is read below, so the centring uses the width
            // of the new text.
            label18.Text = TorvaniaData._SHOPBILL_.coName;
            // Only the part after the last slash is kept, and it is looked up in the webimage
            // folder under the application base directory. Without a slash, LastIndexOf returns -1
            // and the whole value is used. A missing file leaves the picture box empty.
            string imgfilename = TorvaniaData._SHOPBILL_.coLogo.Substring(TorvaniaData._SHOPBILL_.coLogo.LastIndexOf("/") + 1);
            string localtimg = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "webimage", imgfilename);
            if (File.Exists(localtimg))
            {
                pictureBox4.Image = Image.FromFile(localtimg);
            }

            string qrimgfilename = TorvaniaData._SHOPBILL_.qrUrl.Substring(TorvaniaData._SHOPBILL_.qrUrl.LastIndexOf("/") + 1);
            string qrlocaltimg = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "webimage", qrimgfilename);
            if (File.Exists(qrlocaltimg))
            {
                pictureBox5.Image = Image.FromFile(qrlocaltimg);
            }
            aLabel1.Txt = TorvaniaData._SHOPBILL_.shopAddress;
            label33.Text = TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaData._SHOPBILL_.complaintTel;
            //居中

            int w1 = label18.Width;
            // Centres logo and name as one group. With label18 at 313 wide: (484 - 51 - 313) / 2 =
            // 60 for the logo, then 60 + 51 = 111 for the name.
            pictureBox4.Location = new Point((panel_bill.Width - pictureBox4.Width - w1) / 2, pictureBox4.Location.Y);
            label18.Location = new Point(pictureBox4.Location.X + pictureBox4.Width, label18.Location.Y);
        }
        private void feeTips1_OnItemSelect(string eid, string name, string code)
        {
            // The only place expenseId becomes non-zero. int.Parse throws if the popup supplies a
            // non-numeric id.
            expenseId = int.Parse(eid);
            sTextBox_code.HTxt = code;
            sTextBox_fee.HTxt = name;
            feeTips1.Hide();
            // Focus moves straight to the amount after a pick, and the popup is hidden.
            sTextBox_money.Focus();
        }

        private void sTextBox_fee_doTextChanged(string txt)
        {
            // The preview fee name is updated before the checking guard, so it follows the box
            // even while ClearBox is running.
            inComeBox1.FeeType = txt;
            if (checking == 1)
            { return; }
            feeTips1.Show();
            feeTips1.BringToFront();
            List<FeeInfo> newDate = new List<FeeInfo>();
            // Only the web mode refreshes the results. In any other mode the popup is shown with
            // whatever rows it already holds.
            if (TorvaniaData.LoginMode == 1)
            {
                List<WebShopFeeInfo> feeList = getFeeList(sTextBox_fee.HTxt.Trim(), "", 0);
                if (feeList == null || feeList.Count == 0)
                {
                    ShowList(null);
                    return;
                }
                int len = feeList.Count;
                for (int i = 0; i < len; i++)
                {
                    FeeInfo fi = new FeeInfo();
                    fi.Fee_code = feeList[i].expenseSn;
                    fi.Fee_name = feeList[i].expenseName;
                    fi.Id = feeList[i].expenseId;
                    newDate.Add(fi);
                }
                ShowList(newDate);

            }
        }

        public void doNext()
        {
            // Wired to the OnNext of the name, code, fee and remark boxes. It hands over to
            // feeTips1.doSelect whichever box raised it and whether or not the popup is visible.
            feeTips1.doSelect();
        }

        private void sTextBox_fee_Load(object sender, EventArgs e)
        {

        }

        private void sTextBox_code_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        private void feeTips1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marking the arrow keys as input keys lets the popup receive them, instead of
            // WinForms using them to move focus between controls.
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Up:
                case System.Windows.Forms.Keys.Down:
                case System.Windows.Forms.Keys.Left:
                case System.Windows.Forms.Keys.Right:
                    e.IsInputKey = true;
                    break;
            }
        }

        private void sTextBox_code_doKeyUp(KeyEventArgs e)
        {
            // Arrows move the popup selection only while the popup is visible. Focus then returns
            // to the code box so typing carries on there.
            if (e.KeyCode == Keys.Up)
            {
                if (feeTips1.Visible)
                {
                    feeTips1.doUp();
                    sTextBox_code.doFoucs();
                }

            }
            //下方向键
            if (e.KeyCode == Keys.Down)
            {
                if (feeTips1.Visible)
                {
                    feeTips1.doDown();
                    sTextBox_code.doFoucs();
                }

            }
        }

        #region 基本命令
        /// <summary>
        /// Also raised by pictureBox2. Checks run in this order: fee pick, handler name, then an
        /// amount that TorvaniaData.toInt turns into 0. The first failure shows its message and
        /// stops the submit.
        /// </summary>
        private void label_mark_Click(object sender, EventArgs e)
        {
            if (expenseId == 0)
            {
                TorvaniaData.ShowBox("费用类别不能为空");
                return;
            }
            if (string.IsNullOrEmpty(inComeBox1.CustomerName))
            {
                TorvaniaData.ShowBox("经手人不能为空");
                return;
            }
            if (TorvaniaData.toInt(inComeBox1.Money) == 0)
            {
                TorvaniaData.ShowBox("金额不能为零");
                return;
            }

            Hashtable cookies = new Hashtable();
            cookies.Add("userId", TorvaniaData.LoginID);
            cookies.Add("sessionId", TorvaniaData.SessionId);
            cookies.Add("sessionType", "1");
            List<FormItemModel> parms = new List<FormItemModel>();
            FormItemModel fm1 = new FormItemModel();
            fm1.Key = "shopId";
            fm1.Value = TorvaniaData.ShopId.ToString();
            parms.Add(fm1);
            FormItemModel fm2 = new FormItemModel();
            fm2.Key = "expenseId";
            fm2.Value = expenseId.ToString();
            parms.Add(fm2);
            FormItemModel fm3 = new FormItemModel();
            fm3.Key = "operator";
            // The operator is read from the text box itself, while money and remark come from the
            // preview. The mirrors keep the three in step.
            fm3.Value = sTextBox_name.HTxt;
            parms.Add(fm3);
            FormItemModel fm4 = new FormItemModel();
            fm4.Key = "outlayMoney";
            fm4.Value = inComeBox1.Money;
            parms.Add(fm4);

            FormItemModel fm5 = new FormItemModel();
            fm5.Key = "remark";
            fm5.Value = inComeBox1.Remark;
            parms.Add(fm5);

            // Same cookies as the fee search, posted to saveShopOutlay. This path never sets
            // orderSn and never prints.
            string httpresult = QTool.PostForm(TorvaniaData.RootURL + "/app/shopFinance/saveShopOutlay", parms, cookies, "POST");
            dynamic json2 = JsonConvert.DeserializeObject(httpresult);
            int code = json2.code;
            // Only code 10000 counts as success and clears the form. Any other code shows the
            // server's msg and keeps the input for another try.
            if (code == 10000)
            {

                TorvaniaData.ShowBox("提交成功");
                ClearBox();
            }
            else
            {
                TorvaniaData.ShowBox("提交失败" + json2.msg);
            }
        }

        private void ClearBox()
        {
            // The flag must be raised before the boxes are blanked and dropped only after the last
            // one. Otherwise the code and fee resets would reopen the popup and run searches.
            checking = 1;
            orderSn = "";
            // Resetting to 0 forces a new popup pick before the next record. label_time is not
            // reset and keeps the form's opening time.
            expenseId = 0;
            sTextBox_code.HTxt = "";
            sTextBox_fee.HTxt = "";
            sTextBox_name.HTxt = "";
            sTextBox_remark.HTxt = "";
            sTextBox_money.HTxt = "";

            checking = 0;
        }
        /// <summary>
        /// Pixel shift added to every x coordinate in A6Bill, writeTxt and writeTxt_c. It is
        /// applied separately from the page margin that A6Bill sets.
        /// </summary>
        int marginLeft = 200;
        /// <summary>
        /// Also raised by pictureBox3. It applies the same checks and POST as label_mark_Click, but
        /// also prints on success.
        /// </summary>
        private void label17_Click(object sender, EventArgs e)
        {
            if (expenseId == 0)
            {
                TorvaniaData.ShowBox("费用类别不能为空");
                return;
            }
            if (string.IsNullOrEmpty(inComeBox1.CustomerName))
            {
                TorvaniaData.ShowBox("经手人不能为空");
                return;
            }
            if (TorvaniaData.toInt(inComeBox1.Money) == 0)
            {
                TorvaniaData.ShowBox("金额不能为零");
                return;
            }

            Hashtable cookies = new Hashtable();
            cookies.Add("userId", TorvaniaData.LoginID);
            cookies.Add("sessionId", TorvaniaData.SessionId);
            cookies.Add("sessionType", "1");
            List<FormItemModel> parms = new List<FormItemModel>();
            FormItemModel fm1 = new FormItemModel();
            fm1.Key = "shopId";
            fm1.Value = TorvaniaData.ShopId.ToString();
            parms.Add(fm1);
            FormItemModel fm2 = new FormItemModel();
            fm2.Key = "expenseId";
            fm2.Value = expenseId.ToString();
            parms.Add(fm2);
            FormItemModel fm3 = new FormItemModel();
            fm3.Key = "operator";
            fm3.Value = sTextBox_name.HTxt;
            parms.Add(fm3);
            FormItemModel fm4 = new FormItemModel();
            fm4.Key = "outlayMoney";
            fm4.Value = inComeBox1.Money;
            parms.Add(fm4);

            FormItemModel fm5 = new FormItemModel();
            fm5.Key = "remark";
            fm5.Value = inComeBox1.Remark;
            parms.Add(fm5);

            string httpresult = QTool.PostForm(TorvaniaData.RootURL + "/app/shopFinance/saveShopOutlay", parms, cookies, "POST");
            dynamic json2 = JsonConvert.DeserializeObject(httpresult);
            int code = json2.code;
            if (code == 10000)
            {
                // Must be stored before Print, because PrintPage reads orderSn for the bill number
                // line.
                orderSn = json2.data.outlaySn;
                //打印
                try
                {
                    // Printing raises PrintPage, which reads the preview box. ClearBox therefore
                    // has to wait until Print returns. If Print throws, the entry is still
                    // reported as saved, with the print error, and the form is cleared.
                    print_bill.Print();
                    TorvaniaData.ShowBox("提交成功");
                    ClearBox();
                }
                catch (Exception ex)
                {
                    TorvaniaData.ShowBox("提交成功，打印失败：" + ex.Message);
                    ClearBox();
                }

            }
            else
            {
                TorvaniaData.ShowBox("提交失败" + json2.msg);
            }

        }
        #endregion

        private void print_bill_PrintPage(object sender, PrintPageEventArgs e)
        {
            A6Bill(e);
        }
        private void A6Bill(PrintPageEventArgs e)
        {
            // doc_width and doc_height are taken from this 413 by 582 size. Every x below is
            // measured from 0 to 413 and then shifted by marginLeft.
            print_bill.DefaultPageSettings.PaperSize = new PaperSize("A4", 413, 582);//ok
            print_bill.DefaultPageSettings.Margins.Left = 200;//设置打印的时候从左边缘开始打
            float doc_width = print_bill.DefaultPageSettings.PaperSize.Width;
            float doc_height = print_bill.DefaultPageSettings.PaperSize.Height;
            Brush brush = Brushes.Black;
            Pen penline = new Pen(brush);
            penline.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            Pen penline2 = new Pen(brush);
            StringFormat format = new StringFormat();

            //1、填写头部信息

            //标题栏 以下
            Font font1 = new Font("微软雅黑", 14, FontStyle.Bold);
            Font font2 = new Font("微软雅黑", 12, FontStyle.Bold);
            Font font3 = new Font("微软雅黑", 10, FontStyle.Bold);
            Font font4 = new Font("微软雅黑", 8, FontStyle.Bold);
            Font font5 = new Font("微软雅黑", 6, FontStyle.Bold);
            string printCoName = TorvaniaData._SHOPBILL_.coName;
            float tmp = e.Graphics.MeasureString(printCoName, font1).Width;
            // Centres logo and name together: the name's width plus 50 for the logo and its gap.
            // For a 150-wide name, corleft = (413 - 200) / 2 = 106.5, which puts the logo at x 306
            // and the name at 356.5.
            float corleft = (doc_width - (tmp + 50)) / 2;
            if (pictureBox4.Image != null)
            {
                e.Graphics.DrawImage(pictureBox4.Image, new Rectangle((int)corleft + marginLeft, 5, 40, 40));
            }
            e.Graphics.DrawString(printCoName, font1, brush, new PointF(corleft + marginLeft + 50, 10), format);
            string printBilltitle = "收入单";
            float tmp3 = e.Graphics.MeasureString(printBilltitle, font2).Width;
            e.Graphics.DrawString(printBilltitle, font2, brush, new PointF(doc_width / 2 - tmp3 / 2 + marginLeft, 45), format);//功能正常代码

            //标题栏 以上

            int offsety = 70;//起始位置
            string printCreatetime = "日期：" + label_time.Text;
            e.Graphics.DrawString(printCreatetime, font3, brush, new PointF(1 + marginLeft, offsety + 12), format);//功能正常代码
            string printChecknum = "单号：" + orderSn;
            e.Graphics.DrawString(printChecknum, font3, brush, new PointF(200 + marginLeft, offsety + 12), format);//功能正常代码

            //2、画表格
            for (int i = 0; i < 4 + 1; i++)
            {
                // Five rules at y 115, 149, 183, 217 and 251 (70 + 45 + i × 34) form four rows 34
                // high. The vertical lines run the same 136 height at x 202, 611 and 282, where
                // 413 × 0.2 = 82.6 is truncated to 82.
                e.Graphics.DrawLine(penline2, new Point(2 + marginLeft, offsety + 45 + i * (34)), new Point((int)doc_width - 2 + marginLeft, offsety + 45 + i * (34)));
            }

            //竖线
            e.Graphics.DrawLine(penline2, new Point(2 + marginLeft, offsety + 45), new Point(2 + marginLeft, offsety + 45 + (136)));
            e.Graphics.DrawLine(penline2, new Point((int)doc_width - 2 + marginLeft, offsety + 45), new Point((int)doc_width - 2 + marginLeft, offsety + 45 + (136)));
            e.Graphics.DrawLine(penline2, new Point((int)(doc_width * 0.2) + marginLeft, offsety + 45), new Point((int)(doc_width * 0.2) + marginLeft, offsety + 45 + (136)));


            //3、填写表格内容
            writeTxt(e, "经手人", 2, 1, (int)(doc_width * 0.2));
            writeTxt(e, "费用类别", 2, 2, (int)(doc_width * 0.2));
            writeTxt(e, "收入金额", 2, 3, (int)(doc_width * 0.2));
            writeTxt(e, "备注", 2, 4, (int)(doc_width * 0.2));
            writeTxt_c(e, "经手人(签名)：", (int)(doc_width * 0) + 6, 6, (int)(doc_width * 0));
            writeTxt(e, "审批人(签名)：", (int)(doc_width * 0.5), 6, (int)(doc_width * 0.3));
            writeTxt_c(e, inComeBox1.CustomerName, (int)(doc_width * 0.2), 1, (int)(doc_width * 0.2));
            writeTxt_c(e, inComeBox1.FeeType, (int)(doc_width * 0.2), 2, (int)(doc_width * 0.2));
            writeTxt_c(e, inComeBox1.Money, (int)(doc_width * 0.2), 3, (int)(doc_width * 0.2));
            writeTxt_c(e, inComeBox1.Remark, (int)(doc_width * 0.2), 4, (int)(doc_width * 0.2));
            // The footer block hangs from the paper bottom. The rule is at 582 - 80 = 502, and the
            // QR image is 55 square at y 515.
            e.Graphics.DrawLine(penline2, new Point(2 + marginLeft, (int)doc_height - 80), new Point((int)doc_width - 2 + marginLeft, (int)doc_height - 80));

            e.Graphics.DrawImage(pictureBox5.Image, new Rectangle(5 + marginLeft, (int)doc_height - 67, 55, 55));
            string h1 = "扫一扫关";
            e.Graphics.DrawString(h1, font3, brush, new PointF(70 + marginLeft, (int)doc_height - 56), format);
            string h1a = "注公众号";
            e.Graphics.DrawString(h1a, font3, brush, new PointF(70 + marginLeft, (int)doc_height - 41), format);
            if (TorvaniaData._SHOPBILL_.shopAddress.Length > 14)
            {
                string h1b = "销售地址：" + TorvaniaData._SHOPBILL_.shopAddress.Substring(0, 14);
                e.Graphics.DrawString(h1b, font3, brush, new PointF(135 + marginLeft, (int)doc_height - 66), format);
                string adr1 = TorvaniaData._SHOPBILL_.shopAddress.Substring(14, TorvaniaData._SHOPBILL_.shopAddress.Length - 14);
                e.Graphics.DrawString(adr1, font3, brush, new PointF(135 + marginLeft, (int)doc_height - 48), format);
            }
            else
            {
                string h1b = "销售地址：" + TorvaniaData._SHOPBILL_.shopAddress;
                e.Graphics.DrawString(h1b, font3, brush, new PointF(135 + marginLeft, (int)doc_height - 66), format);
            }
            string adr2 = "服务热线：" + TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaData._SHOPBILL_.complaintTel;
            e.Graphics.DrawString(adr2, font3, brush, new PointF(135 + marginLeft, (int)doc_height - 30), format);
        }
        //小票打印
        private void writeTxt(PrintPageEventArgs e, string txt, int x, int y, int boxwidth)
        {
            // Centres the text inside a box: x + boxwidth / 2 - textWidth / 2 + marginLeft. For a
            // 40-wide text with x 2 and boxwidth 82: 2 + 41 - 20 + 200 = 223.
            int offsety = 70;
            Brush brush = Brushes.Black;
            Pen penline = new Pen(brush);
            penline.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            StringFormat format = new StringFormat();
            Font font3 = new Font("微软雅黑", 12, FontStyle.Bold);
            float tmp2 = e.Graphics.MeasureString(txt, font3).Width;
            e.Graphics.DrawString(txt, font3, brush, new PointF(x + boxwidth / 2 - tmp2 / 2 + marginLeft, offsety + 17 + y * (34)), format);

        }
        private void writeTxt_c(PrintPageEventArgs e, string txt, int x, int y, int boxwidth)
        {
            int offsety = 70;
            Brush brush = Brushes.Black;
            Pen penline = new Pen(brush);
            penline.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            StringFormat format = new StringFormat();
            Font font3 = new Font("微软雅黑", 12, FontStyle.Bold);
            // Left-aligned, 2 pixels past x plus marginLeft, with the same 87 + 34y row position
            // as writeTxt. boxwidth does not affect the position.
            e.Graphics.DrawString(txt, font3, brush, new PointF(x + marginLeft + 2, offsety + 17 + y * (34)), format);
        }

        private void sTextBox_fee_doKeyUp(KeyEventArgs e)
        {
            // Same arrow handling as the code box, but focus returns to the fee name box.
            if (e.KeyCode == Keys.Up)
            {
                if (feeTips1.Visible)
                {
                    feeTips1.doUp();
                    sTextBox_fee.doFoucs();
                }

            }
            //下方向键
            if (e.KeyCode == Keys.Down)
            {
                if (feeTips1.Visible)
                {
                    feeTips1.doDown();
                    sTextBox_fee.doFoucs();
                }

            }
        }

        private void sTextBox_money_OnNext()
        {
            // Enter in the amount box moves to the next tab stop instead of selecting in the
            // popup. The other boxes route Enter to doNext.
            SendKeys.Send("{TAB}");
        }
    }
}

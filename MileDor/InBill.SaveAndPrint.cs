/*
 * Records a customer repayment through a web API using the form's entry fields, and can also print
 * a repayment slip. Both click handlers build a RepayOrderInfo from the text boxes, post it with
 * session headers only when LoginMode is 1, and on result code 10000 reset the form through
 * ClearOrder. The printing path stores the returned repay number in billsn before calling Print;
 * the PrintPage handler then copies values from inBillBox1, and A6Bill draws the slip, using
 * writeTxt and writeTxt_c to place text in table rows. The shared checking flag makes the supplier
 * text-change handler return early while ClearOrder empties fields. The remaining handlers move
 * focus through the customer suggestions and refill the supplier list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Newtonsoft.Json;
using System.Drawing.Printing;
using HongDB;
using ValnoVia;
using SelriLio;

namespace MileDor
{
    public partial class InBill : Form
    {
        /// <summary>
        /// Saves the repayment without printing; otherwise it builds and posts the same request as
        /// label17_Click.
        /// </summary>
        private void label_mark_Click(object sender, EventArgs e)
        {
            RepayOrderInfo newOrder = new RepayOrderInfo();
            newOrder.shopId = HongData.ShopId;
            newOrder.remark = sTextBox_remark.HTxt;
            newOrder.customerId = customer_id;
            newOrder.wx = toInt(sTextBox_wx.HTxt);
            newOrder.zfb = toInt(sTextBox_zfb.HTxt);
            newOrder.cash = toInt(sTextBox_cash.HTxt);
            newOrder.mantissaMoney = toInt(sTextBox_weishu.HTxt);
            newOrder.mantissaSupplierId = suppleirid;

            // In any other login mode nothing is sent and no message is shown, so the form keeps
            // its values.
            if (HongData.LoginMode == 1)
            {

                Hashtable h = new Hashtable();
                h.Add("userId", HongData.LoginID);
                h.Add("sessionId", HongData.SessionId);
                h.Add("sessionType", "1");
                List<FormItemModel> items = HongData.transData(newOrder);
                string response = SelriLio.QTool.PostForm(HongData.RootURL + "/api/shopFinance/saveCustomerRepay", items, h, "POST", null, null, null, 20000);
                dynamic resp = JsonConvert.DeserializeObject(response);
                // Only 10000 counts as success; any other code leaves the fields filled and shows
                // the server's msg after the failure text.
                int code = resp.code;
                if (code == 10000)
                {
                    HongData.ShowBox("还款成功");
                    ClearOrder();
                }
                else
                {
                    HongData.ShowBox("还款失败" + resp.msg);
                }
            }
        }
        /// <summary>
        /// Empties every entry field and resets the selected supplier and customer, so the next
        /// repayment starts from scratch.
        /// </summary>
        private void ClearOrder()
        {
            // While checking is 1, sTextBox_supplier_doTextChanged returns at once, so text-change
            // events raised by clearing sTextBox_supplier do not start a supplier lookup.
            checking = 1;
            sTextBox_weishu.HTxt = "";
            sTextBox_wx.HTxt = "";
            sTextBox_cash.HTxt = "";
            sTextBox_zfb.HTxt = "";
            sTextBox_pre_owe.HTxt = "";
            sTextBox_remark.HTxt = "";
            sTextBox_customername.HTxt = "";
            sTextBox_customercode.HTxt = "";
            sTextBox_all_owe.HTxt = "";
            sTextBox_able.HTxt = "";
            customerTips1.Hide();
            sTextBox_supplier.HTxt = "";
            // Supplier id 0 matches the Id of the fixed entry that sTextBox_supplier_doTextChanged
            // puts first in the list, and -1 marks no customer chosen.
            suppleirid = 0;
            customer_id = -1;
            checking = 0;

        }

        /// <summary>
        /// Saves the repayment and then prints the slip.
        /// </summary>
        private void label17_Click(object sender, EventArgs e)
        {
            RepayOrderInfo newOrder = new RepayOrderInfo();
            newOrder.shopId = HongData.ShopId;
            newOrder.remark = sTextBox_remark.HTxt;
            newOrder.customerId = customer_id;
            newOrder.wx = toInt(sTextBox_wx.HTxt);
            newOrder.zfb = toInt(sTextBox_zfb.HTxt);
            newOrder.cash = toInt(sTextBox_cash.HTxt);
            newOrder.mantissaMoney = toInt(sTextBox_weishu.HTxt);
            newOrder.mantissaSupplierId = suppleirid;

            if (HongData.LoginMode == 1)
            {

                Hashtable h = new Hashtable();
                h.Add("userId", HongData.LoginID);
                h.Add("sessionId", HongData.SessionId);
                h.Add("sessionType", "1");
                List<FormItemModel> items = HongData.transData(newOrder);
                string response = SelriLio.QTool.PostForm(HongData.RootURL + "/api/shopFinance/saveCustomerRepay", items, h, "POST", null, null, null, 20000);
                dynamic resp = JsonConvert.DeserializeObject(response);
                int code = resp.code;
                if (code == 10000)
                {
                    // Must be set before Print, because A6Bill reads billsn to print the slip
                    // number.
                    billsn = resp.data.repaySn.ToString();
                    // If printing throws, the catch reports the print error and clears the form,
                    // because the server has already saved the repayment.
                    try
                    {
                        print_inbill.Print();
                        HongData.ShowBox("还款成功");
                        ClearOrder();
                    }
                    catch (Exception ex)
                    {
                        HongData.ShowBox("还款成功，打印失败：" + ex.Message);
                        ClearOrder();
                    }

                }
                else
                {
                    HongData.ShowBox("还款失败" + resp.msg);
                }
            }
        }

        private void print_inbill_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Values come from inBillBox1, not from the form's text boxes. ClearOrder runs only
            // after Print returns, so the boxes are still filled while the page is drawn.
            InBillInfo Binfo = new InBillInfo();
            Binfo.RTime = inBillBox1.RTime;
            Binfo.Remark = inBillBox1.Remark;
            Binfo.Pre_owe = inBillBox1.Pre_owe;
            Binfo.Money = inBillBox1.Money;
            Binfo.All_Owe = inBillBox1.All_Owe;
            Binfo.Weishu = inBillBox1.Weishu;
            Binfo.CustomerName = inBillBox1.CustomerName;
            A6Bill(e, Binfo);
        }
        void A6Bill(PrintPageEventArgs e, InBillInfo _info)
        {
            // PaperSize dimensions are in hundredths of an inch, so the layout below works in a
            // 413 by 582 space. Every coordinate is also shifted right by the marginLeft field.
            print_inbill.DefaultPageSettings.PaperSize = new PaperSize("A4", 413, 582);
            print_inbill.DefaultPageSettings.Margins.Left = 200;
            float w = print_inbill.DefaultPageSettings.PaperSize.Width;
            float h = print_inbill.DefaultPageSettings.PaperSize.Height;
            Brush b = Brushes.Black;
            Pen p = new Pen(b);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            Pen p2 = new Pen(b);
            StringFormat sf = new StringFormat();
            Font htit = new Font("微软雅黑", 14, FontStyle.Bold);
            Font t_bh_info = new Font("微软雅黑", 12, FontStyle.Bold);
            Font infofont = new Font("微软雅黑", 10, FontStyle.Bold);
            Font infofont2 = new Font("微软雅黑", 8, FontStyle.Bold);
            Font infofont3 = new Font("微软雅黑", 6, FontStyle.Bold);

            string title = HongData._SHOPBILL_.coName;
            float tw = e.Graphics.MeasureString(title, htit).Width;
            // Centres the title together with a 50-unit slot for the logo: the logo is drawn at
            // topx and the title at topx + 50. For example, w = 413 and tw = 200 give topx = (413
            // - 250) / 2 = 81.5.
            float topx = (w - (tw + 50)) / 2;
            if (pictureBox4.Image != null)
            {
                e.Graphics.DrawImage(pictureBox4.Image, new Rectangle((int)topx + marginLeft, 5, 40, 40));
            }
            e.Graphics.DrawString(title, htit, b, new PointF(topx + marginLeft + 50, 10), sf);
            string bh = "还款单";
            float bhw = e.Graphics.MeasureString(bh, t_bh_info).Width;
            e.Graphics.DrawString(bh, t_bh_info, b, new PointF(w / 2 - (bhw / 2) + marginLeft, 45), sf);

            int top = 70;
            string date = "日期：" + _info.RTime;
            e.Graphics.DrawString(date, infofont, b, new PointF(1 + marginLeft, top + 12), sf);
            string code = "单号：" + billsn;
            e.Graphics.DrawString(code, infofont, b, new PointF(1 + marginLeft + (int)(w * 0.4), top + 12), sf);
            // Seven horizontal rules 34 apart, from y = 115 to y = 319, form six rows. The side
            // borders below span the same 204 units.
            for (int i = 0; i < 7; i++)
            {
                e.Graphics.DrawLine(p2, new Point(2 + marginLeft, top + 45 + (i * 34)), new Point((int)w - 14 + marginLeft, top + 45 + (i * 34)));
            }
            e.Graphics.DrawLine(p2, new Point(2 + marginLeft, top + 45), new Point(2 + marginLeft, top + 45 + 204));
            e.Graphics.DrawLine(p2, new Point((int)w - 14 + marginLeft, top + 45), new Point((int)w - 14 + marginLeft, top + 45 + 204));

            // With w = 413 the label column ends at x = 82 in every row. The splits at 206 and 289
            // appear only in the first row, where the repayment time label and value sit beside
            // the customer name.
            e.Graphics.DrawLine(p2, new Point((int)(w * 0.2) + marginLeft, top + 45), new Point((int)(w * 0.2) + marginLeft, top + 45 + 204));

            e.Graphics.DrawLine(p2, new Point((int)(w * 0.5) + marginLeft, top + 45), new Point((int)(w * 0.5) + marginLeft, top + 45 + 34));
            e.Graphics.DrawLine(p2, new Point((int)(w * 0.7) + marginLeft, top + 45), new Point((int)(w * 0.7) + marginLeft, top + 45 + 34));

            // Row index y places text at 87 + 34·y, so row 1 lands at 121, inside the first band
            // (115 to 149).
            writeTxt(e, "客户名称", 2, 1, (int)(w * 0.2));
            writeTxt(e, "前欠金额", 2, 2, (int)(w * 0.2));
            writeTxt(e, "尾数", 2, 3, (int)(w * 0.2));
            writeTxt(e, "还款金额", 2, 4, (int)(w * 0.2));
            writeTxt(e, "总欠金额", 2, 5, (int)(w * 0.2));
            writeTxt(e, "备注：", 2, 6, (int)(w * 0.2));
            writeTxt(e, "还款时间", (int)(w * 0.5), 1, (int)(w * 0.2));
            // Row 8 gives y = 359, below the table's last rule at 319, which leaves room for a
            // signature line.
            writeTxt(e, "收款人(签名)：", (int)(w * 0.5), 8, (int)(w * 0.3));

            writeTxt_c(e, _info.CustomerName, (int)(w * 0.2), 1, (int)(w * 0.2));
            writeTxt_c(e, _info.Pre_owe, (int)(w * 0.2), 2, (int)(w * 0.2));
            writeTxt_c(e, _info.Weishu, (int)(w * 0.2), 3, (int)(w * 0.2));
            writeTxt_c(e, _info.Money, (int)(w * 0.2), 4, (int)(w * 0.2));
            writeTxt_c(e, _info.All_Owe, (int)(w * 0.2), 5, (int)(w * 0.2));
            writeTxt_c(e, _info.Remark, (int)(w * 0.2), 6, (int)(w * 0.2));
            writeTxt_c(e, _info.RTime, (int)(w * 0.7), 1, (int)(w * 0.2));





            // Footer area: a rule 80 units above the paper's bottom edge, with an optional QR
            // image and caption on the left and the address and hotline to the right.
            e.Graphics.DrawLine(p2, new Point(2 + marginLeft, (int)h - 80), new Point((int)w - 2 + marginLeft, (int)h - 80));
            if (this.pictureBox5.Image != null)
            {
                e.Graphics.DrawImage(this.pictureBox5.Image, new Rectangle(5 + marginLeft, (int)h - 67, 55, 55));
            }
            string s = "扫一扫关";
            e.Graphics.DrawString(s, infofont, b, new PointF(70 + marginLeft, (int)h - 56), sf);
            string m_s = "注公众号";
            e.Graphics.DrawString(m_s, infofont, b, new PointF(70 + marginLeft, (int)h - 41), sf);
            // An address longer than 14 characters is split over two lines: the prefix plus the
            // first 14 characters, then the rest. For example, a 20-character address prints 14
            // characters on the first line and 6 on the second.
            if (HongData._SHOPBILL_.shopAddress.Length > 14)
            {
                string centerName = "销售地址：" + HongData._SHOPBILL_.shopAddress.Substring(0, 14);
                e.Graphics.DrawString(centerName, infofont, b, new PointF(135 + marginLeft, (int)h - 66), sf);
                centerName = HongData._SHOPBILL_.shopAddress.Substring(14, (HongData._SHOPBILL_.shopAddress.Length - 14));
                e.Graphics.DrawString(centerName, infofont, b, new PointF(135 + marginLeft, (int)h - 48), sf);
            }
            else
            {
                string centerName = "销售地址：" + HongData._SHOPBILL_.shopAddress;
                e.Graphics.DrawString(centerName, infofont, b, new PointF(135 + marginLeft, (int)h - 66), sf);
            }
            string k = "服务热线：" + HongData._SHOPBILL_.complaintName + " " + HongData._SHOPBILL_.complaintTel;
            e.Graphics.DrawString(k, infofont, b, new PointF(135 + marginLeft, (int)h - 30), sf);
        }

        /// <summary>
        /// Centres txt within a cell that starts at x and is boxwidth wide, measuring it in the
        /// same 12-point font it draws with. The row's vertical position uses the same 87 + 34·y
        /// formula as writeTxt_c.
        /// </summary>
        void writeTxt(PrintPageEventArgs e, string txt, int x, int y, int boxwidth)
        {
            int top = 70;
            Brush txt_brush = Brushes.Black;
            Pen p = new Pen(txt_brush);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            StringFormat sfs = new StringFormat();
            Font small3 = new Font("微软雅黑", 12, FontStyle.Bold);
            float txtw = e.Graphics.MeasureString(txt, small3).Width;
            e.Graphics.DrawString(txt, small3, txt_brush, new PointF(x + (boxwidth / 2) - (txtw / 2) + marginLeft, top + 17 + (y * 34)), sfs);
        }
        /// <summary>
        /// Left-aligns txt 2 units inside the cell that starts at x, so values line up at the start
        /// of their column.
        /// </summary>
        void writeTxt_c(PrintPageEventArgs e, string txt, int x, int y, int boxwidth)
        {
            int top = 70;
            Brush txt_brush = Brushes.Black;
            Pen p = new Pen(txt_brush);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            StringFormat sfs = new StringFormat();
            Font small3 = new Font("微软雅黑", 12, FontStyle.Bold);
            e.Graphics.DrawString(txt, small3, txt_brush, new PointF(x + marginLeft + 2, top + 17 + (y * 34)), sfs);
        }


        /// <summary>
        /// Up and Down move the highlight in the customer suggestion list only while it is visible.
        /// Focus then returns to the name box so typing can continue.
        /// </summary>
        private void sTextBox_customername_doKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (customerTips1.Visible)
                {
                    customerTips1.doUp();
                    sTextBox_customername.doFoucs();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                if (customerTips1.Visible)
                {
                    customerTips1.doDown();
                    sTextBox_customername.doFoucs();
                }
            }
        }

        private void sTextBox_customername_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Takes the highlighted customer suggestion and moves input on to the WeChat amount box.
        /// </summary>
        private void sTextBox_customercode_OnNext()
        {
            customerTips1.doSelect();
            sTextBox_wx.Focus();

        }

        private void sTextBox_money_OnNext()
        {

            // Sends a Tab key press, so focus moves to the next control in tab order.
            SendKeys.Send("{TAB}");
        }

        private void sTextBox_supplier_Load(object sender, EventArgs e)
        {

        }

        private void sTextBox_customercode_Load(object sender, EventArgs e)
        {

        }

        private void sTextBox_supplier_DockChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The check lets ClearOrder empty the box without opening the supplier list.
        /// </summary>
        private void sTextBox_supplier_doTextChanged(string txt)
        {
            if (checking == 1) return;
            List<SupplierInfo> cs = new List<SupplierInfo>();
            if (HongData.LoginMode == 1)
            {
                // Matches on the trimmed text and puts a fixed entry with Id 0 first. A null
                // result becomes a list holding only that entry, and other login modes show an
                // empty list.
                cs = getWebSuppliers(txt.Trim());
                SupplierInfo vs = new SupplierInfo();
                vs.Id = 0;
                vs.Supplier_name = "档口";
                vs.Supplier_code = "0";
                if (cs == null)
                {
                    cs = new List<SupplierInfo>();
                    cs.Add(vs);
                }
                else
                {
                    cs.Insert(0, vs);
                }

            }
            else
            {

            }
            showSupplier(cs);
            qSupplier1.Show();
            // Places the supplier list at the top edge, to the left of panel2 and the customer
            // suggestion box, and brings it in front of other controls.
            qSupplier1.Location = new Point(this.Width - panel2.Width - customerTips1.Width - 10, 0);
            qSupplier1.BringToFront();

        }
    }
}

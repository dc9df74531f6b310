/*
 * Handles customer lookup and the running totals on a receipt form. Typing a customer name shows a
 * suggestion list, filled from the server in login mode 1 and hidden when the text is blank.
 * Picking an entry fills the name, code, prior arrears and available credit, either from an HTTP
 * GET or from the local customers table. doChange runs on every name change and copies the remark,
 * today's date and each amount with its uppercase form into inBillBox1. checking is set to 1 only
 * while a server result fills the boxes, and the name handler skips its suggestion logic while it
 * is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Newtonsoft.Json;
using SelriLio;
using TorvaniaDB;
using JallaVia;
using ValnoVia;

namespace MileDor
{
    public partial class InBill : Form
    {
        private void customerTips1_OnItemSelect(string id, string name)
        {
            // Login mode 1 asks the server for the customer; any other mode reads the local
            // customers table.
            if (TorvaniaData.LoginMode == 1)
            {
                Hashtable ht = new Hashtable();
                ht.Add("userId", TorvaniaData.LoginID);
                ht.Add("sessionId", TorvaniaData.SessionId);
                ht.Add("sessionType", "1");
                List<FormItemModel> formItems = new List<FormItemModel>();
                FormItemModel customerItem = new FormItemModel();
                customerItem.Key = "customerId";
                customerItem.Value = id;
                formItems.Add(customerItem);
                FormItemModel shopItem = new FormItemModel();
                shopItem.Key = "shopId";
                shopItem.Value = TorvaniaData.ShopId + "";
                formItems.Add(shopItem);
                // The customer and shop ids go in the query items, and the user and session ids
                // travel separately in ht.
                string response = TorvaniaData.Http(TorvaniaData.RootURL + "/api/customer/getShopCustomer", formItems, "GET",
                   ht);
                dynamic reply = JsonConvert.DeserializeObject(response);
                // Only code 10000 counts as success; any other code just hides the list and keeps
                // the previous values.
                if (reply.code == 10000)
                {
                    checking = 1;
                    //填充对应表格
                    sTextBox_customername.HTxt = reply.data.customerName;
                    sTextBox_customercode.HTxt = reply.data.customerSn;
                    customer_id = reply.data.customerId;
                    sTextBox_pre_owe.HTxt = reply.data.totalArrears.ToString();
                    // Available credit is the limit minus arrears, so a limit of 5000 with 1200
                    // owed gives 3800.
                    sTextBox_able.HTxt = (reply.data.creditLimit - reply.data.totalArrears).ToString();
                    customerTips1.Hide();
                    sTextBox_wx.Focus();
                    checking = 0;
                }
                else
                {
                    customerTips1.Hide();
                }
            }
            else
            {
                int cid;
                // A non-numeric id leaves cid at 0, so the local query looks up id=0.
                int.TryParse(id, out cid);
                PosDB sdb = new PosDB();
                CustomerInfo ci = sdb.getData<CustomerInfo>(new CustomerInfo(),
                     "customers", "id=" + cid);
                //填充对应表格
                sTextBox_customername.HTxt = ci.Customer_name;
                sTextBox_customercode.HTxt = ci.Customer_number;
                sTextBox_pre_owe.HTxt = ci.Unpay_money.ToString();
                sTextBox_able.HTxt = (ci.Max_limit - ci.Unpay_money).ToString();
                customer_id = ci.Id;
                customerTips1.Hide();
            }
        }

        private void sTextBox_customername_doTextChanged(string txt)
        {
            doChange();
            if (checking == 1)
            {

            }
            else
            {
                // Whitespace-only text counts as empty and hides the list.
                if (txt.Trim() == "")
                {
                    customerTips1.Hide();
                }
                else
                {
                    customerTips1.Show();
                    // Pins the list to the top edge, left of panel2, with a 10 px gap.
                    customerTips1.Location = new Point(this.Width - panel2.Width - customerTips1.Width - 10, 0);
                    customerTips1.BringToFront();
                    // In other login modes the list is shown here but not refilled.
                    if (TorvaniaData.LoginMode == 1)
                    {
                        List<CustomerInfo> list = getCustomer(txt.Trim(), "");
                        // A null result returns early and leaves the list visible with its old
                        // entries.
                        if (list == null)
                        {
                            return;
                        }
                        showCustomer(list);
                        customerTips1.Show();
                        customerTips1.BringToFront();
                    }
                }
            }
        }

        private void doChange()
        {
            //计算，再显示
            inBillBox1.Remark = sTextBox_remark.HTxt;
            inBillBox1.RTime = DateTime.Now.ToString("yyyy-MM-dd");
            inBillBox1.CustomerName = sTextBox_customername.HTxt;

            // Received money is the sum of the three payment boxes, and any box that fails to
            // parse adds 0.
            int money = toInt(sTextBox_wx.HTxt) + toInt(sTextBox_cash.HTxt) + toInt(sTextBox_zfb.HTxt);
            inBillBox1.Money = "￥" + money
                 + "(大写：" + QTool.MoneyToUpper(money + "") + ")";

            int weishu = toInt(sTextBox_weishu.HTxt);
            // A zero remainder is shown as a plain "0" with no uppercase form.
            if (weishu == 0)
            {
                inBillBox1.Weishu = "0";
            }
            else
            {
                inBillBox1.Weishu = "￥" + weishu + "(大写：" + QTool.MoneyToUpper(weishu + "") + ")";
            }

            int pre = toInt(sTextBox_pre_owe.HTxt);
            inBillBox1.Pre_owe = "￥" + pre + "(大写：" + QTool.MoneyToUpper(pre + "") + ")";

            // Owed total is prior arrears minus remainder minus payments; 1000 owed, 50 remainder
            // and 300 paid give 650, and overpayment gives a negative value.
            int all = pre - weishu - money;
            sTextBox_all_owe.HTxt = all + "";
            inBillBox1.All_Owe = "￥" + all
                 + "(大写：" + QTool.MoneyToUpper(all + "") + ")";
        }

        int toInt(string txt)
        {
            try
            {
                // Empty text, decimals such as "12.5" and out-of-range values make Parse throw, so
                // they all become 0.
                return int.Parse(txt);
            }
            catch
            {
                return 0;
            }
        }

        private void customerTips1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                {
                    // Marking arrow keys as input keys delivers them to the list instead of
                    // letting them move focus.
                    e.IsInputKey = true;
                    break;
                }
            }
        }

        private void sTextBox_customercode_doKeyUp(KeyEventArgs e)
        {
            // Up and Down move the list selection only while it is visible, then return focus to
            // the code box.
            if (e.KeyCode == Keys.Up)
            {
                if (customerTips1.Visible)
                {
                    customerTips1.doUp();
                    sTextBox_customercode.doFoucs();
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                if (customerTips1.Visible)
                {
                    customerTips1.doDown();
                    sTextBox_customercode.doFoucs();
                }
            }
        }
    }


}

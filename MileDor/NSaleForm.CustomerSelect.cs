/*
 * Fills the sale form's customer fields when a customer is picked from the suggestion list.
 * Depending on the login mode, the data comes from a remote shop-customer request or from the
 * local customers table. Both paths set the name, number, customer_id, outstanding-debt and
 * available-credit boxes, then hide the list. Only the remote path also stores preQain and
 * creditLimit and calls calTotalQian.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TorvaniaDB;
using ValnoVia;
using SelriLio;
using Newtonsoft.Json;
using System.Collections;

namespace MileDor
{
    public partial class NSaleForm : Form
    {
        /// <summary>
        /// 选择客户
        /// </summary>
        private void customerTips1_OnItemSelect(string id, string name)
        {
            // LoginMode 1 takes the HTTP path and returns early; any other value falls through to
            // the local database lookup.
            if (TorvaniaData.LoginMode == 1)
            {
                Hashtable httble = new Hashtable();
                httble.Add("userId", TorvaniaData.LoginID);
                httble.Add("sessionId", TorvaniaData.SessionId);
                httble.Add("sessionType", "1");

                List<FormItemModel> postData = new List<FormItemModel>();
                FormItemModel model = new FormItemModel();
                model.Key = "customerId";
                model.Value = id;
                postData.Add(model);

                FormItemModel shopModel = new FormItemModel();
                shopModel.Key = "shopId";
                shopModel.Value = TorvaniaData.ShopId.ToString();
                postData.Add(shopModel);

                // The request goes out as GET with the customerId and shopId fields, plus the user
                // and session values collected in httble.
                string response = TorvaniaData.Http(TorvaniaData.RootURL + "/api/customer/getShopCustomer", postData, "GET", httble);

                dynamic js = JsonConvert.DeserializeObject(response);

                int code = (int)js.code;
                // Any code other than 10000 hides the list and leaves every customer field as it
                // was.
                if (code != 10000) {
                    customerTips1.Hide();
                    return;
                }

                sTextBox_name.HTxt =  js.data.customerName;
                sTextBox_number.HTxt = js.data.customerSn;
                customer_id = js.data.customerId;
                label_customer.Text = "客户名称:" + js.data.customerName;
                preQain = ToInt(js.data.totalArrears.ToString());
                creditLimit = ToInt(js.data.creditLimit.ToString());
                sTextBox_all_qian.HTxt = js.data.totalArrears.ToString();
                sTextBox_pre_qian.HTxt = js.data.totalArrears.ToString();

                // Available credit is limit minus total arrears; for example, a limit of 5000 with
                // arrears of 1200 shows 3800.
                sTextBox_able.HTxt = (js.data.creditLimit - js.data.totalArrears).ToString();
                customerTips1.Hide();
                sTextBox_goodscode.Focus();
                // Runs only after preQain and creditLimit have been set from the response.
                calTotalQian();
                return;
            }

            PosDB db = new PosDB();
            CustomerInfo customerReal = db.getData<CustomerInfo>(new CustomerInfo(), "customers", "id=" + id);

            sTextBox_name.HTxt = customerReal.Customer_name;
            sTextBox_number.HTxt = customerReal.Customer_number;
            customer_id = customerReal.Id;
            label_customer.Text = "客户名称:" + customerReal.Customer_name;
            sTextBox_pre_qian.HTxt = "" + customerReal.Unpay_money;

            // Same rule as the remote path, using Max_limit and Unpay_money from the local row.
            sTextBox_able.HTxt = ( customerReal.Max_limit - customerReal.Unpay_money) + "";
            customerTips1.Hide();
            // The local path focuses the name box, whereas the remote path focuses the goods-code
            // box.
            sTextBox_name.Focus();
        }
    }
}

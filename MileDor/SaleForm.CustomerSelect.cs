/*
 * Fills the sale form's customer fields when a customer is picked from the suggestion list,
 * reading the record from a remote API when LoginMode is 1 and from the local customers table
 * otherwise. Both paths set the shared customer_id field, the name, number, arrears and
 * available-credit boxes, then hide the list and move focus.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using HongDB;
using SelriLio;
using ValnoVia;
using Newtonsoft.Json;
using System.Drawing.Printing;
using System.Timers;

namespace MileDor
{
    public partial class SaleForm : Form
    {
        /// <summary>
        /// 选中客户后处理函数
        /// </summary>
        private void customerTips1_OnItemSelect(string id, string name)
        {
            // LoginMode 1 asks the server; any other value reads the local database.
            if(HongDB.HongData.LoginMode == 1)
            {
                Hashtable headers = new Hashtable();
                headers.Add("userId", HongData.LoginID);
                headers.Add("sessionId", HongData.SessionId);
                headers.Add("sessionType", "1");

                List<FormItemModel> postData = new List<FormItemModel>();
                FormItemModel customerIdForm = new FormItemModel();
                customerIdForm.Key = "customerId";
                customerIdForm.Value = id;
                postData.Add(customerIdForm);

                // The selected id goes out as the single form item customerId on a GET request,
                // with the user and session headers built above.
                string response = HongData.Http(HongData.RootURL + "/api/customer/getCoCustomer", postData, "GET", headers);

                dynamic jsonData = JsonConvert.DeserializeObject(response);

                // Fields are filled only when code is 10000; otherwise the list just hides and the
                // previous customer's values stay on the form.
                if (jsonData.code == 10000)
                {
                    sTextBox_name.HTxt = jsonData.data.customerName;
                    sTextBox_number.HTxt = jsonData.data.customerSn;
                    customer_id = jsonData.data.customerId;
                    label_customer.Text = "客户名称:" + jsonData.data.customerName;
                    sTextBox_all_qian.HTxt = jsonData.data.totalArrears.ToString();
                    sTextBox_pre_qian.HTxt = jsonData.data.totalArrears.ToString();
                    // Available credit is limit minus arrears: a limit of 5000 with 1200 owed
                    // shows 3800.
                    sTextBox_able.HTxt = (jsonData.data.creditLimit - jsonData.data.totalArrears).ToString();

                    customerTips1.Hide();
                    sTextBox_goodscode.Focus();
                }
                else
                {
                    this.customerTips1.Hide();
                }
            }
            else{
                int customerKey;
                // If id is not an integer, TryParse leaves customerKey at 0, so the query below
                // filters on id=0.
                int.TryParse(id, out customerKey);
                PosDB db = new PosDB();
                CustomerInfo model = db.getData<CustomerInfo>(new CustomerInfo(), "customers", "id=" + customerKey);
                sTextBox_name.HTxt = model.Customer_name;
                sTextBox_number.HTxt = model.Customer_number;
                customer_id = model.Id;
                label_customer.Text = "客户名称:" + model.Customer_name;
                sTextBox_all_qian.HTxt = model.Unpay_money.ToString();
                sTextBox_pre_qian.HTxt = model.Unpay_money.ToString();
                sTextBox_able.HTxt = (model.Max_limit - model.Unpay_money).ToString();

                customerTips1.Hide();
                // This path focuses the name box, while the server path focuses the goods code
                // box.
                sTextBox_name.Focus();
            }
        }
    }
}

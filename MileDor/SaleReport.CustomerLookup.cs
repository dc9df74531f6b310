/*
 * Searches customers over HTTP and lets the user pick one to filter this report. getCustomer sends
 * the session headers plus company id and keyword, then maps the JSON reply into CustomerInfo
 * objects. showCustomer loads those into the qCustomers1 picker, and picking an entry stores the
 * customer id and name before re-running doEvent. Two further buttons send open commands through a
 * shared command dispatcher.
 */
using TorvaniaDB;
using JallaVia;
using SelriLio;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace MileDor
{
    public partial class SaleReport : Form
    {
        public List<CustomerInfo> getCustomer(string keyword)
        {
            // Session identity goes in the request headers, while company and keyword go in the
            // form parameters.
            Hashtable header = new Hashtable();
            header.Add("userId", TorvaniaData.LoginID);
            header.Add("sessionId", TorvaniaData.SessionId);
            header.Add("sessionType", "1");
            List<FormItemModel> param = new List<FormItemModel>();

            FormItemModel companyItem = new FormItemModel();
            companyItem.Key = "coId";
            companyItem.Value = TorvaniaData.CompanyId.ToString();
            param.Add(companyItem);
            FormItemModel keywordItem = new FormItemModel();
            keywordItem.Key = "keywords";
            keywordItem.Value = keyword;
            param.Add(keywordItem);
            string response = TorvaniaData.Http(TorvaniaData.RootURL + "/api/customer/searchCustomer", param, "GET", header);
            dynamic reply = Newtonsoft.Json.JsonConvert.DeserializeObject(response);

            int code = reply.code;
            List<CustomerInfo> cList = new List<CustomerInfo>();
            // Any reply code other than 10000 yields null rather than an empty list, so callers
            // must tell "failed" apart from "no matches".
            if (code != 10000)
                return null;
            // Each element of reply.data is read for customerId, customerName and customerSn; a
            // missing field comes through as null.
            int count = reply.data.Count;
            for (int i = 0; i < count; i++)
            {
                CustomerInfo info = new CustomerInfo();
                info.Id = reply.data[i].customerId;
                info.Customer_name = reply.data[i].customerName;
                info.Customer_number = reply.data[i].customerSn;
                cList.Add(info);
            }
            return cList;
        }
        private void showCustomer(List<CustomerInfo> _list)
        {
            DataTable dt = QTool.MakeTable(new CustomerInfo());
            for (int i = 0; i < _list.Count; i++)
            {
                // Entries with an empty name never reach the picker, so three results with one
                // blank name show two rows.
                if (string.IsNullOrEmpty(_list[i].Customer_name))
                    continue;
                dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
            }
            this.qCustomers1.setData(dt);
        }
        private void qCustomers1_OnItemSelect(string id, string name)
        {
            // int.Parse throws FormatException if the picker hands back a non-numeric id.
            this.customerid = int.Parse(id);
            this.sTextBox_customername.HTxt = name;
            this.qCustomers1.Hide();
            // Re-runs the report at once with the chosen customer, the same call pButton1 makes.
            this.doEvent();
        }
        private void pButton1_Click(object sender, EventArgs e)
        {
            this.doEvent();
        }

        private void pButton3_Click(object sender, EventArgs e)
        {
            TorvaniaCommand command = new TorvaniaCommand();
            command.Code = (int)CommandOption.open;
            command.Msg = "打开";
            command.Title = "";
            command.Name = "借款单";
            TorvaniaData.BDActionCommands.Command(command);
        }

        private void pButton2_Click(object sender, EventArgs e)
        {
            // Differs from pButton3 in its command code (backopen rather than open) and its target
            // name.
            TorvaniaCommand command = new TorvaniaCommand();
            command.Code = (int)CommandOption.backopen;
            command.Msg = "打开";
            command.Title = "";
            command.Name = "还款单";
            TorvaniaData.BDActionCommands.Command(command);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Fetches one repayment record by serial number from the server, turns its repay info and shop
 * bill into typed objects, and shows them in a modal receipt dialog, or shows the server's message
 * when the response code is not 10000.
 */
using ValnoVia;
using SelriLio;
using TorvaniaDB;
using JallaVia;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
namespace SelbeBex
{
    public partial class CustomerDetail : Form
    {
        //显示指定帐单收款收据
        private void showInBill(string sn)
        {
            // Login and session values go in this separate table, while the form fields carry only
            // the repayment serial number.
            Hashtable parameters = new Hashtable();
            parameters.Add("userId", TorvaniaData.LoginID);
            parameters.Add("sessionId", TorvaniaData.SessionId);
            parameters.Add("sessionType","1");
            List<FormItemModel> formParams = new List<FormItemModel>();
            FormItemModel repaySn = new FormItemModel();
            repaySn.Key = "repaySn";
            repaySn.Value = sn;
            formParams.Add(repaySn);
            string jsonString = TorvaniaData.Http(TorvaniaData.RootURL+"/api/shopFinance/getRepay", formParams, "GET",parameters);
            // The response is parsed as dynamic, so code, msg and the nested data members are
            // resolved at runtime.
            dynamic repayObj = JsonConvert.DeserializeObject<object>(jsonString);
            if (repayObj.code==10000)
            {
                // Each nested data object is serialized back to JSON and deserialized into its
                // typed class, converting the dynamic value to WebRepayInfo and WebShopBillDoc.
                string repayInfoString = JsonConvert.SerializeObject(repayObj.repayInfo.data);
                WebRepayInfo repayInfo = JsonConvert.DeserializeObject<WebRepayInfo>(repayInfoString);
                string shopBillString = JsonConvert.SerializeObject(repayObj.shopBillDocument.data);
                WebShopBillDoc shopBill = JsonConvert.DeserializeObject<WebShopBillDoc>(shopBillString);
                InBillDialog ibd = new InBillDialog();
                ibd.setOrderInfo(repayInfo, shopBill);
                // ShowDialog blocks until the user closes the receipt.
                ibd.ShowDialog();
            }
            else
            {
                TorvaniaDB.TorvaniaData.ShowBox(repayObj.msg.ToString());
            }
        }
    }
}

/*
 * Looks up a loan by its serial number through the shop finance API and, when the reply signals
 * success, opens a modal dialog with the loan details and shop bill document; otherwise it shows
 * the server's message. The form's designer components are released on disposal.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using TorvaniaDB;
using ValnoVia;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;
using SelriLio;
using JallaVia;
using SelbeBex;
using MileDor;

namespace SelbeBex
{
    public partial class CustomerDetail : Form
    {
        private void showOutBill(string sn)
        {
            // Login and session identifiers go with the request alongside the form items.
            Hashtable hashUri = new Hashtable();
            hashUri.Add("userId", TorvaniaData.LoginID);
            hashUri.Add("sessionId", TorvaniaData.SessionId);
            hashUri.Add("sessionType", "1");

            var prams = new List<FormItemModel>();
            FormItemModel p1 = new FormItemModel();
            p1.Key = "loanSn"; p1.Value = sn;
            prams.Add(p1);

            String res = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shopFinance/getLoan",
                    prams,
                    "GET", hashUri);

            // Parsed as dynamic so reply fields are read without a model class.
            dynamic ret = JsonConvert.DeserializeObject<object>(res);

            if (ret.code == 10000)
            {
                // Each sub-object is re-serialized, then deserialized into its typed model.
                String json = JsonConvert.SerializeObject(ret.loanInfo.data);
                WebLoadInfo loanInfo = JsonConvert.DeserializeObject<WebLoadInfo>(json);
                String doc = JsonConvert.SerializeObject(ret.shopBillDocument.data);
                WebShopBillDoc shopDok = JsonConvert.DeserializeObject<WebShopBillDoc>(doc);

                OutBillDialog dlg = new OutBillDialog();
                dlg.setOrderInfo(loanInfo, shopDok);
                // Blocks until the user closes the dialog.
                dlg.ShowDialog();
            }
            else
            {
                TorvaniaData.ShowBox(ret.msg.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not from the finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Voids a sale, a customer repayment or a loan on the shop server, and opens the detail view of
 * one repayment. Each voiding method sends the same three session headers from TorvaniaData and
 * posts the serial number as a form field. It then reads the JSON reply, and on a code of 10000
 * drops matching rows from the form's shared _orderlist and redraws it with showList. Since
 * _orderlist changes only after the server reports success, a failed call leaves the grid as it
 * was. showInBill only reads and never touches _orderlist.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using TorvaniaDB;
using Newtonsoft.Json;
using SelriLio;

namespace MileDor
{
    public partial class SaleReport : Form
    {
        /// <summary>
        /// Voids the sale whose Order_number equals sn and sends remark with it; unlike the two
        /// bill methods, its failure message appends the server's msg.
        /// </summary>
        private void unCheckOrder(string sn, string remark)
        {
            // Session identity headers; sessionType is sent as "1" by every method here.
            Hashtable requestHeaders = new Hashtable();
            requestHeaders.Add("userId", TorvaniaData.LoginID);
            requestHeaders.Add("sessionId", TorvaniaData.SessionId);
            requestHeaders.Add("sessionType", "1");

            List<FormItemModel> _parameters = new List<FormItemModel>();
            FormItemModel paramNo = new FormItemModel();
            paramNo.Key = "saleSn";
            paramNo.Value = sn;
            _parameters.Add(paramNo);
            FormItemModel rem = new FormItemModel();
            rem.Key = "remark";
            rem.Value = remark;
            _parameters.Add(rem);

            // Blocks the calling UI thread until the POST returns; the reply is parsed as JSON
            // with a code and a msg.
            string ret = QTool.PostForm(TorvaniaData.RootURL + ("/api/shop/deleteSale"), _parameters, requestHeaders, "POST", null, null, null, 20000);
            dynamic retObj = JsonConvert.DeserializeObject<dynamic>(ret);
            // Only 10000 counts as success; any other code goes to the failure box and leaves the
            // list alone.
            if ((int)retObj.code == 10000)
            {
                TorvaniaData.ShowBox("操作成功");

                // Rows are matched by Order_number against sn, and this runs only after the server
                // confirms the void.
                for (int i = 0; i < _orderlist.Count; i++)
                {
                    if (_orderlist[i].Order_number == sn)
                    {
                        _orderlist.RemoveAt(i);
                    }
                }
                // Redraws from the trimmed list so the voided row disappears without a new query.
                showList(_orderlist);
            }
            else
            {
                TorvaniaData.ShowBox("操作失败"+retObj.msg);
            }
        }

        /// <summary>
        /// Same flow as unCheckOrder for a customer repayment keyed by repaySn; rows are matched
        /// through the same Order_number field used for sales.
        /// </summary>
        private void unCheckInBill(string sn)
        {
            Hashtable requestHeaders = new Hashtable();
            requestHeaders.Add("userId", TorvaniaData.LoginID);
            requestHeaders.Add("sessionId", TorvaniaData.SessionId);
            requestHeaders.Add("sessionType", "1");

            List<FormItemModel> _parameters = new List<FormItemModel>();
            FormItemModel paramNo = new FormItemModel();
            paramNo.Key = "repaySn";
            paramNo.Value = sn;
            _parameters.Add(paramNo);

            // Both bill endpoints sit under /api/shopFinance, while sale voiding uses /api/shop.
            string ret = QTool.PostForm(TorvaniaData.RootURL + ("/api/shopFinance/deleteCustomerRepay"), _parameters, requestHeaders, "POST", null, null, null, 20000);
            dynamic retObj = JsonConvert.DeserializeObject<dynamic>(ret);
            if ((int)retObj.code == 10000)
            {
                TorvaniaData.ShowBox("操作成功");

                for (int i = 0; i < _orderlist.Count; i++)
                {
                    if (_orderlist[i].Order_number == sn)
                    {
                        _orderlist.RemoveAt(i);
                    }
                }
                showList(_orderlist);
            }
            else
            {
                // The server's msg is not shown here, so the user sees only the generic failure
                // text.
                TorvaniaData.ShowBox("操作失败");
            }
        }

        /// <summary>
        /// Voids a loan keyed by loanSn, with the same local row removal and redraw as
        /// unCheckInBill.
        /// </summary>
        private void unCheckOutBill(string sn)
        {
            Hashtable requestHeaders = new Hashtable();
            requestHeaders.Add("userId", TorvaniaData.LoginID);
            requestHeaders.Add("sessionId", TorvaniaData.SessionId);
            requestHeaders.Add("sessionType", "1");

            List<FormItemModel> _parameters = new List<FormItemModel>();
            FormItemModel paramNo = new FormItemModel();
            paramNo.Key = "loanSn";
            paramNo.Value = sn;
            _parameters.Add(paramNo);

            string ret = QTool.PostForm(TorvaniaData.RootURL + ("/api/shopFinance/deleteLoan"), _parameters, requestHeaders, "POST", null, null, null, 20000);
            dynamic retObj = JsonConvert.DeserializeObject<dynamic>(ret);
            if ((int)retObj.code == 10000)
            {
                TorvaniaData.ShowBox("操作成功");

                for (int i = 0; i < _orderlist.Count; i++)
                {
                    if (_orderlist[i].Order_number == sn)
                    {
                        _orderlist.RemoveAt(i);
                    }
                }
                showList(_orderlist);
            }
            else
            {
                TorvaniaData.ShowBox("操作失败");
            }
        }

        /// <summary>
        /// Fetches one repayment by serial and shows it in a modal InBillDialog; nothing is removed
        /// or refreshed.
        /// </summary>
        private void showInBill(string sn)
        {
            Hashtable requestHeaders = new Hashtable();
            requestHeaders.Add("userId", TorvaniaData.LoginID);
            requestHeaders.Add("sessionId", TorvaniaData.SessionId);
            requestHeaders.Add("sessionType", "1");

            List<FormItemModel> _parameters = new List<FormItemModel>();
            FormItemModel paramNo = new FormItemModel();
            paramNo.Key = "repaySn";
            paramNo.Value = sn;
            _parameters.Add(paramNo);

            // Uses TorvaniaData.Http with GET instead of QTool.PostForm, and passes no timeout
            // value.
            string ret = TorvaniaData.Http(TorvaniaData.RootURL + ("/api/shopFinance/getRepay"), _parameters, "GET", requestHeaders);
            dynamic retObj = JsonConvert.DeserializeObject<dynamic>(ret);
            if (retObj.code == 10000)
            {
                // Serializing the dynamic part back to text and deserializing it turns it into a
                // typed WebRepayInfo; shopBillDocument goes through the same round trip
                // separately.
                string json = JsonConvert.SerializeObject(retObj.data.repayInfo);
                WebRepayInfo billInfo = JsonConvert.DeserializeObject<WebRepayInfo>(json);

                string bjson = JsonConvert.SerializeObject(retObj.data.shopBillDocument);
                WebShopBillDoc billdoc = JsonConvert.DeserializeObject<WebShopBillDoc>(bjson);

                InBillDialog idialog = new InBillDialog();
                // Both objects are handed over before ShowDialog, which blocks until the dialog is
                // closed.
                idialog.setOrderInfo(billInfo,billdoc);
                idialog.ShowDialog();
            }
            else
            {
                // On failure the server's msg is shown as it came.
                TorvaniaData.ShowBox(retObj.msg.ToString());
            }

        }
    }
}

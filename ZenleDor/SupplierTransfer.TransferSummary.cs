/*
 * Fetches a supplier transfer summary for the current shop from a web API and shows it on this
 * form. getSupplierTransferSummation sends the session headers, the date range, the status from
 * dTextBox1 and an optional supplier id. On success it fills transBar1 with the four totals and
 * returns the transfer rows. showList then builds a table from those rows for supplierTranList1,
 * or clears the list when it gets null.
 */
using TorvaniaDB;
using ValnoVia;
using SelriLio;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ZenleDor
{
    public partial class SupplierTransfer : Form
    {
        List<WebTransInfo> getSupplierTransferSummation()
        {
            Hashtable header = new Hashtable();
            header.Add("userId", TorvaniaData.LoginID);
            header.Add("sessionId", TorvaniaData.SessionId);
            header.Add("sessionType", "1");
            List<FormItemModel> paralist = new List<FormItemModel>();
            paralist.Add(new FormItemModel { Key = "shopId", Value = TorvaniaData.ShopId.ToString() });
            // Both dates are sent as eight-digit year-month-day strings with no separators.
            paralist.Add(new FormItemModel { Key = "timeBegin", Value = dateTimePickerbegindate.Value.ToString("yyyyMMdd") });
            paralist.Add(new FormItemModel { Key = "timeEnd", Value = dateTimePickerenddate.Value.ToString("yyyyMMdd") });
            paralist.Add(new FormItemModel { Key = "transferStatus", Value = dTextBox1.ValueID.ToString() });
            // The supplierId field is left out entirely unless searchid is positive.
            if (searchid > 0)
                paralist.Add(new FormItemModel { Key = "supplierId", Value = searchid.ToString() });
            string s = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shopFinance/getSupplierTransferSummation", paralist, "GET", header);
            dynamic o = JsonConvert.DeserializeObject(s);
            int code = o.code;
            List<WebTransInfo> _list = new List<WebTransInfo>();
            // Only code 10000 fills the bar and builds a list; every other code returns null,
            // which showList passes on as null data.
            switch (code)
            {
                case 10000:
                    transBar1.setNumber(o.data.supplierMoney.ToString(), o.data.applyMoney.ToString(), o.data.transferMoney.ToString(), o.data.balanceMoney.ToString());
                    int c = o.data.transferList.Count;
                    for (int i = 0; i < c; i++)
                    {
                        WebTransInfo info = new WebTransInfo();                        
                        // Each dynamic JSON entry is serialized and deserialized again to map it
                        // onto WebTransInfo, and its transferStatus is then set to 100 whatever
                        // the server sent.
                        string j = JsonConvert.SerializeObject(o.data.transferList[i]);
                        info = JsonConvert.DeserializeObject<WebTransInfo>(j);
                        info.transferStatus = 100;
                        _list.Add(info);
                    }
                    return _list;
                default:
                    return null;
            }
        }

        void showList(List<WebTransInfo> _list)
        {
            if(_list==null)
                supplierTranList1.setData(null);
            else
            {
                // Table columns come from a blank WebTransInfo, and rows whose supplierName is
                // null or empty are skipped.
                DataTable d = SelriLio.QTool.MakeTable(new WebTransInfo());
                for (int i = 0; i < _list.Count; i++)
                {
                    if (string.IsNullOrEmpty(_list[i].supplierName))
                        continue;
                    d.Rows.Add(SelriLio.QTool.EntityTable(d, _list[i]));
                }
                supplierTranList1.setData(d);
            }
        }
    }
}

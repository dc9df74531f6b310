/*
 * Fetches the logged-in company's suppliers from the remote supplier-list API, optionally filtered
 * by name and code, and turns each returned JSON item into a SupplierInfo for the billing form.
 * Login and session values go in one table and the query fields in another, both passed to
 * TorvaniaData.Http. The reply is read as dynamic JSON, and payment terms and status codes become
 * display strings.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using TorvaniaDB;
using SelriLio;
using ValnoVia;
using JallaVia;


namespace MileDor
{
    public partial class PanBill : Form
    {
        #region 获取远程表


        // 获取远程供应商
        private List<SupplierInfo> getWebSuppliers(string name, string sn)
        {
            // User, session id and session type go in a table kept apart from the query form
            // items.
            Hashtable ht = new Hashtable();
            ht.Add("userId", TorvaniaData.LoginID);
            ht.Add("sessionId", TorvaniaData.SessionId);
            ht.Add("sessionType", "1");
            List<FormItemModel> ps = new List<FormItemModel>();
            ps.Add(new FormItemModel() { Key = "coId", Value = TorvaniaData.CompanyId.ToString() });
            // A null or empty name or code is left out, so that filter is not sent.
            if (!string.IsNullOrEmpty(name))
            { ps.Add(new FormItemModel() { Key = "supplierName", Value =name}); }
            if (!string.IsNullOrEmpty(sn))
            { ps.Add(new FormItemModel() { Key = "supplierSn", Value = sn }); }

            ps.Add(new FormItemModel() { Key = "supplierStatus", Value = "-1" });

            string rt = TorvaniaData.Http(TorvaniaData.RootURL + "/api/supplier/listSupplier", ps, "GET", ht);

            dynamic itemList = JsonConvert.DeserializeObject(rt);
            int code = itemList.code;
            List<SupplierInfo> sList = new List<SupplierInfo>();
            // Only code 10000 counts as success. Any other code returns null rather than an empty
            // list, so callers must check for null.
            if (code == 10000)
            {
                int count = itemList.data.Count;
                for (int i = 0; i < count; i++)
                {
                    SupplierInfo ss = new SupplierInfo();
                    ss.Id = itemList.data[i].supplierId;
                    ss.Supplier_name = itemList.data[i].supplierName;
                    ss.Supplier_code = itemList.data[i].supplierSn;
                    ss.Short_name = itemList.data[i].supplierName;
                    ss.Contact = itemList.data[i].contactsName;
                    ss.Mobile = itemList.data[i].contactsTel;
                    string paystr = "";
                    // JSON values are bound at runtime, so a missing or renamed field shows up
                    // only when this code runs.
                    int paymentType = itemList.data[i].paymentType;
                    int paymentTime = itemList.data[i].paymentTime;

                    // Weekly terms: paymentTime 1 to 7 picks the weekday, e.g. 3 gives "每周三". A
                    // value outside 1 to 7 leaves just "每周".
                    if (paymentType == 0)
                    {
                        paystr = "每周";

                        switch (paymentTime)
                        {
                            case 1:
                                paystr += "一";
                                break;

                            case 2:
                                paystr += "二";
                                break;

                            case 3:
                                paystr += "三";
                                break;

                            case 4:
                                paystr += "四";
                                break;

                            case 5:
                                paystr += "五";
                                break;

                            case 6:
                                paystr += "六";
                                break;

                            case 7:
                                paystr += "日";
                                break;
                        }
                    }

                    // Monthly terms: paymentTime 15 gives "每月15号". Any paymentType other than 0 or
                    // 1 leaves Pay_time as an empty string.
                    if (paymentType == 1)
                    {
                        paystr = "每月" + paymentTime.ToString() + "号";
                    }

                    ss.Pay_time = paystr;
                    ss.Short_name = itemList.data[i].supplierName;
                    ss.Ctime = itemList.data[i].createTime;
                    int status = itemList.data[i].supplierStatus;

                    // Status 1 and 0 become readable labels.
                    if (status == 1)
                    {
                        ss.Status = "启用";
                    }
                    else if (status == 0)
                    {
                        ss.Status = "停用";
                    }
                    else
                    {
                        // Any other status value is stored exactly as it came from the JSON.
                        ss.Status = itemList.data[i].supplierStatus;
                    }

                    sList.Add(ss);
                }
                // The list is empty when the reply's data array has no items.
                return sList;
            }
            else
            {
                return null;
            }
        }
        #endregion
    }
}

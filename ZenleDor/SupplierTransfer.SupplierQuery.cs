/*
 * Queries the web API for the current company's suppliers, optionally filtered by name and by
 * code, and converts each returned record into a SelriLio.SupplierInfo with readable
 * payment-schedule and status text. The login ID, session ID and company ID all come from static
 * TorvaniaData values, so these must be set before the call. A response code of 10000 yields a
 * list, and any other code yields null.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using TorvaniaDB;
using JallaVia;
using ValnoVia;
using Newtonsoft.Json;

namespace ZenleDor
{
    public partial class SupplierTransfer : Form
    {
        /// <summary>
        /// Callers must handle null as well as an empty list: null means the API reported a
        /// non-10000 code, while an empty list means success with no matching suppliers.
        /// </summary>
        private List<SelriLio.SupplierInfo> getWebSuppliers(string name, string sn)
        {
            // These headers carry the current session for the request, with sessionType fixed at
            // "1".
            Hashtable headers = new Hashtable();
            headers.Add("userId", TorvaniaDB.TorvaniaData.LoginID);
            headers.Add("sessionId", TorvaniaDB.TorvaniaData.SessionId);
            headers.Add("sessionType", "1");

            List<SelriLio.FormItemModel> pra = new List<SelriLio.FormItemModel>();
            SelriLio.FormItemModel coId = new SelriLio.FormItemModel();
            coId.Key = "coId";
            coId.Value = TorvaniaDB.TorvaniaData.CompanyId.ToString();
            pra.Add(coId);
            // A filter is added only when non-empty, so passing null or "" for both name and sn
            // returns every supplier of the company.
            if (!string.IsNullOrEmpty(name))
            {
                SelriLio.FormItemModel supplierName = new SelriLio.FormItemModel();
                supplierName.Key = "supplierName";
                supplierName.Value = name;
                pra.Add(supplierName);
            }
            if (!string.IsNullOrEmpty(sn))
            {
                SelriLio.FormItemModel supplierSn = new SelriLio.FormItemModel();
                supplierSn.Key = "supplierSn";
                supplierSn.Value = sn;
                pra.Add(supplierSn);
            }
            // supplierStatus is sent as "-1" on every request, whatever filters are given.
            SelriLio.FormItemModel supplierStatus = new SelriLio.FormItemModel();
            supplierStatus.Key = "supplierStatus";
            supplierStatus.Value = "-1";
            pra.Add(supplierStatus);


            // The form items are handed to TorvaniaData.Http together with the method string "GET"
            // and the session headers.
            string json = TorvaniaDB.TorvaniaData.Http(TorvaniaDB.TorvaniaData.RootURL + "/api/supplier/listSupplier", pra, "GET", headers);

            dynamic jsonObj = JsonConvert.DeserializeObject(json);
            int code = jsonObj.code;
            List<SelriLio.SupplierInfo> suppliers = new List<SelriLio.SupplierInfo>();
            int count;
            // Only code 10000 is handled as success; the data array is read by index.
            if (code == 10000)
            {
                count = jsonObj.data.Count;
                for (int i = 0; i < count; i++)
                {
                    SelriLio.SupplierInfo supplierInfo = new SelriLio.SupplierInfo();
                    supplierInfo.Id = jsonObj.data[i].supplierId;
                    supplierInfo.Supplier_name = jsonObj.data[i].supplierName;
                    supplierInfo.Supplier_code = jsonObj.data[i].supplierSn;
                    supplierInfo.Short_name = jsonObj.data[i].supplierName;

                    supplierInfo.Contact = jsonObj.data[i].contactsName;
                    supplierInfo.Mobile = jsonObj.data[i].contactsTel;
                    string paytime = "";
                    int paymentType = jsonObj.data[i].paymentType;
                    int paymentTime = jsonObj.data[i].paymentTime;
                    // For paymentType 0 the text is "每周" plus a weekday character: paymentTime 3
                    // gives "每周三" and 7 gives "每周日". A value outside 1–7 leaves just "每周".
                    if (paymentType == 0)
                    {
                        paytime = "每周";
                        switch (paymentTime)
                        {
                            case 1:
                                paytime += "一";
                                break;
                            case 2:
                                paytime += "二";
                                break;
                            case 3:
                                paytime += "三";
                                break;
                            case 4:
                                paytime += "四";
                                break;
                            case 5:
                                paytime += "五";
                                break;
                            case 6:
                                paytime += "六";
                                break;
                            case 7:
                                paytime += "日";
                                break;
                        }
                    }
                    // For paymentType 1, paymentTime 15 gives "每月15号". Any paymentType other than
                    // 0 or 1 leaves Pay_time as an empty string.
                    if (paymentType == 1)
                    {
                        paytime = "每月" + paymentTime.ToString() + "号";
                    }
                    supplierInfo.Pay_time = paytime;
                    supplierInfo.Short_name = jsonObj.data[i].supplierName;
                    supplierInfo.Ctime = jsonObj.data[i].createTime;
                    int status = jsonObj.data[i].supplierStatus;
                    // Statuses 1 and 0 get the labels "启用" and "停用". Any other value is assigned
                    // through the dynamic conversion as it stands.
                    if (status == 1)
                    {
                        supplierInfo.Status = "启用";
                    }
                    else if (status == 0)
                    {
                        supplierInfo.Status = "停用";
                    }
                    else {
                        supplierInfo.Status = jsonObj.data[i].supplierStatus;
                    }
                    suppliers.Add(supplierInfo);
                }
                return suppliers;
            }
            else
            {
                return null;
            }
        }
    }
}

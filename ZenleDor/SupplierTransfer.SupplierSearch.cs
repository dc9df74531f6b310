/*
 * Searches suppliers by keyword through the server's searchSupplier API and turns the JSON reply
 * into SupplierInfo rows. The login ID, session ID and session type go in one hashtable, while the
 * company ID and keywords go as GET parameters, all read from the shared TorvaniaData state. A
 * reply whose code is not 10000 yields null rather than an empty list, so callers must check for
 * null before using the result.
 */
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using SelriLio;
using TorvaniaDB;

namespace ZenleDor
{
    public partial class SupplierTransfer : Form
    {
        #region "供应商搜索"

        private List<SupplierInfo> getSearchSuppliers(string keywords)
        {
            Hashtable reqHashtable = new Hashtable();
            reqHashtable.Add("userId", TorvaniaData.LoginID);
            reqHashtable.Add("sessionId", TorvaniaData.SessionId);
            reqHashtable.Add("sessionType", "1");

            List<FormItemModel> parameters = new List<FormItemModel>();
            FormItemModel Cofm = new FormItemModel();
            Cofm.Key = "coId";
            Cofm.Value = TorvaniaData.CompanyId.ToString();
            parameters.Add(Cofm);

            FormItemModel Searchfm = new FormItemModel();
            Searchfm.Key = "keywords";
            Searchfm.Value = keywords;
            parameters.Add(Searchfm);

            string objCons = TorvaniaData.Http(TorvaniaData.RootURL + "/api/supplier/searchSupplier", parameters, "GET", reqHashtable);

            // The reply is read dynamically, so a missing code or data field only fails at run
            // time, not at compile time.
            var d = JsonConvert.DeserializeObject<dynamic>(objCons);
            int objConsCode = d.code;

            List<SupplierInfo> combinedS = new List<SupplierInfo>();

            // The list above is already created but is dropped here; only a code of 10000 counts
            // as success.
            if (objConsCode != 10000)
            {
                return null;
            }

            int results = d.data.Count;

            for (int i = 0; i < results; i++)
            {
                SupplierInfo x = new SupplierInfo();
                x.Id = d.data[i].supplierId;
                x.Supplier_name = d.data[i].supplierName;
                x.Supplier_code = d.data[i].supplierSn;
                x.Short_name = d.data[i].supplierName;
                x.Contact = d.data[i].contactsName;
                x.Mobile = d.data[i].contactsTel;
                string paytime = "";
                int paytype = d.data[i].paymentType;
                int payday = d.data[i].paymentTime;
                // Payment type 0 is weekly: a paymentTime of 3 gives "每周三" (every Wednesday),
                // while a day outside 1 to 7 leaves just "每周".
                if (paytype == 0)
                {
                    paytime = "每周";
                    switch (payday)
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

                // Payment type 1 is monthly: a paymentTime of 15 gives "每月15号"; any type other
                // than 0 or 1 leaves Pay_time empty.
                if (paytype == 1)
                {
                    paytime = "每月" + payday.ToString() + "号";

                }

                x.Pay_time = paytime;
                x.Short_name = d.data[i].supplierName;
                x.Ctime = d.data[i].createTime;
                int status = d.data[i].supplierStatus;
                if (status == 1)
                {
                    x.Status = "启用";
                }
                else if (status == 0)
                {
                    x.Status = "停用";
                }
                else
                {
                    // For status codes other than 1 and 0, the raw supplierStatus value is
                    // assigned as it is.
                    x.Status = d.data[i].supplierStatus;
                }
                combinedS.Add(x);
            }
            return combinedS;

        }

        #endregion
    }
}

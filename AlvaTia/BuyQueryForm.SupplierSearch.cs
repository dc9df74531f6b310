/*
 * Searches suppliers for the logged-in company and maps the JSON reply into SupplierInfo records
 * for display. The request sends the company id (plus an optional keyword) as form items, and the
 * session identity from HongData as separate parameters, through HongData.Http as a GET. Numeric
 * payment schedules and status codes are turned into Chinese display text. A reply code other than
 * 10000 yields null. Otherwise the result is a list, which is empty when data has no entries.
 */
using HongDB;
using JallaVia;
using ValnoVia;
using SelriLio;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AlvaTia
{
    public partial class BuyQueryForm : Form
    {
        // 获取供应商数据
        private List<SupplierInfo> getWebSuppliers(string name, string sn)
        {
            // The session identity travels separately from the form items. sessionType is always
            // "1" here.
            Hashtable paramsMap = new Hashtable();
            paramsMap.Add("userId", HongData.LoginID);
            paramsMap.Add("sessionId", HongData.SessionId);
            paramsMap.Add("sessionType", "1");
            List<FormItemModel> postData = new List<FormItemModel>();
            FormItemModel coId = new FormItemModel();
            coId.Key = "coId";
            coId.Value = HongData.CompanyId.ToString();
            postData.Add(coId);
            // A null or empty name sends no keywords item at all, so only coId constrains the
            // search.
            if (!String.IsNullOrEmpty(name))
            {
                FormItemModel keywords = new FormItemModel();
                keywords.Key = "keywords";
                keywords.Value = name;
                postData.Add(keywords);
            }
            string _result = HongData.Http(HongData.RootURL + "/api/supplier/searchSupplier", postData, "GET", paramsMap);
            var accountObj = JsonConvert.DeserializeObject<dynamic>(_result);
            int code = accountObj.code;
            List<SupplierInfo> suppliers = new List<SupplierInfo>();
            // Failure returns null, not an empty list, so callers must check for null before
            // iterating.
            if (code != 10000) return null;
            // data is read as an indexable collection. A missing data field would fail at runtime
            // on the dynamic access.
            int totals = accountObj.data.Count;
            for (int index = 0; index < totals; index++)
            {
                SupplierInfo supplier = new SupplierInfo();
                supplier.Id = (int)accountObj.data[index].supplierId;
                supplier.Supplier_name = (string)accountObj.data[index].supplierName;
                supplier.Supplier_code = (string)accountObj.data[index].supplierSn;
                supplier.Short_name = (string)accountObj.data[index].supplierName;
                supplier.Contact = (string)accountObj.data[index].contactsName;
                supplier.Mobile = (string)accountObj.data[index].contactsTel;
                // 付款周期
                string pay_time = "";
                int paymentType = accountObj.data[index].paymentType;
                int paymentTime = accountObj.data[index].paymentTime;
                // Type 0 is weekly, with paymentTime 1 to 7 picking the weekday character. For
                // example, 3 gives "每周三", while 0 or 8 leaves just "每周".
                if (paymentType == 0)
                {
                    pay_time = "每周";
                    switch (paymentTime)
                    {
                        case 1: pay_time += "一"; break;
                        case 2: pay_time += "二"; break;
                        case 3: pay_time += "三"; break;
                        case 4: pay_time += "四"; break;
                        case 5: pay_time += "五"; break;
                        case 6: pay_time += "六"; break;
                        case 7: pay_time += "日"; break;
                        default: break;
                    }
                }
                // Type 1 is monthly, so paymentTime 15 gives "每月15号". Any other type leaves
                // Pay_time empty.
                if (paymentType == 1)
                {
                    pay_time = "每月" + paymentTime.ToString() + "号";
                }
                supplier.Pay_time = pay_time;
                supplier.Short_name = (string)accountObj.data[index].supplierName;
                supplier.Ctime = (int)accountObj.data[index].createTime;
                int status = accountObj.data[index].supplierStatus;
                // Only 1 and 0 get labels. Any other value is shown as the raw supplierStatus
                // converted to a string.
                if(status == 1)
                {
                    supplier.Status = "启用";
                }
                else if(status == 0)
                {
                    supplier.Status = "停用";
                }
                else
                {
                    supplier.Status = (string)accountObj.data[index].supplierStatus;
                }
                suppliers.Add(supplier);
            };
            return suppliers;
        }

    }
}

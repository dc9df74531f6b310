/*
 * Searches a remote supplier API for the logged-in company and turns the JSON reply into
 * SupplierInfo rows. Session values go into a Hashtable, and query fields go into a FormItemModel
 * list. Both are passed to TorvaniaData.Http as a GET to the searchSupplier path. The reply is
 * read dynamically. When its code is 10000, each element of data becomes one SupplierInfo, with
 * payment and status numbers turned into display text.
 */
using SelriLio;
using TorvaniaDB;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MileDor
{
    public partial class LossBill : Form
    {
        private List<SupplierInfo> getWebSuppliers(string name)
        {
            // Session identity travels in this separate Hashtable, not in the form items;
            // sessionType is always "1".
            Hashtable h = new Hashtable();
            h.Add("userId", TorvaniaData.LoginID);
            h.Add("sessionId", TorvaniaData.SessionId);
            h.Add("sessionType", "1");
            // 构造表单内容
            List<FormItemModel> forms = new List<FormItemModel>();

            FormItemModel form = new FormItemModel();
            form.Key = "coId";
            form.Value = TorvaniaData.CompanyId.ToString();
            forms.Add(form);

            // A keywords field is added only for a non-empty name, so a null or empty name
            // searches without a text filter.
            if (!string.IsNullOrEmpty(name))
            {
                FormItemModel form3 = new FormItemModel();
                form3.Key = "keywords";
                form3.Value = name;
                forms.Add(form3);
            }

            // supplierStatus is sent on every call with the fixed value "-1", whether or not a
            // name is given.
            FormItemModel form2 = new FormItemModel();
            form2.Key = "supplierStatus";
            form2.Value = "-1";
            forms.Add(form2);

            string html = TorvaniaData.Http(TorvaniaData.RootURL + "/api/supplier/searchSupplier", forms, "GET", h);

            dynamic firstObj = JsonConvert.DeserializeObject<dynamic>(html);
            List<SupplierInfo> lsInfo = new List<SupplierInfo>();
            // Any code other than 10000 returns null rather than an empty list, so callers can
            // tell a failed call from a search with no matches.
            if ((int)firstObj.code == 10000)
            {
                int count = firstObj.data.Count;
                for (int i = 0 ; i < count; i++)
                {
                    SupplierInfo info = new SupplierInfo
                    {
                        Id = (int)firstObj.data[i]["supplierId"],
                        Supplier_name = (string)firstObj.data[i]["supplierName"],
                        Supplier_code = (string)firstObj.data[i]["supplierSn"],
                        Short_name = (string)firstObj.data[i]["supplierName"],
                        Contact = (string)firstObj.data[i]["contactsName"],
                        Mobile = (string)firstObj.data[i]["contactsTel"]
                    };

                    // payTime stays empty when paymentType is neither 0 nor 1.
                    string payTime = "";
                    int paymentType = (int)firstObj.data[i]["paymentType"];
                    int paymentDay = (int)firstObj.data[i]["paymentTime"];
                    // Type 0 is weekly, and paymentDay 1 to 7 appends a weekday: day 3 gives
                    // "每周三". Any other day leaves only "每周".
                    if (paymentType == 0)
                    {
                        payTime = "每周";
                        switch (paymentDay)
                        {
                            case 1:
                                payTime += "一";
                                break;
                            case 2:
                                payTime += "二";
                                break;
                            case 3:
                                payTime += "三";
                                break;
                            case 4:
                                payTime += "四";
                                break;
                            case 5:
                                payTime += "五";
                                break;
                            case 6:
                                payTime += "六";
                                break;
                            case 7:
                                payTime += "日";
                                break;
                        }
                    }
                    if (paymentType == 1)
                    {
                        // Type 1 is monthly, and the day is used as is with no range check:
                        // paymentDay 15 gives "每月15号".
                        payTime = "每月" + paymentDay.ToString() + "号";
                    }
                    info.Pay_time = payTime;

                    info.Ctime = (int)firstObj.data[i]["createTime"];

                    // Status 1 and 0 map to fixed labels; any other value is copied as the raw
                    // supplierStatus text.
                    int status = (int)firstObj.data[i]["supplierStatus"];
                    if (status == 1)
                    {
                        info.Status = "启用";
                    }
                    else if (status == 0)
                    {
                        info.Status = "停用";
                    }
                    else
                    {
                        info.Status = (string)firstObj.data[i]["supplierStatus"];
                    }

                    lsInfo.Add(info);
                }
            }
            else
            {
                return null;
            }
            return lsInfo;
        }
    }
}

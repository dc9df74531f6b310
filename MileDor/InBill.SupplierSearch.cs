/*
 * Searches suppliers for the current company through the web API and turns each result into a
 * SupplierInfo for the form. It sends the logged-in user's session as request headers and the
 * company id and search keywords as GET parameters. The JSON reply is read dynamically, and any
 * reply code other than 10000 yields null. Payment schedules and status codes are rewritten as
 * Chinese display labels.
 */
using JallaVia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using TorvaniaDB;
using String = System.String;
using SelriLio;
using Newtonsoft.Json;

namespace MileDor
{
    public partial class InBill : Form
    {
        /// <summary>
        /// Callers must tell null (request rejected) apart from an empty list (request accepted, no
        /// matches).
        /// </summary>
        private  List<SupplierInfo> getWebSuppliers(String txtkeyword)
        {

            // The session values are read from TorvaniaData at call time, so a login must have set
            // LoginID and SessionId first.
            Hashtable heads = new Hashtable();
            heads.Add("userId", TorvaniaData.LoginID);
            heads.Add("sessionId", TorvaniaData.SessionId);
            heads.Add("sessionType", "1");
            List<FormItemModel> paramList = new List<FormItemModel>();
            FormItemModel fm = new FormItemModel();
            fm.Key = "coId";
            fm.Value = TorvaniaData.CompanyId.ToString();
            paramList.Add(fm);
            FormItemModel fm1 = new FormItemModel();
            fm1.Key = "keywords";
            fm1.Value = txtkeyword;
            paramList.Add(fm1); 
      
      
            // TorvaniaData.Http returns the raw response body, which is parsed as a dynamic object
            // with code and data fields.
            string result = TorvaniaData.Http(TorvaniaData.RootURL + "/api/supplier/searchSupplier", paramList, "GET", heads); 
            dynamic resultObj = JsonConvert.DeserializeObject<dynamic>(result);
            int code = resultObj.code;
            List<SupplierInfo> arrayList = new List<SupplierInfo>();
            // The empty list built above is dropped here, so a failed call returns null rather
            // than an empty list.
            if (code != 10000)
            {
                return null;
            }
            // Each element of data becomes one SupplierInfo, and the output keeps the server's
            // order.
            int ll = resultObj.data.Count;
            for (int k = 0; k < ll; k++)
            {
                SupplierInfo info = new SupplierInfo();
                info.Id = resultObj.data[k].supplierId;
                info.Supplier_name = resultObj.data[k].supplierName;
                info.Supplier_code = resultObj.data[k].supplierSn;
                info.Short_name = resultObj.data[k].supplierName;
                info.Contact = resultObj.data[k].contactsName;
                info.Mobile = resultObj.data[k].contactsTel;
                // Stays empty when paymentType is neither 0 nor 1.
                String paytype = "";
                Int32 paywk = resultObj.data[k].paymentType;
                Int32 paytime = resultObj.data[k].paymentTime;

                // Weekly: paymentTime 1 to 7 appends a weekday character, with 7 as Sunday; for
                // example, 3 gives "每周三". Any other value leaves just "每周".
                if (paywk == 0)
                {
                    paytype = "每周";
                    switch (paytime)
                    {
                        case 1:
                            paytype = paytype + "一";
                            break;
                        case 2:
                            paytype = paytype + "二";
                            break;
                        case 3:
                            paytype = paytype + "三";
                            break;
                        case 4:
                            paytype = paytype + "四";
                            break;
                        case 5:
                            paytype = paytype + "五";
                            break;
                        case 6:
                            paytype = paytype + "六";
                            break;
                        case 7:
                            paytype = paytype + "日";
                            break;
                    }
                }

                // Monthly: the day number is put in as given, so paymentTime 15 gives "每月15号".
                if (paywk == 1)
                {
                    paytype = "每月" + paytime.ToString() +  "号";
                }

                info.Pay_time = paytype;
                info.Short_name = resultObj.data[k].supplierName;
                info.Ctime = resultObj.data[k].createTime;
                // Only 1 and 0 map to fixed labels; any other value is assigned from the raw
                // field.
                int status = resultObj.data[k].supplierStatus;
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
                    info.Status = resultObj.data[k].supplierStatus;
                }
                 
                arrayList.Add(info);
            }
           
            return arrayList;
        }
    }
}

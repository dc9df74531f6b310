/*
 * Fetches the current company's suppliers from the web API and turns the JSON reply into a list of
 * SupplierInfo rows for the buy form. Session fields from TorvaniaData go into a header-style
 * hashtable, and the query fields go into a list of form items. The call to TorvaniaData.Http is a
 * GET. Each returned supplier is copied into a SupplierInfo, with readable text built for the
 * payment schedule and the status. The method returns null instead of a list when the reply code
 * is not 10000.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Windows.Forms;
using Newtonsoft;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using TorvaniaDB;


using SelriLio;
using JallaVia;



namespace AlvaTia
{
    public partial class BuyForm : Form,IgetActoionCommand
    {


        /// <summary>
        /// 获取供应商列表
        /// </summary>
        private List<SupplierInfo> getWebSuppliers(string name, string sn)
        {
            // This table carries the login id, session id and session type. It is passed to Http
            // as its own argument, apart from the form parameters, so it is not part of the query
            // fields.
            Hashtable hash = new Hashtable();
            hash.Add("userId", TorvaniaData.LoginID);
            hash.Add("sessionId", TorvaniaData.SessionId);
            hash.Add("sessionType", "1");
            List<FormItemModel> formParams = new List<FormItemModel>();
            FormItemModel comPara = new FormItemModel();
            comPara.Key = "coId";
            comPara.Value = TorvaniaData.CompanyId.ToString();
            formParams.Add(comPara);
            // The name and code filters are added only when they are non-empty. An empty or null
            // argument sends no filter at all, rather than an empty one.
            if (!string.IsNullOrEmpty(name))
            {
                FormItemModel comPara1 = new FormItemModel();
                comPara1.Key = "supplierName";
                comPara1.Value = name;
                formParams.Add(comPara1);
            }
            if (!string.IsNullOrEmpty(sn))
            {
                FormItemModel comPara2 = new FormItemModel();
                comPara2.Key = "supplierSn";
                comPara2.Value = sn;
                formParams.Add(comPara2);
            }
            // The status parameter is sent as "-1" on every call, whatever the name and code
            // arguments are.
            FormItemModel statPara = new FormItemModel();
            statPara.Key = "supplierStatus";
            statPara.Value = "-1";
            formParams.Add(statPara);
            string rs = TorvaniaData.Http(TorvaniaData.RootURL + "/api/supplier/listSupplier", formParams, "GET", hash);
            dynamic data = JsonConvert.DeserializeObject(rs);
            int code = data.code;
            List<SupplierInfo> arr = new List<SupplierInfo>();

            // Only code 10000 builds a list, and a reply with zero items gives an empty list. Any
            // other code returns null, so callers must check for null before using the result.
            if (code == 10000)
            {
                int count = data.data.Count;
                SupplierInfo model;

                for (int i = 0; i < count; i++)
                {
                    model = new SupplierInfo() {
                        Id = data.data[i].supplierId,
                        Supplier_name = data.data[i].supplierName,
                        Supplier_code = data.data[i].supplierSn,
                        Short_name = data.data[i].supplierName,
                        Contact = data.data[i].contactsName,
                        Mobile = data.data[i].contactsTel
                    };

                    // Payment type 0 is a weekly schedule, and paymentTime 1 to 7 appends the
                    // matching weekday character. For example, type 0 with time 3 gives "每周三". A
                    // time outside 1 to 7 leaves the text as just "每周".
                    int paymentType = data.data[i].paymentType;
                    int paymentTime = data.data[i].paymentTime;
                    string payString = "";
                    if (paymentType == 0)
                    {
                        payString = "每周";
                        switch (paymentTime)
                        {
                            case 1:
                                payString += "一";
                                break;
                            case 2:
                                payString += "二";
                                break;
                            case 3:
                                payString += "三";
                                break;
                            case 4:
                                payString += "四";
                                break;
                            case 5:
                                payString += "五";
                                break;
                            case 6:
                                payString += "六";
                                break;
                            case 7:
                                payString += "日";
                                break;
                            default:
                                break;
                        }
                    }
                    // Payment type 1 is a monthly schedule. For example, time 15 gives "每月15号".
                    // Any type other than 0 or 1 leaves Pay_time as an empty string.
                    if (paymentType == 1)
                    {
                        payString = "每月" + paymentTime.ToString() + "号";
                    }
                    
                    model.Pay_time = payString;

                    model.Short_name = data.data[i].supplierName;
                    model.Ctime = data.data[i].createTime;
                    int supplierStatus = data.data[i].supplierStatus;
                    // Status 1 and status 0 get fixed labels. Any other value is copied from the
                    // dynamic JSON value straight into Status.
                    if (supplierStatus == 1)
                    {
                        model.Status = "启用";
                    }
                    else if (supplierStatus == 0)
                    {
                        model.Status = "停用";
                    }
                    else
                    {
                        model.Status = data.data[i].supplierStatus;
                    }


                    arr.Add(model);
                }
                return arr;

            }
            else
            {
                return null;
            }
        }
    }
}

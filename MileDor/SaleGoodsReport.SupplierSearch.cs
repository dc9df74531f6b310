/*
 * Searches the company's suppliers through the web API and turns the JSON reply into SupplierInfo
 * rows for the report form. The login ID and session ID go with the request as a separate table,
 * the company ID and optional keyword go as form items, and TorvaniaData.Http performs the GET.
 * The reply is read dynamically, and each supplier's payment schedule and status codes are turned
 * into display text.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using ValnoVia;
using SelriLio;
using Newtonsoft.Json;
using TorvaniaDB;
using JallaVia;

namespace MileDor
{
	public partial class SaleGoodsReport : Form
	{
        // 获取在线供应商
        private List<SupplierInfo> getWebSuppliers(string name, string sn)
        {
            // The session values travel as their own argument to Http, apart from the search
            // items; sessionType is always "1".
            Hashtable ht = new Hashtable();
            ht.Add("userId", TorvaniaData.LoginID);
            ht.Add("sessionId", TorvaniaData.SessionId);
            ht.Add("sessionType", "1");

            // 格式化搜索条件
            List<FormItemModel> itemlist = new List<FormItemModel>();
            // coId is sent on every search, so even an empty name still queries the current
            // company.
            FormItemModel m = new FormItemModel();
            m.Key = "coId";
            m.Value = TorvaniaData.CompanyId.ToString();
            itemlist.Add(m);

            // A null or empty name adds no keywords item, so only coId is sent.
            if (!string.IsNullOrEmpty(name))
            {
                FormItemModel kw = new FormItemModel();
                kw.Key = "keywords";
                kw.Value = name;
                itemlist.Add(kw);
            }

            if (!string.IsNullOrEmpty(sn))
            {
            }

            string reslut = TorvaniaData.Http(TorvaniaData.RootURL + "/api/supplier/searchSupplier", itemlist, "GET", ht);
            dynamic retjd = JsonConvert.DeserializeObject(reslut);
            int code = retjd.code;
            List<SupplierInfo> list = new List<SupplierInfo>();

            // Any code other than 10000 returns null rather than an empty list, so callers must
            // tell null apart from no matches.
            if (code != 10000)
            {
                return null;
            }

            int leng = retjd.data.Count;
            for (int i = 0; i < leng; i++)
            {
                SupplierInfo tmp = new SupplierInfo();
                tmp.Id = (int)retjd.data[i].supplierId;
                tmp.Supplier_name = retjd.data[i].supplierName;
                tmp.Supplier_code = retjd.data[i].supplierSn;
                tmp.Short_name = retjd.data[i].supplierName;
                tmp.Contact = retjd.data[i].contactsName;
                tmp.Mobile = retjd.data[i].contactsTel;
                // With paymentType 0 the time is a weekday from 1 to 7, so type 0 with time 3
                // gives "每周三", and a time outside 1 to 7 leaves just "每周". Type 1 is a day of the
                // month, so time 15 gives "每月15号". Any other type leaves the text empty.
                int tp = (int)retjd.data[i].paymentType;
                int tt = (int)retjd.data[i].paymentTime;
                string show = "";
                if (tp == 0)
                {
                    show = "每周";
                    switch (tt)
                    {
                        case 1 :
                            show += "一";
                            break;
                        case 2:
                            show += "二";
                            break;
                        case 3:
                            show += "三";
                            break;
                        case 4:
                            show += "四";
                            break;
                        case 5:
                            show += "五";
                            break;
                        case 6:
                            show += "六";
                            break;
                        case 7:
                            show += "日";
                            break;
                    }
                }
                if (tp == 1)
                {
                    show = "每月" + tt.ToString() + "号";
                }

                tmp.Pay_time = show;
                tmp.Short_name = retjd.data[i].supplierName;
                tmp.Ctime = (int)retjd.data[i].createTime;

                // Status 1 and 0 become fixed labels. Any other value is copied from the JSON as
                // it stands.
                int ss = (int)retjd.data[i].supplierStatus;
                if (ss == 1)
                {
                    tmp.Status = "启用";
                }
                else if (ss == 0)
                {
                    tmp.Status = "停用";
                }
                else
                {
                    tmp.Status = retjd.data[i].supplierStatus;
                }

                list.Add(tmp);
            }

            return list;
        }
	}
}

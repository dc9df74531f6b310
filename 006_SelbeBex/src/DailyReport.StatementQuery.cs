using ValnoVia;
using SelriLio;
using TorvaniaDB;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelbeBex
{
    public partial class DailyReport : Form
    {

   

      
        /// <summary>
        /// Returns 1 when _entity, _list and timestr hold a fresh statement, 0 when the user was
        /// warned instead; on 0, _entity and _list keep whatever an earlier call left there.
        /// </summary>
        private int getDuiInfo()
        {
            int num = TorvaniaData.toInt(daysList1.getSupplierId());
            // An id below 1 counts as no supplier chosen, so no request is sent.
            if (num < 1)
            {
                TorvaniaData.ShowBox("请选择供应商");
                return 0;
            }
            else
            {
                Hashtable header = new Hashtable();
                header.Add("userId", TorvaniaData.LoginID);
                header.Add("sessionId", TorvaniaData.SessionId);
                header.Add("sessionType", "1");
                List<FormItemModel> formItemList = new List<FormItemModel>();
                FormItemModel formItemModel = new FormItemModel();
                formItemModel.Key = "shopId";
                formItemModel.Value = TorvaniaData.ShopId.ToString();
                formItemList.Add(formItemModel);
                FormItemModel formItemModel2 = new FormItemModel();
                formItemModel2.Key = "supplierId";
                formItemModel2.Value = num.ToString();
                formItemList.Add(formItemModel2);
                FormItemModel formItemModel3 = new FormItemModel();
                formItemModel3.Key = "timeBegin";
                // The service takes dates as yyyyMMdd, so only the day part of each picker is
                // sent, never the time of day.
                formItemModel3.Value = dateTimePickerbegindate.Value.ToString("yyyyMMdd");
                formItemList.Add(formItemModel3);
                FormItemModel formItemModel4 = new FormItemModel();
                formItemModel4.Key = "timeEnd";
                formItemModel4.Value = dateTimePickerenddate.Value.ToString("yyyyMMdd");
                formItemList.Add(formItemModel4);
                // Set before the request, so timestr changes even when the service refuses and the
                // old _entity stays.
                timestr = dateTimePickerbegindate.Value.ToString("yyyy年MM月dd日") + "至" + dateTimePickerenddate.Value.ToString("yyyy年MM月dd日");
                string input = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shopReport/getSupplierStatementPrint", formItemList, "GET", header);
                dynamic val = JsonConvert.DeserializeObject<object>(input);
                // Code 10000 is the only reply treated as success; any other code shows the
                // service's msg text to the user.
                int num2 = val.code;
                if (num2 == 10000)
                {
                    WebDuiEntity webDuiEntity = new WebDuiEntity();
                    webDuiEntity.supplierName = val.data.supplierName;
                    webDuiEntity.supplierMoney = val.data.supplierMoney;
                    webDuiEntity.saleNumber = val.data.saleNumber;
                    webDuiEntity.saleMoney = val.data.saleMoney;
                    webDuiEntity.outlayMoney = val.data.outlayMoney;
                    webDuiEntity.commission = val.data.commission;
                    webDuiEntity.isAverage = val.data.isAverage;
                    webDuiEntity.supplierMoney = val.data.supplierMoney;
                    webDuiEntity.averageMoney = val.data.averageMoney;
                    // The row count is read first and each row copied by index into typed objects,
                    // so the report code works with concrete lists rather than dynamic JSON.
                    int count = val.data.list.Count;
                    List<WebDuiInfo> list = new List<WebDuiInfo>();
                    dynamic list2 = val.data.list;
                    for (int i = 0; i < count; i++)
                    {
                        WebDuiInfo webDuiInfo = new WebDuiInfo();
                        webDuiInfo.commission = list2[i].commission;
                        webDuiInfo.supplierMoney = list2[i].supplierMoney;
                        webDuiInfo.outlayMoney = list2[i].outlayMoney;
                        webDuiInfo.saleMoney = list2[i].saleMoney;
                        webDuiInfo.saleNumber = list2[i].saleNumber;
                        webDuiInfo.statementDate = list2[i].statementDate;
                        webDuiInfo.averageMoney = list2[i].averageMoney;
                        list.Add(webDuiInfo);
                    }
                    // Fields are assigned only after every row is copied, so a failure part-way
                    // leaves the earlier statement in place.
                    _entity = webDuiEntity;
                    _list = list;
                    return 1;
                }
                else
                {
                    TorvaniaData.ShowBox("提示：" + val.msg);
                }


                return 0;
            }
        }
    }
}

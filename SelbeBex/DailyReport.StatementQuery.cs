/*
 * Queries the server for one supplier's statement over the date range picked on the form and keeps
 * the result in the form's fields. getDuiInfo checks the selected supplier and builds session
 * headers and form items for shop, supplier and both dates. It then sends a GET request and reads
 * the JSON reply dynamically into one WebDuiEntity summary plus one WebDuiInfo per entry of
 * data.list. It returns 1 after filling _entity and _list, or 0 after showing a message box,
 * leaving those fields untouched.
 */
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
        /// Returns 1 only when the reply code is 10000, so callers should read _entity and _list
        /// only after a 1.
        /// </summary>
        private int getDuiInfo()
        {
            int supplierId = TorvaniaData.toInt(daysList1.getSupplierId());
            // A toInt result below 1 counts as no supplier chosen, so no request is sent.
            if (supplierId < 1)
            {
                TorvaniaData.ShowBox("请选择供应商");
                return 0;
            }
            else
            {
                // Session identity travels in the headers, apart from the query's form items.
                Hashtable header = new Hashtable();
                header.Add("userId", TorvaniaData.LoginID);
                header.Add("sessionId", TorvaniaData.SessionId);
                header.Add("sessionType", "1");
                List<FormItemModel> formItemList = new List<FormItemModel>();
                FormItemModel shopItem = new FormItemModel();
                shopItem.Key = "shopId";
                shopItem.Value = TorvaniaData.ShopId.ToString();
                formItemList.Add(shopItem);
                FormItemModel supplierItem = new FormItemModel();
                supplierItem.Key = "supplierId";
                supplierItem.Value = supplierId.ToString();
                formItemList.Add(supplierItem);
                FormItemModel beginItem = new FormItemModel();
                beginItem.Key = "timeBegin";
                // Both dates are sent as eight digits in year, month, day order, dropping the
                // picker's time of day.
                beginItem.Value = dateTimePickerbegindate.Value.ToString("yyyyMMdd");
                formItemList.Add(beginItem);
                FormItemModel endItem = new FormItemModel();
                endItem.Key = "timeEnd";
                endItem.Value = dateTimePickerenddate.Value.ToString("yyyyMMdd");
                formItemList.Add(endItem);
                // timestr is set before the request, so it shows the chosen range even when the
                // call then fails.
                timestr = dateTimePickerbegindate.Value.ToString("yyyy年MM月dd日") + "至" + dateTimePickerenddate.Value.ToString("yyyy年MM月dd日");
                string input = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shopReport/getSupplierStatementPrint", formItemList, "GET", header);
                dynamic reply = JsonConvert.DeserializeObject<object>(input);
                // Access is dynamic, so if the reply lacks code, data or list, the runtime binder
                // throws instead of the method returning 0.
                int replyCode = reply.code;
                if (replyCode == 10000)
                {
                    WebDuiEntity webDuiEntity = new WebDuiEntity();
                    webDuiEntity.supplierName = reply.data.supplierName;
                    webDuiEntity.supplierMoney = reply.data.supplierMoney;
                    webDuiEntity.saleNumber = reply.data.saleNumber;
                    webDuiEntity.saleMoney = reply.data.saleMoney;
                    webDuiEntity.outlayMoney = reply.data.outlayMoney;
                    webDuiEntity.commission = reply.data.commission;
                    webDuiEntity.isAverage = reply.data.isAverage;
                    webDuiEntity.supplierMoney = reply.data.supplierMoney;
                    webDuiEntity.averageMoney = reply.data.averageMoney;
                    // An empty list gives an empty statementRows and still returns 1.
                    int count = reply.data.list.Count;
                    List<WebDuiInfo> statementRows = new List<WebDuiInfo>();
                    dynamic jsonRows = reply.data.list;
                    for (int i = 0; i < count; i++)
                    {
                        WebDuiInfo webDuiInfo = new WebDuiInfo();
                        webDuiInfo.commission = jsonRows[i].commission;
                        webDuiInfo.supplierMoney = jsonRows[i].supplierMoney;
                        webDuiInfo.outlayMoney = jsonRows[i].outlayMoney;
                        webDuiInfo.saleMoney = jsonRows[i].saleMoney;
                        webDuiInfo.saleNumber = jsonRows[i].saleNumber;
                        webDuiInfo.statementDate = jsonRows[i].statementDate;
                        webDuiInfo.averageMoney = jsonRows[i].averageMoney;
                        statementRows.Add(webDuiInfo);
                    }
                    // The fields are replaced only after every row is read, so an exception inside
                    // the loop keeps their previous values.
                    _entity = webDuiEntity;
                    _list = statementRows;
                    return 1;
                }
                else
                {
                    // Any code other than 10000 shows the server's msg and falls through to return
                    // 0.
                    TorvaniaData.ShowBox("提示：" + reply.msg);
                }


                return 0;
            }
        }
    }
}

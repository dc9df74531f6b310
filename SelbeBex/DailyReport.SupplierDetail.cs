/*
 * Loads one supplier's report for the date range chosen in the two pickers and fills the form's
 * sale and fee lists from it. It sends a GET request with the login session in headers and the
 * shop, supplier and dates as form items, then reads the JSON reply dynamically. Only a reply code
 * of 10000 is used; any other code leaves every list and display as it was. Sale rows go to
 * showBaseList, while three fee lists are rebuilt and feelist is shown.
 */
using ValnoVia;
using SelriLio;
using TorvaniaDB;
using JallaVia;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
namespace SelbeBex
{
	public partial class DailyReport : Form
	{
		private void LoadSupplierDetail(string supplierid)
		{
			Hashtable headers = new Hashtable();
			headers.Add("userId", TorvaniaData.LoginID);
			headers.Add("sessionId", TorvaniaData.SessionId);
			headers.Add("sessionType", "1");
			List<FormItemModel> formItems = new List<FormItemModel>();
			formItems.Add(new FormItemModel
			{
				Key = "shopId",
				Value = TorvaniaData.ShopId.ToString()
			});
			formItems.Add(new FormItemModel
			{
				Key = "supplierId",
				Value = supplierid
			});
			// Both bounds are sent as yyyyMMdd, so the time of day on the pickers is dropped and
			// the range covers whole days.
			formItems.Add(new FormItemModel
			{
				Key = "timeBegin",
				Value = this.dateTimePickerbegindate.Value.ToString("yyyyMMdd")
			});
			formItems.Add(new FormItemModel
			{
				Key = "timeEnd",
				Value = this.dateTimePickerenddate.Value.ToString("yyyyMMdd")
			});
			string json = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shopReport/getSupplierReport", formItems, "GET", headers);
			dynamic result = JsonConvert.DeserializeObject(json);
			if ((int)result.code == 10000)
			{
				List<WebShopSaleInfo> saleList = new List<WebShopSaleInfo>();
				dynamic goods = result.data.saleGoodsList;
				// Each entry of saleGoodsList is copied field by field; the dynamic values are
				// converted to the WebShopSaleInfo field types on assignment.
				int count = result.data.saleGoodsList.Count;
				for (int i = 0; i < count; i++)
				{
					WebShopSaleInfo webShopSaleInfo = new WebShopSaleInfo();
					webShopSaleInfo.goodsName = goods[i].goodsName;
					webShopSaleInfo.saleNumber = goods[i].saleNumber;
					webShopSaleInfo.saleWeight = goods[i].saleWeight;
					webShopSaleInfo.goodsPrice = goods[i].goodsPrice;
					webShopSaleInfo.packMoney = goods[i].packMoney;
					webShopSaleInfo.weightMoney = goods[i].weightMoney;
					webShopSaleInfo.totalMoney = goods[i].totalMoney;
					webShopSaleInfo.consignNumber = goods[i].consignNumber;
					webShopSaleInfo.consignMoney = goods[i].consignMoney;
					webShopSaleInfo.stockNumber = goods[i].stockNumber;
					webShopSaleInfo.preStockNumber = goods[i].preStockNumber;
					webShopSaleInfo.numberDiff = goods[i].numberDiff;
					webShopSaleInfo.commission = goods[i].commission;
					webShopSaleInfo.supplierMoney = goods[i].supplierMoney;
					saleList.Add(webShopSaleInfo);
				}
				this.showBaseList(saleList);
				// Clearing first keeps a second load from appending to rows left over from the
				// previous supplier.
				this.weilist.Clear();
				this.feelist.Clear();
				this.sanlist.Clear();
				// sanlist pairs each customer name with its mantissa money.
				dynamic rows = result.data.mantissaMoneyList;
				int count2 = result.data.mantissaMoneyList.Count;
				WebFeeDetail detail;
				for (int j = 0; j < count2; j++)
				{
					detail = new WebFeeDetail();
					detail.name = rows[j].customerName;
					detail.money = rows[j].mantissaMoney;
					this.sanlist.Add(detail);
				}
				// The same rows variable is reused for the expense list, which fills feelist with
				// expense names and outlay amounts.
				rows = result.data.expenseList;
				int count3 = result.data.expenseList.Count;
				for (int k = 0; k < count3; k++)
				{
					detail = new WebFeeDetail();
					detail.name = rows[k].expenseName;
					detail.money = rows[k].outlayMoney;
					this.feelist.Add(detail);
				}
				// weilist gets four summary entries from top-level data fields, in this fixed
				// order, each labelled with a literal display string.
				detail = new WebFeeDetail();
				detail.name = "当前实存";
				detail.money = result.data.currentSupplierMoney;
				WebFeeDetail total = new WebFeeDetail();
				total.name = "累计实存";
				total.money = result.data.totalSupplierMoney;
				WebFeeDetail transfer = new WebFeeDetail();
				transfer.name = "今日转账";
				transfer.money = result.data.transferMoney;
				WebFeeDetail balance = new WebFeeDetail();
				balance.name = "实存结余";
				balance.money = result.data.supplierMoney;
				this.weilist.Add(detail);
				this.weilist.Add(total);
				this.weilist.Add(transfer);
				this.weilist.Add(balance);
				// xBar1 is reset to sign 0 before feelist is displayed; sanlist and weilist are
				// filled here but not shown by this method.
				this.xBar1.OnSign = 0;
				this.showFeeList_0(this.feelist);
			}
		}
	}
}

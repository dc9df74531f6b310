/*
 * Asks the server for the logged-in shop's customers, narrowed by optional name and number filters
 * and a fixed status, and turns the JSON reply into a list of CustomerInfo.
 */
using TorvaniaDB;
using ValnoVia;
using SelriLio;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MileDor
{
	public partial class NSaleForm : Form
	{
		public List<CustomerInfo> getCustomer(string name, string shopcode)
		{
			// Login and session identifiers go in a separate table from the query fields and are
			// passed to the request on their own.
			Hashtable infos = new Hashtable();
			infos.Add("userId", TorvaniaData.LoginID);
			infos.Add("sessionId", TorvaniaData.SessionId);
			infos.Add("sessionType", "1");
			List<SelriLio.FormItemModel> infos2 = new List<SelriLio.FormItemModel>();
			SelriLio.FormItemModel info = new SelriLio.FormItemModel();
			info.Key = "shopId";
			info.Value = TorvaniaData.ShopId.ToString();
			infos2.Add(info);
			// A null or empty filter is left out, so the request then filters only by shop and
			// status.
			if (!string.IsNullOrEmpty(name))
			{
				SelriLio.FormItemModel info16 = new SelriLio.FormItemModel();
				info16.Key = "customerName";
				info16.Value = name;
				infos2.Add(info16);
			}
			if (!string.IsNullOrEmpty(shopcode))
			{
				SelriLio.FormItemModel info17 = new SelriLio.FormItemModel();
				info17.Key = "customerSn";
				info17.Value = shopcode;
				infos2.Add(info17);
			}
			SelriLio.FormItemModel info18 = new SelriLio.FormItemModel();
			info18.Key = "customerStatus";
			info18.Value = "1";
			infos2.Add(info18);
			string result = TorvaniaData.Http(TorvaniaData.RootURL + "/api/customer/listShopCustomer", infos2, "GET", infos);
			dynamic product = JsonConvert.DeserializeObject(result);
			List<CustomerInfo> CusfaeList = new List<CustomerInfo>();
			// Any reply code other than 10000 returns null, while an empty data array returns an
			// empty list, so callers must handle both.
			if (product.code != 10000)
			{
				return null;
			}
			for (int i = 0; i < product.data.Count; i++)
			{
				CustomerInfo cus = new CustomerInfo();
				cus.Id = product.data[i].customerId;
				cus.Customer_name = product.data[i].customerName;
				cus.Customer_number = product.data[i].customerSn;
				CusfaeList.Add(cus);
			}
			return CusfaeList;
		}
	}
}

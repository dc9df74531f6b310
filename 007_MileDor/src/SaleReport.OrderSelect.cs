using TorvaniaDB;
using JallaVia;
using ValnoVia;
using SelriLio;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace MileDor
{
	public partial class SaleReport : Form
	{
		private void saleReportList1_OnItemSelect(string order_number, int etype, int billtype)
		{
			// Nothing happens unless LoginMode is 1, so other login modes get no response to a row
			// click.
			bool flag = TorvaniaData.LoginMode == 1;
			if (flag)
			{
				// An etype of 1 means the row asked to delete the record; any other etype opens
				// it. Billtype 0 is a sale, 1 a loan and 2 a repayment.
				bool flag2 = etype == 1;
				if (flag2)
				{
					bool flag3 = billtype == 0;
					if (flag3)
					{
						TipsTxtBox tipsTxtBox = new TipsTxtBox();
						tipsTxtBox.setTxt("此操作将永久删除该销售单, 是否继续?");
						DialogResult dialogResult = tipsTxtBox.ShowDialog();
						bool flag4 = dialogResult == DialogResult.OK;
						if (flag4)
						{
							string remarkstr = tipsTxtBox.Remarkstr;
							this.unCheckOrder(order_number, remarkstr);
							// Return after acting. If the user cancels, control falls through to
							// the loan and repayment checks, which do not match because billtype
							// is 0.
							return;
						}
					}
					bool flag5 = billtype == 1;
					if (flag5)
					{
						bool flag6 = MessageBox.Show("此操作将永久删除该借款单, 是否继续?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes;
						if (flag6)
						{
							this.unCheckOutBill(order_number);
							return;
						}
					}
					bool flag7 = billtype == 2;
					if (flag7)
					{
						bool flag8 = MessageBox.Show("此操作将永久删除该还款单, 是否继续?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes;
						if (flag8)
						{
							this.unCheckInBill(order_number);
						}
					}
				}
				else
				{
					bool flag9 = billtype == 1;
					if (flag9)
					{
						this.showOutBill(order_number);
					}
					else
					{
						bool flag10 = billtype == 2;
						if (flag10)
						{
							this.showInBill(order_number);
						}
						else
						{
							Hashtable hashtable = new Hashtable();
							hashtable.Add("userId", TorvaniaData.LoginID);
							hashtable.Add("sessionId", TorvaniaData.SessionId);
							hashtable.Add("sessionType", "1");
							List<FormItemModel> list = new List<FormItemModel>();
							FormItemModel item = new FormItemModel
							{
								Key = "saleSn",
								Value = order_number
							};
							list.Add(item);
							// The sale number is sent as a query field, with the user and session
							// identifiers passed alongside it.
							string text = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shop/getSale", list, "GET", hashtable);
							dynamic val = JsonConvert.DeserializeObject<dynamic>(text);
							// A code of 10000 marks success. Any other code shows the server's msg
							// instead of the dialog.
							bool flag11 = val.code == 10000;
							if (flag11)
							{
								// createTime is in seconds and is scaled to milliseconds before
								// conversion. For example, 1700000000 becomes 1700000000000.
								DetailOrderInfo detailOrderInfo = new DetailOrderInfo
								{
									saleSn = val.data.sale.saleSn,
									customerName = val.data.sale.customerName,
									totalMoney = val.data.sale.totalMoney,
									totalNumber = val.data.sale.totalNumber,
									totalWeight = val.data.sale.totalWeight,
									salesmanName = val.data.sale.salesmanName,
									totalArrears = val.data.sale.totalArrears,
									preArrears = val.data.sale.preArrears,
									wx = val.data.sale.wx,
									zfb = val.data.sale.zfb,
									cash = val.data.sale.cash,
									fareFee = val.data.sale.fareFee,
									admissionFee = val.data.sale.admissionFee,
									totalAmount = val.data.sale.totalAmount,
									remark = val.data.sale.remark,
									saleTimestr = TorvaniaData.TimeStampToDateTime((long)(val.data.sale.createTime * 1000)).ToString("yyyy-MM-dd")
								};
								int num = val.data.goodsList.Count;
								List<OrderItemInfo> list2 = new List<OrderItemInfo>();
								for (int i = 0; i < num; i++)
								{
									OrderItemInfo orderItemInfo = new OrderItemInfo();
									orderItemInfo.Goods_name = val.data.goodsList[i].goodsName;
									orderItemInfo.Origin = val.data.goodsList[i].cityName;
									orderItemInfo.Jian_count = val.data.goodsList[i].goodsNumber;
									orderItemInfo.Weight = val.data.goodsList[i].goodsWeight;
									orderItemInfo.Price = val.data.goodsList[i].goodsPrice;
									orderItemInfo.Sub_total = val.data.goodsList[i].totalAmount;
									orderItemInfo.Unit = TorvaniaData.IntToUnit((int)val.data.goodsList[i].unit);
									// Weight-based units spread the weight fee per 100 weight. For
									// example, a weightRate of 5 on a Weight of 250 gives 2. Other
									// units spread it per piece, so Weight or Jian_count must be
									// nonzero.
									bool flag12 = orderItemInfo.Unit == "斤" || orderItemInfo.Unit == "公斤";
									if (flag12)
									{
										orderItemInfo.Guo_fee = val.data.goodsList[i].weightRate / orderItemInfo.Weight * 100;
									}
									else
									{
										orderItemInfo.Guo_fee = val.data.goodsList[i].weightRate / orderItemInfo.Jian_count;
									}
									// The pack fee is always split per piece, whatever the unit.
									orderItemInfo.Pack_fee = orderItemInfo.Jian_count == 0 ? 0 : val.data.goodsList[i].packRate / orderItemInfo.Jian_count;
									list2.Add(orderItemInfo);
								}
								// The shopSaleDocument subtree is serialized back to JSON so it
								// can be bound to the typed WebShopSaleReportInfo.
								string text2 = JsonConvert.SerializeObject(val.data.shopSaleDocument);
								WebShopSaleReportInfo webShopSaleReportInfo = JsonConvert.DeserializeObject<WebShopSaleReportInfo>(text2);
								SaleDialog saleDialog = new SaleDialog();
								saleDialog.setOrderInfo(detailOrderInfo, list2, webShopSaleReportInfo);
								saleDialog.ShowDialog();
							}
							else
							{
								TorvaniaData.ShowBox(val.msg.ToString());
							}
						}
					}
				}
			}
		}
	}
}

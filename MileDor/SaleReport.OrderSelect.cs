/*
 * Handles a selection in the sale report list, but only in online login mode. Depending on an
 * action flag and a bill type, it either deletes a sale, loan or repayment bill after the user
 * confirms, or opens a detail view. Loan and repayment details go to showOutBill and showInBill.
 * Sale details are fetched from the shop getSale endpoint with session headers, mapped into a
 * header object and per-line items, and shown in a modal SaleDialog.
 */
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
		/// <summary>
		/// etype 1 requests deletion and any other value requests viewing; billtype 0 is a sale, 1
		/// a loan and 2 a repayment.
		/// </summary>
		private void saleReportList1_OnItemSelect(string order_number, int etype, int billtype)
		{
			// When LoginMode is not 1, the method ends without doing anything.
			bool onlineLogin = TorvaniaData.LoginMode == 1;
			if (onlineLogin)
			{
				bool deleteRequested = etype == 1;
				if (deleteRequested)
				{
					bool isSale = billtype == 0;
					if (isSale)
					{
						// Sale deletion uses TipsTxtBox instead of a MessageBox so that the remark
						// the user types can be passed to unCheckOrder.
						TipsTxtBox tipsTxtBox = new TipsTxtBox();
						tipsTxtBox.setTxt("此操作将永久删除该销售单, 是否继续?");
						DialogResult dialogResult = tipsTxtBox.ShowDialog();
						bool confirmed = dialogResult == DialogResult.OK;
						if (confirmed)
						{
							string remarkstr = tipsTxtBox.Remarkstr;
							this.unCheckOrder(order_number, remarkstr);
							// If the user declines, control falls through to the loan and
							// repayment checks, which cannot match because billtype is 0.
							return;
						}
					}
					bool isLoan = billtype == 1;
					if (isLoan)
					{
						bool confirmed = MessageBox.Show("此操作将永久删除该借款单, 是否继续?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes;
						if (confirmed)
						{
							this.unCheckOutBill(order_number);
							return;
						}
					}
					bool isRepayment = billtype == 2;
					if (isRepayment)
					{
						bool confirmed = MessageBox.Show("此操作将永久删除该还款单, 是否继续?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes;
						if (confirmed)
						{
							this.unCheckInBill(order_number);
						}
					}
				}
				else
				{
					// For viewing, any billtype other than 1 or 2, including 0, is treated as a
					// sale.
					bool isLoan = billtype == 1;
					if (isLoan)
					{
						this.showOutBill(order_number);
					}
					else
					{
						bool isRepayment = billtype == 2;
						if (isRepayment)
						{
							this.showInBill(order_number);
						}
						else
						{
							// The headers carry the current login and session, with sessionType
							// fixed at "1".
							Hashtable headers = new Hashtable();
							headers.Add("userId", TorvaniaData.LoginID);
							headers.Add("sessionId", TorvaniaData.SessionId);
							headers.Add("sessionType", "1");
							List<FormItemModel> paramList = new List<FormItemModel>();
							FormItemModel saleSnParam = new FormItemModel
							{
								Key = "saleSn",
								Value = order_number
							};
							paramList.Add(saleSnParam);
							string response = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shop/getSale", paramList, "GET", headers);
							dynamic reply = JsonConvert.DeserializeObject<dynamic>(response);
							// Only reply code 10000 counts as success; any other code shows the
							// reply message instead.
							bool succeeded = reply.code == 10000;
							if (succeeded)
							{
								// Fields are copied through dynamic binding from reply.data.sale;
								// createTime is multiplied by 1000 and cast to long before
								// conversion, and only the yyyy-MM-dd date part is kept.
								DetailOrderInfo detailOrderInfo = new DetailOrderInfo
								{
									saleSn = reply.data.sale.saleSn,
									customerName = reply.data.sale.customerName,
									totalMoney = reply.data.sale.totalMoney,
									totalNumber = reply.data.sale.totalNumber,
									totalWeight = reply.data.sale.totalWeight,
									salesmanName = reply.data.sale.salesmanName,
									totalArrears = reply.data.sale.totalArrears,
									preArrears = reply.data.sale.preArrears,
									wx = reply.data.sale.wx,
									zfb = reply.data.sale.zfb,
									cash = reply.data.sale.cash,
									fareFee = reply.data.sale.fareFee,
									admissionFee = reply.data.sale.admissionFee,
									totalAmount = reply.data.sale.totalAmount,
									remark = reply.data.sale.remark,
									saleTimestr = TorvaniaData.TimeStampToDateTime((long)(reply.data.sale.createTime * 1000)).ToString("yyyy-MM-dd")
								};
								int goodsCount = reply.data.goodsList.Count;
								List<OrderItemInfo> orderItems = new List<OrderItemInfo>();
								for (int i = 0; i < goodsCount; i++)
								{
									OrderItemInfo orderItemInfo = new OrderItemInfo();
									orderItemInfo.Goods_name = reply.data.goodsList[i].goodsName;
									orderItemInfo.Origin = reply.data.goodsList[i].cityName;
									orderItemInfo.Jian_count = reply.data.goodsList[i].goodsNumber;
									orderItemInfo.Weight = reply.data.goodsList[i].goodsWeight;
									orderItemInfo.Price = reply.data.goodsList[i].goodsPrice;
									orderItemInfo.Sub_total = reply.data.goodsList[i].totalAmount;
									orderItemInfo.Unit = TorvaniaData.IntToUnit((int)reply.data.goodsList[i].unit);
									// Items sold in 斤 or 公斤 are charged by weight, and all other
									// units are charged per piece.
									bool byWeight = orderItemInfo.Unit == "斤" || orderItemInfo.Unit == "公斤";
									if (byWeight)
									{
										// The rate is scaled to 100 weight units, so weightRate 50
										// over Weight 200 gives 50 / 200 * 100 = 25.
										orderItemInfo.Guo_fee = reply.data.goodsList[i].weightRate / orderItemInfo.Weight * 100;
									}
									else
									{
										// The rate is split per piece, so weightRate 30 over 6
										// pieces gives 5.
										orderItemInfo.Guo_fee = reply.data.goodsList[i].weightRate / orderItemInfo.Jian_count;
									}
									// A zero piece count yields a pack fee of 0 instead of
									// dividing; for example, packRate 12 over 4 pieces gives 3.
									orderItemInfo.Pack_fee = orderItemInfo.Jian_count == 0 ? 0 : reply.data.goodsList[i].packRate / orderItemInfo.Jian_count;
									orderItems.Add(orderItemInfo);
								}
								// Serializing the dynamic sub-object and deserializing it again
								// turns it into a typed WebShopSaleReportInfo.
								string documentJson = JsonConvert.SerializeObject(reply.data.shopSaleDocument);
								WebShopSaleReportInfo webShopSaleReportInfo = JsonConvert.DeserializeObject<WebShopSaleReportInfo>(documentJson);
								SaleDialog saleDialog = new SaleDialog();
								saleDialog.setOrderInfo(detailOrderInfo, orderItems, webShopSaleReportInfo);
								// ShowDialog blocks until the user closes the sale dialog.
								saleDialog.ShowDialog();
							}
							else
							{
								TorvaniaData.ShowBox(reply.msg.ToString());
							}
						}
					}
				}
			}
		}
	}
}

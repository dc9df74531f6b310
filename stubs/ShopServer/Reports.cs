// Stand-in for the shop's web backend: the document journal (sales, loans and repayments together),
// voiding them, the goods sales statistics and the A4 sales summaries, all read from the stored
// sales (Sale.cs), loans and repayments (Bills.cs). A void marks the document and takes what it
// added to the customer's arrears back out.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ShopServer
{
    /// <summary>A voided sale: its number, the reason given and when.</summary>
    public class SaleVoid
    {
        public string saleSn { get; set; }
        public string remark { get; set; }
        public string operatorName { get; set; }
        public long voidTime { get; set; }
    }

    public partial class Store
    {
        public List<SaleVoid> saleVoids = new List<SaleVoid>();
    }

    public partial class Server
    {
        /// <summary>Rows per page of the journal; the client asks for the next page with "start".</summary>
        const int JournalPage = 20;

        void AddReports()
        {
            Add("/api/shop/listCustomerOrder", r => Ok(Page(r, Journal(r), JournalPage)));
            Add("/api/shop/deleteSale", DeleteSale);
            Add("/api/shopFinance/deleteLoan", DeleteLoan);
            Add("/api/shopFinance/deleteCustomerRepay", DeleteRepay);
            Add("/api/shop/listSaleGoods", ListSaleGoodsReport);
            Add("/api/shop/listSaleSearch", r => Ok(Page(r, SaleLines(r).Where(x => x.Line.goodsId == r.Int("goodsId")
                && x.Line.supplierId == r.Int("supplierId") && x.Line.unit == r.Int("unit")).Select(OrderRow))));
            Add("/api/shopReport/getSaleGoodsByCustomerPrint", r => Summary(r, true));
            Add("/api/shopReport/getSaleGoodsByPricePrint", r => Summary(r, false));
        }

        // ---- the journal ----

        /// <summary>
        /// shopId, timeBegin, timeEnd (yyyyMMdd), customerId (0 or none: all), orderStatus (-1 all, 0 voided,
        /// 1 valid), orderType (-2 all, 0 sales, 1 loans, 2 repayments; anything else none): the rows,
        /// newest first. shopCurrentArrears is what the document added to the arrears (a repayment takes
        /// away), receiptMoney what was paid.
        /// </summary>
        List<JObject> Journal(Request r)
        {
            int type = r.Int("orderType", -2);
            List<Tuple<long, JObject>> rows = new List<Tuple<long, JObject>>();
            if (type == -2 || type == 0)
            {
                foreach (Sale s in Data.sales.Where(x => x.type == 0 && IdOk(r, "shopId", x.shopId) && IdOk(r, "customerId", x.customerId)
                    && InDays(r, x.createTime) && StatusOk(r, "orderStatus", SaleVoided(x) ? 0 : 1)))
                {
                    rows.Add(JournalRow(s.saleSn, 0, s.customerId, s.customerName, s.preArrears, s.totalArrears - s.preArrears,
                        s.totalArrears, s.cash + s.wx + s.zfb, s.createTime, s.operatorName));
                }
            }
            if (type == -2 || type == 1)
            {
                foreach (Loan l in Data.loans.Where(x => IdOk(r, "shopId", x.shopId) && IdOk(r, "customerId", x.customerId)
                    && InDays(r, x.createTime) && StatusOk(r, "orderStatus", x.loanStatus)))
                {
                    rows.Add(JournalRow(l.loanSn, 1, l.customerId, l.customerName, l.shopPreArrears, l.loanAmount,
                        l.shopTotalArrears, 0, l.createTime, l.operatorName));
                }
            }
            if (type == -2 || type == 2)
            {
                foreach (Repay p in Data.repays.Where(x => IdOk(r, "shopId", x.shopId) && IdOk(r, "customerId", x.customerId)
                    && InDays(r, x.createTime) && StatusOk(r, "orderStatus", x.repayStatus)))
                {
                    rows.Add(JournalRow(p.repaySn, 2, p.customerId, p.customerName, p.shopPreArrears, -(p.receiptMoney + p.mantissaMoney),
                        p.shopArrears, p.receiptMoney, p.createTime, p.operatorName));
                }
            }
            return rows.OrderByDescending(x => x.Item1).Select(x => x.Item2).ToList();
        }

        /// <summary>One journal row; the amounts are whole money, as the client reads them.</summary>
        static Tuple<long, JObject> JournalRow(string sn, int type, int customerId, string customerName, float pre, float current,
            float total, float receipt, long time, string operatorName)
        {
            JObject o = new JObject();
            o["orderSn"] = sn;
            o["orderType"] = type;
            o["customerId"] = customerId;
            o["customerName"] = customerName;
            o["shopPreArrears"] = (int)Math.Round(pre);
            o["shopCurrentArrears"] = (int)Math.Round(current);
            o["shopTotalArrears"] = (int)Math.Round(total);
            o["receiptMoney"] = (int)Math.Round(receipt);
            o["createTime"] = time;
            o["operatorName"] = operatorName;
            return Tuple.Create(time, o);
        }

        /// <summary>The number of journal rows the same filters give (SaleReport's getOrderNumberAndPreSaleOrder).</summary>
        int JournalCount(Request r)
        {
            return Journal(r).Count;
        }

        bool SaleVoided(Sale s)
        {
            return Data.saleVoids.Any(v => v.saleSn == s.saleSn);
        }

        /// <summary>True when the document's time falls on a day from timeBegin to timeEnd (either may be absent).</summary>
        static bool InDays(Request r, long time)
        {
            DateTime day = new DateTime(1970, 1, 1, 8, 0, 0).AddSeconds(time).Date;
            DateTime? begin = r.Day("timeBegin");
            DateTime? end = r.Day("timeEnd");
            return (begin == null || day >= begin.Value) && (end == null || day <= end.Value);
        }

        // ---- voiding ----

        /// <summary>saleSn, remark (the reason, required).</summary>
        Reply DeleteSale(Request r)
        {
            Sale s = Data.sales.FirstOrDefault(x => x.saleSn == r.Str("saleSn") && x.type == 0);
            if (s == null)
            {
                return Fail("销售单不存在");
            }
            if (SaleVoided(s))
            {
                return Fail("销售单已作废");
            }
            if (!r.Has("remark"))
            {
                return Fail("请输入作废原因");
            }
            SaleVoid v = new SaleVoid();
            v.saleSn = s.saleSn;
            v.remark = r.Str("remark");
            v.operatorName = OperatorName(r);
            v.voidTime = Now();
            Data.saleVoids.Add(v);
            Unowe(s.customerId, s.totalArrears - s.preArrears);
            return Ok();
        }

        /// <summary>loanSn.</summary>
        Reply DeleteLoan(Request r)
        {
            Loan l = Data.loans.FirstOrDefault(x => x.loanSn == r.Str("loanSn"));
            if (l == null || l.loanStatus == 0)
            {
                return Fail(l == null ? "借款单不存在" : "借款单已作废");
            }
            l.loanStatus = 0;
            Unowe(l.customerId, l.loanAmount);
            return Ok();
        }

        /// <summary>repaySn.</summary>
        Reply DeleteRepay(Request r)
        {
            Repay p = Data.repays.FirstOrDefault(x => x.repaySn == r.Str("repaySn"));
            if (p == null || p.repayStatus == 0)
            {
                return Fail(p == null ? "还款单不存在" : "还款单已作废");
            }
            p.repayStatus = 0;
            Unowe(p.customerId, -(p.receiptMoney + p.mantissaMoney));
            return Ok();
        }

        /// <summary>Takes what a voided document added to the customer's arrears back out.</summary>
        void Unowe(int customerId, float added)
        {
            Customer c = Data.Customer(customerId);
            if (c != null)
            {
                c.totalArrears -= added;
            }
        }

        // ---- goods sales statistics ----

        /// <summary>A stored sale line with its sale.</summary>
        class SoldLine
        {
            public Sale Sale;
            public SaleGoods Line;
        }

        /// <summary>
        /// The lines of the shop's valid sales in the days asked for, newest first, narrowed by
        /// supplierKeywords, goodsKeywords or keywords (goods name) and customerId when sent.
        /// </summary>
        List<SoldLine> SaleLines(Request r)
        {
            return Data.sales.Where(s => s.type == 0 && !SaleVoided(s) && IdOk(r, "shopId", s.shopId) && IdOk(r, "customerId", s.customerId)
                    && InDays(r, s.createTime))
                .OrderByDescending(s => s.createTime).ThenByDescending(s => s.saleId)
                .SelectMany(s => s.goodsList.Select(g => new SoldLine { Sale = s, Line = g }))
                .Where(x => Like(x.Line.supplierName, r.Str("supplierKeywords")) && Like(x.Line.goodsName, r.Str("goodsKeywords"))
                    && Like(x.Line.goodsName, r.Str("keywords")))
                .ToList();
        }

        /// <summary>shopId, timeBegin, timeEnd, supplierKeywords, goodsKeywords: the lines summed per goods,
        /// supplier and unit (goodsList), and the lines themselves (orderList).</summary>
        Reply ListSaleGoodsReport(Request r)
        {
            List<SoldLine> lines = SaleLines(r);
            JObject d = new JObject();
            d["goodsList"] = new JArray(lines.GroupBy(x => new { x.Line.goodsId, x.Line.supplierId, x.Line.unit }).Select(g =>
            {
                JObject o = new JObject();
                o["goodsId"] = g.Key.goodsId;
                o["supplierId"] = g.Key.supplierId;
                o["goodsName"] = g.First().Line.goodsName;
                o["supplierName"] = g.First().Line.supplierName;
                o["unit"] = g.Key.unit;
                o["goodsNumber"] = Num(g.Sum(x => x.Line.goodsNumber));
                o["goodsWeight"] = Num(g.Sum(x => x.Line.goodsWeight));
                o["goodsPrice"] = Num(AveragePrice(g.Select(x => x.Line)));
                o["packRate"] = Num(g.Sum(x => x.Line.packRate));
                o["weightRate"] = Num(g.Sum(x => x.Line.weightRate));
                o["totalMoney"] = Num(g.Sum(x => x.Line.totalAmount));
                return o;
            }));
            d["orderList"] = new JArray(lines.Select(OrderRow));
            return Ok(d);
        }

        /// <summary>A sale line as SaleOrderInfo.</summary>
        static JObject OrderRow(SoldLine x)
        {
            JObject o = new JObject();
            o["saleSn"] = x.Sale.saleSn;
            o["customerName"] = x.Sale.customerName;
            o["goodsNumber"] = Num(x.Line.goodsNumber);
            o["goodsWeight"] = Num(x.Line.goodsWeight);
            o["goodsPrice"] = Num(x.Line.goodsPrice);
            o["unit"] = x.Line.unit;
            o["packRate"] = Num(x.Line.packRate);
            o["weightRate"] = Num(x.Line.weightRate);
            o["totalMoney"] = Num(x.Line.totalAmount);
            return o;
        }

        /// <summary>The price per unit over the lines: by weight for 斤/公斤, else by the piece; two decimals.</summary>
        static float AveragePrice(IEnumerable<SaleGoods> lines)
        {
            float qty = lines.Sum(g => g.unit < 2 ? g.goodsWeight : g.goodsNumber);
            float money = lines.Sum(g => g.goodsPrice * (g.unit < 2 ? g.goodsWeight : g.goodsNumber));
            return qty == 0 ? 0 : (float)Math.Round(money / qty, 2);
        }

        // ---- the A4 sales summaries ----

        /// <summary>
        /// shopId, timeBegin, timeEnd, customerId?: the lines grouped by goods (saleSummation.goodsList), each
        /// group's rows by customer and price (byCustomer) or by price alone (customerList), with the sums of
        /// every group and of all (saleSummation), and the report header (reportDocument).
        /// </summary>
        Reply Summary(Request r, bool byCustomer)
        {
            List<SoldLine> lines = SaleLines(r);
            JArray groups = new JArray();
            foreach (var g in lines.GroupBy(x => x.Line.goodsId).OrderBy(x => x.Key))
            {
                JObject group = Sums(g.Select(x => x.Line), "sale");
                group["customerId"] = 0;
                group["customerName"] = "";
                group["goodsId"] = g.Key;
                group["goodsName"] = g.First().Line.goodsName;
                JArray rows = new JArray();
                foreach (var row in g.GroupBy(x => new { customer = byCustomer ? x.Sale.customerId : 0, x.Line.goodsPrice, x.Line.unit })
                    .OrderBy(x => x.Key.customer).ThenBy(x => x.Key.goodsPrice))
                {
                    JObject o = Sums(row.Select(x => x.Line), "goods");
                    SoldLine first = row.First();
                    o["goodsId"] = g.Key;
                    o["goodsName"] = first.Line.goodsName;
                    o["supplierId"] = first.Line.supplierId;
                    o["supplierName"] = first.Line.supplierName;
                    o["customerId"] = byCustomer ? first.Sale.customerId : 0;
                    o["customerName"] = byCustomer ? first.Sale.customerName : "";
                    o["unit"] = row.Key.unit;
                    o["goodsPrice"] = Num(row.Key.goodsPrice);
                    rows.Add(o);
                }
                group["customerList"] = rows;
                groups.Add(group);
            }
            JObject summation = Sums(lines.Select(x => x.Line), "sale");
            summation["goodsList"] = groups;
            Shop shop = Data.Shop(r.Int("shopId")) ?? new Shop();
            Company co = Data.Company(shop.coId);
            JObject doc = new JObject();
            doc["coName"] = co == null ? "" : co.coName;
            doc["shopAddress"] = shop.shopAddress;
            doc["complaintName"] = shop.complaintName;
            doc["complaintTel"] = shop.complaintTel;
            JObject d = new JObject();
            d["saleSummation"] = summation;
            d["reportDocument"] = doc;
            return Ok(d);
        }

        /// <summary>A quantity or amount as the backend writes it: whole numbers without decimals, others to two places.</summary>
        static JToken Num(float value)
        {
            double v = Math.Round(value, 2);
            return v == Math.Floor(v) ? new JValue((long)v) : new JValue(v);
        }

        /// <summary>Pieces and weight (prefix "sale" or "goods"), pack and weigh fees and money of lines.</summary>
        static JObject Sums(IEnumerable<SaleGoods> lines, string prefix)
        {
            JObject o = new JObject();
            o[prefix + "Number"] = Num(lines.Sum(x => x.goodsNumber));
            o[prefix + "Weight"] = Num(lines.Sum(x => x.goodsWeight));
            o["packMoney"] = Num(lines.Sum(x => x.packRate));
            o["weightMoney"] = Num(lines.Sum(x => x.weightRate));
            o["totalMoney"] = Num(lines.Sum(x => x.totalAmount));
            return o;
        }
    }
}

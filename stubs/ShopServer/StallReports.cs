// Stand-in for the shop's web backend: the stall reports (档口报表 and one supplier's report, the
// supplier statement 对账单, the settlement bill 结账单, the daily report's Excel) and the customers'
// account history (客户往来), all computed from the stored documents (StallReportData.cs reads them).
//
// The stand-in's rules:
//  - A period runs from timeBegin 00:00 to the end of the day timeEnd (yyyyMMdd, local days).
//  - 服务费 (commission) is CommissionRate of the goods money sold; a goods row's 实存
//    (supplierMoney) is its money less the commission. A supplier's 实存 further subtracts the
//    supplier's fees and the 尾数 (write-offs) booked to the supplier.
//  - Stock of a goods: consigned less sold less lost. 前存 is the stock at the period's start, 库存
//    at its end; 货差 is the period's last stock-take count less the book stock at that count.
//  - 投入资金 is the value of the goods consigned in the period.
//  - A customer's arrears move with each sale (what was not paid), loan (+) and repayment (−).
//  - The stall's cash of a period (当日金额): receipts and other income less loans and fees paid.
//    Its balance (结余): commission, pack and weighing money and other income less its own fees and
//    the 尾数 it bears. Transfers to suppliers come off what the stall holds and what it owes them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace ShopServer
{
    public partial class Server
    {
        public const float CommissionRate = 0.05f;

        void AddStallReports()
        {
            Add("/api/shopReport/getDayReport", r => Report(r, false, DayReport));
            Add("/api/shopReport/getSupplierReport", r => Report(r, true, SupplierReport));
            Add("/api/shopReport/getSupplierStatementPrint", r => Report(r, true, SupplierStatement));
            Add("/api/shopReport/getSupplierBillPrint", r => Report(r, true, SupplierBill));
            Add("/api/shopReport/getShopReportExcel", r => Report(r, false, DayReportExcel));
            Add("/api/shopReport/getSupplierBillExcel", r => Report(r, true, SupplierBillExcel));
            Add("/api/shopReport/getSupplierReportExcel", r => Report(r, true, SupplierReportExcel));
            Add("/api/shopReport/listCustomerOrder", r => Report(r, false, p => Ok(Page(r, CustomerOrders(p, r), 20))));
            Add("/api/shopReport/listCustomerOrderExcel", r => Report(r, false, p => CustomerOrdersExcel(p, r)));
        }

        /// <summary>What a report is asked for: the shop, the period in seconds [From, To), and the
        /// supplier when the report is one supplier's.</summary>
        class StallPeriod
        {
            public Shop Shop;
            public long From;
            public long To;
            public DateTime Begin;
            public DateTime End;
            public Supplier Supplier;

            public bool In(long t)
            {
                return t >= From && t < To;
            }
        }

        /// <summary>Checks shopId, timeBegin, timeEnd (and supplierId) and runs the report.</summary>
        Reply Report(Request r, bool needSupplier, Func<StallPeriod, Reply> report)
        {
            StallPeriod p = new StallPeriod();
            p.Shop = Data.Shop(r.Int("shopId"));
            DateTime? b = r.Day("timeBegin");
            DateTime? e = r.Day("timeEnd");
            if (p.Shop == null)
            {
                return Fail("档口不存在");
            }
            if (b == null || e == null)
            {
                return Fail("请选择时间");
            }
            if (b > e)
            {
                return Fail("开始时间不能晚于结束时间");
            }
            if (needSupplier)
            {
                p.Supplier = Data.Supplier(r.Int("supplierId"));
                if (p.Supplier == null || p.Supplier.coId != p.Shop.coId)
                {
                    return Fail("请选择供应商");
                }
            }
            p.Begin = b.Value;
            p.End = e.Value;
            p.From = ToUnix(p.Begin);
            p.To = ToUnix(p.End.AddDays(1));
            return report(p);
        }

        // ---- goods rows ----

        /// <summary>One goods of one supplier over a period, with the names the client reads.</summary>
        class StallGoods
        {
            public int supplierId;
            public string supplierName;
            public int goodsId;
            public string goodsName;
            public float saleNumber;
            public float saleWeight;
            public float goodsPrice;
            public float packMoney;
            public float weightMoney;
            public float totalMoney;
            public float consignNumber;
            public float consignMoney;
            public float stockNumber;
            public float preStockNumber;
            public float lossNumber;
            public float numberDiff;
            public float commission;
            public float supplierMoney;
        }

        /// <summary>The goods rows of a period (one supplier's, or all when supplierId is 0): every
        /// goods sold, consigned or lost in the period or still in stock at its start.</summary>
        List<StallGoods> GoodsRows(StallPeriod p, int supplierId)
        {
            List<StallSold> sold = SoldLines(p.Shop).Where(x => supplierId == 0 || x.supplierId == supplierId).ToList();
            List<StallStock> moves = StockMoves(p.Shop).Where(x => supplierId == 0 || x.supplierId == supplierId).ToList();
            var keys = sold.Select(x => new { x.supplierId, x.goodsId }).Concat(moves.Select(x => new { x.supplierId, x.goodsId })).Distinct();
            List<StallGoods> rows = new List<StallGoods>();
            foreach (var k in keys.OrderBy(k => k.supplierId).ThenBy(k => k.goodsId))
            {
                List<StallSold> s = sold.Where(x => x.supplierId == k.supplierId && x.goodsId == k.goodsId).ToList();
                List<StallStock> m = moves.Where(x => x.supplierId == k.supplierId && x.goodsId == k.goodsId).ToList();
                List<StallSold> sIn = s.Where(x => p.In(x.time)).ToList();
                List<StallStock> mIn = m.Where(x => p.In(x.time)).ToList();
                StallGoods g = new StallGoods();
                g.supplierId = k.supplierId;
                g.goodsId = k.goodsId;
                g.preStockNumber = Stock(s, m, p.From);
                if (sIn.Count == 0 && mIn.Count == 0 && g.preStockNumber == 0)
                {
                    continue;
                }
                Supplier sup = Data.Supplier(k.supplierId);
                Goods goods = Data.goods.FirstOrDefault(x => x.goodsId == k.goodsId);
                g.supplierName = sup == null ? "" : sup.supplierName;
                g.goodsName = goods != null ? goods.goodsName : s.Select(x => x.goodsName).Concat(m.Select(x => x.goodsName)).FirstOrDefault();
                g.saleNumber = Money(sIn.Sum(x => x.number));
                g.saleWeight = Money(sIn.Sum(x => x.weight));
                g.totalMoney = Money(sIn.Sum(x => x.money));
                g.packMoney = Money(sIn.Sum(x => x.packMoney));
                g.weightMoney = Money(sIn.Sum(x => x.weightMoney));
                // Goods sold by weight are priced per weight, the others per piece (they carry no weight).
                float qty = g.saleWeight > 0 ? g.saleWeight : g.saleNumber;
                g.goodsPrice = qty > 0 ? Money(g.totalMoney / qty) : 0;
                g.consignNumber = Money(mIn.Sum(x => x.consignNumber));
                g.consignMoney = Money(mIn.Sum(x => x.consignMoney));
                g.lossNumber = Money(mIn.Sum(x => x.lossNumber));
                g.stockNumber = Stock(s, m, p.To);
                StallStock count = mIn.Where(x => x.counted).OrderBy(x => x.time).LastOrDefault();
                g.numberDiff = count == null ? 0 : Money(count.countNumber - Stock(s, m, count.time));
                g.commission = Money(g.totalMoney * CommissionRate);
                g.supplierMoney = Money(g.totalMoney - g.commission);
                rows.Add(g);
            }
            return rows;
        }

        /// <summary>Book stock before time t: consigned less sold less lost.</summary>
        static float Stock(List<StallSold> sold, List<StallStock> moves, long t)
        {
            return Money(moves.Where(x => x.time < t).Sum(x => x.consignNumber - x.lossNumber) - sold.Where(x => x.time < t).Sum(x => x.number));
        }

        static float Money(double v)
        {
            return (float)Math.Round(v, 2);
        }

        // ---- suppliers ----

        /// <summary>A supplier's figures over a period.</summary>
        class StallSupplier
        {
            public Supplier Supplier;
            public List<StallGoods> Rows;
            public List<StallFee> Fees;
            public List<StallMantissa> Mantissas;
            public float totalNumber;
            public float totalMoney;
            public float outlayMoney;
            public float mantissaMoney;
            public float commission;
            public float supplierMoney;
        }

        StallSupplier SupplierFigures(StallPeriod p, Supplier s)
        {
            StallSupplier x = new StallSupplier();
            x.Supplier = s;
            x.Rows = GoodsRows(p, s.supplierId);
            x.Fees = Fees(p.Shop).Where(f => f.type == 2 && f.supplierId == s.supplierId && p.In(f.time)).ToList();
            x.Mantissas = Mantissas(p.Shop).Where(m => m.supplierId == s.supplierId && p.In(m.time)).ToList();
            x.totalNumber = Money(x.Rows.Sum(g => g.saleNumber));
            x.totalMoney = Money(x.Rows.Sum(g => g.totalMoney));
            x.commission = Money(x.Rows.Sum(g => g.commission));
            x.outlayMoney = Money(x.Fees.Sum(f => f.money));
            x.mantissaMoney = Money(x.Mantissas.Sum(m => m.money));
            x.supplierMoney = Money(x.totalMoney - x.commission - x.outlayMoney - x.mantissaMoney);
            return x;
        }

        /// <summary>The same figures from the first record up to the period's end.</summary>
        StallPeriod UpToEnd(StallPeriod p)
        {
            StallPeriod all = new StallPeriod();
            all.Shop = p.Shop;
            all.Supplier = p.Supplier;
            all.From = long.MinValue;
            all.To = p.To;
            all.Begin = p.Begin;
            all.End = p.End;
            return all;
        }

        /// <summary>Suppliers of the shop's company with anything in the period.</summary>
        List<StallSupplier> ActiveSuppliers(StallPeriod p)
        {
            return Data.suppliers.Where(s => s.coId == p.Shop.coId).OrderBy(s => s.supplierId)
                .Select(s => SupplierFigures(p, s))
                .Where(x => x.Rows.Count > 0 || x.Fees.Count > 0 || x.Mantissas.Count > 0).ToList();
        }

        float PaidTransfers(StallPeriod p, int supplierId)
        {
            return Money(SupplierTransfers(p.Shop).Where(t => (supplierId == 0 || t.supplierId == supplierId) && p.In(t.time)).Sum(t => t.money));
        }

        static JArray FeeList(IEnumerable<StallFee> fees)
        {
            return new JArray(fees.GroupBy(f => f.name).Select(g => new JObject { { "expenseName", g.Key }, { "outlayMoney", Money(g.Sum(f => f.money)) } }));
        }

        static JObject SupplierEntry(StallSupplier x)
        {
            JObject o = new JObject();
            o["supplierId"] = x.Supplier.supplierId;
            o["supplierName"] = x.Supplier.supplierName;
            o["totalNumber"] = x.totalNumber;
            o["totalMoney"] = x.totalMoney;
            o["outlayMoney"] = x.outlayMoney;
            o["mantissaMoney"] = x.mantissaMoney;
            o["commission"] = x.commission;
            o["supplierMoney"] = x.supplierMoney;
            return o;
        }

        // ---- the reports ----

        /// <summary>档口报表: suppliers, goods, fee lists and the five statistics boxes.</summary>
        Reply DayReport(StallPeriod p)
        {
            return Ok(DayReportData(p));
        }

        JObject DayReportData(StallPeriod p)
        {
            List<StallSupplier> sums = ActiveSuppliers(p);
            List<StallGoods> goods = GoodsRows(p, 0);
            List<StallFee> fees = Fees(p.Shop).Where(f => p.In(f.time)).ToList();
            List<StallMantissa> stallMantissa = Mantissas(p.Shop).Where(m => m.supplierId == 0 && p.In(m.time)).ToList();
            List<StallCash> cash = Cash(p.Shop).Where(c => p.In(c.time)).ToList();
            List<StallOrder> orders = CustomerOrdersOf(p.Shop);

            JObject summation = new JObject();
            summation["supplierList"] = new JArray(sums.Select(SupplierEntry));
            summation["totalNumber"] = Money(sums.Sum(x => x.totalNumber));
            summation["totalMoney"] = Money(sums.Sum(x => x.totalMoney));
            summation["outlayMoney"] = Money(sums.Sum(x => x.outlayMoney));
            summation["mantissaMoney"] = Money(sums.Sum(x => x.mantissaMoney));
            summation["commissionMoney"] = Money(sums.Sum(x => x.commission));
            summation["supplierMoney"] = Money(sums.Sum(x => x.supplierMoney));

            JObject shopInfo = new JObject();
            shopInfo["saleGoodsList"] = JArray.FromObject(goods);
            shopInfo["expenseList"] = FeeList(fees.Where(f => f.type == 1));
            shopInfo["incomeList"] = FeeList(fees.Where(f => f.type == 0));
            shopInfo["mantissaMoney"] = Money(stallMantissa.Sum(m => m.money));
            shopInfo["fareMoney"] = Money(cash.Sum(c => c.fareMoney));
            shopInfo["admissionFee"] = Money(cash.Sum(c => c.admissionFee));

            // What the customers owed at the period's start: what they owe now less what documents since added.
            float pre = Money(Data.customers.Where(c => c.shopId == p.Shop.shopId)
                .Sum(c => c.totalArrears - orders.Where(o => o.customerId == c.customerId && o.time >= p.From).Sum(o => o.change)));
            float current = Money(orders.Where(o => p.In(o.time)).Sum(o => o.change));
            JObject shopStatistics = new JObject();
            shopStatistics["investMoney"] = Money(goods.Sum(g => g.consignMoney));
            shopStatistics["creditLimit"] = Money(Data.customers.Where(c => c.shopId == p.Shop.shopId && c.customerStatus == 1).Sum(c => c.creditLimit));
            shopStatistics["preArrears"] = pre;
            shopStatistics["currentArrears"] = current;
            shopStatistics["totalArrears"] = Money(pre + current);

            JObject supplierStatistics = new JObject();
            supplierStatistics["saleMoney"] = summation["totalMoney"];
            supplierStatistics["outlayMoney"] = summation["outlayMoney"];
            supplierStatistics["mantissaMoney"] = summation["mantissaMoney"];
            supplierStatistics["commission"] = summation["commissionMoney"];
            supplierStatistics["supplierMoney"] = summation["supplierMoney"];

            JObject shopCash = new JObject();
            shopCash["receiptMoney"] = Money(cash.Sum(c => c.receiptMoney));
            shopCash["loanMoney"] = Money(cash.Sum(c => c.loanMoney));
            shopCash["outlayMoney"] = Money(fees.Where(f => f.type != 0).Sum(f => f.money));
            shopCash["fareMoney"] = shopInfo["fareMoney"];
            shopCash["admissionFee"] = shopInfo["admissionFee"];
            shopCash["dayMoney"] = DayMoney(p);

            JObject incomeAndExpenses = new JObject();
            incomeAndExpenses["incomeMoney"] = Money(fees.Where(f => f.type == 0).Sum(f => f.money));
            incomeAndExpenses["payMoney"] = Money(fees.Where(f => f.type == 1).Sum(f => f.money));
            incomeAndExpenses["mantissaMoney"] = shopInfo["mantissaMoney"];
            incomeAndExpenses["balanceMoney"] = Balance(p);
            incomeAndExpenses["totalBalanceMoney"] = Balance(UpToEnd(p));

            StallPeriod before = UpToEnd(p);
            before.To = p.From;
            float preSupplier = Money(SuppliersEarned(before) - PaidTransfers(before, 0));
            float transfers = PaidTransfers(p, 0);
            JObject shopManage = new JObject();
            shopManage["preSupplierMoney"] = preSupplier;
            shopManage["dayTransferMoney"] = transfers;
            shopManage["currentSupplierMoney"] = Money(preSupplier + sums.Sum(x => x.supplierMoney) - transfers);
            shopManage["currentShopMoney"] = Money(DayMoney(UpToEnd(p)) - PaidTransfers(UpToEnd(p), 0));

            JObject d = new JObject();
            d["supplierListSummation"] = summation;
            d["reportShopInfo"] = shopInfo;
            d["shopStatistics"] = shopStatistics;
            d["supplierStatistics"] = supplierStatistics;
            d["shopCash"] = shopCash;
            d["incomeAndExpenses"] = incomeAndExpenses;
            d["shopManage"] = shopManage;
            return d;
        }

        /// <summary>What all suppliers earned in a period.</summary>
        float SuppliersEarned(StallPeriod p)
        {
            return Money(Data.suppliers.Where(s => s.coId == p.Shop.coId).Sum(s => SupplierFigures(p, s).supplierMoney));
        }

        /// <summary>当日金额: receipts and other income less loans and fees paid.</summary>
        float DayMoney(StallPeriod p)
        {
            List<StallCash> cash = Cash(p.Shop).Where(c => p.In(c.time)).ToList();
            List<StallFee> fees = Fees(p.Shop).Where(f => p.In(f.time)).ToList();
            return Money(cash.Sum(c => c.receiptMoney - c.loanMoney) + fees.Sum(f => f.type == 0 ? f.money : -f.money));
        }

        /// <summary>结余: commission, pack and weighing money and other income, less the stall's own
        /// fees and the 尾数 it bears.</summary>
        float Balance(StallPeriod p)
        {
            List<StallGoods> goods = GoodsRows(p, 0);
            List<StallFee> fees = Fees(p.Shop).Where(f => p.In(f.time)).ToList();
            float mantissa = Mantissas(p.Shop).Where(m => m.supplierId == 0 && p.In(m.time)).Sum(m => m.money);
            return Money(goods.Sum(g => g.commission + g.packMoney + g.weightMoney)
                + fees.Where(f => f.type == 0).Sum(f => f.money) - fees.Where(f => f.type == 1).Sum(f => f.money) - mantissa);
        }

        /// <summary>One supplier's report: goods, 尾数 per customer, fees and the four balances.</summary>
        Reply SupplierReport(StallPeriod p)
        {
            StallSupplier x = SupplierFigures(p, p.Supplier);
            StallSupplier all = SupplierFigures(UpToEnd(p), p.Supplier);
            JObject d = new JObject();
            d["saleGoodsList"] = JArray.FromObject(x.Rows);
            d["mantissaMoneyList"] = new JArray(x.Mantissas.GroupBy(m => m.customerId).Select(g => new JObject
            {
                { "customerName", CustomerName(g.Key) },
                { "mantissaMoney", Money(g.Sum(m => m.money)) }
            }));
            d["expenseList"] = FeeList(x.Fees);
            d["currentSupplierMoney"] = x.supplierMoney;
            d["totalSupplierMoney"] = all.supplierMoney;
            d["transferMoney"] = PaidTransfers(p, p.Supplier.supplierId);
            d["supplierMoney"] = Money(all.supplierMoney - PaidTransfers(UpToEnd(p), p.Supplier.supplierId));
            return Ok(d);
        }

        string CustomerName(int customerId)
        {
            Customer c = Data.Customer(customerId);
            return c == null ? "" : c.customerName;
        }

        /// <summary>对账单: one line per day with sales or fees; 均价 is shown when the supplier sold
        /// a single goods, the only case where an average price means something.</summary>
        Reply SupplierStatement(StallPeriod p)
        {
            StallSupplier x = SupplierFigures(p, p.Supplier);
            JArray list = new JArray();
            for (DateTime day = p.Begin; day <= p.End; day = day.AddDays(1))
            {
                StallPeriod one = new StallPeriod { Shop = p.Shop, Supplier = p.Supplier, Begin = day, End = day, From = ToUnix(day), To = ToUnix(day.AddDays(1)) };
                StallSupplier y = SupplierFigures(one, p.Supplier);
                if (y.totalNumber == 0 && y.outlayMoney == 0 && y.mantissaMoney == 0)
                {
                    continue;
                }
                JObject o = new JObject();
                o["statementDate"] = day.ToString("yyyy-MM-dd");
                o["saleNumber"] = y.totalNumber;
                o["saleMoney"] = y.totalMoney;
                o["outlayMoney"] = y.outlayMoney;
                o["commission"] = y.commission;
                o["supplierMoney"] = y.supplierMoney;
                o["averageMoney"] = y.totalNumber > 0 ? Money(y.totalMoney / y.totalNumber) : 0;
                list.Add(o);
            }
            JObject d = new JObject();
            d["supplierName"] = p.Supplier.supplierName;
            d["supplierMoney"] = x.supplierMoney;
            d["saleNumber"] = x.totalNumber;
            d["saleMoney"] = x.totalMoney;
            d["outlayMoney"] = x.outlayMoney;
            d["commission"] = x.commission;
            d["isAverage"] = x.Rows.Count(g => g.saleNumber > 0) == 1 ? 1 : 0;
            d["averageMoney"] = x.totalNumber > 0 ? Money(x.totalMoney / x.totalNumber) : 0;
            d["list"] = list;
            return Ok(d);
        }

        /// <summary>结账单: the supplier's goods with their totals and the fees charged to them.</summary>
        Reply SupplierBill(StallPeriod p)
        {
            return Ok(SupplierBillData(SupplierFigures(p, p.Supplier)));
        }

        static JObject SupplierBillData(StallSupplier x)
        {
            JObject sale = new JObject();
            sale["consignMoney"] = Money(x.Rows.Sum(g => g.consignMoney));
            sale["consignNumber"] = Money(x.Rows.Sum(g => g.consignNumber));
            // Per weight when every goods sold went by weight (as each row's price is), else per piece.
            float weight = x.Rows.Sum(g => g.saleWeight);
            float qty = weight > 0 && x.Rows.All(g => g.saleNumber == 0 || g.saleWeight > 0) ? weight : x.totalNumber;
            sale["goodsPrice"] = qty > 0 ? Money(x.totalMoney / qty) : 0;
            sale["numberDiff"] = Money(x.Rows.Sum(g => g.numberDiff));
            sale["packMoney"] = Money(x.Rows.Sum(g => g.packMoney));
            sale["lossNumber"] = Money(x.Rows.Sum(g => g.lossNumber));
            sale["preStockNumber"] = Money(x.Rows.Sum(g => g.preStockNumber));
            sale["saleNumber"] = x.totalNumber;
            sale["saleWeight"] = Money(x.Rows.Sum(g => g.saleWeight));
            sale["stockNumber"] = Money(x.Rows.Sum(g => g.stockNumber));
            sale["weightMoney"] = Money(x.Rows.Sum(g => g.weightMoney));
            sale["goodsList"] = JArray.FromObject(x.Rows);
            JObject outlay = new JObject();
            outlay["outlayList"] = FeeList(x.Fees);
            outlay["outlayMoney"] = x.outlayMoney;
            JObject d = new JObject();
            d["supplierName"] = x.Supplier.supplierName;
            d["supplierMoney"] = x.supplierMoney;
            d["totalMoney"] = x.totalMoney;
            d["commission"] = x.commission;
            d["mantissaMoney"] = x.mantissaMoney;
            d["outlayMoney"] = x.outlayMoney;
            d["saleSummation"] = sale;
            d["outlaySummation"] = outlay;
            return d;
        }

        // ---- the customers' account history ----

        /// <summary>The shop's sales, loans and repayments of the period, newest first, by orderType
        /// (-1 or absent: all) and keywords (customer name or document number).</summary>
        List<JObject> CustomerOrders(StallPeriod p, Request r)
        {
            int type = r.Int("orderType", -1);
            string key = r.Str("keywords");
            return CustomerOrdersOf(p.Shop).Where(o => p.In(o.time) && (type < 0 || o.orderType == type)
                    && (Like(o.customerName, key) || Like(o.orderSn, key)))
                .OrderByDescending(o => o.time).ThenByDescending(o => o.orderSn)
                .Select(o => new JObject
                {
                    { "orderSn", o.orderSn }, { "customerId", o.customerId }, { "customerName", o.customerName },
                    { "orderType", o.orderType }, { "shopPreArrears", o.preArrears }, { "shopCurrentArrears", o.change },
                    { "shopTotalArrears", Money(o.preArrears + o.change) }, { "receiptMoney", o.receiptMoney },
                    { "operatorName", o.operatorName }, { "createTime", o.time }
                }).ToList();
        }

        // ---- Excel files (CSV text) ----

        static readonly string[] GoodsHeads = { "供应商", "商品名称", "件数", "重量", "均价", "包装", "过磅", "合计", "服务费", "实存", "前存", "进货", "销售", "报损", "库存", "货差" };

        static IEnumerable<object> GoodsCells(StallGoods g)
        {
            return new object[] { g.supplierName, g.goodsName, g.saleNumber, g.saleWeight, g.goodsPrice, g.packMoney, g.weightMoney, g.totalMoney,
                g.commission, g.supplierMoney, g.preStockNumber, g.consignNumber, g.saleNumber, g.lossNumber, g.stockNumber, g.numberDiff };
        }

        Reply DayReportExcel(StallPeriod p)
        {
            JObject d = DayReportData(p);
            CsvFile csv = new CsvFile();
            csv.Line(p.Shop.shopName + "日报表", p.Begin.ToString("yyyy-MM-dd") + " 至 " + p.End.ToString("yyyy-MM-dd"));
            csv.Line("供应商", "件数", "销售金额", "费用", "尾数", "服务费", "实存");
            foreach (JObject s in d["supplierListSummation"]["supplierList"])
            {
                csv.Line(s["supplierName"], s["totalNumber"], s["totalMoney"], s["outlayMoney"], s["mantissaMoney"], s["commission"], s["supplierMoney"]);
            }
            csv.Line();
            csv.Line(GoodsHeads);
            foreach (StallGoods g in GoodsRows(p, 0))
            {
                csv.Line(GoodsCells(g).ToArray());
            }
            foreach (string list in new[] { "incomeList", "expenseList" })
            {
                csv.Line();
                csv.Line(list == "incomeList" ? "收入" : "支出", "金额");
                foreach (JObject f in d["reportShopInfo"][list])
                {
                    csv.Line(f["expenseName"], f["outlayMoney"]);
                }
            }
            csv.Line();
            foreach (string box in new[] { "shopStatistics", "supplierStatistics", "shopCash", "incomeAndExpenses", "shopManage" })
            {
                foreach (JProperty v in ((JObject)d[box]).Properties())
                {
                    csv.Line(box + "." + v.Name, v.Value);
                }
            }
            return csv.File(p.Begin.ToString("yyyyMMdd") + "-" + p.End.ToString("yyyyMMdd") + "日报表.xls");
        }

        Reply SupplierBillExcel(StallPeriod p)
        {
            StallSupplier x = SupplierFigures(p, p.Supplier);
            CsvFile csv = new CsvFile();
            csv.Line(x.Supplier.supplierName + "结账单", p.Begin.ToString("yyyy-MM-dd") + " 至 " + p.End.ToString("yyyy-MM-dd"));
            csv.Line(GoodsHeads);
            foreach (StallGoods g in x.Rows)
            {
                csv.Line(GoodsCells(g).ToArray());
            }
            csv.Line("合计", "", x.totalNumber, "", "", "", "", x.totalMoney, x.commission);
            csv.Line();
            csv.Line("费用名称", "金额");
            foreach (JObject f in FeeList(x.Fees))
            {
                csv.Line(f["expenseName"], f["outlayMoney"]);
            }
            csv.Line("销售金额", x.totalMoney);
            csv.Line("费用", x.outlayMoney);
            csv.Line("尾数", x.mantissaMoney);
            csv.Line("服务费", x.commission);
            csv.Line("实存", x.supplierMoney);
            return csv.File(p.Begin.ToString("yyyyMMdd") + "-" + p.End.ToString("yyyyMMdd") + "结账单.xls");
        }

        Reply SupplierReportExcel(StallPeriod p)
        {
            JObject d = (JObject)SupplierReport(p).Data;
            CsvFile csv = new CsvFile();
            csv.Line(p.Supplier.supplierName + "财务", p.Begin.ToString("yyyy-MM-dd") + " 至 " + p.End.ToString("yyyy-MM-dd"));
            csv.Line(GoodsHeads);
            foreach (StallGoods g in SupplierFigures(p, p.Supplier).Rows)
            {
                csv.Line(GoodsCells(g).ToArray());
            }
            csv.Line();
            csv.Line("客户名称", "尾数");
            foreach (JObject m in d["mantissaMoneyList"])
            {
                csv.Line(m["customerName"], m["mantissaMoney"]);
            }
            csv.Line();
            csv.Line("费用名称", "金额");
            foreach (JObject f in d["expenseList"])
            {
                csv.Line(f["expenseName"], f["outlayMoney"]);
            }
            csv.Line();
            csv.Line("当前实存", d["currentSupplierMoney"]);
            csv.Line("累计实存", d["totalSupplierMoney"]);
            csv.Line("今日转账", d["transferMoney"]);
            csv.Line("实存结余", d["supplierMoney"]);
            return csv.File(p.Begin.ToString("yyyyMMdd") + "-" + p.End.ToString("yyyyMMdd") + "财务.xls");
        }

        Reply CustomerOrdersExcel(StallPeriod p, Request r)
        {
            string[] types = { "销售单", "借款单", "还款单" };
            CsvFile csv = new CsvFile();
            csv.Line("单号", "客户名称", "单据类别", "前欠金额", "本欠金额", "实收金额", "总欠金额", "开单人", "时间");
            foreach (JObject o in CustomerOrders(p, r))
            {
                csv.Line(o["orderSn"], o["customerName"], types[(int)o["orderType"]], o["shopPreArrears"], o["shopCurrentArrears"],
                    o["receiptMoney"], o["shopTotalArrears"], o["operatorName"],
                    Day((long)o["createTime"]).ToString("yyyy-MM-dd HH:mm:ss"));
            }
            return csv.File("客户单.xls");
        }

        /// <summary>CSV text standing in for an Excel file (UTF-8 with a byte order mark).</summary>
        class CsvFile
        {
            readonly StringBuilder text = new StringBuilder();

            public void Line(params object[] cells)
            {
                text.AppendLine(string.Join(",", cells.Select(c => Cell(c))));
            }

            static string Cell(object c)
            {
                string s = Convert.ToString(c is JValue ? ((JValue)c).Value : c, CultureInfo.InvariantCulture) ?? "";
                return s.IndexOfAny(new[] { ',', '"', '\n' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
            }

            public Reply File(string name)
            {
                return FileReply(new UTF8Encoding(true).GetPreamble().Concat(Encoding.UTF8.GetBytes(text.ToString())).ToArray(),
                    "application/vnd.ms-excel", name);
            }
        }
    }
}

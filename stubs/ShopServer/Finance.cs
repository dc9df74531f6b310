// Stand-in for the shop's web backend: fee categories, income and fee entries (outlays), supplier
// transfer applications and the customers' arrears print.
// Lists filter by what the client sends; a status of -1 or none means all; "start" is an offset.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace ShopServer
{
    /// <summary>An income or fee entry against a fee category (outlayStatus 1 valid, 0 voided).</summary>
    public class Outlay
    {
        public int outlayId { get; set; }
        public string outlaySn { get; set; }
        public int shopId { get; set; }
        public int expenseId { get; set; }
        public string expenseName { get; set; }
        public int expenseType { get; set; }
        public string @operator { get; set; }
        public int supplierId { get; set; }
        public string supplierName { get; set; }
        public float outlayMoney { get; set; }
        public string remark { get; set; }
        public int outlayStatus { get; set; }
        public long createTime { get; set; }
    }

    /// <summary>A supplier transfer application: transferStatus 0 voided, 1 approved, 2 waiting, 3 refused.
    /// supplierMoney is what the stall held for the supplier when it was applied for.</summary>
    public class Transfer
    {
        public string transferSn { get; set; }
        public int coId { get; set; }
        public int shopId { get; set; }
        public int supplierId { get; set; }
        public string supplierName { get; set; }
        public int paymentType { get; set; }
        public int paymentTime { get; set; }
        public float supplierMoney { get; set; }
        public float applyMoney { get; set; }
        public float transferMoney { get; set; }
        public float supplierBalance { get; set; }
        /// <summary>1 cash, 2 WeChat, 3 Alipay, 4 bank; 0 until it is paid.</summary>
        public int transferType { get; set; }
        public int transferStatus { get; set; }
        public string statementDate { get; set; }
        public string transferDate { get; set; }
        public string remark { get; set; }
        public List<string> imgList { get; set; }
        public long createTime { get; set; }
    }

    /// <summary>One change to a customer's arrears: what a document added, and what was received or written off.</summary>
    public class ArrearsMove
    {
        public int customerId;
        public long time;
        public float arrears;
        public float receipt;
        public float mantissa;
    }

    public partial class Store
    {
        public List<Outlay> outlays = new List<Outlay>();
        public List<Transfer> transfers = new List<Transfer>();
    }

    public partial class Server
    {
        /// <summary>The documents that move customers' arrears (sales, loans, repayments) are kept by other
        /// areas; each adds a source here. Customer.totalArrears is the balance now; the print works the
        /// balance at a period's start and end back from it with these moves.</summary>
        public readonly List<Func<IEnumerable<ArrearsMove>>> ArrearsSources = new List<Func<IEnumerable<ArrearsMove>>>();

        /// <summary>Money the supplier's goods brought in, from the other areas' documents (sales);
        /// each adds a source here: (supplierId) to the amount.</summary>
        public readonly List<Func<int, float>> SupplierIncomeSources = new List<Func<int, float>>();

        void AddFinance()
        {
            Add("/api/shopFinance/listShopExpenseByKeywords", r => Ok(Data.expenses.Where(x => IdOk(r, "shopId", x.shopId)
                && (Like(x.expenseName, r.Str("keywords")) || Like(x.expenseSn, r.Str("keywords")))
                && StatusOk(r, "expenseStatus", x.expenseStatus)).ToList()));
            Add("/api/shopFinance/listShopExpense", r => Ok(Data.expenses.Where(x => IdOk(r, "shopId", x.shopId)
                && Like(x.expenseName, r.Str("expenseName")) && Like(x.expenseSn, r.Str("expenseSn"))
                && StatusOk(r, "expenseType", x.expenseType) && StatusOk(r, "expenseStatus", x.expenseStatus)).ToList()));
            Add("/api/shopFinance/saveShopExpense", SaveExpense);
            Add("/api/shopFinance/updateShopExpense", UpdateExpense);

            // The client posts new entries to /app/...; the /api/ path is the same service.
            Add("/app/shopFinance/saveShopOutlay", SaveOutlay);
            Add("/api/shopFinance/saveShopOutlay", SaveOutlay);
            Add("/api/shopFinance/listShopOutlay", r => Ok(Page(r, Outlays(r), 20)));
            Add("/api/shopFinance/getShopOutlayExcel", OutlayExcel);
            Add("/api/shopFinance/getShopOutlay", r =>
            {
                Outlay o = Data.outlays.FirstOrDefault(x => x.outlaySn == r.Str("outlaySn"));
                return o == null ? Fail("单据不存在") : Ok(o);
            });
            Add("/api/shopFinance/deleteShopOutlay", DeleteOutlay);

            Add("/api/shopFinance/saveSupplierTransfer", SaveTransfer);
            Add("/api/shopFinance/listSupplierTransfer", r => Ok(Page(r, Transfers(r), 20)));
            Add("/api/shopFinance/getSupplierTransferSummation", TransferSummation);
            Add("/api/shopFinance/getSupplierTransfer", r =>
            {
                Transfer t = Data.transfers.FirstOrDefault(x => x.transferSn == r.Str("transferSn"));
                return t == null ? Fail("转账申请不存在") : Ok(t);
            });
            Add("/api/shopFinance/deleteSupplierTransfer", DeleteTransfer);

            Add("/api/shopFinance/getCustomerArrearsPrint", ArrearsPrint);
        }

        // ---- fee categories ----

        /// <summary>shopId, expenseType (0 income, 1 shop fee, 2 supplier fee), expenseName.</summary>
        Reply SaveExpense(Request r)
        {
            int type = r.Int("expenseType", -1);
            string name = r.Str("expenseName");
            if (Data.Shop(r.Int("shopId")) == null)
            {
                return Fail("档口不存在");
            }
            if (type < 0 || type > 2)
            {
                return Fail("请选择费用类别");
            }
            if (name == "")
            {
                return Fail("请输入费用名称");
            }
            if (Data.expenses.Any(x => x.shopId == r.Int("shopId") && x.expenseType == type && x.expenseName == name))
            {
                return Fail("费用名称已存在");
            }
            Expense e = new Expense();
            e.expenseId = Store.NextId(Data.expenses.Select(x => x.expenseId));
            e.shopId = r.Int("shopId");
            e.expenseSn = "F" + e.expenseId.ToString("000");
            e.expenseName = name;
            e.expenseType = type;
            e.expenseStatus = 1;
            Data.expenses.Add(e);
            return Ok(e);
        }

        /// <summary>shopId, expenseId, expenseName, expenseStatus (0/1; -1 leaves it).</summary>
        Reply UpdateExpense(Request r)
        {
            Expense e = Data.expenses.FirstOrDefault(x => x.expenseId == r.Int("expenseId") && x.shopId == r.Int("shopId"));
            string name = r.Str("expenseName");
            int status = r.Int("expenseStatus", -1);
            if (e == null)
            {
                return Fail("费用类别不存在");
            }
            if (name == "")
            {
                return Fail("请输入费用名称");
            }
            e.expenseName = name;
            if (status == 0 || status == 1)
            {
                e.expenseStatus = status;
            }
            return Ok(e);
        }

        // ---- income and fee entries ----

        /// <summary>shopId, expenseId, operator (income/shop fee) or supplierId (supplier fee), outlayMoney (text), remark.</summary>
        Reply SaveOutlay(Request r)
        {
            Expense e = Data.expenses.FirstOrDefault(x => x.expenseId == r.Int("expenseId") && x.shopId == r.Int("shopId"));
            Supplier s = Data.Supplier(r.Int("supplierId"));
            float money = r.Float("outlayMoney");
            if (e == null)
            {
                return Fail("费用类别不存在");
            }
            if (e.expenseType == 2 && s == null)
            {
                return Fail("请选择供应商");
            }
            if (money == 0)
            {
                return Fail("金额不能为零");
            }
            Outlay o = new Outlay();
            o.outlayId = Store.NextId(Data.outlays.Select(x => x.outlayId));
            o.outlaySn = "SZ" + DateTime.Now.ToString("yyyyMMdd") + o.outlayId.ToString("0000");
            o.shopId = e.shopId;
            o.expenseId = e.expenseId;
            o.expenseName = e.expenseName;
            o.expenseType = e.expenseType;
            o.@operator = r.Str("operator");
            o.supplierId = s == null ? 0 : s.supplierId;
            o.supplierName = s == null ? "" : s.supplierName;
            o.outlayMoney = money;
            o.remark = r.Str("remark");
            o.outlayStatus = 1;
            o.createTime = Now();
            Data.outlays.Add(o);
            JObject d = new JObject();
            d["outlaySn"] = o.outlaySn;
            return Ok(d);
        }

        /// <summary>The shop's valid entries in timeBegin..timeEnd (yyyyMMdd) of expenseType (-1 all), newest first.</summary>
        List<Outlay> Outlays(Request r)
        {
            return Data.outlays.Where(o => o.outlayStatus == 1 && IdOk(r, "shopId", o.shopId)
                && StatusOk(r, "expenseType", o.expenseType) && InPeriod(r, o.createTime))
                .OrderByDescending(o => o.createTime).ThenByDescending(o => o.outlayId).ToList();
        }

        Reply OutlayExcel(Request r)
        {
            StringBuilder csv = new StringBuilder("单号,项目内容,单据类别,经手人/供应商,金额,备注,日期\r\n");
            foreach (Outlay o in Outlays(r))
            {
                csv.Append(string.Join(",", o.outlaySn, Csv(o.expenseName), new[] { "收入", "档口费用", "供应商费用" }[o.expenseType],
                    Csv(o.expenseType == 2 ? o.supplierName : o.@operator), o.outlayMoney, Csv(o.remark), Day(o.createTime).ToString("yyyy-MM-dd HH:mm:ss")) + "\r\n");
            }
            return FileReply(Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes(csv.ToString())).ToArray(), "application/vnd.ms-excel", "收支管理.xls");
        }

        /// <summary>outlaySn: the entry is voided.</summary>
        Reply DeleteOutlay(Request r)
        {
            Outlay o = Data.outlays.FirstOrDefault(x => x.outlaySn == r.Str("outlaySn"));
            if (o == null)
            {
                return Fail("单据不存在");
            }
            if (o.outlayStatus == 0)
            {
                return Fail("单据已作废");
            }
            o.outlayStatus = 0;
            return Ok();
        }

        // ---- supplier transfers ----

        /// <summary>What the stall holds for the supplier now: what the supplier's goods brought in, less the
        /// supplier fees booked to it and the money transferred to it.</summary>
        float SupplierMoney(int supplierId)
        {
            return SupplierIncomeSources.Sum(f => f(supplierId))
                - Data.outlays.Where(o => o.outlayStatus == 1 && o.expenseType == 2 && o.supplierId == supplierId).Sum(o => o.outlayMoney)
                - Data.transfers.Where(t => t.transferStatus == 1 && t.supplierId == supplierId).Sum(t => t.transferMoney);
        }

        /// <summary>The supplier's next payment day: weekly on weekday paymentTime (1 Monday .. 7 Sunday), or monthly on day paymentTime.</summary>
        static string PaymentDay(Supplier s)
        {
            DateTime d = DateTime.Today;
            for (int i = 0; i < 62; i++, d = d.AddDays(1))
            {
                if (s.paymentType == 0 ? ((int)d.DayOfWeek + 6) % 7 + 1 == s.paymentTime : d.Day == s.paymentTime)
                {
                    break;
                }
            }
            return d.ToString("yyyy-MM-dd");
        }

        /// <summary>shopId, supplierId, applyMoney (text), remark, imgList (comma-separated URLs). The application waits for review.</summary>
        Reply SaveTransfer(Request r)
        {
            Shop shop = Data.Shop(r.Int("shopId"));
            Supplier s = Data.Supplier(r.Int("supplierId"));
            float money = r.Float("applyMoney");
            if (shop == null)
            {
                return Fail("档口不存在");
            }
            if (s == null)
            {
                return Fail("请选择供应商");
            }
            if (money <= 0)
            {
                return Fail("请填写金额");
            }
            Transfer t = new Transfer();
            t.transferSn = "ZZ" + DateTime.Now.ToString("yyyyMMdd") + (Data.transfers.Count + 1).ToString("0000");
            t.coId = shop.coId;
            t.shopId = shop.shopId;
            t.supplierId = s.supplierId;
            t.supplierName = s.supplierName;
            t.paymentType = s.paymentType;
            t.paymentTime = s.paymentTime;
            t.supplierMoney = SupplierMoney(s.supplierId);
            t.applyMoney = money;
            t.supplierBalance = t.supplierMoney;
            t.transferStatus = 2;
            t.statementDate = PaymentDay(s);
            t.transferDate = DateTime.Now.ToString("yyyy-MM-dd");
            t.remark = r.Str("remark");
            t.imgList = r.Str("imgList").Split(',').Select(x => x.Trim()).Where(x => x != "").ToList();
            t.createTime = Now();
            Data.transfers.Add(t);
            return Ok();
        }

        /// <summary>The shop's applications in timeBegin..timeEnd of transferStatus (-1 all) and supplierId (optional), newest first.</summary>
        List<Transfer> Transfers(Request r)
        {
            return Data.transfers.Where(t => IdOk(r, "shopId", t.shopId) && IdOk(r, "supplierId", t.supplierId)
                && StatusOk(r, "transferStatus", t.transferStatus) && InPeriod(r, t.createTime))
                .OrderByDescending(t => t.createTime).ToList();
        }

        /// <summary>One summary row per supplier of the listed applications (or the chosen supplier), and the totals of those not voided.</summary>
        Reply TransferSummation(Request r)
        {
            List<Transfer> rows = Transfers(r);
            List<int> ids = rows.Select(t => t.supplierId).ToList();
            if (r.Int("supplierId") > 0)
            {
                ids.Add(r.Int("supplierId"));
            }
            JArray list = new JArray();
            float held = 0;
            foreach (Supplier s in ids.Distinct().Select(Data.Supplier).Where(s => s != null))
            {
                JObject o = new JObject();
                o["supplierId"] = s.supplierId;
                o["supplierName"] = s.supplierName;
                o["paymentType"] = s.paymentType;
                o["paymentTime"] = s.paymentTime;
                o["supplierMoney"] = SupplierMoney(s.supplierId);
                o["transferDate"] = PaymentDay(s);
                held += SupplierMoney(s.supplierId);
                list.Add(o);
            }
            JObject d = new JObject();
            List<Transfer> valid = rows.Where(t => t.transferStatus != 0).ToList();
            d["supplierMoney"] = held;
            d["applyMoney"] = valid.Sum(t => t.applyMoney);
            d["transferMoney"] = valid.Sum(t => t.transferMoney);
            d["balanceMoney"] = held - valid.Sum(t => t.transferMoney);
            d["transferList"] = list;
            return Ok(d);
        }

        /// <summary>transferSn: an application not yet paid is voided.</summary>
        Reply DeleteTransfer(Request r)
        {
            Transfer t = Data.transfers.FirstOrDefault(x => x.transferSn == r.Str("transferSn"));
            if (t == null)
            {
                return Fail("转账申请不存在");
            }
            if (t.transferStatus == 1)
            {
                return Fail("已转账的申请不能删除");
            }
            if (t.transferStatus == 0)
            {
                return Fail("申请已作废");
            }
            t.transferStatus = 0;
            return Ok();
        }

        // ---- customers' arrears ----

        /// <summary>shopId, timeBegin, timeEnd (yyyyMMdd), keywords: per customer of the shop who owes at the
        /// period's end or whose arrears moved in it, the arrears before, added in and at the end of the period,
        /// what was received and written off, the number of documents that added arrears and their first and last time.</summary>
        Reply ArrearsPrint(Request r)
        {
            DateTime? b = r.Day("timeBegin"), e = r.Day("timeEnd");
            long begin = b == null ? long.MinValue : ToUnix(b.Value);
            long end = e == null ? long.MaxValue : ToUnix(e.Value.AddDays(1)) - 1;
            List<ArrearsMove> moves = ArrearsSources.SelectMany(f => f()).ToList();
            string kw = r.Str("keywords");
            JArray list = new JArray();
            foreach (Customer c in Data.customers.Where(x => IdOk(r, "shopId", x.shopId)
                && (Like(x.customerName, kw) || Like(x.customerSn, kw) || Like(x.contactsName, kw))))
            {
                List<ArrearsMove> mine = moves.Where(m => m.customerId == c.customerId).ToList();
                List<ArrearsMove> inPeriod = mine.Where(m => m.time >= begin && m.time <= end).ToList();
                float atEnd = c.totalArrears - mine.Where(m => m.time > end).Sum(m => m.arrears - m.receipt - m.mantissa);
                float before = atEnd - inPeriod.Sum(m => m.arrears - m.receipt - m.mantissa);
                if (atEnd == 0 && inPeriod.Count == 0)
                {
                    continue;
                }
                List<ArrearsMove> owed = inPeriod.Where(m => m.arrears > 0).OrderBy(m => m.time).ToList();
                JObject o = new JObject();
                o["coId"] = c.coId;
                o["shopId"] = c.shopId;
                o["customerId"] = c.customerId;
                o["customerName"] = c.customerName;
                o["preArrears"] = before;
                o["currentArrears"] = inPeriod.Sum(m => m.arrears);
                o["totalArrears"] = atEnd;
                o["mantissaMoney"] = inPeriod.Sum(m => m.mantissa);
                o["receiptMoney"] = inPeriod.Sum(m => m.receipt);
                o["arrearsNumber"] = owed.Count;
                o["arrearsBeginTime"] = owed.Count == 0 ? "" : Day(owed[0].time).ToString("yyyy-MM-dd HH:mm");
                o["arrearsEndTime"] = owed.Count == 0 ? "" : Day(owed[owed.Count - 1].time).ToString("yyyy-MM-dd HH:mm");
                list.Add(o);
            }
            JObject d = new JObject();
            d["list"] = list;
            return Ok(d);
        }

        // ---- helpers ----

        /// <summary>True when the time (client seconds) lies in timeBegin..timeEnd (yyyyMMdd, whole days); an absent bound is open.</summary>
        static bool InPeriod(Request r, long time)
        {
            DateTime? b = r.Day("timeBegin"), e = r.Day("timeEnd");
            return (b == null || time >= ToUnix(b.Value)) && (e == null || time < ToUnix(e.Value.AddDays(1)));
        }

        /// <summary>Client seconds back to the wall-clock time.</summary>
        static DateTime Day(long time)
        {
            return new DateTime(1970, 1, 1, 8, 0, 0).AddSeconds(time);
        }

        static string Csv(string s)
        {
            s = s ?? "";
            return s.IndexOfAny(new[] { ',', '"', '\n' }) < 0 ? s : "\"" + s.Replace("\"", "\"\"") + "\"";
        }
    }
}

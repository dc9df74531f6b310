// Stand-in for the shop's web backend: customer loans (借款单) and repayments (还款单), which move the
// customer's totalArrears, and the shop's goods-loss (报损单) and stock-take (盘点单) bills.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ShopServer
{
    /// <summary>A cash loan to a customer. Status 1 valid, 0 voided.</summary>
    public class Loan
    {
        public string loanSn { get; set; }
        public int shopId { get; set; }
        public int customerId { get; set; }
        public string customerName { get; set; }
        public string borrower { get; set; }
        public string tel { get; set; }
        public string identityNumber { get; set; }
        public float loanAmount { get; set; }
        public string remark { get; set; }
        public float shopPreArrears { get; set; }
        public float shopTotalArrears { get; set; }
        public long createTime { get; set; }
        public long repayTime { get; set; }
        public string operatorName { get; set; }
        public int loanStatus { get; set; }
    }

    /// <summary>A customer's repayment; mantissaMoney is written off and borne by the supplier
    /// mantissaSupplierId ("0" the stall). Status 1 valid, 0 voided.</summary>
    public class Repay
    {
        public string repaySn { get; set; }
        public int coId { get; set; }
        public int shopId { get; set; }
        public int customerId { get; set; }
        public string customerName { get; set; }
        public float shopPreArrears { get; set; }
        public float shopArrears { get; set; }
        public float wx { get; set; }
        public float zfb { get; set; }
        public float cash { get; set; }
        public float receiptMoney { get; set; }
        public float mantissaMoney { get; set; }
        public string mantissaSupplierId { get; set; }
        public string supplierName { get; set; }
        public int repayStatus { get; set; }
        public string remark { get; set; }
        public long createTime { get; set; }
        public string operatorName { get; set; }
    }

    /// <summary>One line of a loss or stock-take bill.</summary>
    public class BillLine
    {
        public int goodsId { get; set; }
        public string goodsName { get; set; }
        public float goodsNumber { get; set; }
        public float goodsWeight { get; set; }
        public float goodsPrice { get; set; }
        public int unit { get; set; }
        public string orgin { get; set; }
        public int cityId { get; set; }
        public int supplierId { get; set; }
    }

    public class Loss
    {
        public string lossSn { get; set; }
        public int shopId { get; set; }
        public string remark { get; set; }
        public long createTime { get; set; }
        public string operatorName { get; set; }
        public List<BillLine> goodsList { get; set; }
    }

    public class Inventory
    {
        public string inventorySn { get; set; }
        public int shopId { get; set; }
        public int supplierId { get; set; }
        public string supplierName { get; set; }
        public long createTime { get; set; }
        public string operatorName { get; set; }
        public List<BillLine> goodsList { get; set; }
    }

    public partial class Store
    {
        public List<Loan> loans = new List<Loan>();
        public List<Repay> repays = new List<Repay>();
        public List<Loss> losses = new List<Loss>();
        public List<Inventory> inventories = new List<Inventory>();
    }

    public partial class Server
    {
        void AddBills()
        {
            ArrearsSources.Add(() => Data.loans.Where(l => l.loanStatus == 1).Select(l => new ArrearsMove { customerId = l.customerId, time = l.createTime, arrears = l.loanAmount }));
            ArrearsSources.Add(() => Data.repays.Where(p => p.repayStatus == 1).Select(p => new ArrearsMove { customerId = p.customerId, time = p.createTime, receipt = p.receiptMoney, mantissa = p.mantissaMoney }));
            Add("/api/shopFinance/saveLoan", SaveLoan);
            Add("/api/shopFinance/getLoan", GetLoan);
            Add("/api/shopFinance/saveCustomerRepay", SaveRepay);
            Add("/api/shopFinance/getRepay", GetRepay);
            Add("/api/shop/saveLoss", SaveLoss);
            Add("/api/shop/saveInventory", SaveInventory);
        }

        /// <summary>customerId, shopId, borrower, tel, identityNumber, loanAmount, remark, repayTime (s).
        /// The loan adds to the customer's arrears.</summary>
        Reply SaveLoan(Request r)
        {
            Customer c = Data.Customer(r.Int("customerId"));
            float amount = r.Float("loanAmount");
            if (c == null)
            {
                return Fail("请选择客户");
            }
            if (amount <= 0)
            {
                return Fail("借款金额需大于0");
            }
            Loan l = new Loan();
            l.loanSn = Sn("JK", Data.loans.Count);
            l.shopId = r.Int("shopId");
            l.customerId = c.customerId;
            l.customerName = c.customerName;
            l.borrower = r.Str("borrower");
            l.tel = r.Str("tel");
            l.identityNumber = r.Str("identityNumber");
            l.loanAmount = amount;
            l.remark = r.Str("remark");
            l.repayTime = r.Int("repayTime");
            l.createTime = Now();
            l.operatorName = OperatorName(r);
            l.loanStatus = 1;
            l.shopPreArrears = c.totalArrears;
            c.totalArrears += amount;
            l.shopTotalArrears = c.totalArrears;
            Data.loans.Add(l);
            JObject d = new JObject();
            d["loanSn"] = l.loanSn;
            return Ok(d);
        }

        /// <summary>loanSn. The callers read loanInfo.data and shopBillDocument.data beside code.</summary>
        Reply GetLoan(Request r)
        {
            Loan l = Data.loans.FirstOrDefault(x => x.loanSn == r.Str("loanSn"));
            if (l == null)
            {
                return Fail("借款单不存在");
            }
            JObject o = Top();
            o["loanInfo"] = new JObject { ["data"] = JObject.FromObject(l) };
            o["shopBillDocument"] = new JObject { ["data"] = BillDocument(l.shopId) };
            return Json(o);
        }

        /// <summary>shopId, customerId, wx, zfb, cash, mantissaMoney, mantissaSupplierId (0 the stall),
        /// remark. The money paid and the written-off mantissa come off the customer's arrears.</summary>
        Reply SaveRepay(Request r)
        {
            Customer c = Data.Customer(r.Int("customerId"));
            Shop shop = Data.Shop(r.Int("shopId"));
            int supplierId = r.Int("mantissaSupplierId");
            Supplier s = Data.Supplier(supplierId);
            Repay p = new Repay();
            p.wx = r.Float("wx");
            p.zfb = r.Float("zfb");
            p.cash = r.Float("cash");
            p.receiptMoney = p.wx + p.zfb + p.cash;
            p.mantissaMoney = r.Float("mantissaMoney");
            if (c == null)
            {
                return Fail("请选择客户");
            }
            if (p.receiptMoney + p.mantissaMoney <= 0)
            {
                return Fail("请输入还款金额");
            }
            if (supplierId != 0 && s == null)
            {
                return Fail("尾数承担的供应商不存在");
            }
            p.repaySn = Sn("HK", Data.repays.Count);
            p.coId = shop == null ? c.coId : shop.coId;
            p.shopId = r.Int("shopId");
            p.customerId = c.customerId;
            p.customerName = c.customerName;
            p.mantissaSupplierId = supplierId.ToString();
            p.supplierName = s == null ? "档口" : s.supplierName;
            p.remark = r.Str("remark");
            p.createTime = Now();
            p.operatorName = OperatorName(r);
            p.repayStatus = 1;
            p.shopPreArrears = c.totalArrears;
            c.totalArrears -= p.receiptMoney + p.mantissaMoney;
            p.shopArrears = c.totalArrears;
            Data.repays.Add(p);
            JObject d = new JObject();
            d["repaySn"] = p.repaySn;
            return Ok(d);
        }

        /// <summary>repaySn. SaleReport reads data.repayInfo and data.shopBillDocument; CustomerDetail
        /// reads repayInfo.data and shopBillDocument.data beside code: both are given.</summary>
        Reply GetRepay(Request r)
        {
            Repay p = Data.repays.FirstOrDefault(x => x.repaySn == r.Str("repaySn"));
            if (p == null)
            {
                return Fail("还款单不存在");
            }
            JObject info = JObject.FromObject(p);
            JObject doc = BillDocument(p.shopId);
            JObject o = Top();
            o["data"] = new JObject { ["repayInfo"] = info, ["shopBillDocument"] = doc };
            o["repayInfo"] = new JObject { ["data"] = info };
            o["shopBillDocument"] = new JObject { ["data"] = doc };
            return Json(o);
        }

        /// <summary>shopId, remark, goodsList (JSON: goodsId, goodsName, goodsNumber, goodsWeight, orgin,
        /// unit, supplierId, cityId).</summary>
        Reply SaveLoss(Request r)
        {
            List<BillLine> lines = Lines(r);
            string error = LinesError(lines, "请添加报损商品");
            if (error != null)
            {
                return Fail(error);
            }
            Loss l = new Loss();
            l.lossSn = Sn("BS", Data.losses.Count);
            l.shopId = r.Int("shopId");
            l.remark = r.Str("remark");
            l.createTime = Now();
            l.operatorName = OperatorName(r);
            l.goodsList = lines;
            Data.losses.Add(l);
            JObject d = new JObject();
            d["lossSn"] = l.lossSn;
            return Ok(d);
        }

        /// <summary>shopId, supplierId, goodsList (JSON: goodsId, goodsName, cityId, goodsNumber,
        /// goodsWeight, goodsPrice).</summary>
        Reply SaveInventory(Request r)
        {
            Supplier s = Data.Supplier(r.Int("supplierId"));
            List<BillLine> lines = Lines(r);
            if (s == null)
            {
                return Fail("请选择供应商");
            }
            string error = LinesError(lines, "请添加盘点商品");
            if (error != null)
            {
                return Fail(error);
            }
            Inventory v = new Inventory();
            v.inventorySn = Sn("PD", Data.inventories.Count);
            v.shopId = r.Int("shopId");
            v.supplierId = s.supplierId;
            v.supplierName = s.supplierName;
            v.createTime = Now();
            v.operatorName = OperatorName(r);
            v.goodsList = lines;
            Data.inventories.Add(v);
            JObject d = new JObject();
            d["inventorySn"] = v.inventorySn;
            return Ok(d);
        }

        /// <summary>The goodsList lines (none when absent).</summary>
        static List<BillLine> Lines(Request r)
        {
            return r.Has("goodsList")
                ? JsonConvert.DeserializeObject<List<BillLine>>(r.Str("goodsList")) ?? new List<BillLine>()
                : new List<BillLine>();
        }

        /// <summary>Why the lines cannot be stored: none, or one names goods that do not exist; null when fine.</summary>
        string LinesError(List<BillLine> lines, string none)
        {
            if (lines.Count == 0)
            {
                return none;
            }
            BillLine unknown = lines.FirstOrDefault(x => !Data.goods.Any(g => g.goodsId == x.goodsId));
            return unknown == null ? null : "商品不存在：" + unknown.goodsName;
        }

        /// <summary>The shop's bill header (WebShopBillDoc).</summary>
        JObject BillDocument(int shopId)
        {
            Shop s = Data.Shop(shopId) ?? new Shop();
            Company c = Data.Company(s.coId);
            JObject d = new JObject();
            d["shopBillDocument"] = s.documentId;
            d["shopId"] = s.shopId;
            d["coName"] = c == null ? "" : c.coName;
            d["coLogo"] = ImageUrl(s.coLogo);
            d["shopAddress"] = s.shopAddress;
            d["complaintName"] = s.complaintName;
            d["complaintTel"] = s.complaintTel;
            d["qrUrl"] = ImageUrl(s.qrUrl);
            d["qrDesc"] = s.qrDesc;
            return d;
        }

        string OperatorName(Request r)
        {
            Account a = Data.accounts.FirstOrDefault(x => x.userId == r.UserId);
            return a == null ? "" : a.userName;
        }

        /// <summary>A bill number: prefix, date and time, and the running count.</summary>
        static string Sn(string prefix, int count)
        {
            return prefix + DateTime.Now.ToString("yyyyMMddHHmmss") + (count + 1).ToString("0000");
        }

        /// <summary>A successful reply whose callers read keys beside code and msg.</summary>
        static JObject Top()
        {
            JObject o = new JObject();
            o["code"] = 10000;
            o["msg"] = "成功";
            return o;
        }

        static Reply Json(JObject o)
        {
            return FileReply(Encoding.UTF8.GetBytes(o.ToString(Formatting.None)), "application/json; charset=utf-8");
        }
    }
}

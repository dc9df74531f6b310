// Stand-in for the shop's web backend: sales and pre-sales (saveSale with type 0 or 1), read back,
// listed and deleted. A sale adds to its customer's arrears what it leaves unpaid; a pre-sale only
// waits until the sale page opens it.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ShopServer
{
    /// <summary>A goods line as saved: the rates the client sent and the amounts worked out from them.</summary>
    public class SaleGoods
    {
        public int shopId { get; set; }
        public int supplierId { get; set; }
        public string supplierName { get; set; }
        public int goodsId { get; set; }
        public string goodsName { get; set; }
        public int cityId { get; set; }
        public string cityName { get; set; }
        /// <summary>0 斤, 1 公斤 (sold by weight), 2 件, 3 袋 (sold by the piece).</summary>
        public int unit { get; set; }
        /// <summary>Tare per piece.</summary>
        public float weightReduce { get; set; }
        /// <summary>Gross (scale) weight and the vehicle's weight; goodsWeight is what is left, net.</summary>
        public float weight { get; set; }
        public float vehicleWeight { get; set; }
        public float goodsWeight { get; set; }
        public float goodsNumber { get; set; }
        public float goodsPrice { get; set; }
        /// <summary>Pack fee per piece and weigh fee (per 100 weight, or per piece) as sent.</summary>
        public float packRateOriginal { get; set; }
        public float weightRateOriginal { get; set; }
        /// <summary>The line's pack fee and weigh fee.</summary>
        public float packRate { get; set; }
        public float weightRate { get; set; }
        public float totalAmount { get; set; }
    }

    /// <summary>A sale (type 0) or a pre-sale (type 1).</summary>
    public class Sale
    {
        public int saleId { get; set; }
        public string saleSn { get; set; }
        public int type { get; set; }
        public int shopId { get; set; }
        public int customerId { get; set; }
        public string customerName { get; set; }
        public int salesmanId { get; set; }
        public string salesmanName { get; set; }
        public int operatorId { get; set; }
        public string operatorName { get; set; }
        public int admissionFee { get; set; }
        public int fareFee { get; set; }
        public int mantissaMoney { get; set; }
        public int mantissaSupplierId { get; set; }
        public int extraType { get; set; }
        public int cash { get; set; }
        public int wx { get; set; }
        public int zfb { get; set; }
        public float totalNumber { get; set; }
        public float totalWeight { get; set; }
        /// <summary>What the sale leaves to pay: totalAmount less the mantissa (the client's 本欠 is this less
        /// what was paid, as the checkout works it out).</summary>
        public float totalMoney { get; set; }
        /// <summary>The sale's amount (金额): the goods lines, fare and admission fees.</summary>
        public float totalAmount { get; set; }
        /// <summary>The customer's arrears before and after this sale.</summary>
        public float preArrears { get; set; }
        public float totalArrears { get; set; }
        public string remark { get; set; }
        public long createTime { get; set; }
        public List<SaleGoods> goodsList { get; set; }
    }

    public partial class Store
    {
        public List<Sale> sales = new List<Sale>();
    }

    public partial class Server
    {
        void AddSale()
        {
            ArrearsSources.Add(() => Data.sales.Where(x => x.type == 0 && !SaleVoided(x)).Select(x => new ArrearsMove { customerId = x.customerId, time = x.createTime, arrears = x.totalAmount, receipt = x.cash + x.wx + x.zfb, mantissa = x.mantissaMoney }));
            // What the supplier's goods brought in, as the stall reports count it (StallReports.cs): the
            // goods money less the commission, less the 尾数 booked to the supplier.
            SupplierIncomeSources.Add(id => Data.sales.Where(x => x.type == 0 && !SaleVoided(x)).SelectMany(x => x.goodsList).Where(g => g.supplierId == id).Sum(g => (g.totalAmount - g.packRate - g.weightRate) * (1 - CommissionRate))
                - Data.sales.Where(x => x.type == 0 && !SaleVoided(x) && x.mantissaSupplierId == id).Sum(x => x.mantissaMoney)
                - Data.repays.Where(p => p.repayStatus == 1 && p.mantissaSupplierId == id.ToString()).Sum(p => p.mantissaMoney));
            Add("/api/shop/saveSale", SaveSale);
            Add("/api/shop/getPreSale", r => SaleReply(r, 1));
            Add("/api/shop/getSale", r => SaleReply(r, 0));
            Add("/api/shop/getOrderNumberAndPreSaleOrder", PreSaleList);
            Add("/api/shop/deletePreSale", DeletePreSale);
        }

        /// <summary>The WebOrderInfo fields: type, saleSn, shopId, customerId, salesmanId, admissionFee,
        /// fareFee, mantissaMoney, mantissaSupplierId, extraType, cash, wx, zfb, and goodsList, a JSON
        /// array of WebGoodsInfo.</summary>
        Reply SaveSale(Request r)
        {
            Shop shop = Data.Shop(r.Int("shopId"));
            Customer c = Data.Customer(r.Int("customerId"));
            List<SaleGoods> lines;
            try
            {
                lines = JsonConvert.DeserializeObject<List<SaleGoods>>(r.Str("goodsList")) ?? new List<SaleGoods>();
            }
            catch (JsonException)
            {
                return Fail("商品数据格式不正确");
            }
            if (shop == null)
            {
                return Fail("档口不存在");
            }
            if (c == null)
            {
                return Fail("请选择客户");
            }
            if (lines.Count == 0)
            {
                return Fail("请添加商品");
            }
            Sale s = new Sale();
            s.saleId = Store.NextId(Data.sales.Select(x => x.saleId));
            s.saleSn = FreeSaleSn(r.Has("saleSn") ? r.Str("saleSn") : DateTime.Now.ToString("yyyyMMddHHmmss"));
            s.type = r.Int("type");
            s.shopId = shop.shopId;
            s.customerId = c.customerId;
            s.customerName = c.customerName;
            Admin man = Data.Admin(r.Int("salesmanId"));
            s.salesmanId = man == null ? 0 : man.userId;
            s.salesmanName = man == null ? "" : man.userName;
            Account op = Data.accounts.FirstOrDefault(a => a.userId == r.UserId);
            s.operatorId = r.UserId;
            s.operatorName = op == null ? "" : op.userName;
            s.admissionFee = r.Int("admissionFee");
            s.fareFee = r.Int("fareFee");
            s.mantissaMoney = r.Int("mantissaMoney");
            s.mantissaSupplierId = r.Int("mantissaSupplierId");
            s.extraType = r.Int("extraType");
            s.cash = r.Int("cash");
            s.wx = r.Int("wx");
            s.zfb = r.Int("zfb");
            foreach (SaleGoods g in lines)
            {
                Work(g);
            }
            s.goodsList = lines;
            s.totalNumber = lines.Sum(g => g.goodsNumber);
            s.totalWeight = lines.Sum(g => g.goodsWeight);
            s.totalAmount = lines.Sum(g => g.totalAmount) + s.fareFee + s.admissionFee;
            s.totalMoney = s.totalAmount - s.mantissaMoney;
            s.preArrears = c.totalArrears;
            s.totalArrears = c.totalArrears + s.totalMoney - (s.cash + s.wx + s.zfb);
            s.remark = r.Str("remark");
            s.createTime = Now();
            if (s.type == 0)
            {
                c.totalArrears = s.totalArrears;
            }
            Data.sales.Add(s);
            JObject d = new JObject();
            d["saleSn"] = s.saleSn;
            return Ok(d);
        }

        /// <summary>The number asked for, or, when a sale already has it, that number with "-2", "-3" … added.</summary>
        string FreeSaleSn(string sn)
        {
            string free = sn;
            for (int n = 2; Data.sales.Any(x => x.saleSn == free); n++)
            {
                free = sn + "-" + n;
            }
            return free;
        }

        /// <summary>A line's net weight, fees and amount, by the sale page's rules: by weight, the weigh fee
        /// is per 100 of net weight and the pack fee per piece, both rounded up; by the piece, the price and
        /// both fees are per piece, each rounded.</summary>
        void Work(SaleGoods g)
        {
            Goods goods = Data.goods.FirstOrDefault(x => x.goodsId == g.goodsId);
            Supplier sup = Data.Supplier(g.supplierId);
            City city = Data.City(g.cityId);
            g.goodsName = string.IsNullOrEmpty(g.goodsName) && goods != null ? goods.goodsName : g.goodsName;
            g.supplierName = sup == null ? "" : sup.supplierName;
            g.cityName = city == null ? "" : city.cityName;
            g.packRateOriginal = g.packRate;
            g.weightRateOriginal = g.weightRate;
            if (g.unit < 2)
            {
                g.goodsWeight = g.weight - g.vehicleWeight - g.weightReduce * g.goodsNumber;
                g.packRate = (float)Math.Ceiling(g.packRateOriginal * g.goodsNumber);
                g.weightRate = (float)Math.Ceiling(g.weightRateOriginal * g.goodsWeight / 100);
                g.totalAmount = (float)Math.Round(g.goodsWeight * g.goodsPrice, MidpointRounding.AwayFromZero) + g.packRate + g.weightRate;
            }
            else
            {
                g.goodsWeight = 0;
                g.packRate = (float)Math.Round(g.packRateOriginal * g.goodsNumber);
                g.weightRate = (float)Math.Round(g.weightRateOriginal * g.goodsNumber);
                g.totalAmount = (float)Math.Round(g.goodsNumber * g.goodsPrice) + g.packRate + g.weightRate;
            }
        }

        /// <summary>saleSn: {sale, goodsList, shopSaleDocument} of the sale (type 0) or pre-sale (type 1).</summary>
        Reply SaleReply(Request r, int type)
        {
            Sale s = Data.sales.FirstOrDefault(x => x.saleSn == r.Str("saleSn") && x.type == type);
            if (s == null)
            {
                return Fail(type == 1 ? "预销售单不存在" : "销售单不存在");
            }
            JObject sale = JObject.FromObject(s);
            sale.Remove("goodsList");
            JObject d = new JObject();
            d["sale"] = sale;
            d["goodsList"] = JArray.FromObject(s.goodsList);
            Shop shop = Data.Shop(s.shopId);
            d["shopSaleDocument"] = shop == null ? null : ShopEntry(shop);
            return Ok(d);
        }

        /// <summary>shopId, keywords (customer name or sale number), orderType (-1 all, else extraType):
        /// the shop's pre-sales, newest first; and orderNumber, the number of documents 单据查询's journal
        /// lists for the same timeBegin, timeEnd, customerId, orderStatus and orderType (Reports.cs).</summary>
        Reply PreSaleList(Request r)
        {
            JObject d = new JObject();
            d["orderNumber"] = JournalCount(r);
            d["preSaleOrderList"] = JArray.FromObject(Data.sales.Where(x => x.type == 1 && IdOk(r, "shopId", x.shopId)
                && (Like(x.customerName, r.Str("keywords")) || Like(x.saleSn, r.Str("keywords")))
                && (r.Int("orderType", -1) < 0 || x.extraType == r.Int("orderType")))
                .OrderByDescending(x => x.saleId).Select(x => new { x.saleSn, x.customerId, x.customerName, x.operatorName, x.salesmanName, x.totalAmount, x.createTime }));
            return Ok(d);
        }

        /// <summary>saleSn of a pre-sale.</summary>
        Reply DeletePreSale(Request r)
        {
            Sale s = Data.sales.FirstOrDefault(x => x.saleSn == r.Str("saleSn") && x.type == 1);
            if (s == null)
            {
                return Fail("预销售单不存在");
            }
            Data.sales.Remove(s);
            return Ok();
        }
    }
}

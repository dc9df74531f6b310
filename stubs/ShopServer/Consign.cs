// Stand-in for the shop's web backend: consignment notes (进货单) of a shop: save, list, read, void,
// the Excel export and the period summary, all from the stored notes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ShopServer
{
    /// <summary>A consignment note; consignStatus 1 valid, 0 voided.</summary>
    public class Consign
    {
        public string consignSn { get; set; }
        public int shopId { get; set; }
        public int supplierId { get; set; }
        public string supplierName { get; set; }
        public int consignStatus { get; set; }
        public long createTime { get; set; }
        public List<string> imgList { get; set; }
        public List<ConsignGoods> goodsList { get; set; }

        public int totalNumber { get { return goodsList.Sum(g => g.goodsNumber); } }
        public int totalWeight { get { return goodsList.Sum(g => g.goodsWeight); } }
        public float totalMoney { get { return (float)Math.Round(goodsList.Sum(g => (double)g.goodsMoney), 2); } }
    }

    /// <summary>One goods line of a note. unit as in Goods (0 斤, 1 公斤, 2 件, 3 袋).</summary>
    public class ConsignGoods
    {
        public int goodsId { get; set; }
        public string goodsName { get; set; }
        public int unit { get; set; }
        public int cityId { get; set; }
        public string cityName { get; set; }
        public int goodsNumber { get; set; }
        public int goodsWeight { get; set; }
        public float goodsPrice { get; set; }
        /// <summary>Weight times price for 斤/公斤, pieces times price otherwise.</summary>
        public float goodsMoney { get; set; }
    }

    public partial class Store
    {
        public List<Consign> consigns = new List<Consign>();
    }

    public partial class Server
    {
        void AddConsign()
        {
            Add("/api/shop/saveConsign", SaveConsign);
            Add("/api/shop/listConsign", r => Ok(Page(r, Consigns(r, r.Int("consignStatus", 1)).Select(c => new
            {
                c.consignSn, c.supplierId, c.supplierName, c.totalNumber, c.totalWeight, c.totalMoney, c.createTime, c.consignStatus
            }), 20)));
            Add("/api/shop/getConsign", GetConsign);
            Add("/api/shop/deleteConsign", DeleteConsign);
            Add("/api/shop/getConsignExcel", ConsignExcel);
            Add("/api/shop/getConsignExport", ConsignExport);
        }

        /// <summary>shopId, supplierId, goodsList (JSON [{goodsId, goodsName, cityId, goodsNumber, goodsWeight, goodsPrice}]), imgList (comma-separated URLs).</summary>
        Reply SaveConsign(Request r)
        {
            Shop shop = Data.Shop(r.Int("shopId"));
            Supplier supplier = Data.Supplier(r.Int("supplierId"));
            if (shop == null)
            {
                return Fail("档口不存在");
            }
            if (supplier == null || supplier.coId != shop.coId)
            {
                return Fail("供应商不存在");
            }
            JArray lines;
            try
            {
                lines = JArray.Parse(r.Str("goodsList") == "" ? "[]" : r.Str("goodsList"));
            }
            catch (JsonException)
            {
                return Fail("商品列表格式不正确");
            }
            if (lines.Count == 0)
            {
                return Fail("请添加商品");
            }
            Consign c = new Consign();
            c.goodsList = new List<ConsignGoods>();
            foreach (JToken line in lines)
            {
                Goods g = Data.goods.FirstOrDefault(x => x.goodsId == (int)line["goodsId"] && x.coId == shop.coId);
                if (g == null)
                {
                    return Fail("商品不存在：" + (string)line["goodsName"]);
                }
                ConsignGoods cg = new ConsignGoods();
                cg.goodsId = g.goodsId;
                cg.goodsName = g.goodsName;
                cg.unit = g.unit;
                cg.cityId = (int)line["cityId"];
                City city = Data.City(cg.cityId);
                cg.cityName = city == null ? "" : city.cityName;
                cg.goodsNumber = (int)line["goodsNumber"];
                cg.goodsWeight = (int)line["goodsWeight"];
                cg.goodsPrice = (float)line["goodsPrice"];
                if (cg.goodsNumber < 0 || cg.goodsWeight < 0 || cg.goodsPrice < 0)
                {
                    return Fail("数量、重量和单价不能为负");
                }
                cg.goodsMoney = (float)Math.Round((g.unit <= 1 ? cg.goodsWeight : cg.goodsNumber) * (double)cg.goodsPrice, 2);
                c.goodsList.Add(cg);
            }
            DateTime now = DateTime.Now;
            string prefix = "JH" + now.ToString("yyyyMMdd");
            c.consignSn = prefix + (Data.consigns.Count(x => x.consignSn.StartsWith(prefix)) + 1).ToString("0000");
            c.shopId = shop.shopId;
            c.supplierId = supplier.supplierId;
            c.supplierName = supplier.supplierName;
            c.consignStatus = 1;
            c.createTime = ToUnix(now);
            c.imgList = r.Str("imgList").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToList();
            Data.consigns.Add(c);
            JObject d = new JObject();
            d["consignSn"] = c.consignSn;
            return Ok(d);
        }

        /// <summary>consignSn: the note, its goods lines and its photos.</summary>
        Reply GetConsign(Request r)
        {
            Consign c = Data.consigns.FirstOrDefault(x => x.consignSn == r.Str("consignSn"));
            if (c == null)
            {
                return Fail("进货单不存在");
            }
            JObject d = new JObject();
            d["consign"] = JObject.FromObject(new { c.consignSn, c.shopId, c.supplierId, c.supplierName, c.consignStatus, c.createTime, c.totalNumber, c.totalWeight, c.totalMoney });
            d["goodsList"] = JArray.FromObject(c.goodsList);
            d["imgList"] = JArray.FromObject(c.imgList);
            return Ok(d);
        }

        /// <summary>consignSn: voids a valid note.</summary>
        Reply DeleteConsign(Request r)
        {
            Consign c = Data.consigns.FirstOrDefault(x => x.consignSn == r.Str("consignSn"));
            if (c == null)
            {
                return Fail("进货单不存在");
            }
            if (c.consignStatus == 0)
            {
                return Fail("该进货单已作废");
            }
            c.consignStatus = 0;
            return Ok();
        }

        /// <summary>shopId, timeBegin, timeEnd, supplierId (0 all), consignStatus: one CSV row per goods line.</summary>
        Reply ConsignExcel(Request r)
        {
            StringBuilder csv = new StringBuilder("单号,日期,供应商,商品名称,件数,重量,单价,单位,金额,产地\r\n");
            foreach (Consign c in Consigns(r, r.Int("consignStatus", 1)))
            {
                foreach (ConsignGoods g in c.goodsList)
                {
                    csv.Append(string.Join(",", c.consignSn, ConsignTime(c.createTime).ToString("yyyy-MM-dd HH:mm"), c.supplierName, g.goodsName,
                        g.goodsNumber, g.goodsWeight, g.goodsPrice.ToString(CultureInfo.InvariantCulture), UnitName(g.unit),
                        g.goodsMoney.ToString(CultureInfo.InvariantCulture), g.cityName)).Append("\r\n");
                }
            }
            return FileReply(Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes(csv.ToString())).ToArray(), "text/csv; charset=utf-8", "进货单.csv");
        }

        /// <summary>shopId, timeBegin, timeEnd: the valid notes' goods grouped by day, with day subtotals and the total.</summary>
        Reply ConsignExport(Request r)
        {
            List<Consign> list = Consigns(r, 1).OrderBy(c => c.createTime).ToList();
            JArray days = new JArray();
            foreach (IGrouping<string, Consign> day in list.GroupBy(c => ConsignTime(c.createTime).ToString("yyyy-MM-dd")))
            {
                JArray goods = new JArray();
                foreach (Consign c in day)
                {
                    foreach (ConsignGoods g in c.goodsList)
                    {
                        goods.Add(JObject.FromObject(new { c.supplierName, g.goodsName, g.goodsNumber, g.goodsWeight, g.goodsPrice, g.unit, g.goodsMoney, g.cityName }));
                    }
                }
                JObject o = new JObject();
                o["goodsList"] = goods;
                o["summation"] = JObject.FromObject(new
                {
                    consignDate = day.Key,
                    totalNumber = day.Sum(c => c.totalNumber),
                    totalWeight = day.Sum(c => c.totalWeight),
                    totalMoney = (float)Math.Round(day.Sum(c => (double)c.totalMoney), 2)
                });
                days.Add(o);
            }
            JObject d = new JObject();
            d["totalNumber"] = list.Sum(c => c.totalNumber);
            d["totalWeight"] = list.Sum(c => c.totalWeight);
            d["totalMoney"] = (float)Math.Round(list.Sum(c => (double)c.totalMoney), 2);
            d["goodsList"] = days;
            return Ok(d);
        }

        /// <summary>The shop's notes made from timeBegin to the end of timeEnd (yyyyMMdd), of supplierId when given,
        /// of that status (negative: all), newest first.</summary>
        IEnumerable<Consign> Consigns(Request r, int status)
        {
            DateTime? begin = r.Day("timeBegin");
            DateTime? end = r.Day("timeEnd");
            return Data.consigns.Where(c => IdOk(r, "shopId", c.shopId) && IdOk(r, "supplierId", c.supplierId)
                && (status < 0 || c.consignStatus == status)
                && (begin == null || c.createTime >= ToUnix(begin.Value))
                && (end == null || c.createTime < ToUnix(end.Value.AddDays(1))))
                .OrderByDescending(c => c.createTime);
        }

        static DateTime ConsignTime(long t)
        {
            return new DateTime(1970, 1, 1, 8, 0, 0).AddSeconds(t);
        }

        static string UnitName(int unit)
        {
            string[] units = { "斤", "公斤", "件", "袋" };
            return unit >= 0 && unit < units.Length ? units[unit] : unit.ToString();
        }
    }
}

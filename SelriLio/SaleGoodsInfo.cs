/*
 * Holds one row of the sale goods statistics as plain properties. The ids are integers, but
 * quantities, weights, prices, rates and money stay as text, so any arithmetic on them must parse
 * them first.
 */
namespace SelriLio
{
    /// <summary>
    /// 销售商品统计的一行：某商品、供应商、单位在时段内的销售合计（/api/shop/listSaleGoods 的 goodsList）。
    /// </summary>
    public class SaleGoodsInfo
    {
        public int goodsId { get; set; }
        public int supplierId { get; set; }
        public string goodsName { get; set; }
        public string goodsNumber { get; set; }
        public string goodsWeight { get; set; }
        public string goodsPrice { get; set; }
        /// <summary>单位代码（0 斤 1 公斤 2 件 3 袋），读入后换成单位名称。</summary>
        public string unit { get; set; }
        public string packRate { get; set; }
        public string weightRate { get; set; }
        public string supplierName { get; set; }
        public string totalMoney { get; set; }
    }
}

/*
 * Carries one sale order row with every field as text, the unit code included, so amounts need
 * parsing and the unit needs mapping before use.
 */
namespace SelriLio
{
    /// <summary>
    /// 销售商品统计中某商品所在的一张销售单（/api/shop/listSaleGoods 的 orderList、/api/shop/listSaleSearch）。
    /// </summary>
    public class SaleOrderInfo
    {
        /// <summary>
        /// saleSn is the only identifier this row holds.
        /// </summary>
        public string saleSn { get; set; }
        public string customerName { get; set; }
        public string goodsNumber { get; set; }
        public string goodsWeight { get; set; }
        public string goodsPrice { get; set; }
        /// <summary>单位代码，显示时换成单位名称。</summary>
        public string unit { get; set; }
        public string packRate { get; set; }
        public string weightRate { get; set; }
        public string totalMoney { get; set; }
    }
}

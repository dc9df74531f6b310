/*
 * One purchase goods line with typed values: unit is an integer code, count and weight are int,
 * and price and money are float.
 */
namespace SelriLio
{
    /// <summary>进货单商品行（进货汇总中的一行；period 为汇总行的日期）</summary>
    public class WebBuyGoodsInfo
    {
        public string goodsName { get; set; }
        public string supplierName { get; set; }
        public string cityName { get; set; }
        public string period { get; set; }
        public int unit { get; set; }
        /// <summary>
        /// goodsPrice and goodsMoney are float, so sums of them can carry rounding error.
        /// </summary>
        public float goodsPrice { get; set; }
        public int goodsNumber { get; set; }
        public int goodsWeight { get; set; }
        public float goodsMoney { get; set; }
    }
}

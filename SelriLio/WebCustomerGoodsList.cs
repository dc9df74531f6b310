/*
 * Pairs a group's totals, kept as text, with the WebCustomerGoodsInfo rows under it.
 */
using System.Collections.Generic;

namespace SelriLio
{
    /// <summary>
    /// 销售汇总打印的一组（saleSummation.goodsList[i]）：组的合计和组内各行 GoodsList。
    /// </summary>
    public class WebCustomerGoodsList
    {
        public int customerId { get; set; }
        public string customerName { get; set; }
        public int goodsId { get; set; }
        public string goodsName { get; set; }
        public string saleNumber { get; set; }
        public string saleWeight { get; set; }
        public string packMoney { get; set; }
        public string weightMoney { get; set; }
        public string totalMoney { get; set; }
        /// <summary>
        /// No initializer, so GoodsList is null until it is assigned or deserialised; check it
        /// before iterating.
        /// </summary>
        public List<WebCustomerGoodsInfo> GoodsList { get; set; }
    }
}

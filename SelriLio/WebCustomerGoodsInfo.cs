/*
 * One row of the sale summary print. The ids and unit code are integers, while price, quantities
 * and every money field are text.
 */
namespace SelriLio
{
    /// <summary>
    /// 销售汇总打印的一行：某客户按某价格买的某商品（saleSummation.goodsList[i].customerList[j]）；
    /// 合计行把“合计：”“总合计：”放在 customerName 里。
    /// </summary>
    public class WebCustomerGoodsInfo
    {
        /// <summary>
        /// customerId is an int, so a total row that names no customer still holds a value here, 0
        /// unless one is set.
        /// </summary>
        public int customerId { get; set; }
        public string customerName { get; set; }
        public int goodsId { get; set; }
        public string goodsName { get; set; }
        public int supplierId { get; set; }
        public string supplierName { get; set; }
        /// <summary>单位代码（0 斤 1 公斤 2 件 3 袋）。</summary>
        public int unit { get; set; }
        public string goodsPrice { get; set; }
        public string goodsNumber { get; set; }
        public string goodsWeight { get; set; }
        public string packMoney { get; set; }
        public string weightMoney { get; set; }
        public string totalMoney { get; set; }
    }
}

/*
 * Every field, ids included, is a string, so sorting, totals or comparisons need parsing first;
 * the same shape serves for goods lines and total rows.
 */
namespace SelriLio
{
    /// <summary>结账单/日报表的商品行（也用作合计行），数值按接口返回的文本保存。</summary>
    public class WebJieGoodsInfo
    {
        public string supplierId { get; set; }
        public string supplierName { get; set; }
        public string goodsId { get; set; }
        public string goodsName { get; set; }
        public string goodsPrice { get; set; }
        public string saleNumber { get; set; }
        public string saleWeight { get; set; }
        public string packMoney { get; set; }
        public string weightMoney { get; set; }
        public string totalMoney { get; set; }
        /// <summary>
        /// consignNumber, stockNumber, preStockNumber, lossNumber and numberDiff are separate
        /// texts, and nothing here checks that they agree.
        /// </summary>
        public string consignNumber { get; set; }
        public string consignMoney { get; set; }
        public string stockNumber { get; set; }
        public string preStockNumber { get; set; }
        public string lossNumber { get; set; }
        public string numberDiff { get; set; }
        /// <summary>
        /// commission, supplierMoney, outlayMoney and mantissaMoney are likewise independent text,
        /// with no computed link to totalMoney.
        /// </summary>
        public string commission { get; set; }
        public string supplierMoney { get; set; }
        public string outlayMoney { get; set; }
        public string mantissaMoney { get; set; }
    }
}

/*
 * Supplier statement header and totals, with every amount as float; isAverage is an int flag, not
 * a bool.
 */
namespace SelriLio
{
    /// <summary>供应商对账单的表头与合计；isAverage 为 1 时显示均价列。</summary>
    public class WebDuiEntity
    {
        public string supplierName { get; set; }
        public float saleNumber { get; set; }
        public float saleMoney { get; set; }
        public float outlayMoney { get; set; }
        public float commission { get; set; }
        public float supplierMoney { get; set; }
        /// <summary>
        /// averageMoney is held whether or not isAverage is 1.
        /// </summary>
        public float averageMoney { get; set; }
        public int isAverage { get; set; }
    }
}

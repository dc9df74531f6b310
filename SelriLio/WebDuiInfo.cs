/*
 * One day of a supplier statement: statementDate as text, plus the same float amounts that
 * WebDuiEntity holds as totals.
 */
namespace SelriLio
{
    /// <summary>供应商对账单的一天。</summary>
    public class WebDuiInfo
    {
        public string statementDate { get; set; }
        public float saleNumber { get; set; }
        public float saleMoney { get; set; }
        public float outlayMoney { get; set; }
        public float commission { get; set; }
        public float supplierMoney { get; set; }
        public float averageMoney { get; set; }
    }
}

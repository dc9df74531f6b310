/*
 * Carries one repayment record as settable properties with no logic, so nothing here checks
 * amounts, status values or timestamps.
 */
namespace SelriLio
{
    public class WebRepayInfo
    {
        public string repaySn { get; set; }
        public int coId { get; set; }
        public int shopId { get; set; }
        public int customerId { get; set; }
        public string customerName { get; set; }
        /// <summary>
        /// The arrears and money amounts are float, so cent values may not be exact, and no field
        /// is computed from another.
        /// </summary>
        public float shopPreArrears { get; set; }
        public float shopArrears { get; set; }
        public float receiptMoney { get; set; }
        public float mantissaMoney { get; set; }
        public string mantissaSupplierId { get; set; }
        public string supplierName { get; set; }
        public int repayStatus { get; set; }
        public string remark { get; set; }
        public long createTime { get; set; }
    }
}

/*
 * A loan slip holding integer customer and shop ids, float amounts and arrears, and createTime and
 * repayTime as long seconds.
 */
namespace SelriLio
{
    /// <summary>
    /// 借款单（saveLoan 提交、getLoan 返回）；时间为秒。
    /// </summary>
    public class WebLoadInfo
    {
        public string loanSn { get; set; }
        public int customerId { get; set; }
        public string customerName { get; set; }
        public int shopId { get; set; }
        /// <summary>
        /// 借款人
        /// </summary>
        public string borrower { get; set; }
        public string tel { get; set; }
        /// <summary>
        /// tel and identityNumber are plain strings, and nothing here checks their format.
        /// </summary>
        public string identityNumber { get; set; }
        public float loanAmount { get; set; }
        public string remark { get; set; }
        /// <summary>
        /// shopPreArrears and shopTotalArrears are shop-level figures carried on each slip.
        /// </summary>
        public float shopPreArrears { get; set; }
        public float shopTotalArrears { get; set; }
        public long createTime { get; set; }
        public long repayTime { get; set; }
    }
}

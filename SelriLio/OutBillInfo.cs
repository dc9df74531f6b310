/*
 * Holds the fields of one payout slip as strings: time, customer and contact details, ID card,
 * reason, amount, balances and slip number. No field is parsed or computed, so the balance after a
 * payout is whatever the caller set.
 */
namespace SelriLio
{
    /// <summary>
    /// 出款单
    /// </summary>
    public class OutBillInfo
    {
        /// <summary>
        /// Each field starts as an empty string, so an unset property reads back empty text rather
        /// than null, unless null is assigned later.
        /// </summary>
        private string outTime = "";
        private string customerName = "";
        private string mobile = "";
        private string contact = "";
        private string idcard = "";
        private string reason = "";
        private string money = "";
        /// <summary>
        /// Backs InTime, a creation time held apart from OutTime.
        /// </summary>
        private string inTime = "";
        /// <summary>
        /// The balances before and after are separate strings. Nothing here derives AllOwe from
        /// PreOwe and Money; the caller sets both.
        /// </summary>
        private string preOwe = "";
        private string allOwe = "";
        private string billsn = "";

        /// <summary>
        /// 出款日期
        /// </summary>
        public string OutTime
        {
            set { outTime = value; }
            get { return outTime; }
        }
        /// <summary>
        /// 客户姓名
        /// </summary>
        public string CustomerName
        {
            set { customerName = value; }
            get { return customerName; }
        }
        /// <summary>
        /// 手机号
        /// </summary>
        public string Mobile
        {
            set { mobile = value; }
            get { return mobile; }
        }
        /// <summary>
        /// 联系人
        /// </summary>
        public string Contact
        {
            set { contact = value; }
            get { return contact; }
        }
        /// <summary>
        /// 身份证
        /// </summary>
        public string Idcard
        {
            set { idcard = value; }
            get { return idcard; }
        }
        /// <summary>
        /// 理由描述
        /// </summary>
        public string Reason
        {
            set { reason = value; }
            get { return reason; }
        }
        /// <summary>
        /// 出款金额
        /// </summary>
        public string Money
        {
            set { money = value; }
            get { return money; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string InTime
        {
            set { inTime = value; }
            get { return inTime; }
        }
        /// <summary>
        /// 出款前余额
        /// </summary>
        public string PreOwe
        {
            set { preOwe = value; }
            get { return preOwe; }
        }
        /// <summary>
        /// 出款后余额
        /// </summary>
        public string AllOwe
        {
            set { allOwe = value; }
            get { return allOwe; }
        }
        /// <summary>
        /// 出款单单号
        /// </summary>
        public string Billsn
        {
            // Expression-bodied accessors that behave like the block-bodied ones above.
            get => billsn;
            set => billsn = value;
        }
    }
}

/*
 * Holds the fields of one received-payment slip as strings: times, customer, amounts, remark and
 * slip number. Because all are text, amounts such as money and debts are not parsed or checked
 * here. No field is computed from another.
 */
namespace SelriLio
{
    /// <summary>
    /// 收款单
    /// </summary>
    public class InBillInfo
    {
        /// <summary>
        /// Every field starts as an empty string, so a slip with nothing set reads back empty text.
        /// A setter can still assign null and replace that default.
        /// </summary>
        private string rTime = "";
        private string customerName = "";
        private string mobile = "";
        /// <summary>
        /// Prior debt as a string. Nothing here checks that All_Owe follows from Pre_owe and Money.
        /// </summary>
        private string pre_owe = "";
        private string remark = "";
        private string money = "";
        private string inTime = "";
        /// <summary>
        /// Backing field for Weishu, stored as text like the other amounts.
        /// </summary>
        private string weishu = "";
        private string all_owe = "";
        private string billsn = "";


        /// <summary>
        /// 估磅时间
        /// </summary>
        public string RTime
        {
            set { rTime = value; }
            get { return rTime; }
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
        /// 前欠款
        /// </summary>
        public string Pre_owe
        {
            set { pre_owe = value; }
            get { return pre_owe; }
        }
        /// <summary>
        /// 尾数
        /// </summary>
        public string Weishu
        {
            set { weishu = value; }
            get { return weishu; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            set { remark = value; }
            get { return remark; }
        }
        /// <summary>
        /// 收款金额
        /// </summary>
        public string Money
        {
            set { money = value; }
            get { return money; }
        }
        /// <summary>
        /// 收款日期
        /// </summary>
        public string InTime
        {
            set { inTime = value; }
            get { return inTime; }
        }
        /// <summary>
        /// 欠款余额
        /// </summary>
        public string All_Owe
        {
            set { all_owe = value; }
            get { return all_owe; }
        }
        /// <summary>
        /// 收款单单号
        /// </summary>
        public string Billsn
        {
            // Expression-bodied accessors that behave the same as the block-bodied ones above.
            get => billsn;
            set => billsn = value;
        }
    }
}

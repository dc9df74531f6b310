/*
 * One row of the income/expense list, keeping raw values beside display text: expenseType with
 * expenseTypestr, and createTime with createTimestr.
 */
namespace SelriLio
{
    /// <summary>
    /// 收支单（收支管理列表的一行）
    /// </summary>
    public class WebFeeInfo
    {
        public int id { get; set; }
        public int outlayId { get; set; }
        public int outlayMoney { get; set; }
        public string outlaySn { get; set; }
        public int outlayStatus { get; set; }
        public string expenseName { get; set; }
        public int expenseType { get; set; }
        public string expenseTypestr { get; set; }
        /// <summary>
        /// createTime is an int here, while WebFeeDetailInfo uses a long for the same name;
        /// outlayMoney is an int here as well.
        /// </summary>
        public int createTime { get; set; }
        public string createTimestr { get; set; }
    }
}

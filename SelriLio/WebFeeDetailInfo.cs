/*
 * One income or expense slip. createTime is a long timestamp, money is text, and the operator is
 * stored as _operator because operator alone is a C# keyword.
 */
namespace SelriLio
{
    /// <summary>
    /// 收入/支出单
    /// </summary>
    public class WebFeeDetailInfo
    {
        public string outlaySn { get; set; }
        public long createTime { get; set; }
        public string _operator { get; set; }
        public string expenseName { get; set; }
        public string outlayMoney { get; set; }
        public string remark { get; set; }
    }
}

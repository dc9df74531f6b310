/*
 * Holds a loss slip's number, remark and creation time, all as text.
 */
namespace SelriLio
{
    /// <summary>
    /// 报损单
    /// </summary>
    public class WebLossOrderInfo
    {
        public string lossSn { get; set; }
        public string remark { get; set; }
        public string createTimestr { get; set; }
    }
}

/*
 * One customer payment row: cash, zfb and wx sit beside receiptMoney, all as text, and no sum
 * between them is enforced here.
 */
namespace SelriLio
{
    /// <summary>客户收款列表的一行，金额按文本保存。</summary>
    public class WebPaidInfo
    {
        public string customerName { get; set; }
        public string cash { get; set; }
        public string zfb { get; set; }
        public string wx { get; set; }
        public string receiptMoney { get; set; }
        public string createTimestr { get; set; }
    }
}

/*
 * Holds a stock count slip's number and its creation time as display text.
 */
namespace SelriLio
{
    /// <summary>
    /// 盘点单
    /// </summary>
    public class WebPanOrderInfo
    {
        public string inventorySn { get; set; }
        public string createTimestr { get; set; }
    }
}

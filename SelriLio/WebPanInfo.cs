/*
 * One goods line for a stock count or loss slip, with integer ids, quantity and weight; the orgin
 * text sits beside an integer cityId.
 */
namespace SelriLio
{
    /// <summary>
    /// 盘点/报损货物
    /// </summary>
    public class WebPanInfo
    {
        public int goodsId { get; set; }
        public string goodsName { get; set; }
        public int goodsNumber { get; set; }
        /// <summary>
        /// goodsWeight is an int, so it cannot hold a fractional weight.
        /// </summary>
        public int goodsWeight { get; set; }
        /// <summary>
        /// 产地
        /// </summary>
        public string orgin { get; set; }
        public int cityId { get; set; }
        public int supplierId { get; set; }
        /// <summary>
        /// 单位代码，见 TorvaniaData.IntToUnit
        /// </summary>
        public int unit { get; set; }
    }
}

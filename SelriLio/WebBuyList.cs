/*
 * Models the purchase summary in three levels. WebBuyList holds the grand totals and a list of
 * WebBuyDay, and each WebBuyDay pairs its goods lines with one WebBuySummation subtotal.
 */
using System.Collections.Generic;

namespace SelriLio
{
    /// <summary>
    /// 进货汇总（/api/shop/getConsignExport）：按日期分组的进货明细，每组带小计，以及总计。
    /// </summary>
    public class WebBuyList
    {
        public List<WebBuyDay> goodsList { get; set; }
        public int totalNumber { get; set; }
        public int totalWeight { get; set; }
        public float totalMoney { get; set; }
    }

    /// <summary>一天的进货明细和小计</summary>
    public class WebBuyDay
    {
        public List<WebBuyGoodsInfo> goodsList { get; set; }
        public WebBuySummation summation { get; set; }
    }

    /// <summary>
    /// Subtotal of one WebBuyDay, with consignDate naming that group's date.
    /// </summary>
    public class WebBuySummation
    {
        public string consignDate { get; set; }
        public int totalNumber { get; set; }
        public int totalWeight { get; set; }
        public float totalMoney { get; set; }
    }
}

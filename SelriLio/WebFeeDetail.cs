/*
 * Holds a fee list row as three strings; money is text, not a number.
 */
namespace SelriLio
{
    /// <summary>报表费用列表的一行：名称、金额，分组的第一行带组标题（如供应商名称）。</summary>
    public class WebFeeDetail
    {
        public string title { get; set; }
        public string name { get; set; }
        public string money { get; set; }
    }
}

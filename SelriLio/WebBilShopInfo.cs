namespace SelriLio
{
    /// <summary>报表抬头（reportDocument）：WebShopReportInfo 的另一个名字。</summary>
    public class WebBilShopInfo : WebShopReportInfo { }
}

namespace SelriLio
{
    /// <summary>
    /// 通过 BDActionCommands 发给主窗口的命令：Code 为命令码（201 单据设置、202 销售单、999 重新登录，或 CommandOption），
    /// Name 为要打开的页面名称，Msg 为附带信息。
    /// </summary>
    public class TorvaniaCommand
    {
        public int Code { get; set; }
        public string Msg { get; set; }
        public string Title { get; set; }
        public string Name { get; set; }
    }

    /// <summary>TorvaniaCommand 的另一个名字。</summary>
    public class HongCommand : TorvaniaCommand { }

    /// <summary>页面打开方式</summary>
    public enum CommandOption
    {
        open = 1,
        backopen = 2
    }

    public enum LOGINMODE
    {
        MOD_WEBAPI = 1
    }

    public static class LoginType
    {
        public const int WEB = (int)LOGINMODE.MOD_WEBAPI;
    }

    /// <summary>商品销售方式：0 按重量（带扣杂），1 按件</summary>
    public enum SALESTYPE
    {
        SALE_COMPLEX = 0,
        SALE_SIMPLE = 1
    }

    /// <summary>单据类型：1 销售单</summary>
    public enum BillType
    {
        Sell = 1
    }
}

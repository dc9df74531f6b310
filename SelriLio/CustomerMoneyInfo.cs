namespace SelriLio
{
    /// <summary>
    /// 客户余额信息
    /// </summary>
    public class CustomerMoneyInfo
    {
        /// <summary>
        /// 客户ID
        /// </summary>
        public string id
        {
            get;
            set;
        }
        /// <summary>
        /// 客户名称
        /// </summary>
        public string name
        {
            get;
            set;
        }
        /// <summary>
        /// 客户余额
        /// </summary>
        public string money
        {
            get;
            set;
        }
    }
}

namespace SelriLio
{
    /// <summary>
    /// 详细销售单信息
    /// </summary>
    public class DetailOrderInfo
    {
        /// <summary>
        /// id
        /// </summary>
        public int saleId
        {
            get;
            set;
        }

        /// <summary>
        /// 销售单号
        /// </summary>
        public string saleSn
        {
            get;
            set;
        }
        /// <summary>
        /// 客户姓名
        /// </summary>
        public string customerName
        {
            get;
            set;
        }
        /// <summary>
        /// 件数
        /// </summary>
        public int totalNumber
        {
            get;
            set;
        }
        /// <summary>
        /// 斤数
        /// </summary>
        public int totalWeight
        {
            get;
            set;
        }
        /// <summary>
        /// 总价
        /// </summary>
        public int totalMoney
        {
            get;
            set;
        }
        /// <summary>
        /// 合计金额
        /// </summary>
        public int totalAmount
        {
            // totalAmount and totalMoney are separate fields; nothing here derives one from the
            // other.
            get;
            set;
        }
        /// <summary>
        /// 支付宝
        /// </summary>
        public int zfb
        {
            // The zfb, wx and cash parts are stored independently and are not required to add up
            // to any total.
            get;
            set;
        }
        /// <summary>
        /// 微信
        /// </summary>
        public int wx
        {
            get;
            set;
        }
        /// <summary>
        /// 现金
        /// </summary>
        public int cash
        {
            get;
            set;
        }
        /// <summary>
        /// 销售人员姓名
        /// </summary>
        public string salesmanName
        {
            get;
            set;
        }
        /// <summary>
        /// 销售时间
        /// </summary>
        public string saleTimestr
        {
            // The sale time is kept as text, so it cannot be compared or sorted as a date without
            // parsing.
            get;
            set;
        }
        /// <summary>
        /// 前欠款
        /// </summary>
        public int preArrears
        {
            // preArrears and totalArrears are stored as given; no balance rule is applied here.
            get;
            set;
        }
        /// <summary>
        /// 欠款余额
        /// </summary>
        public int totalArrears
        {
            get;
            set;
        }
        /// <summary>
        /// 三轮费
        /// </summary>
        public int admissionFee
        {
            // admissionFee and fareFee are both plain ints and default to zero.
            get;
            set;
        }
        /// <summary>
        /// 过磅费
        /// </summary>
        public int fareFee
        {
            get;
            set;
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark
        {
            get;
            set;
        }
    }
}

/*
 * Describes one customer: id, number, name, contact details, a credit limit, the current unpaid
 * total, a status and a registration time. Every value sits in a private field behind a plain
 * get/set property, so the class enforces no rule between fields.
 */
namespace SelriLio
{
    /// <summary>
    /// 客户信息表
    /// </summary>
    public class CustomerInfo
    {
        private int _id;
        /// <summary>
        /// 主键
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _customer_number;
        /// <summary>
        /// 客户编号
        /// </summary>
        public string Customer_number
        {
            get { return _customer_number; }
            set { _customer_number = value; }
        }
        private string _customer_name;

        /// <summary>
        /// 客户姓名
        /// </summary>
        public string Customer_name
        {
            get { return _customer_name; }
            set { _customer_name = value; }
        }
        /// <summary>
        /// Credit limit as a float. Nothing here compares it with _unpay_money, so an unpaid total
        /// above the limit is stored without complaint.
        /// </summary>
        private float _max_limit;
        /// <summary>
        /// 赊欠额度
        /// </summary>
        public float Max_limit
        {
            get { return _max_limit; }
            set { _max_limit = value; }
        }
        /// <summary>
        /// Unpaid total as a float, changed only through its setter; it is not recalculated from
        /// orders here.
        /// </summary>
        private float _unpay_money;
        /// <summary>
        /// 赊欠总额
        /// </summary>
        public float Unpay_money
        {
            get { return _unpay_money; }
            set { _unpay_money = value; }
        }
        private string _contact;
        /// <summary>
        /// 联系人
        /// </summary>
        public string Contact
        {
            get { return _contact; }
            set { _contact = value; }
        }
        private string _mobile;
        /// <summary>
        /// 手机
        /// </summary>
        public string Mobile
        {
            get { return _mobile; }
            set { _mobile = value; }
        }
        /// <summary>
        /// Status is a string in this class, while GoodsInfo.Status is an int.
        /// </summary>
        private string _status;
        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Registration time as an int; this class does not fix its encoding.
        /// </summary>
        private int _ctime;
        /// <summary>
        /// 注册时间
        /// </summary>
        public int Ctime
        {
            get { return _ctime; }
            set { _ctime = value; }
        }
    }
}

/*
 * Holds one sales order header: customer, debt figures, payments split by channel, extra fees,
 * times, operator, status and contact details. Each value is a private field behind a plain
 * get/set property. The arithmetic its comments describe, such as total debt equals prior plus
 * current debt, is not done here and must be done by whoever fills the object. Money values are
 * ints, except Total_money, which is a float.
 */
namespace SelriLio
{
    /// <summary>
    /// 销售单表
    /// </summary>
    public class OrderInfo
    {
        private int id;
        /// <summary>
        /// 销售单ID
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string order_number;
        /// <summary>
        /// 销售单编号
        /// </summary>
        public string Order_number
        {
            get { return order_number; }
            set { order_number = value; }
        }
        /// <summary>
        /// Sale type as an int code. Its summary names pay-first and credit sales, but the class
        /// does not check which values are allowed.
        /// </summary>
        private int bill_type;
        /// <summary>
        /// 销售类型，先款后货，赊账
        /// </summary>
        public int Bill_type
        {
            get { return bill_type; }
            set { bill_type = value; }
        }
        private int customer_id;
        /// <summary>
        /// 客户id
        /// </summary>
        public int Customer_id
        {
            get { return customer_id; }
            set { customer_id = value; }
        }
        private string customer_name;
        /// <summary>
        /// 客户名
        /// </summary>
        public string Customer_name
        {
            get { return customer_name; }
            set { customer_name = value; }
        }
        /// <summary>
        /// Prior debt, current debt and total debt are three separate ints. For example, 300 prior
        /// and 200 current should give 500 total, but the setter of All_owe_money accepts any
        /// number.
        /// </summary>
        private int pre_owe_money;
        /// <summary>
        ///上次欠款,下次增加入这个钱
        /// </summary>
        public int Pre_owe_money
        {
            get { return pre_owe_money; }
            set { pre_owe_money = value; }
        }
        private int owe_money;
        /// <summary>
        /// 本次欠款
        /// </summary>
        public int Owe_money
        {
            get { return owe_money; }
            set { owe_money = value; }
        }
        private int all_owe_money;
        /// <summary>
        /// 总欠款 = 上次欠款  + 本次欠款
        /// </summary>
        public int All_owe_money
        {
            get { return all_owe_money; }
            set { all_owe_money = value; }
        }
        /// <summary>
        /// The paid amount is stored apart from Alipay, Wxpay and Cash, and nothing here sums the
        /// channels into it. With 100, 50 and 20, the caller must set 170 itself.
        /// </summary>
        private int pay_money;
        /// <summary>
        /// 已经付款
        /// </summary>
        public int Pay_money
        {
            get { return pay_money; }
            set { pay_money = value; }
        }
        private int alipay;
        /// <summary>
        /// 支付宝
        /// </summary>
        public int Alipay
        {
            get { return alipay; }
            set { alipay = value; }
        }
        private int wxpay;
        /// <summary>
        /// 微信付款
        /// </summary>
        public int Wxpay
        {
            get { return wxpay; }
            set { wxpay = value; }
        }
        private int cash;
        /// <summary>
        /// 现金付款
        /// </summary>
        public int Cash
        {
            get { return cash; }
            set { cash = value; }
        }
        /// <summary>
        /// Tricycle fee as an int. Like Guofee and Chuchang, it is not added to any total here.
        /// </summary>
        private int sanlun;
        /// <summary>
        /// 三轮费
        /// </summary>
        public int Sanlun
        {
            get { return sanlun; }
            set { sanlun = value; }
        }
        private int guofee;
        /// <summary>
        /// 过磅费
        /// </summary>
        public int Guofee
        {
            get { return guofee; }
            set { guofee = value; }
        }
        private int chuchang;
        /// <summary>
        /// 出场费
        /// </summary>
        public int Chuchang
        {
            get { return chuchang; }
            set { chuchang = value; }
        }
        /// <summary>
        /// Remainder amount as an int. Weishu in InBillInfo is a string, so moving it between the
        /// two needs a conversion.
        /// </summary>
        private int weishu;
        /// <summary>
        /// 尾数
        /// </summary>
        public int Weishu
        {
            get { return weishu; }
            set { weishu = value; }
        }
        /// <summary>
        /// Creation time is an int, while Saletime and Rtime are strings, so their formats are set
        /// by the caller.
        /// </summary>
        private int ctime;

        /// <summary>
        /// 创建时间
        /// </summary>
        public int Ctime
        {
            get { return ctime; }
            set { ctime = value; }
        }
        private string saletime;
        /// <summary>
        /// 销售时间
        /// </summary>
        public string Saletime
        {
            get { return saletime; }
            set { saletime = value; }
        }
        private int opid;
        /// <summary>
        /// 操作人ID
        /// </summary>
        public int Opid
        {
            get { return opid; }
            set { opid = value; }
        }
        private string opman;
        /// <summary>
        /// 操作人
        /// </summary>
        public string Opman
        {
            get { return opman; }
            set { opman = value; }
        }
        /// <summary>
        /// Status code as an int. Reason holds the text explaining it, and the two are set
        /// separately.
        /// </summary>
        private int status;
        /// <summary>
        /// 订单状态
        /// </summary>
        public int Status
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// Goods total as a float, the only non-int money field, so mixing it with the int amounts
        /// needs a cast or rounding.
        /// </summary>
        private float total_money;
        /// <summary>
        /// 总货款
        /// </summary>
        public float Total_money
        {
            get { return total_money; }
            set { total_money = value; }
        }
        private string contact;
        /// <summary>
        /// 联系人
        /// </summary>
        public string Contact
        {
            get { return contact; }
            set { contact = value; }
        }
        private string mobile;
        /// <summary>
        /// 手机
        /// </summary>
        public string Mobile
        {
            get { return mobile; }
            set { mobile = value; }
        }
        private string rtime;
        /// <summary>
        /// 估磅时间
        /// </summary>
        public string Rtime
        {
            get { return rtime; }
            set { rtime = value; }
        }
        /// <summary>
        /// ID card number held as a string, so its characters are kept as entered.
        /// </summary>
        private string cardno;
        /// <summary>
        /// 身份证号
        /// </summary>
        public string Cardno
        {
            get { return cardno; }
            set { cardno = value; }
        }
        private string remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        private string reason;
        /// <summary>
        /// 状态理由
        /// </summary>
        public string Reason
        {
            get { return reason; }
            set { reason = value; }
        }

    }
}

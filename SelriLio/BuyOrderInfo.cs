/*
 * Carries one purchase order header as private fields wrapped by plain get/set properties. Nothing
 * is validated, so any value is stored as given, including negatives or null strings. Totals such
 * as piece count, weight and money are stored values and are not computed from order lines here,
 * so the caller must keep them consistent with the order's items.
 */
namespace SelriLio
{
    /// <summary>
    /// 采购单表
    /// </summary>
    public class BuyOrderInfo
    {
        /// <summary>
        /// Backing field for Id; it is 0 until set.
        /// </summary>
        private int id;


        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// Purchase date held as an int. Its string form lives separately in buy_time_str and is
        /// not derived from this field.
        /// </summary>
        private int buy_time;

        /// <summary>
        /// 采购日期
        /// </summary>
        public int Buy_time
        {
            get { return buy_time; }
            set { buy_time = value; }
        }
        private int supplier_id;

        /// <summary>
        ///供应商ID
        /// </summary>
        public int Supplier_id
        {
            get { return supplier_id; }
            set { supplier_id = value; }
        }
        private string order_number;
        /// <summary>
        /// 采购单号
        /// </summary>
        public string Order_number
        {
            get { return order_number; }
            set { order_number = value; }
        }
        private int all_count;
        /// <summary>
        ///总 件数
        /// </summary>
        public int All_count
        {
            get { return all_count; }
            set { all_count = value; }
        }
        private int all_weight;
        /// <summary>
        /// 总 斤数
        /// </summary>
        public int All_weight
        {
            get { return all_weight; }
            set { all_weight = value; }
        }
        /// <summary>
        /// The order amount is a float, while counts and weights are ints.
        /// </summary>
        private float all_money;
        /// <summary>
        /// 采购金额
        /// </summary>
        public float All_money
        {
            get { return all_money; }
            set { all_money = value; }
        }
        private int ctime;
        /// <summary>
        /// 创建时间
        /// </summary>
        public int Ctime
        {
            get { return ctime; }
            set { ctime = value; }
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
        /// <summary>
        /// Supplier name kept alongside supplier_id; nothing here keeps the two in step.
        /// </summary>
        private string supplier_name;
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string Supplier_name
        {
            get { return supplier_name; }
            set { supplier_name = value; }
        }
        /// <summary>
        /// Display text for the purchase date, set independently of Buy_time.
        /// </summary>
        private string buy_time_str;
        /// <summary>
        /// 采购日期字符串
        /// </summary>
        public string Buy_time_str
        {
            get { return buy_time_str; }
            set { buy_time_str = value; }
        }
    }
}

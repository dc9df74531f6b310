/*
 * Plain data holder for one goods line of a purchase order: each property reads and writes its own
 * private field, with no checks, defaults or conversions. Order_id ties the line to its order only
 * by number; nothing here loads or checks that order.
 */
namespace SelriLio
{
    /// <summary>
    /// 采购货物表
    /// </summary>
    public class BuyOrderItemInfo
    {
        private int id;
        /// <summary>
        /// 主键
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        private int order_id;
        /// <summary>
        /// 采购单ID
        /// </summary>
        public int Order_id
        {
            get { return order_id; }
            set { order_id = value; }
        }
        private string name;
        /// <summary>
        /// 货物名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string goods_code;
        /// <summary>
        /// 货物代码
        /// </summary>
        public string Goods_code
        {
            get { return goods_code; }
            set { goods_code = value; }
        }
        private int buy_count;
        /// <summary>
        /// 件数
        /// </summary>
        public int Buy_count
        {
            get { return buy_count; }
            set { buy_count = value; }
        }
        /// <summary>
        /// Weight is held as a whole number, unlike the float Price and Sub_total.
        /// </summary>
        private int weight;
        /// <summary>
        /// 重量
        /// </summary>
        public int Weight
        {
            get { return weight; }
            set { weight = value; }
        }
        private float price;
        /// <summary>
        /// 单价
        /// </summary>
        public float Price
        {
            get { return price; }
            set { price = value; }
        }
        /// <summary>
        /// Sub_total is stored as given; no code here derives it from Price, Buy_count or Weight,
        /// so callers must keep it consistent themselves.
        /// </summary>
        private float sub_total;
        /// <summary>
        /// 金额
        /// </summary>
        public float Sub_total
        {
            get { return sub_total; }
            set { sub_total = value; }
        }
        private string unit;
        /// <summary>
        /// 计量单位
        /// </summary>
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }
        private string origin;
        /// <summary>
        /// 产地
        /// </summary>
        public string Origin
        {
            get { return origin; }
            set { origin = value; }
        }
        /// <summary>
        /// Origin and Origin_id are set separately, and nothing here keeps the name matching the
        /// id.
        /// </summary>
        private int origin_id;
        /// <summary>
        /// 产地ID
        /// </summary>
        public int Origin_id
        {
            get { return origin_id; }
            set { origin_id = value; }
        }
    }
}

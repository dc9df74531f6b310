/*
 * Holds one goods line of a sales order, tied to its order by Orderid. It carries counts, weights,
 * price, fees, subtotal, origin, supplier and goods references. Every value is a private field
 * behind a plain get/set property, and no figure, including Sub_total, is computed from the others
 * here.
 */
namespace SelriLio
{
    /// <summary>
    /// 销售货物表
    /// </summary>
    public class OrderItemInfo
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
    
        private int orderid;
        /// <summary>
        /// 销售单ID
        /// </summary>
        public int Orderid
        {
            get { return orderid; }
            set { orderid = value; }
        }
        /// <summary>
        /// The order number is an int here, while OrderInfo.Order_number is a string. Copying it
        /// across needs a parse, which fails on non-numeric text.
        /// </summary>
        private int ordernumber;
        /// <summary>
        /// 销售单单号
        /// </summary>
        public int Ordernumber
        {
            get { return ordernumber; }
            set { ordernumber = value; }
        }
        private string goods_name;
        /// <summary>
        /// 货物名称
        /// </summary>
        public string Goods_name
        {
            get { return goods_name; }
            set { goods_name = value; }
        }
        /// <summary>
        /// Piece count as a float, so a fractional count can be stored.
        /// </summary>
        private float jian_count;
        /// <summary>
        /// 件数
        /// </summary>
        public float Jian_count
        {
            get { return jian_count; }
            set { jian_count = value; }
        }
        /// <summary>
        /// Total weight is not derived from Jian_count and Weight. For 3 pieces of 20 each, the
        /// caller must set 60 itself.
        /// </summary>
        private float all_weight;
        /// <summary>
        /// 总斤数
        /// </summary>
        public float All_weight
        {
            get { return all_weight; }
            set { all_weight = value; }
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
        private float cut_off;
        /// <summary>
        /// 抹零
        /// </summary>
        public float Cut_off
        {
            get { return cut_off; }
            set { cut_off = value; }
        }
        private float weight;
        /// <summary>
        /// 每件重量
        /// </summary>
        public float Weight
        {
            get { return weight; }
            set { weight = value; }
        }
        /// <summary>
        /// Unit price as a float; multiplying it into a subtotal is left to the caller.
        /// </summary>
        private float price;
        /// <summary>
        /// 单价
        /// </summary>
        public float Price
        {
            get { return price; }
            set { price = value; }
        }
        private float pack_fee;
        /// <summary>
        /// 打包费
        /// </summary>
        public float Pack_fee
        {
            get { return pack_fee; }
            set { pack_fee = value; }
        }
        private float guo_fee;
        /// <summary>
        /// 过磅费
        /// </summary>
        public float Guo_fee
        {
            get { return guo_fee; }
            set { guo_fee = value; }
        }
        /// <summary>
        /// The subtotal is stored as set. Nothing here combines price, weight, Cut_off or the fees
        /// into it.
        /// </summary>
        private float sub_total;
        /// <summary>
        /// 合计
        /// </summary>
        public float Sub_total
        {
            get { return sub_total; }
            set { sub_total = value; }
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
        private string goods_code;
        /// <summary>
        /// 货物代码
        /// </summary>
        public string Goods_code
        {
            get { return goods_code; }
            set { goods_code = value; }
        }
        private string supplier_name;
        /// <summary>
        /// 采购商名称
        /// </summary>
        public string Supplier_name
        {
            get { return supplier_name; }
            set { supplier_name = value; }
        }
        /// <summary>
        /// Net weight is kept apart from All_weight, with no check that one does not exceed the
        /// other.
        /// </summary>
        private float che_weight;

        /// <summary>
        /// 货物净重
        /// </summary>
        public float Che_weight
        {
            get { return che_weight; }
            set { che_weight = value; }
        }
        /// <summary>
        /// Sale method as an int, while GoodsInfo.Sale_type is a string.
        /// </summary>
        private int sale_type;

        /// <summary>
        /// 销售方式
        /// </summary>
        public int Sale_type
        {
            get { return sale_type; }
            set { sale_type = value; }
        }

        private int supplier_id;
        /// <summary>
        /// 采购商ID
        /// </summary>
        public int Supplier_id
        {
            get { return supplier_id; }
            set { supplier_id = value; }
        }

        /// <summary>
        /// Origin id, supplier id and goods id each sit beside a name or code field, and nothing
        /// here keeps those pairs matching.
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
        private int goods_id;
        /// <summary>
        /// 货物ID
        /// </summary>
        public int Goods_id
        {
            get { return goods_id; }
            set { goods_id = value; }
        }
        /// <summary>
        /// Text naming the calculation mode, stored as given.
        /// </summary>
        private string calremark;
        /// <summary>
        /// 计算模式
        /// </summary>
        public string Calremark
        {
            get { return calremark; }
            set { calremark = value; }
        }
    }
}

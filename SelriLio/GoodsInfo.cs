/*
 * Describes one goods item for sale: identity, name and code, how it is sold and its unit,
 * per-item charges, status and creation time. It also holds city and supplier references with
 * their display names. Every value is a private field behind a plain get/set property, so the
 * class holds no rules between fields.
 */
namespace SelriLio
{
    /// <summary>
    /// 货物信息表
    /// </summary>
    public class GoodsInfo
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
        private string _name;
        /// <summary>
        /// 货物名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _goods_code;
        /// <summary>
        /// 货物代码
        /// </summary>
        public string Goods_code
        {
            get { return _goods_code; }
            set { _goods_code = value; }
        }

        /// <summary>
        /// Sale method is a string here, while OrderItemInfo.Sale_type is an int, so copying
        /// between them needs a conversion.
        /// </summary>
        private string _sale_type;
        /// <summary>
        /// 销售方式
        /// </summary>
        public string Sale_type
        {
            get { return _sale_type; }
            set { _sale_type = value; }
        }
        private string _unit;
        /// <summary>
        /// 计量单位
        /// </summary>
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        /// <summary>
        /// Rounding-off amount as a float; this class does not apply it to any price.
        /// </summary>
        private float _cut_off;
        /// <summary>
        /// 抹零金额
        /// </summary>
        public float Cut_off
        {
            get { return _cut_off; }
            set { _cut_off = value; }
        }
        /// <summary>
        /// Packing fee as a float, stored per goods item and not summed here.
        /// </summary>
        private float _pack_fee;
        /// <summary>
        /// 打包费
        /// </summary>
        public float Pack_fee
        {
            get { return _pack_fee; }
            set { _pack_fee = value; }
        }
        private float _guo_fee;

        /// <summary>
        /// 过磅费
        /// </summary>
        public float Guo_fee
        {
            get { return _guo_fee; }
            set { _guo_fee = value; }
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
        /// <summary>
        /// Status is an int, unlike the string Status in CustomerInfo and FeeInfo.
        /// </summary>
        private int _status;
        /// <summary>
        /// 状态
        /// </summary>
        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// City id and city name are set separately; nothing here keeps the name in step with the
        /// id.
        /// </summary>
        private int cityid;
        /// <summary>
        /// 城市ID
        /// </summary>
        public int Cityid
        {
            get { return cityid; }
            set { cityid = value; }
        }
        private string cityName;
        /// <summary>
        /// 城市名
        /// </summary>
        public string CityName
        {
            get { return cityName; }
            set { cityName = value; }
        }
        /// <summary>
        /// Supplier id, with its name kept in SupplierName. Both are stored values and are not
        /// looked up.
        /// </summary>
        private int supplierid;
        /// <summary>
        /// 供货商ID
        /// </summary>
        public int Supplierid
        {
            get { return supplierid; }
            set { supplierid = value; }
        }
        private string supplierName;
        /// <summary>
        /// 供货商名称
        /// </summary>
        public string SupplierName
        {
            get { return supplierName; }
            set { supplierName = value; }
        }
        /// <summary>
        /// Specification text, stored as given with no format check.
        /// </summary>
        private string spec;
        /// <summary>
        /// 规格
        /// </summary>
        public string Spec
        {
            get { return spec; }
            set { spec = value; }
        }
    }
}

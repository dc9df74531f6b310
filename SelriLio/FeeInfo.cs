/*
 * Describes one fee type: id, code, name, status, and a type held both as an int and as a display
 * string. Each value is a private field behind a plain get/set property.
 */
namespace SelriLio
{
    /// <summary>
    /// 费用类型表
    /// </summary>
    public class FeeInfo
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

        private string fee_code;
        /// <summary>
        /// 费用代码
        /// </summary>
        public string Fee_code
        {
            get { return fee_code; }
            set { fee_code = value; }
        }
        private string fee_name;
        /// <summary>
        /// 费用名称
        /// </summary>
        public string Fee_name
        {
            get { return fee_name; }
            set { fee_name = value; }
        }
        /// <summary>
        /// Status is stored as a string, and no allowed values are checked.
        /// </summary>
        private string status;
        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// Numeric fee type. Fee_type_str carries text for it, but the two are set separately and
        /// nothing here keeps them matching.
        /// </summary>
        private int fee_type;
        /// <summary>
        /// 费用类型
        /// </summary>
        public int Fee_type
        {
            get { return fee_type; }
            set { fee_type = value; }
        }
        private string fee_type_str;
        /// <summary>
        /// 费用类型
        /// </summary>
        public string Fee_type_str
        {
            get { return fee_type_str; }
            set { fee_type_str = value; }
        }
    }
}

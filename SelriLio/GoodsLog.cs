/*
 * Holds a small goods record of id, name, code, supplier name and origin. Each is a private field
 * behind a plain get/set property.
 */
namespace SelriLio
{
    public class GoodsLog
    {
        /// <summary>
        ///  自增id
        /// </summary>
        private int id;

        /// <summary>
        /// 货物名称
        /// </summary>
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// 货物拼音代码，已经被classname占用
        /// </summary>
        private string code;
        /// <summary>
        /// Code is stored as given, with no check on format or uniqueness.
        /// </summary>
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        /// <summary>
        /// 货物采购商
        /// </summary>
        private string supplier_name;
        public string Supplier_name
        {
            get { return supplier_name; }
            set { supplier_name = value; }
        }
        /// <summary>
        /// 货物产地
        /// </summary>
        private string orgin;
        public string Orgin
        {
            get { return orgin; }
            set { orgin = value; }
        }
        /// <summary>
        /// This property is declared last but reads and writes the id field declared first in the
        /// class.
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
    }
}

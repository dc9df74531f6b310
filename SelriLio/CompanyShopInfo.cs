/*
 * Holds one company-and-shop configuration record: a key, the company name and id, and the shop id
 * and name. Each is a private field behind a plain get/set property with no checks.
 */
namespace SelriLio
{
    /// <summary>
    /// 公司配置信息表
    /// </summary>
    public class CompanyShopInfo
    {
        private int id;
        /// <summary>
        /// 自增的key,对应小票的primary key
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        private string companyname;
        /// <summary>
        /// 公司名称,小票抬头
        /// </summary>
        public string Companyname
        {
            get { return companyname; }
            set { companyname = value; }
        }
        /// <summary>
        /// Company and shop ids are separate ints; nothing in this class links them to each other
        /// or checks that they exist.
        /// </summary>
        private int companyid;
        /// <summary>
        /// 公司id
        /// </summary>
        public int Companyid
        {
            get { return companyid; }
            set { companyid = value; }
        }
        private int shopid;
        /// <summary>
        /// 经销店ID
        /// </summary>
        public int Shopid
        {
            get { return shopid; }
            set { shopid = value; }
        }
        private string shopname;
        /// <summary>
        /// 经销店名称
        /// </summary>
        public string Shopname
        {
            get { return shopname; }
            set { shopname = value; }
        }
    }
}

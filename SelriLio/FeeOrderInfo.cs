/*
 * Records one expense payment: amount, fee type, remark, operator id and name, creation time, and
 * the fee's name and code. Fields are private with plain get/set properties and no validation.
 */
namespace SelriLio
{
    /// <summary>
    /// 费用支出单表
    /// </summary>
    public class FeeOrderInfo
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
        /// <summary>
        /// The amount is an int, so it cannot hold a fractional part.
        /// </summary>
        private int money;
        /// <summary>
        /// 支出金额
        /// </summary>
        public int Money
        {
            get { return money; }
            set { money = value; }
        }
        /// <summary>
        /// Fee type id. Feename and Feecode below are set on their own and are not looked up from
        /// this id.
        /// </summary>
        private int feetype;
        /// <summary>
        /// 费用类型
        /// </summary>
        public int Feetype
        {
            get { return feetype; }
            set { feetype = value; }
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
        /// Operator name stored beside Opid; nothing ties the two together.
        /// </summary>
        private string opman;
        /// <summary>
        /// 操作人
        /// </summary>
        public string Opman
        {
            get { return opman; }
            set { opman = value; }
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

        private string feename;
        /// <summary>
        /// 费用名称
        /// </summary>
        public string Feename
        {
            get { return feename; }
            set { feename = value; }
        }

        private string feecode;
        /// <summary>
        /// 费用代码
        /// </summary>
        public string Feecode
        {
            get { return feecode; }
            set { feecode = value; }
        }
    }
}

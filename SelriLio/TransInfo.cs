/*
 * Holds one transaction row: the operator, the time, the type, the amounts, the supplier, the
 * status and an image reference, each as an independent settable property.
 */
namespace SelriLio
{
    /**
    * 交易类
    */
    public class TransInfo
    {
        /// <summary>
        /// Each backing field here has exactly one property, and that property reads and writes it
        /// directly.
        /// </summary>
        private int id;
        public int Id { get { return id; } set { id = value; } }
        private int opid;
        public int Opid { get { return opid; } set { opid = value; } }
        private string opman;
        public string Opman { get { return opman; } set { opman = value; } }
        private int ctime;
        public int Ctime { get { return ctime; } set { ctime = value; } }
        private string remark;
        public string Remark { get { return remark; } set { remark = value; } }
        private int transtype;
        public int Transtype { get { return transtype; } set { transtype = value; } }
        /// <summary>
        /// Amounts are int, so only whole units fit.
        /// </summary>
        private int money;
        public int Money { get { return money; } set { money = value; } }
        /// <summary>
        /// All_money and All_money_last are stored separately, and the class derives neither of
        /// them from the other or from Money.
        /// </summary>
        private int all_money;
        public int All_money { get { return all_money; } set { all_money = value; } }
        private int all_money_last;
        public int All_money_last { get { return all_money_last; } set { all_money_last = value; } }
        private int supplierid;
        public int Supplierid { get { return supplierid; } set { supplierid = value; } }
        /// <summary>
        /// Suppliername is kept beside Supplierid, and nothing here keeps the two consistent.
        /// </summary>
        private string suppliername;
        public string Suppliername { get { return suppliername; } set { suppliername = value; } }
        private string payperiod;
        public string Payperiod { get { return payperiod; } set { payperiod = value; } }
        private int status;
        public int Status { get { return status; } set { status = value; } }
        private string imgpath;
        public string Imgpath { get { return imgpath; } set { imgpath = value; } }
        /// <summary>
        /// Imgsign is an int kept beside Imgpath, and no link between them is enforced here.
        /// </summary>
        private int imgsign;
        public int Imgsign { get { return imgsign; } set { imgsign = value; } }
    }
}

/*
 * Carries one supplier's record as pass-through properties over the private fields declared
 * together on one line.
 */
namespace SelriLio
{
    public class SupplierInfo
    {
        /// <summary>
        /// Strings start as null and ints as 0 until they are set, and nothing validates what is
        /// stored.
        /// </summary>
        private int _id; private string _supplier_code; private string _supplier_name; private string _short_name; private string _contact; private string _mobile; private string _pay_time; private string _status; private int _ctime;
        public int Id { get { return _id; } set { _id = value; } }
        public string Supplier_code { get { return _supplier_code; } set { _supplier_code = value; } }
        public string Supplier_name { get { return _supplier_name; } set { _supplier_name = value; } }
        public string Short_name { get { return _short_name; } set { _short_name = value; } }
        public string Contact { get { return _contact; } set { _contact = value; } }
        public string Mobile { get { return _mobile; } set { _mobile = value; } }
        /// <summary>
        /// Pay_time and Status are text, unlike the int Ctime, so callers parse them when they need
        /// a value.
        /// </summary>
        public string Pay_time { get { return _pay_time; } set { _pay_time = value; } }
        public string Status { get { return _status; } set { _status = value; } }
        public int Ctime { get { return _ctime; } set { _ctime = value; } }
    }
}

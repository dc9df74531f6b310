/*
 * Holds one supplier's id, code and name as built from the search reply.
 */
using System;

namespace SelriLio
{
    /// <summary>
    /// 供应商
    /// </summary>
    [Serializable]
    public class SupplierInfo
    {
        public int Id { get; set; }
        public string Supplier_code { get; set; }
        public string Supplier_name { get; set; }

        /// <summary>
        /// Joins code and name with a hyphen: code S01 and name Oak give "S01-Oak".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}-{1}", Supplier_code, Supplier_name);
        }
    }
}

namespace ZenleDor
{
    /// <summary>补打供应商费用单：InComeBillDialog，单据类别 2。</summary>
    public class SupplierFeeDialog : InComeBillDialog
    {
        /// <summary>
        /// The base receives category 2; this class adds nothing else.
        /// </summary>
        public SupplierFeeDialog() : base(2)
        {
        }
    }
}

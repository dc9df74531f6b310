namespace ZenleDor
{
    /// <summary>补打档口费用单：InComeBillDialog，单据类别 1。</summary>
    public class FeeBillDialog : InComeBillDialog
    {
        /// <summary>
        /// Only the bill category 1 is fixed here. All dialog behaviour comes from
        /// InComeBillDialog.
        /// </summary>
        public FeeBillDialog() : base(1)
        {
        }
    }
}

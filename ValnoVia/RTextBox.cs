namespace ValnoVia
{
    /// <summary>登录框的输入框：STextBox，IsPasswordR 即 IsPassword。</summary>
    public class RTextBox : STextBox
    {
        /// <summary>
        /// Reads and writes the base IsPassword directly; no separate value is kept.
        /// </summary>
        public int IsPasswordR
        {
            get { return IsPassword; }
            set { IsPassword = value; }
        }
    }

    /// <summary>验证码输入框</summary>
    public class YTextBox : STextBox { }

    /// <summary>登录框中放输入框的面板</summary>
    public class XPanel : System.Windows.Forms.Panel { }
}

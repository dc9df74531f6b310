using System.Drawing.Printing;
using System.Windows.Forms;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using SelriLio;
using ValnoVia;
using TorvaniaDB;
using JallaVia;

namespace AlvaTia
{
    // 进货单表单
    public partial class BuyForm : Form, IgetActoionCommand
    {
        #region 事件
        /// <summary>
        /// 声明回调方法
        /// </summary>
        public delegate void VoidInvoke();
        #endregion
    }
}

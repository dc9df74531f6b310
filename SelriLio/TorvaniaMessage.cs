using System;

namespace SelriLio
{
    /// <summary>
    /// 返回HTTP消息
    /// </summary>
    public class TorvaniaMessage
    {
        /// <summary>
        /// 返回码
        /// </summary>
        public int code
        {
            get;
            set;
        }

        /// <summary>
        /// 返回消息
        /// </summary>
        public string msg
        {
            get;
            set;
        }

        /// <summary>
        /// 返回的json数据
        /// </summary>
        public Object data
        {
            get;
            set;
        }
    }
}

/*
 * Holds one named request parameter, a key and a string value, sent as a form item by the supplier
 * search.
 */
namespace SelriLio
{
    public class FormItemModel
    {
        /// <summary> 
        /// 请求参数名 
        /// </summary> 
        public string Key
        {
            set;
            get;
        }

        /// <summary> 
        /// 请求参数值 
        /// </summary> 
        public string Value
        {
            set;
            get;
        }
    }
}

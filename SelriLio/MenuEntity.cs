/*
 * Pairs a menu name with an int position marker, each a private field behind a plain get/set
 * property.
 */
namespace SelriLio
{
    /// <summary>
    /// 菜单实体
    /// </summary>
    public class MenuEntity
    {
        private string _menuName;

        /// <summary>
        /// 菜单名称
        /// </summary>
        public string MenuName
        {
            get { return _menuName; }
            set { _menuName = value; }
        }

        /// <summary>
        /// Defaults to 0, and no range is checked.
        /// </summary>
        private int _menuIndex;
        /// <summary>
        /// 菜单位置标识
        /// </summary>
        public int MenuIndex
        {
            get { return _menuIndex; }
            set { _menuIndex = value; }
        }
    }
}

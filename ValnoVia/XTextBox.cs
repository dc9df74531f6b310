/*
 * A TextBox that draws PlaceHolderStr in light gray over its own painting while the box is empty.
 * It does this by hooking window messages rather than the Paint event.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    /// <summary>
    /// 重写textbox控件
    /// </summary>
    public partial class XTextBox : TextBox
    {
        public XTextBox()
        {
        }

        /// <summary>
        /// 占位提示字符串
        /// </summary>
        public string PlaceHolderStr { get; set; }
       /// <summary>
       /// 重写窗体消息方法
       /// </summary>
       /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The base call runs first, so the placeholder is drawn on top of what the box has
            // just painted.
            base.WndProc(ref m);

            const int WM_PAINT = 0x000F;
            const int WM_CTLCOLOREDIT = 0x0133;
            if (m.Msg == WM_PAINT || m.Msg == WM_CTLCOLOREDIT)
            {
                WmPaint(ref m);
            }
        }
        /// <summary>
        /// 窗体绘制消息事件
        /// </summary>
        /// <param name="m"></param>
        private void WmPaint(ref Message m)
        {

            // The placeholder is drawn at the top-left corner in the box's font, and nothing is
            // drawn once Text is non-empty.
            Graphics gx = Graphics.FromHwnd(this.Handle);
            //提示文本
            if (!string.IsNullOrEmpty(PlaceHolderStr) && string.IsNullOrEmpty(this.Text))
                gx.DrawString(PlaceHolderStr, this.Font, new SolidBrush(Color.LightGray), 0, 0);
            gx.Dispose();
        }
    }
}

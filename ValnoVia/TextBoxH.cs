/*
 * A TextBox subclass that keeps placeholder text in a property the designer can show, and asks for
 * a repaint whenever that text changes. The constructor creates the component container and turns
 * on double buffering. The class also declares the Win32 calls that get and release a window's
 * device context, together with the number of the paint message.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace ValnoVia
{
    [ToolboxItem(true)]
    public class TextBoxH : TextBox
    {
        private string _txtPlaceHolder = "";

        private System.ComponentModel.IContainer components = null;

        public TextBoxH()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }
  


        /// <summary>
        /// 文本框的提示文字
        /// </summary>
        [Category("自定义属性")]
        [Description("文本框里的提示文字")]
        [DefaultValue("请在此输入")]
        [Browsable(true)]
        public string TxtPlaceHolder
        {
            get
            {
                return _txtPlaceHolder;
            }
            set
            {
                // Null is rejected with ArgumentNullException; an empty string is accepted.
                if (value == null) throw new ArgumentNullException("value");
                _txtPlaceHolder = value;
                this.Invalidate();//请求重绘
            }
        }

        private const int WM_PAINT = 15;


        /// <summary>
        /// GetWindowDC returns a context for the whole window, including the non-client area; each
        /// context obtained this way must be given back with ReleaseDC.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDc);
        /// <summary>
        /// Disposes the container created in InitializeComponent, then lets the base TextBox
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}

/*
 * A borderless text box sits inside a rounded outline that the control paints over its whole
 * client area, with optional keystroke filtering and password masking. IsNumber picks the filter
 * the KeyPress handler applies, IsPassword switches on a '*' mask, and HTxt reads and writes the
 * inner text. Enter raises OnNext instead of reaching the text box. Text changes and key releases
 * are forwarded through doTextChanged and doKeyUp.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace ValnoVia
{
    public partial class STextBox : UserControl
    {
        public STextBox()
        {
            InitializeComponent();
        }
        #region---定义属性
        public event NextInvoke OnNext;                      //声明TextBox回车委托
        public delegate void NextInvoke();
        private Color _backcolor = Color.FromArgb(241, 244, 249);

        /// <summary>
        /// Fill colour painted inside the outline; also copied to the inner box so it blends in.
        /// </summary>
        public Color HBackColor
        {
            get
            {
                return _backcolor;
            }
            set
            {
                _backcolor = value;
                this.textBox1.BackColor = value;
                this.Invalidate();
            }
        }
        private Color _bordercolor = Color.FromArgb(241, 244, 249);
        public Color HBorderColor
        {
            get
            {
                return _bordercolor;
            }
            set
            {
                _bordercolor = value;
                this.Invalidate();
            }
        }
         
        public delegate void TextChangedInvoke(string txt);                       //定义TextBox里字符变动后的委托
        public event TextChangedInvoke doTextChanged;


        /// <summary>
        /// Forwards the inner text box's KeyUp arguments unchanged.
        /// </summary>
        public event KeyUpInvoke doKeyUp;
        public delegate void KeyUpInvoke(KeyEventArgs e);

          /// <summary>
          /// Filter mode for typed characters. Mode 1 allows digits, mode 2 digits and '.', and
          /// mode 3 anything but digits. Backspace passes in modes 1 and 2 but is blocked in mode
          /// 3. Any other value filters nothing.
          /// </summary>
          int isNumber = 0;

        public int IsNumber
        {
            get { return isNumber; }
            set { isNumber = value; }
        }

        int isPassword = 0;
        /// <summary>
        /// Any nonzero value sets the '*' mask; setting 0 afterwards leaves the mask in place.
        /// </summary>
        public int IsPassword
        {
            get { return isPassword; }
            set {
                isPassword = value;
                if (value == 0)
                {
                    //不做处理
                }
                else
                {
                    textBox1.PasswordChar = '*';
                }
            }
        }
        #endregion

        #region---绘画------
        /// <summary>
        /// Null is stored as an empty string; writes raise doTextChanged through the inner box.
        /// </summary>
        [Category("自定义属性"), Description("文本框里的文字"), DefaultValue("请在此输入")
            , Browsable(true)]
        public string HTxt
        {
            get
            {
                return this.textBox1.Text;
            }
            set
            {
                if (value == null)
                {
                    value = "";
                }
                this.textBox1.Text = value;

                this.Invalidate();
            }

        }

        /// <summary>
        /// The outline and fill follow the full client rectangle with 3-pixel corner arcs, so they
        /// scale with the control's size.
        /// </summary>
        private void STextBox_Paint(object sender, PaintEventArgs e)
        {
            int arc = 3;
            Color borderC = _bordercolor;
            Pen pen = new Pen(borderC);

            //绘画样式配置
            Rectangle rectSurface = this.ClientRectangle;
            GraphicsPath drawPath = new GraphicsPath();

            drawPath.AddArc(0, 0, arc * 2, arc * 2, 180, 90);
            drawPath.AddArc(rectSurface.Width - arc * 2 - 1, 0, arc * 2, arc * 2, 270, 90);//Tip:边框突出显示高度是2
            drawPath.AddArc(rectSurface.Width - arc * 2 - 1, rectSurface.Height - arc * 2 - 1, arc * 2, arc * 2, 0, 90);
            drawPath.AddArc(0, rectSurface.Height - arc * 2 - 1, arc * 2, arc * 2, 90, 90);//Tip:边框突出显示高度是2

            drawPath.CloseFigure();

            //进行绘画
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.DrawPath(pen, drawPath);
            e.Graphics.FillPath(new SolidBrush(_backcolor), drawPath);
        }

        private GraphicsPath CreateRound(Rectangle rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddLine(rect.Left + radius, rect.Top - 3, rect.Right - radius, rect.Top - 3);
            path.AddArc(rect.Right + radius + 3, rect.Top - 1, radius, radius, 270, 90);//Tip:边框突出显示高度是2
            path.AddLine(rect.Right - 1, rect.Top + radius, rect.Right + 3, rect.Bottom - radius + 3);
            path.AddArc(rect.Right - radius, rect.Bottom - radius + 3, radius, radius, 0, 90);
            path.AddLine(rect.Right - radius + 3, rect.Bottom + 3, rect.Left + radius, rect.Bottom + 3);
            path.AddArc(rect.Left - 3, rect.Bottom - radius + 1, radius, radius, 90, 90);//Tip:边框突出显示高度是2
            path.AddLine(rect.Left - 3, rect.Top + radius + 3, rect.Left - 3, rect.Bottom - radius + 3);
            path.AddArc(rect.Left - 3, rect.Top - 3, radius, radius, 180, 90);
            return path;
        }
        #endregion

        /// <summary>
        /// Centres the inner box vertically: a 41-high control with a 14-high box gives th 27 and Y
        /// 13. The width leaves 10 pixels on each side.
        /// </summary>
        private void STextBox_Resize(object sender, EventArgs e)
        {
            int th = this.Height - textBox1.Height;
            textBox1.Location = new Point(10, th / 2);
            textBox1.Width = this.Width - 20;
        }

        /// <summary>
        /// Applies the control's font, then centres the inner box as the Resize handler does,
        /// without changing its width.
        /// </summary>
        private void STextBox_Load(object sender, EventArgs e)
        {
            textBox1.Font = this.Font;
            int th = this.Height - textBox1.Height;
            textBox1.Location = new Point(10, th / 2);
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) is consumed so the text box does not act on it, then OnNext is
            // raised.
            if (e.KeyChar == Convert.ToChar(13))
            {
                e.Handled = true;
                if (OnNext != null)
                {
                    OnNext();
                }
            }
            #region ---关于检查录入--

            else
            {
                if (isNumber == 1)
                {
                    if ( e.KeyChar != 8&&!char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                }

                if (isNumber == 2)
                {
                    if (e.KeyChar != 8 && e.KeyChar != '.' && !char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                }

                if (isNumber == 3)
                {
                    // Mode 3 inverts the test: digits and backspace are rejected and every other
                    // character passes.
                    if ( e.KeyChar ==8 || char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                }
            }
            #endregion
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (doTextChanged!=null)
            {
                  doTextChanged(this.textBox1 .Text );
            }
        }

        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (doKeyUp!=null)
            {
                 doKeyUp(e);
            }
        }

        /// <summary>
        /// Moves keyboard focus to the inner text box, which callers cannot reach directly.
        /// </summary>
        public void doFoucs()
        {
            textBox1.Focus();
        }
    }
}

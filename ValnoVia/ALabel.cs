/*
 * Draws the Txt string one character at a time in HColor, adding HSpace after each character and
 * wrapping to a new line whenever the running line width passes the control's Width. Each property
 * setter stores its value and calls Invalidate, so the next Paint redraws with it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class ALabel : UserControl
    {

        public ALabel()
        {
            InitializeComponent();

        
        }
        private string _txt;
        /// <summary>
        /// 输入框中的内容。
        /// </summary>
        [Category("自定义属性")]
        [Description("文本框里的文字")]
        [DefaultValue("请在此输入")]
        [Browsable(true)]
        public string Txt
        {
            get { return _txt; }

            // A null value throws ArgumentNullException before the field changes. An empty string
            // is accepted, but at paint time it is replaced by the control's Name.
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                _txt = value;
                Invalidate();
            }
        }

        private Color _hColor = Color.FromArgb(0, 0, 0);
        /// <summary>
        /// 字体颜色。
        /// </summary>
        [Category("自定义属性")]
        [Description("字体颜色")]
        [Browsable(true)]
        public Color HColor
        {
            get { return _hColor; }

            // Any colour is accepted; the paint handler builds its brush from HColor on every
            // repaint.
            set
            {
                

                _hColor = value;
                Invalidate();
            }
        }
        private float _space = 0.0f;
        /// <summary>
        /// 字间距。
        /// </summary>
        [Category("自定义属性")]
        [Description("字间距")]
        [Browsable(true)]
        public float HSpace
        {
            get { return _space; }

            // There is no range check: a negative value pulls characters together, because the
            // same value is added both to the wrap test and to each character's x position.
            set
            {


                _space = value;
                Invalidate();
            }
        }
    

     
        //绘图
        private void HLabel_Paint(object sender, PaintEventArgs e)
        {

            // This is the x position where the next character is drawn. It starts 1 pixel in from
            // the left edge and goes back to 1 on every wrap.
            float width_begin =1.0f;  //开始字符宽度

            // With no text set, the control's Name is written into _txt itself, so from then on
            // Txt returns that name.
            if (string.IsNullOrEmpty(_txt))
            {
                _txt =  this.Name;
            }


            float height_line=1.0f;   //行数
            float width = 0.0f;   //宽度
            // The height of the whole string serves as the line height. Line n is drawn at y = 2 +
            // (n-1)*(height + 5).
            float height_txt = e.Graphics.MeasureString(_txt, this.Font).Height;
            //根据长度尝试自动换行
            for (int i = 0; i < _txt.Length; i++)
            {
                float subWidth = e.Graphics.MeasureString(_txt.Substring(i, 1), this.Font).Width;
                // width is the running width of the current line, spacing included. For example,
                // with Width 100, characters 12 wide and spacing 2, seven characters give 98; the
                // eighth makes 112 > 100 and wraps.
                width = width + subWidth+_space;
                // On overflow the current character starts the next line: the line count rises, x
                // returns to 1, and width restarts at this character's width plus spacing.
                if (width > this.Width)
                {
                    height_line =height_line+1;
                    width_begin = 1.0f;
                    width = subWidth + _space;
                }
                e.Graphics.DrawString(_txt.Substring(i, 1), this.Font, new SolidBrush(HColor), new PointF(width_begin, 2 + (height_line-1)*(height_txt+5)));
                width_begin = width_begin + subWidth + _space;
            }
        }

    
        
    
      

        /// <summary>
        /// Repaints so that text is remeasured with the new Font.
        /// </summary>
        private void HLabel_FontChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }
  
    }
}

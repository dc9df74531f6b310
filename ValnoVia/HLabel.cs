/*
 * Draws its text one character at a time so that a configurable gap can sit between letters. Each
 * character is measured with the control's Font and drawn at the current x, and x then advances by
 * that width plus HSpace. The Txt, HColor and HSpace setters and a font change all trigger a
 * repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class HLabel : UserControl
    {
        //颜色的代码
        private Color _hColor = Color.FromArgb(0, 0, 0);
        /// <summary>
        /// Null until Txt is set. Painting then replaces it with the control's Name, and that
        /// replacement is kept.
        /// </summary>
        private string _txt;
        private float _space = 0.0f;
        public HLabel()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Rejects null but accepts an empty string, which the paint handler replaces with Name.
        /// </summary>
        [CategoryAttribute("自定义属性")]
        [DescriptionAttribute("文本框里的文字")]
        [DefaultValueAttribute("请在此输入")]//xxAttribute可简写为xx
        [Browsable(true)]//表示是否可以浏览
        public string Txt
        {
            get
            {
                return this._txt;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                this._txt = value;
                this.Invalidate();
            }
        }

        [CategoryAttribute("自定义属性")]
        [DescriptionAttribute("字体颜色")]
        [Browsable(true)]//表示是否可以浏览
        public Color HColor
        {
            get
            {
                return this._hColor;
            }
            set
            {
                this._hColor = value;
                this.Invalidate();
            }
        }

        [CategoryAttribute("自定义属性")]
        [DescriptionAttribute("字间距")]
        [Browsable(true)]//表示是否可以浏览
        public float HSpace
        {
            get
            {
                return this._space;
            }
            set
            {
                this._space = value;
                this.Invalidate();
            }
        }

        private void HLabel_Paint(object sender, PaintEventArgs e)
        {
            // Drawing starts 1 px in. With characters 12 px wide and HSpace 2, the letters sit at
            // x 1, 15 and 29; a negative HSpace pulls them closer together.
            float _co = 1;
            if (string.IsNullOrEmpty(this._txt))
            {
                this._txt = this.Name;
            }

            for (int i = 0; i < this._txt.Length; i++)
            {
                float _contentWidth = e.Graphics.MeasureString(this._txt.Substring(i,1), this.Font).Width;
                e.Graphics.DrawString(this._txt.Substring(i, 1), this.Font, new SolidBrush(this.HColor), new PointF(_co, 2));
                _co = _co + _contentWidth + _space;
            }
        }

        private void HLabel_FontChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}

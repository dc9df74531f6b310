/*
 * Draws one horizontal line across the control at y 1; its colour, width and dash style come from
 * LineColor, LineWeight and LineDash, and each setter repaints. It starts as a black, 1 px dashed
 * line. The pen is rebuilt from the current values on every paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class TorvaniaLine : UserControl
    {

        private Color _linecolor = Color.FromArgb(0,0,0);
        private float _lineweight = 1;
        private DashStyle _linedash = DashStyle.Dash;


        public TorvaniaLine()
        {
            InitializeComponent();
        }

        [CategoryAttribute("自定义属性")]
        [DescriptionAttribute("线条颜色")]
        [DefaultValueAttribute("请在此输入")]//xxAttribute可简写为xx
        [Browsable(true)]//表示是否可以浏览
        public Color LineColor
        {
            get
            {
                return this._linecolor;
            }
            set
            {
                this._linecolor = value;
                this.Invalidate();
            }
        }

        [CategoryAttribute("自定义属性")]
        [DescriptionAttribute("线条宽度")]
        [DefaultValueAttribute("请在此输入")]//xxAttribute可简写为xx
        [Browsable(true)]//表示是否可以浏览
        public float LineWeight
        {
            get
            {
                return this._lineweight;
            }
            set
            {
                // A zero width is refused with an exception; negative and other values go straight
                // to the pen.
                if (value == 0)
                    throw new ArgumentNullException("value");
                this._lineweight = value;
                this.Invalidate();
            }
        }

        public DashStyle LineDash
        {
            get
            {
                return this._linedash;
            }
            set
            {
                this._linedash = value;
                this.Invalidate();
            }
        }

        private void TorvaniaLine_Paint(object sender, PaintEventArgs e)
        {
            Pen p1 = new Pen(this.LineColor, this.LineWeight);
            p1.DashStyle = _linedash;
            // Drawn at y 1 rather than 0 so that a 1 px line falls fully inside the control.
            // Thicker lines are centred on y 1, and their upper part is clipped at the top edge.
            e.Graphics.DrawLine(p1, 0, 1, this.Width, 1);
        }
    }
}

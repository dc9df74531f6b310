/*
 * Draws a button as a rounded, filled shape with a white caption and an optional icon. The paint
 * handler fills a path that CreateRound builds from the client rectangle inset by Margin.
 * DrawMiddleTxt then places the caption: centered when isCheck is false, or shifted right to make
 * room for the icon when it is true. The icon is the Image of the hidden pictureBox1, which the
 * paint handler draws by hand. Changing any property triggers a repaint, and pressing Return
 * raises Click.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace ValnoVia
{
    [DefaultEvent("Click")]
    public partial class PButton : UserControl
    {
        private PictureBox pictureBox1;
        public PButton()
        {
            InitializeComponent();
        }
        string _txt = "";
        [Category("自定义属性")]
        [Description("文字")]
        [DefaultValue("请在此输入")]
        [Browsable(true)]
        public string HText
        {
            set
            {
                // A null caption is rejected; an empty string is allowed and simply draws nothing.
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                else
                    _txt = value;
                this.Invalidate();
            }
            get
            {
                return _txt;
            }
        }
        bool _check = false;
        [Category("自定义属性")]
        [Description("是否显示图标")]
        [DefaultValue("选项1")]
        [Browsable(true)]
        public bool isCheck
        {
            set
            {
                _check = value;
                this.Invalidate();
            }
            get
            {
                return _check;
            }
        }

        /// <summary>
        /// CreateRound uses this as the width and height of each corner arc's bounding box, so 8
        /// gives a quarter of an 8×8 ellipse at every corner.
        /// </summary>
        int mMatrixRound = 8;//圆角度
        Color mBack = Color.FromArgb(24, 144, 255);  //边框背景颜色

        /// <summary>
        /// These setters call Refresh, which repaints at once, whereas HText and isCheck only queue
        /// a repaint with Invalidate.
        /// </summary>
        public Color Back { get => mBack; set { mBack = value; this.Refresh(); } }
        public int MatrixRound { get => mMatrixRound; set { mMatrixRound = value; this.Refresh(); } }

        private void PButton_Paint(object sender, PaintEventArgs e)
        {
            // If the margin is 3 px on every side, a 125×39 control gives a 119×33 shape at (3,3).
            int width = this.Width - this.Margin.Left - this.Margin.Right;
            int height = this.Height - this.Margin.Top - this.Margin.Bottom;

            Rectangle rect = new Rectangle(this.Margin.Left, this.Margin.Top, width, height);
            GraphicsPath path = CreateRound(rect, mMatrixRound);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.FillPath(new SolidBrush(mBack), path);
            DrawMiddleTxt(e, _txt);
            if (_check)
            {
                // The icon is a square with side equal to half the height, its top at 28% of the
                // height. At height 39 and MatrixRound 8 it is 19×19 at (6,10).
                int p_wid = (int)(this.Height * 0.5);
                int p_top = (int)(this.Height * 0.28);
                e.Graphics.DrawImage(this.pictureBox1.Image, new Rectangle((int)(MatrixRound * 0.8), p_top, p_wid, p_wid));
            }
        }
        /// <summary>
        /// Traces the outline clockwise: top edge, then each side and corner in turn. The top and
        /// left edges are pushed out by 1 px. The figure is not closed explicitly; FillPath fills
        /// it as if it were closed.
        /// </summary>
        GraphicsPath CreateRound(Rectangle rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddLine(rect.Left + radius - 1, rect.Top - 1, rect.Right - radius, rect.Top - 1);
            path.AddArc(rect.Right - radius, rect.Top - 1, radius, radius, 270f, 90f);
            path.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom - radius);
            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90f);
            path.AddLine(rect.Right - radius, rect.Bottom, rect.Left + radius, rect.Bottom);
            path.AddArc(rect.Left - 1, rect.Bottom - radius, radius, radius, 90, 90f);
            path.AddLine(rect.Left - 1, rect.Top + radius, rect.Left - 1, rect.Bottom - radius);
            path.AddArc(rect.Left - 1, rect.Top - 1, radius, radius, 180, 90f);
            return path;
        }
        private void DrawMiddleTxt(PaintEventArgs e, string txt)
        {
            Color color = Color.FromArgb(255, 255, 255);
            Font font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float textwidth = e.Graphics.MeasureString(txt, font).Width;//获取指定字符串宽度
            float txtheight = e.Graphics.MeasureString(txt, font).Height;//获取指定字符串高度
            int mWidth = this.Width; //控件宽度
            int mHeight = this.Height; //控件高度               
            // Integer 80% of MatrixRound, the same left offset the icon uses: 8 gives 6.
            int left = (MatrixRound * 8) / 10;
            if (_check)
            {
                // With the icon, 40% of the width left over is added after the offset. Example:
                // width 125, text 50, left 6 gives p_left 69 and x = 27 + 6 = 33.
                int p_left = (int)(mWidth - textwidth - left);
                int p_height = (mHeight - (int)txtheight);

                e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF((int)(p_left * 0.4) + left, p_height / 2));
            }
            else
            {
                // Centering uses the full control width, not the margin-inset shape; width 125 and
                // text 50 give x 37.
                int p_left = (int)(mWidth - textwidth);
                int p_height = (mHeight - (int)txtheight);

                e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF(p_left / 2, p_height / 2));
            }
        }

        private void PButton_KeyDown(object sender, KeyEventArgs e)
        {
            // Return raises Click, so Click subscribers also run from the keyboard; the
            // KeyEventArgs is passed on as the event's EventArgs.
            if (e.KeyCode == Keys.Return)
            {
                this.OnClick(e);
            }
        }
    }
}

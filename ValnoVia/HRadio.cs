/*
 * Draws a radio button by hand: an 18 px ring vertically centred at the left edge, a 12 px filled
 * dot inside it when checked, and the text at x 30. Clicking an unchecked button checks it,
 * unchecks every other HRadio in the same parent whose HText differs, and then raises OnSelect, so
 * buttons that share a parent act as one group keyed by their text. Setting isCheck or calling
 * unCheck changes only this button and raises no event.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class HRadio : UserControl
    {

        private bool _check=false;
        private string _txt = "选项1";

        public HRadio()
        {
            InitializeComponent();
        }

        public delegate void CheckInvoke();


        public event CheckInvoke OnSelect;

        [CategoryAttribute("自定义属性")]
        [DescriptionAttribute("是否选择")]
        [DefaultValueAttribute("选项1")]//xxAttribute可简写为xx
        [Browsable(true)]//表示是否可以浏览
        public bool isCheck
        {
            get
            {
                return this._check;
            }
            set
            {
                this._check = value;
                this.Invalidate();
            }
        }

        public void unCheck()
        {
            this._check = false;
            this.Invalidate();
        }

        [CategoryAttribute("自定义属性")]
        [DescriptionAttribute("文字")]
        [DefaultValueAttribute("选项1")]//xxAttribute可简写为xx
        [Browsable(true)]//表示是否可以浏览
        public string HText
        {
            get
            {
                return this._txt;
            }
            set
            {
                // Null falls back to the default caption instead of being stored, so HText is
                // never null when the click handler compares captions.
                if (value == null)
                {
                    this._txt = "选项1";
                }
                else
                {
                    this._txt = value;
                }
                this.Invalidate();
            }
        }


        private void HRadio_Paint(object sender, PaintEventArgs e)
        {
            Color c_m = Color.FromArgb(24, 144, 255);
            Pen p1 = new Pen(c_m, 1.5F);
            int _wi = this.Width - this.Margin.Left - this.Margin.Right;
            int _he = this.Height - this.Margin.Top - this.Margin.Bottom;
            // For the default height of 30 this gives (30 − 18) / 2 = 6, so the ring spans y 6 to
            // 24.
            int _start = (this.Height - 18) / 2;
            Rectangle _cir = new Rectangle(0, _start, 18, 18);
            // The dot uses the same vertical centring as the ring, so it stays 3 px inside the
            // ring at any height; it is filled last, over the ring and text.
            GraphicsPath _cirFill = CreateRound();
            // Anti-aliasing applies to the ring and the dot drawn after it.
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.DrawArc(p1, _cir, 0, 360);
            DrawMiddleTxt(e, _txt);
            if (_check)
            {
                e.Graphics.FillPath(new SolidBrush(c_m), _cirFill);
            }
        }

        //画个圆形
        private GraphicsPath CreateRound()
        {
            GraphicsPath _roundpath = new GraphicsPath();

            int _start = (this.Height - 18) / 2;
            Rectangle _cir = new Rectangle(3, _start + 3, 12, 12);
            _roundpath.AddArc(_cir, 0, 360);
            return _roundpath;
        }

        private void DrawMiddleTxt(PaintEventArgs e, string txt)
        {
            Color _titlecolor = Color.FromArgb(30, 30, 30);
            Font _myFont = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(224)));
            float _titleWidth = e.Graphics.MeasureString(txt, _myFont).Width;
            float _titleHight = e.Graphics.MeasureString(txt, _myFont).Height;
            int _controlwidth = this.Width;
            int _controlheight = this.Height;
            int _chu = (int)(_controlwidth - _titleWidth);
            // Vertical text position. If the measured height were 22 px in a 30 px control, y =
            // (30 − 22 + 4) / 2 = 6; integer division drops any half pixel.
            int _chuy = _controlheight - (int)_titleHight +4;
            e.Graphics.DrawString(txt, _myFont, new SolidBrush(_titlecolor), new PointF(30F, _chuy / 2));
        }

        private void HRadio_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking a checked button does nothing, so a click cannot clear it and OnSelect
            // fires only on a change.
            if (_check) return;
            _check = true;
            // Needs a parent. Siblings with the same HText as this button are left alone, so two
            // buttons with equal captions can both end up checked.
            foreach (Control c in this.Parent.Controls)
            {
                if (c is HRadio)
                {
                    HRadio r = (HRadio)c;
                    if (r.HText != this._txt)
                    {
                        r.unCheck();
                    }
                }
            }
            // OnSelect fires after the siblings are cleared, so a handler sees the final state of
            // the group.
            if (OnSelect != null)
            {
                OnSelect();
            }
            this.Invalidate();
        }
    }
}

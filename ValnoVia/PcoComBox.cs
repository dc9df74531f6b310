/*
 * Wraps a drop-down-list ComboBox inside a rounded, colored panel. do_Paint outlines and fills a
 * rounded rectangle over the client area using HBorderColor and HBackColor. do_Load and do_Resize
 * keep the combo box 10 px from the left, centered vertically, and 11 px narrower than the
 * control. The public methods hand items, text and selection straight through to the inner combo
 * box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ValnoVia
{
    public partial class PcoComBox : UserControl
    {
        /// <summary>
        /// Both colors start out equal, so the border cannot be seen until HBorderColor is changed.
        /// </summary>
        private Color _backcolor = Color.FromArgb(241, 244, 249);
        private Color _bordercolor = Color.FromArgb(241, 244, 249);
        public PcoComBox()
        {
            InitializeComponent();
        }
        public Color HBackColor //背景颜色   
        {
            get { return _backcolor; }
            set
            {
                // The combo box's own background is set to match, so it blends into the painted
                // panel.
                _backcolor = value; this.comboBox1.BackColor = value;
                this.Invalidate();
            }
        }
        public Color HBorderColor // 边框颜色
        {
            get { return _bordercolor; }
            set { _bordercolor = value; this.Invalidate(); }
        }
        private void do_Paint(object sender, PaintEventArgs e)
        {
            int radius = 3;
            Color borderColor = _bordercolor;
            Pen borderPen = new Pen(borderColor, 2);
            Rectangle rect = this.ClientRectangle;
            GraphicsPath path = new GraphicsPath();
            // Each corner is an arc in a 6×6 box. The right and bottom arcs are moved in by 1 px
            // so the 2-px pen stays inside the client area. CloseFigure then draws the straight
            // edges between the arcs.
            path.AddArc(0, 0, radius * 2, radius * 2, 180f, 90f);
            path.AddArc(rect.Width - radius * 2 - 1, 0, radius * 2, radius * 2, 270f, 90f);
            path.AddArc(rect.Width - radius * 2 - 1, rect.Height - radius * 2-1, radius * 2, radius * 2, 0f, 90f);
            path.AddArc(0, rect.Height - radius * 2-1, radius * 2, radius * 2, 90f, 90f);
            path.CloseFigure();
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.DrawPath(borderPen, path);
            // The fill is drawn after the outline, so it covers the inner half of the 2-px stroke.
            e.Graphics.FillPath(new SolidBrush(_backcolor), path);

        }

        private GraphicsPath CreateRound(Rectangle rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddLine(rect.Left + radius, rect.Top - 3, rect.Right - radius, rect.Top - 3);
            path.AddArc(rect.Right + radius +3, rect.Top - 1, radius, radius, 270f, 90f);
            path.AddLine(rect.Right-1, rect.Top + radius, rect.Right+3, rect.Bottom - radius+3);
            path.AddArc(rect.Right - radius, rect.Bottom - radius +3, radius, radius, 0, 90f);
            path.AddLine(rect.Right - radius +3, rect.Bottom+3, rect.Left + radius, rect.Bottom+3);
            path.AddArc(rect.Left - 3, rect.Bottom - radius+1, radius, radius, 90, 90f);
            path.AddLine(rect.Left - 3, rect.Top + radius+3, rect.Left - 3, rect.Bottom - radius +3);
            path.AddArc(rect.Left - 3, rect.Top - 3, radius, radius, 180, 90f);
            return path;
        }
        private void do_Resize(object sender, EventArgs e)
        {
            // Example: a 41-px control with a 25-px combo gives top 8. A width of 242 makes the
            // combo 231 wide, ending at x 241.
            int P_top = (this.Height - this.comboBox1.Height);
            comboBox1.Location = new Point(10, P_top / 2);
            comboBox1.Width = this.Width - 11;

        }

        private void do_Load(object sender, EventArgs e)
        {
            // The control's Font is copied first because a new font can change the combo's height,
            // which the centering below depends on.
            this.comboBox1.Font = this.Font;
            int P_top = (this.Height - this.comboBox1.Height);
            comboBox1.Location = new Point(10, P_top / 2); comboBox1.Width = this.Width - 11;
        }
        public void ClearItems()
        {
            comboBox1.Items.Clear();
        }
        public void AddItem(string _item)
        {
            comboBox1.Items.Add(_item);
        }
        /// <summary>
        /// Returns the displayed text; in drop-down-list style this is the selected item's text, or
        /// empty when nothing is selected.
        /// </summary>
        public string getValue()
        {
            return comboBox1.Text;
        }
        public void setDo()
        {
            // Selects the first item by its text; with no items, Items[0] throws
            // ArgumentOutOfRangeException.
            comboBox1.Text = comboBox1.Items[0].ToString();
        }

        public void setTxt(string txt)
        {
            comboBox1.Text = txt;
        }
    }
}

/*
 * Wraps a drop-down-only ComboBox in a rounded, filled background that the control paints itself.
 * HBackColor keeps the painted fill and the combo's BackColor the same, while HBorderColor affects
 * only the outline. On load and on every resize the combo is placed 10 pixels from the left,
 * centred vertically, and stretched to Width minus 11. The item and selection methods pass
 * straight through to the combo, so ComboBox rules apply to them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace ValnoVia
{
    public class ScoComBox :UserControl
    {
        private System.Windows.Forms.ComboBox comboBox1;
        private System.ComponentModel.IContainer components = null;

        public ScoComBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both colours start with the same value, so the outline cannot be told apart from the
        /// fill until HBorderColor is changed.
        /// </summary>
        private Color _backcolor = Color.FromArgb(241,244,249);
        private Color _bordercolor = Color.FromArgb(241,244,249);
        public Color HBackColor
        {
            get
            {
                return _backcolor;
            }
            set
            {
                _backcolor = value;
                comboBox1.BackColor = value;
                this.Invalidate();
            }
        }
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
        private void do_Paint(object sender, PaintEventArgs e)
        {
            // padding is the corner radius: each arc sits in a 6×6 square at a corner, and the
            // right and bottom arcs are pulled in one extra pixel so the outline stays inside the
            // client rectangle.
            int padding = 3;
            Color cline = _bordercolor;
            Pen bp = new Pen(cline, 2) ;
            Rectangle rect = this.ClientRectangle;
            GraphicsPath ph = new GraphicsPath();
            ph.AddArc(0, 0, padding * 2, padding * 2, 180, 90);
            ph.AddArc(rect.Width - padding * 2 - 1, 0, padding * 2, padding * 2, 270, 90);
            ph.AddArc(rect.Width - padding * 2 - 1, rect.Height - padding * 2 - 1, padding * 2, padding * 2, 0, 90);
            ph.AddArc(0, rect.Height - padding * 2 - 1, padding * 2, padding * 2, 90, 90);
            ph.CloseFigure();
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.DrawPath(bp, ph);
            // The fill is drawn after the outline, so it covers the inner half of the 2-pixel
            // stroke.
            e.Graphics.FillPath(new SolidBrush(_backcolor), ph);
        }

        private GraphicsPath CreateRound(Rectangle rect, int radius)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddLine(rect.Left + radius, rect.Top - 3, rect.Right - radius, rect.Top - 3);
            gp.AddArc(rect.Right + radius + 3, rect.Top - 1, radius, radius, 270f, 90f);
            gp.AddLine(rect.Right - 1, rect.Top + radius, rect.Right + 3, rect.Bottom - radius + 3);
            gp.AddArc(rect.Right - radius, rect.Bottom - radius + 3, radius, radius, 0f, 90f);
            gp.AddLine(rect.Right - radius + 3, rect.Bottom + 3, rect.Left + radius, rect.Bottom + 3);
            gp.AddArc(rect.Left - 3, rect.Bottom - radius + 1, radius, radius, 90f, 90f);
            gp.AddLine(rect.Left - 3, rect.Top + radius + 3, rect.Left - 3, rect.Bottom - radius + 3);
            gp.AddArc(rect.Left - 3, rect.Top - 3, radius, radius, 180f, 90f);
            return gp;
        }
        private void do_Resize(object sender, EventArgs e)
        {
             // vheight is the spare height, and halving it centres the combo. Example: height 41
             // with a 25-pixel combo puts the combo at y 8.
             int vheight = this.Height - comboBox1.Height;
             comboBox1.Location = new Point(10, vheight / 2);
             comboBox1.Width = this.Width - 11;
        }

        private void do_Load(object sender, EventArgs e)
        {
            // The font is copied first because it can change the combo's height, and that height
            // is used in the centring below.
            comboBox1.Font = this.Font;
            int vheight = this.Height - comboBox1.Height;
            comboBox1.Location = new Point(10, vheight / 2);
            comboBox1.Width = this.Width -11;
        }

        public void ClearItems()
        {
            comboBox1.Items.Clear();
        }
        public void AddItem(object[] _item)
        {
            // Items are appended after any existing ones, including the two default entries added
            // in InitializeComponent, unless ClearItems is called first.
            comboBox1.Items.AddRange(_item);
        }
        public object getValue()
        {
            // Returns the selected item object itself, or null when nothing is selected;
            // ValueMember does not change what is returned.
            return comboBox1.SelectedItem;
        }
        public void setDiaplayName(string name)
        {
            comboBox1.DisplayMember = name;
        }
        public void setValueMember(string name)
        {
            comboBox1.ValueMember = name;
        }
        public void setDo()
        {
            // Selects the first item; ComboBox throws ArgumentOutOfRangeException if the list is
            // empty.
            comboBox1.SelectedIndex = 0;
        }
        public void setTxt(string txt)
        {
            comboBox1.Text = txt;
        }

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
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "启用",
            "禁用"});
            this.comboBox1.Location = new System.Drawing.Point(38, 8);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 25);
            this.comboBox1.TabIndex = 0;
            // 
            // ScoComBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBox1);
            this.Name = "PcoComBox";
            this.Size = new System.Drawing.Size(242, 41);
            this.Load += new System.EventHandler(this.do_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.do_Paint);
            this.Resize += new System.EventHandler(this.do_Resize);
            this.ResumeLayout(false);
        }
    }
}

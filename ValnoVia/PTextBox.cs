/*
 * Wraps a borderless TextBoxH, anchored on all sides, in a white double-buffered control that
 * paints its own rounded gray border from ClientRectangle on each paint. Edits in the inner box
 * are passed on through OnHTextChanged with the new text. The TxtPlaceHolder and HTxt properties
 * write through to the inner box and then repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public class PTextBox : UserControl
    {
        public delegate void HTexChanged(String txt);
        /// <summary>
        /// Raised from the inner box's TextChanged with its whole current text, and only when at
        /// least one handler is attached.
        /// </summary>
        public event HTexChanged  OnHTextChanged;

        private TextBoxH textBoxH1;
        private System.ComponentModel.IContainer components = null;

        public PTextBox()
        {
            InitializeComponent();
            this.BackColor = Color.White;
        }

        private string _txtPlaceHolder = "";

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
                // Null is refused with an exception here, whereas HTxt ignores null.
                if (value == null) throw new ArgumentNullException("value");
                textBoxH1.TxtPlaceHolder = value;
                _txtPlaceHolder = value;
                this.Invalidate();
            }
        }

        [Category("自定义属性")]
        [Description("文本框里的文字")]
        [DefaultValue("请在此输入")]
        [Browsable(true)]
        public string HTxt
        {
            get
            { return textBoxH1.Text; }

            set
            {
                // A null value leaves the text as it is and skips the repaint.
                if (value == null)
                {
                    return;
                }
                textBoxH1.Text = value;
                _txtPlaceHolder = value;
                this.Invalidate();
            }
        }

        private void PTextBox_Paint(object sender, PaintEventArgs e)
        {
            // Corner radius 3 gives 6 × 6 arcs; the -1 keeps the right and bottom arcs inside the
            // client area, so with Width 261 the right arcs start at x 254.
            int r = 3;
            Color borderColor = Color.FromArgb(224, 224, 224);
            Pen p = new Pen(borderColor);
            Rectangle rect = this.ClientRectangle;
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddArc(0, 0, r * 2, r * 2, 180, 90);
            path.AddArc(rect.Width - r * 2 - 1, 0, r * 2, r * 2, 270, 90);
            path.AddArc(rect.Width - r * 2 - 1, rect.Height - r * 2 - 1, r * 2, r * 2, 0, 90);
            path.AddArc(0, rect.Height - r * 2 - 1, r * 2, r * 2, 90, 90);
            path.CloseFigure();
            //绘制圆角矩形边框  
            e.Graphics.DrawPath(p, path);
        }

        private void textBoxH1_TextChanged(object sender, EventArgs e)
        {
            if(OnHTextChanged!=null)
            {
                OnHTextChanged( textBoxH1.Text);
            }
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
            this.textBoxH1 = new TextBoxH();
            this.SuspendLayout();
            // 
            // textBoxH1
            // 
            this.textBoxH1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBoxH1.BackColor = Color.White;
            this.textBoxH1.BorderStyle = BorderStyle.None;
            this.textBoxH1.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.textBoxH1.Location = new Point(3, 10);
            this.textBoxH1.Name = "textBoxH1";
            this.textBoxH1.Size = new Size(255, 22);
            this.textBoxH1.TabIndex = 0;
            this.textBoxH1.TextAlign = HorizontalAlignment.Center;
            this.textBoxH1.TxtPlaceHolder = "";
            this.textBoxH1.TextChanged += new EventHandler(this.textBoxH1_TextChanged);
            // 
            // PTextBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.textBoxH1);
            this.DoubleBuffered = true;
            this.Name = "PTextBox";
            this.Size = new Size(261, 41);
            this.Paint += new PaintEventHandler(this.PTextBox_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

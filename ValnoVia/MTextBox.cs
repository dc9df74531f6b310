/*
 * Wraps a borderless TextBox, anchored on all sides, in a white UserControl and paints a
 * light-grey rounded outline around it, so the inner box looks framed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ValnoVia
{
    public class MTextBox : UserControl
    {

        #region 属性

        #endregion

        #region 组件
        private TextBox textBox1;
        private IContainer components = null;

        #endregion


        #region 方法
        public MTextBox()
        {
            InitializeComponent();
        }

        private void MTextBox_Paint(object sender, PaintEventArgs e)
        {
            int rez = 3; //闭角半径     

            Color color_blue = Color.FromArgb(239, 239, 239);
            Pen p_blue = new Pen(color_blue);
            
            Rectangle rect = this.ClientRectangle;

            // Draws four 90° arcs in 6×6 squares at the corners, clockwise from the top-left; the
            // path joins consecutive arcs with straight edges and CloseFigure adds the left edge.
            // The -1 keeps the right and bottom strokes inside the client area, so at the default
            // width of 229 the top-right arc starts at x = 222.
            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, rez * 2, rez * 2, 180, 90);
            path.AddArc(rect.Width - rez * 2 - 1, 0, rez * 2, rez * 2, 270, 90);
            path.AddArc(rect.Width - rez * 2 - 1, rect.Height - rez * 2 - 1, rez * 2, rez * 2, 0, 90);
            path.AddArc(0, rect.Height - rez * 2 - 1, rez * 2, rez * 2, 90, 90);
            path.CloseFigure();
            e.Graphics.DrawPath(p_blue, path);  
        }
        #endregion

        #region 组件设计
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
            this.textBox1 = new TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.textBox1.BorderStyle = BorderStyle.None;
            this.textBox1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.Location = new Point(13, 6);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(202, 22);
            this.textBox1.TabIndex = 0;
            // 
            // MTextBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.textBox1);
            this.Name = "MTextBox";
            this.Size = new Size(229, 32);
            this.Paint += new PaintEventHandler(this.MTextBox_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

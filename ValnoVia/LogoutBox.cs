/*
 * A two-item popup menu drawn by hand: the paint handler clips the control to a rounded rectangle,
 * highlights the hovered item and draws each item's icon and text. The mouse handlers track which
 * item is under the pointer and report clicks. The shared _index field links them: MouseMove sets
 * it from the pointer's Y and repaints, Paint reads it to highlight, and MouseClick passes it to
 * OnItemSelect. Items are 30 pixels tall, starting at y = 10.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public class LogoutBox : UserControl
    {
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.ComponentModel.IContainer components = null;

        public LogoutBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hovered item, 0 or 1, or -1 when the pointer is over neither; -1 suppresses both the
        /// highlight and the click event.
        /// </summary>
        int _index = -1;

        /// <summary>
        /// The Region is rebuilt on every paint from the current size minus Margin, so a resize or
        /// a new Margin reshapes the visible outline at the next repaint.
        /// </summary>
        void LogoutBox_Paint(object sender, PaintEventArgs e)
        {
            int _borderradius = 10;
            //窗口坐标 宽度 高度
            int _dwidth = this.Width - this.Margin.Left - this.Margin.Right;
            int _dheight = this.Height - this.Margin.Top - this.Margin.Bottom;
            Rectangle _rect = new Rectangle(this.Margin.Left, this.Margin.Top, _dwidth, _dheight);
            //窗体部分 创建圆角
            System.Drawing.Drawing2D.GraphicsPath _region = CreateRound(_rect, _borderradius);
            this.Region = new Region(_region);
            Color _hover_color = System.Drawing.Color.FromArgb(236, 245, 255);
            Color _hover_fcolor = System.Drawing.Color.FromArgb(102, 177, 255);
            Color _font_color = System.Drawing.Color.FromArgb(57, 67, 83);
            if (_index > -1)
            {
                e.Graphics.FillRectangle(new SolidBrush(_hover_color), new Rectangle(0, 10 + 30 * _index, this.Width, 30));
            }
            if (_index == 0)
            {
                drawTxt(e, 0, "修改密码", _hover_fcolor);
            }
            else
            {
                drawTxt(e, 0, "修改密码", _font_color);
            }
            if (_index == 1)
            {
                drawTxt(e, 1, "退出登录", _hover_fcolor);
            }
            else
            {
                drawTxt(e, 1, "退出登录", _font_color);
            }
            // The hidden picture boxes serve only as image holders; each 20-pixel icon is centered
            // in its row, at 15 inside 10 to 40 and at 45 inside 40 to 70.
            e.Graphics.DrawImage(pictureBox1.Image, new Rectangle(7, 15, 20, 20));
            e.Graphics.DrawImage(pictureBox2.Image, new Rectangle(7, 45, 20, 20));
        }

        void drawTxt(PaintEventArgs e, int _index, string txt, System.Drawing.Color _tcolor)
        {
            // Text starts at x = 37, right of the 20-pixel icons drawn at x = 7, and is centered
            // vertically in the 30-pixel row that begins at 10 + 30 * _index.
            Font f1 = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(224)));
            float height = e.Graphics.MeasureString(txt, f1).Height;
            e.Graphics.DrawString(txt, f1, new SolidBrush(_tcolor), new System.Drawing.PointF(37, 10 + 30 * _index + (30 - height) / 2));
        }

        System.Drawing.Drawing2D.GraphicsPath CreateRound(Rectangle rect, int radius)
        {
            // Traces the outline clockwise from the top edge. Each arc's bounding square has side
            // radius, so corners curve by half of it, 5 pixels for the 10 passed in, and the -1
            // offsets push the top and left edges one pixel outward.
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            // 左上角
            path.AddLine(rect.Left + radius - 1, rect.Top - 1, rect.Right - radius, rect.Top - 1);
            // 右上角
            path.AddArc(rect.Right - radius - 1, rect.Top - 1, radius, radius, 270, 90);
            // 右竖线
            path.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom - radius);
            // 右下角
            path.AddArc(rect.Right - radius - 1, rect.Bottom - radius, radius, radius, 0, 90);
            // 下横线
            path.AddLine(rect.Right - radius, rect.Bottom, rect.Left + radius, rect.Bottom);
            // 左下角
            path.AddArc(rect.Left - 1, rect.Bottom - radius, radius, radius, 90, 90);
            // 左竖线
            path.AddLine(rect.Left - 1, rect.Top + radius, rect.Left - 1, rect.Bottom - radius);
            // 左上角
            path.AddArc(rect.Left - 1, rect.Top - 1, radius, radius, 180, 90);
            return path;
        }

        void LogoutBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Y in (10, 40] picks item 0 and Y in (40, 70] picks item 1, matching the painted
            // rows; anything else, including the 10-pixel top strip, clears the selection.
            if (e.Location.Y > 10 && e.Location.Y <= 40)
            {
                _index = 0;
            }
            else if (e.Location.Y > 40 && e.Location.Y <= 70)
            {
                _index = 1;
            }
            else
            {
                _index = -1;
            }
            if (_index > -1)
            {
                this.Cursor = Cursors.Hand;
            }
            this.Invalidate();
        }

        void LogoutBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks outside the items raise nothing; the index passed is the one used for
            // highlighting, 0 or 1.
            if (_index > -1)
            {
                if (OnItemSelect != null)
                {
                    OnItemSelect(_index);
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogoutBox));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(65, 84);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(31, 84);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 20);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // LogoutBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.DoubleBuffered = true;
            this.Name = "LogoutBox";
            this.Size = new System.Drawing.Size(150, 116);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.LogoutBox_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LogoutBox_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LogoutBox_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
        }

        public delegate void selectInvoke(int index);
        public event selectInvoke OnItemSelect;
    }
}

/*
 * Draws a six-row bill grid entirely in a Paint handler, with a label column on the left and value
 * cells to its right. Each public property stores its string and calls Invalidate, so values can
 * be set in any order and appear on the next paint. do_Paint draws the frame and grid lines, then
 * draws labels through drawTxt, which centers them, and values through drawTxt_c, which
 * left-aligns them. Both helpers place text by row on a 34-pixel pitch and by fractions of the
 * current width, so the layout stretches sideways but not downward.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public class InBillBox : UserControl
    {
        string rTime = "";
        string customerName = "";
        string mobile = "";
        string pre_owe = "";
        string remark = "";
        string money = "";
        string inTime = "";
        string weishu = "";//尾数
        string all_owe = "";//总欠

        private System.ComponentModel.IContainer components = null;

        public InBillBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The setters below only store the text and request a repaint; nothing is parsed or
        /// checked, so each value is drawn exactly as given.
        /// </summary>
        public string RTime
        {
            get { return rTime; }
            set
            {
                rTime = value;
                this.Invalidate();
            }
        }
        public string CustomerName
        {
            get { return customerName; }
            set
            {
                customerName = value;
                this.Invalidate();
            }
        }
        public string Mobile
        {
            get { return mobile; }
            set
            {
                mobile = value;
                this.Invalidate();
            }
        }
        public string Pre_owe
        {
            get { return pre_owe; }
            set
            {
                pre_owe = value;
                this.Invalidate();
            }
        }
        public string Weishu
        {
            get { return weishu; }
            set
            {
                weishu = value;
                this.Invalidate();
            }
        }
        public string Remark
        {
            get { return remark; }
            set
            {
                remark = value;
                this.Invalidate();
            }
        }
        public string Money
        {
            get { return money; }
            set
            {
                money = value;
                this.Invalidate();
            }
        }
        public string InTime
        {
            get { return inTime; }
            set
            {
                inTime = value;
                this.Invalidate();
            }
        }
        public string All_Owe
        {
            get { return all_owe; }
            set
            {
                all_owe = value;
                this.Invalidate();
            }
        }


        private void do_Paint(object sender, PaintEventArgs e)
        {
            Color _Line_Color = Color.FromArgb(0, 0, 0);
            Color _Font_Color = Color.FromArgb(30, 30, 30);
            Pen p_Line = new Pen(_Line_Color, 2f);
            Font f1 = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float f1_height = e.Graphics.MeasureString("合计", f1).Height;
            Font f2 = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float f2_height = e.Graphics.MeasureString("合计", f2).Height;
            Color _Back_Color = Color.FromArgb(243, 249, 255);
            Brush _back_brush = new SolidBrush(_Back_Color);
            int _dheight = this.Height;
            int _dwidth = this.Width;
            e.Graphics.DrawLine(p_Line, new Point(1, 0), new Point(1, this.Height - 2));
            e.Graphics.DrawLine(p_Line, new Point(0, 1), new Point(this.Width, 1));
            e.Graphics.DrawLine(p_Line, new Point(0, this.Height - 1), new Point(this.Width, this.Height - 1));
            e.Graphics.DrawLine(p_Line, new Point(this.Width - 1, 0), new Point(this.Width - 1, this.Height - 2));
            Pen _otherpen = new Pen(_Line_Color, 1f);
            // Horizontal lines at y = 0, 34, 68, 102, 136 and 170 give five 34-pixel rows; the
            // sixth row runs from 170 to the bottom frame, which is 100 pixels at the default
            // height of 270.
            for (int i = 0; i < 6; i++)
            {
                e.Graphics.DrawLine(_otherpen, new Point(0, i * 34), new Point(this.Width, i * 34));
            }
            // Dividers sit at truncated fractions of the width, for example 79, 178 and 257 for
            // the default width of 396. Only the 20% line spans the full height; the other two
            // close off cells in the top row only.
            e.Graphics.DrawLine(_otherpen, new System.Drawing.Point((int)(this.Width * 0.2), 0), new System.Drawing.Point((int)(this.Width * 0.2), this.Height));
            e.Graphics.DrawLine(_otherpen, new System.Drawing.Point((int)(this.Width * 0.45), 0), new System.Drawing.Point((int)(this.Width * 0.45), 34));
            e.Graphics.DrawLine(_otherpen, new System.Drawing.Point((int)(this.Width * 0.65), 0), new System.Drawing.Point((int)(this.Width * 0.65), 34));
            drawTxt(e, 0, 0.2f, "客户名称", 0f);
            drawTxt(e, 1, 0.2f, "前欠金额", 0f);
            drawTxt(e, 2, 0.2f, "尾数", 0f);
            drawTxt(e, 3, 0.2f, "还款金额", 0f);
            drawTxt(e, 4, 0.2f, "总欠金额", 0f);
            drawTxt(e, 5, 0.2f, "备注", 0f);
            drawTxt(e, 0, 0.2f, "还款时间", 0.45f);
            // Values start at 20% or 65% of the width, just right of the column lines; rows 0 and
            // 1 also carry a second value at 65%.
            drawTxt_c(e, 0, 0.25f, customerName, 0.2f);
            drawTxt_c(e, 1, 0.8f, pre_owe, 0.2f);
            drawTxt_c(e, 2, 0.8f, weishu, 0.2f);
            drawTxt_c(e, 3, 0.8f, money, 0.2f);
            // Row 5 receives both remark and inTime; inTime sits at 65% so the two strings do
            // not overlap.
            drawTxt_c(e, 5, 0.8f, remark, 0.2f);
            drawTxt_c(e, 4, 0.8f, all_owe, 0.2f);
            drawTxt_c(e, 5, 0.4f, inTime, 0.65f);
            drawTxt_c(e, 0, 0.4f, rTime, 0.65f);
            drawTxt_c(e, 1, 0.4f, mobile, 0.65f);
        }

        //标签部分
        private void drawTxt(PaintEventArgs e, int _index, float widthp, string txt, float x_begin)
        {
            // Centers txt horizontally in the band from x_begin to x_begin + widthp of the width,
            // and vertically in row _index; the variable height holds the measured width. With a
            // width of 396 and widthp 0.2 the band is 79 pixels, a 57-pixel label leaves 22, and
            // integer division starts it 11 pixels in. A label wider than the band gets a negative
            // offset and starts left of the band.
            Color _border_color = Color.FromArgb(237, 239, 242);
            Color _Font_Color = Color.FromArgb(30, 30, 30);
            Pen p_Line = new Pen(_border_color, 0.3f);
            Font f1 = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float height = e.Graphics.MeasureString(txt, f1).Width;
            float height1 = e.Graphics.MeasureString(txt, f1).Height;
            int max_width = this.Width;
            int max_swidth = (int)(max_width * widthp);
            int score_width = max_swidth - (int)height;
            e.Graphics.DrawString(txt, f1, new SolidBrush(_Font_Color), new System.Drawing.PointF(score_width / 2 + x_begin * this.Width, 34 * _index + (34 - height1) / 2));
        }

        //内容部分
        private void drawTxt_c(PaintEventArgs e, int _index, float widthp, string txt, float x_begin)
        {
            // Left-aligns txt 8 pixels past x_begin of the width and centers it vertically at 34 *
            // _index + (34 - text height) / 2; the text is neither clipped nor wrapped.
            Color _border_color = Color.FromArgb(237, 239, 242);
            Color _Font_Color = Color.FromArgb(30, 30, 30);
            Pen p_Line = new Pen(_border_color, 0.3f);
            Font f1 = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float height = e.Graphics.MeasureString(txt, f1).Width;
            float height1 = e.Graphics.MeasureString(txt, f1).Height;
            int max_width = this.Width;
            int max_swidth = (int)(max_width * widthp);
            int score_width = max_swidth - (int)height;
            e.Graphics.DrawString(txt, f1, new SolidBrush(_Font_Color), new System.Drawing.PointF(x_begin * this.Width + 8, 34 * _index + (34 - height1) / 2));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Double buffering matters because every property set redraws the whole grid; the Paint
        /// subscription is what connects the control to do_Paint.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "InBillBox";
            this.Size = new System.Drawing.Size(396, 270);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.do_Paint);
            this.ResumeLayout(false);
        }

    }
}

/*
 * Draws a four-row, two-column record card entirely in its Paint handler, with no child controls.
 * Six string properties hold two editable row captions and four values, and each setter stores the
 * string and calls Invalidate so that the next paint shows it. do_Paint draws the border, the row
 * lines at a 34-pixel pitch and one column divider. It then passes each caption and value to
 * drawTxt, which centres the text in its column and row.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public class InComeBox : UserControl
    {
        #region 属性变量
        string customerName;
        string feeType;
        string money;
        string remark;
        /// <summary>
        /// Captions for rows 0 and 2; rows 1 and 3 use fixed captions written directly in do_Paint.
        /// </summary>
        string xtitle = "客户名称";
        string moneytitle = "支出金额";
        private IContainer components = null;
        #endregion

        #region 属性
        public string Xtitle
        {
            get { return xtitle; }
            set { xtitle = value;
            this.Invalidate();
            }
        }

        public string Moneytitle
        {
            get { return moneytitle; }
            set { moneytitle = value;
            this.Invalidate();
            }
        }

        public string CustomerName
        {
            get { return customerName; }
            set { customerName = value;
            this.Invalidate();
            }
        }

        public string FeeType
        {
            get { return feeType; }
            set { feeType = value;
            this.Invalidate();
            }
        }

         
        public string Money
        {
            get { return money; }
            set { money = value;
            this.Invalidate();
            }
        }


        public string Remark
        {
            get { return remark; }
            set { remark = value;
            this.Invalidate();
            }
        }

        #endregion

        #region 方法
        public InComeBox()
        {
            InitializeComponent();
        }
 
        private void do_Paint(object sender, PaintEventArgs e)
        {

            Color color_text = Color.FromArgb(0, 0, 0);//颜色
            Color color_text_b = Color.FromArgb(30, 30, 30);//颜色

            Pen pen_text = new Pen(color_text, 2);//线条工具
            Font f_h = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));//定义一
            float fontheight_h = e.Graphics.MeasureString("合计", f_h).Height;//测量文字的高度　　　　　

            Font f_b = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));//定义二
            float fontheight_b = e.Graphics.MeasureString("合计", f_b).Height;//测量文字的高度　　　　　

            Color color_bg = Color.FromArgb(243, 249, 255);
            Brush b_bg = new SolidBrush(color_bg);


            int _height = this.Height;//高度
            int _width = this.Width;//宽度

            // The 2-pixel pen is centred on each line, so the edges sit at 1 and at Width-1 or
            // Height-1 to keep the whole stroke inside the client area.
            e.Graphics.DrawLine(pen_text, 1, 0, 1, this.Height - 2);//外边框左
            e.Graphics.DrawLine(pen_text, 0, 1, this.Width, 1);//外边框上
            e.Graphics.DrawLine(pen_text, 0, this.Height - 1, this.Width, this.Height - 1);//外边框下
            e.Graphics.DrawLine(pen_text, this.Width - 1, 0, this.Width - 1, this.Height - 2);//外边框右

            Pen pen_bg = new Pen(color_text, 1);//线条工具
            // Row boundaries fall at y = 0, 34, 68 and 102, the same 34-pixel pitch drawTxt uses
            // to place text in row _index.
            for (int i = 0; i < 4; i++)
            {//绘制横向分割线
                e.Graphics.DrawLine(pen_bg, 0, i * 34, this.Width, i * 34);
            }

            // At the default width of 384 this divider sits at x = 76. That is the edge between
            // the caption column (start 0, share 0.2) and the value column (start 0.2, share 0.8)
            // passed to drawTxt below.
            e.Graphics.DrawLine(pen_bg, (int)(this.Width * 0.2), 0, (int)(this.Width * 0.2), this.Height);//竖向1

            drawTxt(e, 0, 0.2f, Xtitle, 0);
            drawTxt(e, 1, 0.2f, "费用类别", 0);
            drawTxt(e, 2, 0.2f, Moneytitle, 0);
            drawTxt(e, 3, 0.2f, "备注", 0);

            drawTxt(e, 0, 0.8f, CustomerName, 0.2f);
            drawTxt(e, 1, 0.8f, FeeType, 0.2f);
            drawTxt(e, 2, 0.8f, Money, 0.2f);
            drawTxt(e, 3, 0.8f, Remark, 0.2f);
        }


        //用于表格式中的居中
        private void drawTxt(PaintEventArgs e, int _index, float widthp, string txt,float x_begin)
        {

            // Centres txt horizontally in a column that starts at x_begin and spans widthp, both
            // fractions of the control width, and vertically in row _index of height 34.
            Color color_bg = Color.FromArgb(237, 239, 242);
            Color color_text = Color.FromArgb(30, 30, 30);

            Pen p_border = new Pen(color_bg, 0.3f);//边线  
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, (byte)224);
            float fontwidth = e.Graphics.MeasureString(txt, f).Width;
            float fontheight = e.Graphics.MeasureString(txt, f).Height;

            int _widthall = this.Width;//理论宽度
            int _widthtrue = (int)(_widthall * widthp);//实际宽度

            // Half of the space left beside the text, by integer division, becomes the left
            // offset. At width 384, a value 100 pixels wide in the 0.8 column gives 307 - 100 =
            // 207, so x = 103 + 76.8 = 179.8. Text wider than its column makes this negative, so
            // the text then starts left of the column edge.
            int _boxwidth = _widthtrue - (int)fontwidth;//格子的宽度


            // 写个分类
            e.Graphics.DrawString(txt, f, new SolidBrush(color_text), new PointF(_boxwidth/2+x_begin*_widthall, _index * 34 + (34 - fontheight) / 2));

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

        /// <summary>
        /// Double buffering keeps the full redraw on each Invalidate from flickering.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // InComeBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "OutBillBox";
            this.Size = new Size(384, 230);
            this.Paint += new PaintEventHandler(this.do_Paint);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

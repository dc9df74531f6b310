/*
 * Draws an eight-row record form entirely in its Paint handler, and each of ten string properties
 * stores its value and calls Invalidate. do_Paint draws the border and the row lines at a 34-pixel
 * pitch, plus a full-height divider at 20% of the width. Two short dividers at 45% and 65% split
 * rows 0 and 1 into four cells. Fixed captions go through drawTxt, centred in their cell, and
 * values through drawTxt_c, left-aligned 8 pixels into theirs.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public class OutBillBox : UserControl
    {
        #region 变量
        /// <summary>
        /// All values start as empty strings, so the form shows captions only until the properties
        /// are set.
        /// </summary>
        string outTime = "";
        string customerName = "";
        string mobile = "";
        string contact = "";
        string idcard = "";
        string reason = "";
        string money = "";
        string inTime = "";
        string preOwe = "";
        string allOwe = "";
        private IContainer components = null;

        #endregion

        #region 属性
        /// <summary>
        /// Each setter stores the string as given and invalidates, so the next paint shows it.
        /// </summary>
        public string OutTime
        {
            get { return outTime; }
            set { outTime = value;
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

        public string Mobile
        {
            get { return mobile; }
            set { mobile = value;
            this.Invalidate();
            }
        }


        public string Contact
        {
            get { return contact; }
            set { contact = value;
            this.Invalidate();
            }
        }

        public string Idcard
        {
            get { return idcard; }
            set { idcard = value;
            this.Invalidate();
            }
        }


        public string Reason
        {
            get { return reason; }
            set { reason = value;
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


        public string InTime
        {
            get { return inTime; }
            set { inTime = value;
            this.Invalidate();
            }
        }


        public string PreOwe
        {
            get { return preOwe; }
            set { preOwe = value;
            this.Invalidate();
            }
        }


        public string AllOwe
        {
            get { return allOwe; }
            set { allOwe = value;
                this.Invalidate();
            }
        }

        #endregion

        #region 方法

        public OutBillBox()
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

            e.Graphics.DrawLine(pen_text, 1, 0, 1, this.Height - 2);//外边框左
            e.Graphics.DrawLine(pen_text, 0, 1, this.Width, 1);//外边框上
            e.Graphics.DrawLine(pen_text, 0, this.Height - 1, this.Width, this.Height - 1);//外边框下
            e.Graphics.DrawLine(pen_text, this.Width - 1, 0, this.Width - 1, this.Height-2);//外边框右

            Pen pen_bg = new Pen(color_text, 1);//线条工具
            // Row boundaries fall at y = 0, 34, … 238, one for each row index used by the text
            // helpers.
            for (int i = 0; i < 8; i++)
            {//绘制横向分割线
                e.Graphics.DrawLine(pen_bg, 0, i * 34, this.Width, i * 34);
            }

            // At the default width of 384 the dividers fall at x = 76, 172 and 249; the last two
            // stop at y = 68, the bottom of row 1.
            e.Graphics.DrawLine(pen_bg, (int)(this.Width * 0.2), 0, (int)(this.Width * 0.2), this.Height);//竖向1
            e.Graphics.DrawLine(pen_bg, (int)(this.Width * 0.45), 0, (int)(this.Width * 0.45), 68);//竖向1
            e.Graphics.DrawLine(pen_bg, (int)(this.Width * 0.65), 0, (int)(this.Width * 0.65), 68);//竖向1


            drawTxt(e, 0, 0.2f, "客户名称",0);
            drawTxt(e, 1, 0.2f, "借款人", 0);
            drawTxt(e, 2, 0.2f, "身份证号", 0);
            drawTxt(e, 3, 0.2f, "前欠金额", 0);
            drawTxt(e, 4, 0.2f, "总欠金额", 0);
          
            drawTxt(e, 5, 0.2f, "借款事由", 0);
            drawTxt(e, 6, 0.2f, "借款金额", 0);
            drawTxt(e, 7, 0.2f, "还款时间", 0);
            // These two captions form a second caption column for rows 0 and 1, centred in the
            // cell from 45% to 65% of the width.
            drawTxt(e, 0, 0.2f, "借款时间", 0.45f);
            drawTxt(e, 1, 0.2f, "联系方式", 0.45f);
        
            // Value x positions come only from x_begin: 0.2 for the main value column and 0.65 for
            // rows 0 and 1 on the right; widthp does not move the text.
            drawTxt_c(e, 0, 0.25f, customerName, 0.2f);
            drawTxt_c(e, 1, 0.25f, contact, 0.2f);
            drawTxt_c(e, 2, 0.8f, idcard, 0.2f);
            drawTxt_c(e, 3, 0.4f, preOwe, 0.2f);
            drawTxt_c(e, 4, 0.4f, allOwe, 0.2f);
            
            drawTxt_c(e, 5, 0.8f, reason, 0.2f);

            // Null or empty money draws nothing, "0" is drawn without the currency sign, and
            // anything else gets the ￥ prefix.
            if (string.IsNullOrEmpty(money))
            {
                      
            }
            else
            {
                if (this.money == "0")//如果为0不显示￥符号
                {
                    drawTxt_c(e, 6, 0.8f, money, 0.2f);
                }
                else {
                    drawTxt_c(e, 6, 0.8f, "￥" + money, 0.2f);

                }
             

            }
            
            
            drawTxt_c(e, 7,0.8f, inTime, 0.2f);
            drawTxt_c(e, 0, 0.8f, outTime, 0.65f);
            drawTxt_c(e, 1, 0.8f, mobile, 0.65f);




        }


        //用于表格式中的居中
        private void drawTxt(PaintEventArgs e, int _index, float widthp, string txt,float x_begin)
        {

            // Centres txt in the cell from x_begin to x_begin + widthp of the width, and
            // vertically in row _index.
            Color color_bg = Color.FromArgb(237, 239, 242);
            Color color_text = Color.FromArgb(30, 30, 30);

            Pen p_border = new Pen(color_bg, 0.3f);//边线  
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, (byte)224);
            float fontwidth = e.Graphics.MeasureString(txt, f).Width;
            float fontheight = e.Graphics.MeasureString(txt, f).Height;

            int _widthall = this.Width;//理论宽度
            int _widthtrue = (int)(_widthall * widthp);//实际宽度

            // Half the space left beside the text, by integer division, becomes the left offset; a
            // caption 52 pixels wide in the 0.2 column at width 384 gives (76 - 52) / 2 = 12.
            int _boxwidth = _widthtrue - (int)fontwidth;//格子的宽度


            // 写个分类
            e.Graphics.DrawString(txt, f, new SolidBrush(color_text), new PointF(_boxwidth/2+x_begin*_widthall, _index * 34 + (34 - fontheight) / 2));

        }


        //专用普通位整
        private void drawTxt_c(PaintEventArgs e, int _index, float widthp, string txt, float x_begin)
        {

            // Left-aligns txt 8 pixels after x_begin × Width and centres it vertically in row
            // _index, so at width 384 and x_begin 0.2 it starts at x = 84.8.
            Color color_bg = Color.FromArgb(237, 239, 242);
            Color color_text = Color.FromArgb(30, 30, 30);

            Pen p_border = new Pen(color_bg, 0.3f);//边线  
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, (byte)224);
            float fontwidth = e.Graphics.MeasureString(txt, f).Width;
            float fontheight = e.Graphics.MeasureString(txt, f).Height;

            int _widthall = this.Width;//理论宽度
            int _widthtrue = (int)(_widthall * widthp);//实际宽度

            int _boxwidth = _widthtrue - (int)fontwidth;//格子的宽度


            // 写个分类
            e.Graphics.DrawString(txt, f, new SolidBrush(color_text), new PointF( x_begin * _widthall+8, _index * 34 + (34 - fontheight) / 2));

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
            // OutBillBox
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

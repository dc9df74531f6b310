/*
 * Paints a sale summary in two bands. The top band shows seven label and value pairs in equal 0.14
 * columns: one pass draws the labels, then x_begin is reset and a second pass draws each value
 * just after its label, found by measuring the same label again. The lower band shows 总金额 on the
 * left and the amount due at 0.7 of the width. Every setter stores its value and invalidates, the
 * three fee setters also recompute totalmoney, and ClearBox zeroes everything at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    /// <summary>
    /// 销售菜单栏
    /// </summary>
    public class SaleBar : UserControl
    {
        /// <summary>
        /// Whole-unit total of goods, tricycle and exit fees, with the fraction cut off by the int
        /// cast; weishu is left out (the painted 总金额 subtracts it).
        /// </summary>
        private int totalmoney = 0;

        /// <summary>
        /// 开始
        /// </summary>
        private float x_begin=0f;

        /// <summary>
        /// 三轮
        /// </summary>
        private float sanlun = 0f;

        /// <summary>
        /// 出场费
        /// </summary>
        private float chuchang=0f;

        private float weishu = 0f;

        /// <summary>
        /// cash, wxpay and alipay are only shown in the top band; nothing in this class adds them
        /// up.
        /// </summary>
        private float cash = 0f;

        private float wxpay = 0f;

        private float alipay = 0f;

        /// <summary>
        /// Taken as given by setTotal and returned by getTotal; it is not derived from the three
        /// payment fields here.
        /// </summary>
        private float total = 0f;

        private float goods_money = 0f;

        private System.ComponentModel.IContainer components = null;

        public SaleBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置三轮车费
        /// </summary>
        /// <param name="_value"></param>
        public void setSanlun(float _value)
        {
            sanlun = _value;

            // The sum leaves weishu out, e.g. 100.5 + 10 + 5 gives 115 here while the painted
            // total with weishu 3 is 112.50.
            float actotal = goods_money + sanlun + chuchang;
            totalmoney = (int)actotal;
            this.Invalidate();
        }

        /// <summary>
        /// 货物金额
        /// </summary>
        /// <param name="_value"></param>
        public void setGoodsMoney(float _value)
        {
            goods_money = _value;
            // Each fee setter sums all three stored fees, so they can be called in any order and
            // the last call leaves the same totalmoney.
            float actotal = goods_money + sanlun + chuchang;
            totalmoney = (int)actotal;
            this.Invalidate();
        }
        /// <summary>
        /// 出场费
        /// </summary>
        /// <param name="_value"></param>
        public void setChuchang(float _value)
        {
            chuchang = _value;
            float actotal = goods_money + sanlun + chuchang;
            totalmoney = (int)actotal;
            this.Invalidate();
        }

        /// <summary>
        /// 尾数
        /// </summary>
        /// <param name="_value"></param>
        public void setWeishu(float _value)
        {
            // No totalmoney update here; weishu only enters the painted total.
            weishu = _value;
            this.Invalidate();
        }

        /// <summary>
        /// 现金
        /// </summary>
        /// <param name="_value"></param>
        public void setCash(float _value)
        {
            cash = _value;
            this.Invalidate();
        }
        /// <summary>
        /// 微信金额
        /// </summary>
        /// <param name="_value"></param>
        public void setWxpay(float _value)
        {
            wxpay = _value;
            this.Invalidate();
        }
        /// <summary>
        /// 支付宝
        /// </summary>
        /// <param name="_value"></param>
        public void setAlipay(float _value)
        {
            alipay = _value;
            this.Invalidate();
        }
        /// <summary>
        /// 实收金额
        /// </summary>
        /// <param name="_value"></param>
        public void setTotal(float _value)
        {
            total = _value;
            this.Invalidate();
        }

        /// <summary>
        /// Returns the last value passed to setTotal, or 0 before any call and after ClearBox.
        /// </summary>
        public float getTotal()
        {
            return total;
        }
        /// <summary>
        /// Set by the fee setters; ClearBox puts it back to 0.
        /// </summary>
        public int getTotalMoney()
        {
            return totalmoney;
        }

        /// <summary>
        /// Resets every amount, including totalmoney, and repaints once, so every field and the
        /// amount due show 0.00.
        /// </summary>
        public void ClearBox()
        {
            sanlun = 0f;
            chuchang = 0f;
            weishu = 0f;
            cash = 0f;
            wxpay = 0f;
            alipay = 0f;
            total = 0f;
            goods_money = 0f;
            totalmoney = 0;
            this.Invalidate();
        }

        /// <summary>
        /// Draws a label left-aligned 4 px into its column rather than centered, at y 7 in the top
        /// band, then advances x_begin by the column share.
        /// </summary>
        private void drawtitle(PaintEventArgs e, float widthp, String txt,int isline)
        {
            Color lcolor = Color.FromArgb(195, 196, 198);
            Color tcolor = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(lcolor,0.3f);
            Font f = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float sw = e.Graphics.MeasureString(txt, f).Width;
            int wd = this.Width - 10;
            int allw = (int)((float)wd * widthp);
            int spaceid = allw - (int)sw;
            e.Graphics.DrawString(txt, f,
                        new SolidBrush(tcolor),
                        new PointF(4 + x_begin * wd, 7)
                        );
            x_begin += widthp;
        }

        /// <summary>
        /// Places txt right after where the label title sits at the same x_begin: with Width 616,
        /// wd is 606, so the second column starts at 84.84, and a label 60 px wide puts the value
        /// at 146.84. The value is red, and isline 1 adds a full-width rule at y 34 under the top
        /// band.
        /// </summary>
        private void drawnumber(PaintEventArgs e, float widthp,String title, String txt, int isline)
        {
            Color lcolor = Color.FromArgb(195, 196, 198);
            Color tcolor = Color.FromArgb(231, 76, 60);
            Pen p = new Pen(lcolor, 0.3f);
            Font f = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float sw = e.Graphics.MeasureString(title, f).Width;
            int wd = this.Width - 10;
            int allw = (int)((float)wd * widthp);
            int spaceid = allw - (int)sw;
            e.Graphics.DrawString(txt, f,
                        new SolidBrush(tcolor),
                        new PointF(sw +2 + x_begin * wd, 7)
                        );
            x_begin += widthp;

            if (isline == 1)
            {
                e.Graphics.DrawLine(p, 0, 34, this.Width, 34);
            }
        }

        /// <summary>
        /// Draws red text in the lower band at y 41, 10 px past x_begin × (Width - 10); with isline
        /// 1 a full-width rule is drawn at y 70.
        /// </summary>
        private void drawRed(PaintEventArgs e, float widthp, String txt, int isline)
        {
            Color lcolor = Color.FromArgb(195, 196, 198);
            Color tcolor = Color.FromArgb(231, 76, 60);
            Pen p = new Pen(lcolor, 0.3f);
            Font f = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float sw = e.Graphics.MeasureString("出场费：", f).Width;
            int wd = this.Width - 10;
            int allw = (int)((float)wd * widthp);
            int spaceid = allw - (int)sw;
            e.Graphics.DrawString(txt, f,
                        new SolidBrush(tcolor),
                        new PointF(10 + x_begin * wd, 35+ 6)
                        );
            x_begin += widthp;
            if (isline == 1)
            {
                e.Graphics.DrawLine(p, 0, 70, this.Width, 70);
            }
        }

        private void do_Paint(object sender, PaintEventArgs e)
        {
            Color lcolor = Color.FromArgb(195, 196, 198);
            Color tcolor = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(lcolor,0.3f);
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));

            int hg = this.Height;
            int wd = this.Width;
            x_begin = 0f;

            drawtitle(e, 0.14f, "出场费：",1);
            drawtitle(e, 0.14f, "三轮车：",1);
            drawtitle(e, 0.14f, "尾数：",1);
            drawtitle(e, 0.14f, "现金：",1);
            drawtitle(e, 0.14f, "微信：", 1);
            drawtitle(e, 0.14f, "支付宝：",1);
            drawtitle(e, 0.14f, "实收金额：",1);

            // Values reuse the label columns, so x_begin must start from zero again for each value
            // to line up with its label.
            x_begin = 0f;
            // Format "0.00" always shows two decimals, so 5 becomes 5.00 and 12.5 becomes 12.50;
            // the decimal separator follows the current culture.
            drawnumber(e, 0.14f, "出场费：",chuchang.ToString("0.00"), 0);
            drawnumber(e, 0.14f, "三轮车：", sanlun.ToString("0.00"), 0);
            drawnumber(e, 0.14f, "尾数：", weishu.ToString("0.00"), 0);
            drawnumber(e, 0.14f, "现金：", cash.ToString("0.00"), 0);
            drawnumber(e, 0.14f, "微信：", wxpay.ToString("0.00"), 0);
            drawnumber(e, 0.14f, "支付宝：", alipay.ToString("0.00"), 0);
            // Only this last value passes isline 1, so the band rule is drawn once.
            drawnumber(e, 0.14f, "实收金额：", total.ToString("0.00"), 1);
            x_begin = 0f;
            drawRed(e, 0.2f, "总金额", 0);
            // Set outright instead of following on from the label, placing the amount at 10 + 0.7
            // × wd, which is 434.2 when Width is 616.
            x_begin = 0.7f;

            // Amount due is goods + tricycle + exit fee - weishu, e.g. 200 + 10 + 5 - 3 = 212.00.
            float ftotal = goods_money + sanlun + chuchang-weishu;
            drawRed(e, 0.2f, ftotal.ToString("0.00"), 1);
        }

        private void do_Resize(object sender, EventArgs e)
        {
            // A resize repaints so the column positions follow the new width.
            this.Invalidate();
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
            this.SuspendLayout();
            // 
            // SaleBar
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "SaleBar";
            this.Size = new Size(616, 63);
            this.Paint += new PaintEventHandler(this.do_Paint);
            this.Resize += new EventHandler(this.do_Resize);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Paints a fixed report header inside a one-pixel border. The title and subtitle are each centred
 * on their own line, followed by a separator line and a row of seven column captions. drawtitle
 * places one string in a slot sized as a fraction of Width, then advances the shared x_begin
 * fraction by that slot. Callers therefore reset x_begin to 0 before each line, and the captions
 * chain left to right. setTitle and every resize invalidate the control, and Paint rebuilds the
 * whole layout from Width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Data;//导入数据集
using System.Threading;//线程
using System.Diagnostics; //

namespace ValnoVia
{
    public class PaidHead : System.Windows.Forms.UserControl
    {


        /// <summary>
        /// Left edge of the next slot, as a fraction of Width; each drawtitle call advances it.
        /// </summary>
        float x_begin = 0f;
        string title = "标题";
        string subtitle = "副标题";

        public void setTitle(string _title, string _subtitle)
        {

            title = _title;
            subtitle = _subtitle;
            this.Invalidate();
        }

        public PaidHead()
        {
            InitializeComponent();
        }

        void drawtitle(PaintEventArgs e, float widthp, string txt, int isline,int _index,int zside)
        {
            //自定义颜色
            Color mycolor = Color.FromArgb(195, 196, 198);
            Color passwordcolor = Color.FromArgb(57, 67, 83);
            Pen mypen = new Pen(mycolor, 0.3f);
            Font drawFont = new System.Drawing.Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224))); //实例化Font类
            
            if (_index == 0)
            {
                drawFont = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224))); //实例化Font类
            }
            
            
            SizeF size = e.Graphics.MeasureString(txt, drawFont);


            float a = size.Width;
            int bwidth = Width;
            if (zside == 0)
            {
                // With Width 641, widthp 0.99 and text 100 wide, the slot is 634 and the gap 534,
                // so x = 534 / 2 = 267; integer division drops an odd half pixel.
                int SelfWdith = (int)(bwidth * widthp);
                int SelfBetween = SelfWdith - (int)a;

                e.Graphics.DrawString(txt, drawFont, new System.Drawing.SolidBrush(passwordcolor), new PointF(SelfBetween / 2 + x_begin * bwidth, 7 + _index * 34));//绘制

            }

            if (zside == -1)
            {
                e.Graphics.DrawString(txt, drawFont, new System.Drawing.SolidBrush(passwordcolor), new PointF(0 + x_begin * bwidth, 7 + _index * 34)); //绘制
            }

            if (zside == 1)
            {
                // Right alignment ends the text at the slot's right edge, (x_begin + widthp) *
                // Width.
                e.Graphics.DrawString(txt, drawFont, new System.Drawing.SolidBrush(passwordcolor), new PointF((x_begin + widthp) * bwidth - a, 7 + _index * 34)); //绘制
            }

            x_begin = x_begin + widthp;
        }
        private void SaleTitle_Paint(object sender, PaintEventArgs e)
        {
            Color mycolor = Color.FromArgb(195, 196, 198);
            Color passwordcolor = Color.FromArgb(57, 67, 83);
            Pen mypen = new Pen(mycolor, 0.3f);
            Font drawFont = new System.Drawing.Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224))); //实例化Font类
            int aheight = Height;
            int awidth = Width;

            // Title and subtitle each span 0.99 of the width on their own line, so x_begin
            // restarts before each.
            x_begin = 0f;
            drawtitle(e, 0.99f, title, 1, 0, 0);
            x_begin = 0f;
            drawtitle(e, 0.99f, subtitle, 1, 1, 0);
            // Sits at y 68, between the subtitle at y 41 and the captions at y 75.
            e.Graphics.DrawLine(mypen, new Point(1, 64 + 4), new Point(Width, 64 + 4));//分割线


            x_begin = 0f;
            // The fractions sum to 1.0 (0.1 + 0.2 + 4 × 0.13 + 0.18), so the slots fill the width,
            // matching the columns PaidSheet draws.
            drawtitle(e, 0.1f, "序号", 1, 2, 0);
            drawtitle(e, 0.2f, "客户名称", 1, 2, -1);
            drawtitle(e, 0.13f, "现金", 1, 2, 1);
            drawtitle(e, 0.13f, "支付宝", 1, 2, 1);
            drawtitle(e, 0.13f, "微信", 1, 2, 1);
            drawtitle(e, 0.13f, "实收金额", 1, 2, 1);
            drawtitle(e, 0.18f, "还款时间", 1, 2, 0);

            e.Graphics.DrawLine(mypen, new Point(1, 0), new Point(1, Height - 1));//分割线
            e.Graphics.DrawLine(mypen, new Point(0, 1), new Point(Width, 1));//分割线
            e.Graphics.DrawLine(mypen, new Point(0, Height - 1), new Point(Width, Height - 1));//分割线
            e.Graphics.DrawLine(mypen, new Point(Width - 1, 0), new Point(Width - 1, Height - 1));//分割线



        }
        /// <summary>
        /// Every position is a fraction of Width, so a resize needs a full repaint.
        /// </summary>
        private void SaleTitle_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        // ********** 释放事件 *************************************
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SaleTitle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SaleTitle";
            this.Size = new System.Drawing.Size(641, 39);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SaleTitle_Paint);
            this.Resize += new System.EventHandler(this.SaleTitle_Resize);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

/*
 * Paints a twelve-column header for a goods table across a user control: a 0.21 slice for the
 * second title and 0.07 for each of the rest, 0.98 of Width minus 10 in total. SaleTitle_Paint
 * resets x_begin and calls drawtitle in column order. Each call centres its title in its slice at
 * y = 7 and moves x_begin on by the slice. A resize invalidates the control, since every position
 * scales with Width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public class SaleTitle : UserControl
    {
        private float x_begin = 0;
        private System.ComponentModel.IContainer components = null;
        public SaleTitle()
        {
            InitializeComponent();
        }

        private void drawtitle(PaintEventArgs e, float widthp, String txt,int isline)
        {
            Color blackColor = Color.FromArgb(57, 67, 83); 
            Font fd = new Font("微软雅黑", 9.0f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(224)));
            float txtwith = e.Graphics.MeasureString(txt, fd).Width;

            int width = this.Width-10;
            int itemwidth = (int)(width * widthp);
            // With Width 641 a 0.07 slice is 44 pixels; a title wider than that makes offsetwidth
            // negative, and the text starts left of its slice.
            int offsetwidth = itemwidth - (int)txtwith;
            e.Graphics.DrawString(txt, fd, new SolidBrush(blackColor), new PointF(offsetwidth/2+x_begin*width,7));
            x_begin += (widthp);
        }

        private void SaleTitle_Paint(object sender, PaintEventArgs e)
        {
            // The reset is needed because x_begin keeps the previous paint's total.
            x_begin = 0;
            //头,注意坐标画图
            drawtitle(e, 0.07f, "序号",1);
            drawtitle(e, 0.21f, "商品名称",1);
            drawtitle(e, 0.07f, "件数",1);
            drawtitle(e, 0.07f, "重量",1);
            drawtitle(e, 0.07f, "单位",1);
            drawtitle(e, 0.07f, "减水",1);
            drawtitle(e, 0.07f, "净重",1);
            drawtitle(e, 0.07f, "单价",1);
            drawtitle(e, 0.07f, "包装费",1);
            drawtitle(e, 0.07f, "过磅费",1);
            drawtitle(e, 0.07f, "金额",1);
            drawtitle(e, 0.07f, "产地",1);
        }

        private void SaleTitle_Resize(object sender, EventArgs e)
        {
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "SaleTitle";
            this.Size = new System.Drawing.Size(641, 39);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SaleTitle_Paint);
            this.Resize += new System.EventHandler(this.SaleTitle_Resize);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Paints a one-line header of six column titles across a user control and repaints it on resize.
 * SaleTitle_Paint resets x_begin and calls drawtitle once per title, left to right. Each call
 * centres its text in a slice of Width minus 10 and advances x_begin by that slice; the six slices
 * sum to 1.0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public class SalePreTitle : UserControl
    {
        private float x_begin = 0;
        private System.ComponentModel.IContainer components = null;
        public SalePreTitle()
        {
            InitializeComponent();
        }

        private void drawtitle(PaintEventArgs e, float widthp, String txt,int isline)
        {
            Color blackColor = Color.FromArgb(57, 67, 83); 
            Font fd = new Font("微软雅黑", 9.0f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(224)));
            // With Width 641, a 0.25 slice is 157 pixels; a 50-pixel title leaves 107, so it
            // starts 53 pixels into the slice.
            float txtwith = e.Graphics.MeasureString(txt, fd).Width;

            int width = this.Width -10;
            int itemwidth = (int)(width * widthp);
            int offsetwidth = itemwidth - (int)txtwith;
            e.Graphics.DrawString(txt, fd, new SolidBrush(blackColor), new PointF(offsetwidth/2+x_begin*width,7));
            x_begin += (widthp);
        }

        private void SaleTitle_Paint(object sender, PaintEventArgs e)
        {
            // The reset is needed because x_begin still holds the previous paint's total.
            x_begin = 0;
            //头,注意坐标画图
            drawtitle(e, 0.1f, "序号",1);
            drawtitle(e, 0.25f, "单号",1);
            drawtitle(e, 0.25f, "客户名称",1);
            drawtitle(e, 0.1f, "开单人",1);
            drawtitle(e, 0.15f, "开单日期",1);
            drawtitle(e, 0.15f, "操作", 1);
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
            this.Name = "SaleTitle";
            this.Size = new System.Drawing.Size(641, 39);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SaleTitle_Paint);
            this.Resize += new System.EventHandler(this.SaleTitle_Resize);
            this.ResumeLayout(false);
        }
    }
}

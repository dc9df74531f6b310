/*
 * Paints the header row for a bill table: eleven titles, each centred at y = 7 in a slice of Width
 * minus 10, laid out left to right through the x_begin cursor. SaleTitle_Paint resets that cursor
 * before the first call. The slices match the column fractions of SaleReportList, with the last
 * 0.07 slice spanning that list's two action cells of 0.03 and 0.04. Given the same width, the two
 * controls line up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public class SaleReportTitle : UserControl
    {
        private float x_begin = 0;
        private System.ComponentModel.IContainer components = null;
        public SaleReportTitle()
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
            int offsetwidth = itemwidth - (int)txtwith;
            // The text sits 7 pixels from the top; only its x depends on the slice and the
            // measured width.
            e.Graphics.DrawString(txt, fd, new SolidBrush(blackColor), new PointF(offsetwidth/2+x_begin*width,7));
            x_begin += (widthp);
        }

        private void SaleTitle_Paint(object sender, PaintEventArgs e)
        {
            // Without this reset, the titles would start where the last paint ended.
            x_begin = 0;
            //头,注意坐标画图
            drawtitle(e, 0.06f, "序号",1);
            drawtitle(e, 0.15f, "单号",1);
            drawtitle(e, 0.15f, "客户名称", 1);
            drawtitle(e, 0.08f, "单据类别", 1);
            drawtitle(e, 0.06f, "前欠金额",1);
            drawtitle(e, 0.06f, "本欠金额", 1);
            drawtitle(e, 0.06f, "实收金额", 1);
            drawtitle(e, 0.07f, "总欠金额", 1);
            drawtitle(e, 0.14f, "时间", 1);
            drawtitle(e, 0.07f, "开单人", 1);
            // This slice covers both action labels of the list below it.
            drawtitle(e, 0.07f, "操作", 1);
           
        }

        private void SaleTitle_Resize(object sender, EventArgs e)
        {
            // Every position scales with Width, so a resize repaints the header.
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

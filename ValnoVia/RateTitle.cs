/*
 * Paints a fixed row of six column captions for a rate table. Each caption is centred in its share
 * of the width by drawtitle, which advances a shared x_begin cursor that do_Paint resets at the
 * start of every paint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace ValnoVia
{
    public class RateTitle : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public RateTitle()
        {
            InitializeComponent();
        }
        private float x_begin = 0;
        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline)
        {
            Color cline = Color.FromArgb(195, 196, 198);
            Color ctxt = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(cline, 0.3f);
            Font fonttxt = new System.Drawing.Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float pwidth = e.Graphics.MeasureString(txt, fonttxt).Width;
            // Layout uses Width minus 10, so the right 10 pixels carry no column. Example: Width
            // 692 gives w 682, and the first column (0.07) is 47 pixels wide.
            int w = this.Width-10;
            int pw = (int)(w * widthp);
            int padding = pw - (int)pwidth;
            e.Graphics.DrawString(txt, fonttxt, new SolidBrush(ctxt), new PointF(padding / 2 + x_begin * w, 7));
            // Advancing the cursor here is what places each caption after the previous one.
            this.x_begin += widthp;
            if (isline == 1)
            {
            }
        }
        private void do_Paint(object sender, PaintEventArgs e)
        {
            Color cline = Color.FromArgb(195, 196, 198);
            Color ctxt = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(cline, 0.3f);
            Font fonttxt = new System.Drawing.Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            int h = this.Height;
            int w = this.Width;

            // The fractions below sum to 0.98, so the last caption's column ends just short of the
            // working width.
            this.x_begin = 0;
            drawtitle(e, 0.07f, "序号", 1);
            drawtitle(e, 0.15f, "商品名称", 1);
            drawtitle(e, 0.16f, "销售单位", 1);
            drawtitle(e, 0.18f, "收费方式", 1);
            drawtitle(e, 0.27f, "收费说明", 1);
            drawtitle(e, 0.15f, "操作", 1);

        }

        private void do_Resize(object sender, EventArgs e)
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
            this.Name = "BuyTitle";
            this.Size = new System.Drawing.Size(692, 38);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.do_Paint);
            this.ResumeLayout(false);
        }
    }
}

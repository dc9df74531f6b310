/*
 * Paints the eight column captions above CustomerList, each centred in its share of Width - 10
 * using the same fractions as CustomerList's rows. do_Paint resets x_begin and calls drawtitle
 * once per column. Each call centres its text and advances x_begin by its fraction, so the call
 * order fixes the column order. Resize repaints, so the captions follow the new width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public class CustomerTitle : UserControl
    {

        
        private float x_begin = 0.0f;
        private IContainer components = null;

        public CustomerTitle()
        {
            InitializeComponent();
        }

        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline)
        {
            Color c1 = Color.FromArgb(195, 196, 198);
            Color c2 = Color.FromArgb(57, 67, 83);
            Pen p1 = new Pen(c1, 0.3F);
            Font fnttitle = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float _width = e.Graphics.MeasureString(txt, fnttitle).Width;
            int _width_total = this.Width-10;
            int _width1 = (int)(_width_total * widthp);
            int _delta = _width1 - (int)_width;
            // Position is half the spare column width plus the running offset, with y fixed at 7.
            // Example: a width of 438 gives 428, so the first 0.07 column is 29 px.
            e.Graphics.DrawString(txt, fnttitle, new SolidBrush(c2), new PointF(_delta / 2 + x_begin * _width_total, 7));
            x_begin += widthp;
        }
       
        private void do_Paint(object sender, PaintEventArgs e)
        {
            Color c1 = Color.FromArgb(195, 196, 198);
            Color c2 = Color.FromArgb(57, 67, 83);
            Pen p1 = new Pen(c1, 0.3F);
            Font fnttitle = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            int _height = this.Height;
            int _width = this.Width;

            
            // Must be zeroed before the first column, or the captions would start where the last
            // paint ended.
            x_begin = 0.0f;
            drawtitle(e, 0.07f, "序号", 1);
            drawtitle(e, 0.1f, "客户编号", 1);
            drawtitle(e, 0.25f, "客户名称", 1);
            drawtitle(e, 0.1f, "授信额度", 1);
            drawtitle(e, 0.1f, "总欠金额", 1);
            drawtitle(e, 0.12f, "联系人", 1);
            drawtitle(e, 0.15f, "联系方式", 1);
            drawtitle(e, 0.1f, "状态", 1);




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
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "CustomerTitle";
            this.Size = new Size(438, 34);
            this.Paint += new PaintEventHandler(this.do_Paint);
            this.Resize += new EventHandler(this.do_Resize);
            this.ResumeLayout(false);
        }

    }
}

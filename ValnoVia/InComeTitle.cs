/*
 * Paints a header of seven column titles, each centered in its share of the width less a 10 px
 * margin. The paint handler resets x_begin and calls drawtitle once per column from left to right;
 * each call places its text from x_begin and then adds its own share, so the calls must run in
 * that order from zero. A resize only invalidates, so the titles are laid out again at the new
 * width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    /// <summary>
    /// 收支列表标题栏
    /// </summary>
    public class InComeTitle : UserControl
    {
        /// <summary>
        /// 开始
        /// </summary>
        private float x_begin=0f;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 收支列表标题栏
        /// </summary>
        public InComeTitle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With Width 641, wd is 631 and a 0.2 share is 126 px; a title 30 px wide gets spaceid 96
        /// and is drawn at 48 + x_begin × 631. A title wider than its column makes spaceid negative
        /// and starts left of the column.
        /// </summary>
        private void drawtitle(PaintEventArgs e, float widthp, String txt,int isline)
        {
            Color lcolor = Color.FromArgb(195, 196, 198);
            Color tcolor = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(lcolor,0.3f);
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float sw = e.Graphics.MeasureString(txt, f).Width;
            int wd = this.Width - 10;
            int allw = (int)((float)wd * widthp);
            int spaceid = allw - (int)sw;
            e.Graphics.DrawString(txt, f,
                        new SolidBrush(tcolor),
                        new PointF(spaceid/2 + x_begin * wd, 7)
                        );
            x_begin += widthp;
        }

        private void SaleTitle_Paint(object sender, PaintEventArgs e)
        {
            Color lcolor = Color.FromArgb(195, 196, 198);
            Color tcolor = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(lcolor,0.3f);
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));

            int hg = this.Height;
            int wd = this.Width;
            // x_begin is a field, so without this reset each repaint would start where the last
            // one ended.
            x_begin = 0f;
            drawtitle(e, 0.08f, "序号",1);
            drawtitle(e, 0.2f, "单号",1);
            drawtitle(e, 0.2f, "项目内容",1);
            drawtitle(e, 0.1f, "单据类别",1);

            drawtitle(e, 0.1f, "金额",1);
            drawtitle(e, 0.15f, "日期",1);
            drawtitle(e, 0.15f, "操作",1);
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
            // 
            // SaleTitle
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "SaleTitle";
            this.Size = new Size(641, 39);
            this.Paint += new PaintEventHandler(this.SaleTitle_Paint);
            this.Resize += new EventHandler(this.SaleTitle_Resize);
            this.ResumeLayout(false);
        }
    }
}

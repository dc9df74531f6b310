/*
 * Paints a report header in three bands: a large title, a subtitle, and a row of eight column
 * captions. All text goes through drawtitle, which centres it in a width fraction and advances a
 * shared x_begin cursor. setTitle replaces the two strings and invalidates. The _index argument
 * selects the band: 0 uses a 10.5-point font, and each band sits 34 pixels below the one before
 * it. A horizontal rule at y 68 separates the titles from the captions, and a border frames the
 * control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public class BuyListHead : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public BuyListHead()
        {
            InitializeComponent();
        }
        private float x_begin = 0;
        public void setTitle(string _title, string _subtitle)
        {
            title = _title;
            subtitle = _subtitle;
            this.Invalidate();
        }
        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline, int _index)
        {
            Color cline = Color.FromArgb(195, 196, 198);
            Color ctxt = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(cline, 0.3f);
            Font fonttxt = new System.Drawing.Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            if (_index == 0)
            {
                fonttxt = new System.Drawing.Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            }
            float pwidth = e.Graphics.MeasureString(txt, fonttxt).Width;
            int w = this.Width;
            int pw = (int)(w * widthp);
            int padding = pw - (int)pwidth;
            // The vertical position is 7 + 34 * _index, giving y 7, 41 and 75 for bands 0, 1 and
            // 2. At the designer height of 39 pixels only band 0 fits, so the host has to make the
            // control taller for the subtitle and captions to show.
            e.Graphics.DrawString(txt, fonttxt, new SolidBrush(ctxt), new PointF(padding / 2 + x_begin * w, 7 + (_index) * 34));
            this.x_begin += widthp;
            if (isline == 1)
            {
            }
        }
        private string title = "标题";
        private string subtitle = "副标题";
        private void SaleTitle_Paint(object sender, PaintEventArgs e)
        {
            Color cline = Color.FromArgb(195, 196, 198);
            Color ctxt = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(cline, 0.3f);
            Font fonttxt = new System.Drawing.Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            int h = this.Height;
            int w = this.Width;

            // Each band restarts at the left edge; without this reset the subtitle would start at
            // 0.99 of the width, past the title.
            this.x_begin = 0;
            // A 0.99 fraction centres the title across almost the full width.
            drawtitle(e, 0.99f, title, 1, 0);
            this.x_begin = 0;
            drawtitle(e, 0.99f, subtitle, 1, 1);
            
            e.Graphics.DrawLine(p, 1, 68, this.Width, 68);

            this.x_begin = 0;
            // The eight caption fractions sum to 1.00, so the columns span the whole width.
            drawtitle(e, 0.08f, "日期", 1, 2);
            drawtitle(e, 0.14f, "供应商", 1, 2);
            drawtitle(e, 0.18f, "商品名称", 1, 2);
            drawtitle(e, 0.10f, "件数", 1, 2);
            drawtitle(e, 0.10f, "数量", 1, 2);
            drawtitle(e, 0.18f, "单价/单位", 1, 2);
            drawtitle(e, 0.10f, "金额", 1, 2);
            drawtitle(e, 0.12f, "产地", 1, 2);
            
            e.Graphics.DrawLine(p, 1, 0, 1, this.Height-1);
            e.Graphics.DrawLine(p, 0, 1, this.Width, 1);
            e.Graphics.DrawLine(p, 0, this.Height - 1, this.Width, this.Height - 1);
            e.Graphics.DrawLine(p, this.Width - 1, 0, this.Width - 1, this.Height - 1);
        }

        private void SaleTitle_Resize(object sender, EventArgs e)
        {
            // Repaints on resize because every column position is computed from Width.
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

/*
 * Paints five header labels for the fee list at y = 7, each centred in a cell whose fraction of
 * Width - 10 (0.15, 0.25, 0.25, 0.25, 0.1) matches FeeList's columns. It holds no data and
 * repaints on each resize.
 */
namespace ValnoVia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FeeTitle : UserControl
    {
        private IContainer components = null;
        private float x_begin = 0f;

        public FeeTitle()
        {
            this.InitializeComponent();
        }

        private void do_Paint(object sender, PaintEventArgs e)
        {
            Color c = Color.FromArgb(0xc3, 0xc4, 0xc6);
            Color color = Color.FromArgb(0x39, 0x43, 0x53);
            Pen pen = new Pen(c, 0.3f);
            Font font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 0xe0);
            int height = this.Height;
            int width = this.Width;
            // x_begin must be reset before the first label because drawtitle advances it after
            // each one.
            this.x_begin = 0f;
            this.drawtitle(e, 0.15f, "序号", 1);
            this.drawtitle(e, 0.25f, "费用编号", 1);
            this.drawtitle(e, 0.25f, "费用名称", 1);
            this.drawtitle(e, 0.25f, "费用类别", 1);
            this.drawtitle(e, 0.1f, "状态", 1);
        }

        /// <summary>
        /// Cell positions depend on Width, so a resize repaints.
        /// </summary>
        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Centres txt within widthp of the content width from x_begin, then moves x_begin to the
        /// next cell. For example, Width 699 gives contentWidth 689, so the second cell starts at
        /// 0.15 * 689 = 103 px.
        /// </summary>
        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline)
        {
            Color c = Color.FromArgb(0xc3, 0xc4, 0xc6);
            Color color = Color.FromArgb(0x39, 0x43, 0x53);
            Pen pen = new Pen(c, 0.3f);
            Font font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 0xe0);
            float width = e.Graphics.MeasureString(txt, font).Width;
            int contentWidth = this.Width - 10;
            int columnWidth = (int) (contentWidth * widthp);
            int freeWidth = columnWidth - ((int) width);
            e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF(((float) (freeWidth / 2)) + (this.x_begin * contentWidth), 7f));
            this.x_begin += widthp;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "FeeTitle";
            base.Size = new Size(0x2bb, 0x34);
            this.Paint += new PaintEventHandler(this.do_Paint);
            this.Resize += new EventHandler(this.do_Resize);
            this.ResumeLayout(false);
        }
    }
}

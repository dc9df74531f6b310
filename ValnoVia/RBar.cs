/*
 * Draws a two-tab selector. Bar1 sits at the left edge and Bar2 starts at the midpoint. A grey
 * baseline runs along the bottom, and a 2-px blue underline marks the active label. OnSign holds
 * the active tab. Clicking the inactive half switches OnSign, repaints and raises OnItemSelect
 * with the new value; clicking the active half does nothing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ValnoVia
{
    public partial class RBar : UserControl
    {
        public delegate void selectInvoke(int type);
        public event selectInvoke OnItemSelect;
        string bar1 = "";
        string bar2 = "";
        /// <summary>
        /// 0 means the left tab. Painting treats any other value as the right tab, while clicks
        /// only ever set 0 or 1.
        /// </summary>
        int onSign = 0;

        public string Bar1
        {
            get
            {
                return bar1;
            }

            set
            {
                bar1 = value;
                this.Invalidate();
            }
        }

        public string Bar2
        {
            get
            {
                return bar2;
            }

            set
            {
                bar2 = value;
                this.Invalidate();
            }
        }

        public int OnSign
        {
            get
            {
                return onSign;
            }

            // Setting this from code repaints but does not raise OnItemSelect.
            set
            {
                onSign = value;
                this.Invalidate();
            }
        }

        public RBar()
        {
            InitializeComponent();
        }

        private void RBar_Paint(object sender, PaintEventArgs e)
        {

            Color lineColor = Color.FromArgb(200, 200, 200);
            Pen linePen = new Pen(lineColor, 1);
            e.Graphics.DrawLine( linePen, 0, this.Height - 2, this.Width, this.Height - 2);

            Color okColor = Color.FromArgb(24, 144, 255);
            float textwidth = e.Graphics.MeasureString(bar1,this.Font).Width;//获取指定字符串宽度
            float textwidth2 = e.Graphics.MeasureString(bar2,this.Font).Width;//获取指定字符串宽度
            float txtHeight = e.Graphics.MeasureString(bar1, this.Font).Height;//获取指定字符串高度

            Pen okpen = new Pen(okColor,2);

            // Both labels start at y = Height − text height − 7, which keeps them above the
            // underline. With height 37 and text 17 px tall, y is 13.
            if(onSign == 0)
            {
                e.Graphics.DrawString(bar1, this.Font, new SolidBrush(okColor), new PointF(0, this.Height -txtHeight -7));
                e.Graphics.DrawString(bar2, this.Font, new SolidBrush(lineColor), new PointF((int)(this.Width * 0.5), this.Height - txtHeight - 7));

                // The blue underline runs from x 0 to the width of Bar1's text, drawn over the
                // grey line at Height − 2.
                e.Graphics.DrawLine(okpen,0, this.Height- 2, textwidth, this.Height - 2);
            }
            else
            {
                e.Graphics.DrawString(bar1, this.Font, new SolidBrush(lineColor), new PointF(0, this.Height - txtHeight - 7));
                e.Graphics.DrawString(bar2, this.Font, new SolidBrush(okColor), new PointF((int)(this.Width * 0.5), this.Height - txtHeight - 7));
                // Here the underline runs from the midpoint to the midpoint plus the width of
                // Bar2's text.
                e.Graphics.DrawLine(okpen, (int)(this.Width * 0.5), this.Height -2, ((int)(this.Width * 0.5) + textwidth2), this.Height - 2);

            }

        }

        private void RBar_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void do_MouseClick(object sender, MouseEventArgs e)
        {
            // A click exactly on the midpoint counts as the left tab; at width 334, x ≤ 167
            // selects Bar1.
            if (e.Location.X <= this.Width * 0.5)
            {
                if (onSign == 0) return;
                onSign = 0;
            }
            else
            {
                if (onSign == 1) return;
                onSign = 1;
            }
            // OnSign is already updated when the handlers run; Invalidate only queues the repaint.
            this.Invalidate();
            if (OnItemSelect != null)
            {
                OnItemSelect(onSign);
            }
        }
    }
}

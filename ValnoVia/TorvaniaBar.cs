/*
 * Works as a hand-drawn vertical scrollbar. It keeps a visible height (boxheight), a content
 * height and a scroll offset (contentposition), paints a thumb sized and placed from them, and
 * reports the offset through OnSetY on every repaint. Clicking or dragging maps the pointer's y to
 * an offset in proportion to the track, while the wheel and setDelta move it in steps. Every path
 * clamps the offset to 0 through contentheight − boxheight and then invalidates, so the host moves
 * its content only when Paint runs. setData sets the heights but does not repaint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class TorvaniaBar : UserControl
    {
        public TorvaniaBar()
        {
            InitializeComponent();
            this.MouseWheel += doMouseWheel;
        }

        private void TorvaniaBar_Load(object sender, EventArgs e)
        {

        }

        public delegate void setContentPosition(int y);

        public event setContentPosition OnSetY;

        /// <summary>
        /// A zero box height is ignored, which keeps the ratio from dividing by zero. Box 100 and
        /// content 800 give a step divisor of 10 + 8 = 18. The current offset is not re-clamped to
        /// the new heights.
        /// </summary>
        public void setData(int _boxheight, int _contentheight)
        {
            if (_boxheight == 0) return;
            boxheight = _boxheight;
            contentheight = _contentheight;
            deltaSet = 10 + _contentheight / _boxheight;//滚动速度系数
        }

        int boxheight = 100;
        int contentheight = 800;
        int contentposition = 0;
        private void TorvaniaBar_Paint(object sender, PaintEventArgs e)
        {
            Color c_l = Color.FromArgb(192,223, 244);
            Brush b_l = new SolidBrush(c_l);
            // The thumb length is the visible share of the track: height 391, box 100, content 800
            // gives 48 px. A contentheight of 0 fills the whole track.
            int BarHeight = contentheight == 0 ? this.Height : this.Height * boxheight / contentheight;
            // The thumb top is the offset's share of the free track: with the 48 px thumb, offset
            // 350 out of a possible 700 puts it at (391 − 48) × 350 / 700 = 171.
            int _start = contentheight == boxheight ? 0 : (this.Height - BarHeight) * contentposition / (contentheight - boxheight);
            // Keeps the bottom of the thumb inside the track.
            if (_start > this.Height - BarHeight) _start = this.Height - BarHeight;
            e.Graphics.FillRectangle(b_l, new RectangleF(new PointF(1, _start), new SizeF(this.Width - 2, BarHeight)));
            if (OnSetY != null)
            {
                // The offset is passed negated, that is, as the y the content's top would take:
                // offset 350 gives −350.
                OnSetY(-contentposition);
            }
        }

        private void do_MouseClick(object sender, MouseEventArgs e)
        {
            int y = e.Location.Y;
            int _p = y / (this.Height);
            // The pointer's share of the track becomes the same share of the content: a click at y
            // 195 of 391 with content 800 gives 195 × 800 / 391 = 398.
            contentposition = y * contentheight / this.Height;
            if (contentposition < 0)
            {
                contentposition = 0;
            }
            // When the content is shorter than the box, this limit is negative and the offset
            // stays at 0.
            if (contentposition > contentheight - boxheight)
            {
                contentposition = Math.Max(0, contentheight - boxheight);
            }
            this.Invalidate();
        }
        /// <summary>
        /// Set to 1 between MouseDown and MouseUp, so do_MouseMove follows the pointer only while a
        /// button is held; the wheel clears it.
        /// </summary>
        int mouseOn = 0;
        private void do_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseOn == 1)
            {
                int y = e.Location.Y;
                int _p = y / (this.Height);
                contentposition = y * contentheight / this.Height;
                if (contentposition < 0)
                {
                    contentposition = 0;
                }
                if (contentposition > contentheight - boxheight)
                {
                    contentposition = Math.Max(0, contentheight - boxheight);
                }
                this.Invalidate();
            }
        }

        private void do_MouseUp(object sender, MouseEventArgs e)
        {
            mouseOn = 0;
        }

        private void do_MouseDown(object sender, MouseEventArgs e)
        {
            mouseOn = 1;
        }

        int deltaSet = 50;
        private void doMouseWheel(object sender, MouseEventArgs e)
        {
            //滚轮向上旋是120 向下旋转是-120
            //120是一个鼠标滚动的跨度 放大器
            mouseOn = 0;
            // Evaluated left to right in integers. One notch up (120) with deltaSet 18 gives 120 /
            // 18 = 6, then 6 × 800 / 391 = 12, so the offset drops by 12; a positive Delta scrolls
            // toward the top.
            contentposition -= e.Delta / deltaSet * contentheight / (this.Height);
            if (contentposition < 0)
            {
                contentposition = 0;
            }
            if (contentposition > contentheight - boxheight)
            {
                contentposition = Math.Max(0, contentheight - boxheight);
            }
            this.Invalidate();
        }

        /// <summary>
        /// Lets a host pass its own delta and scroll by the same formula as the wheel. It returns
        /// unchanged when deltaSet or the height is zero, which avoids dividing by zero.
        /// </summary>
        public void setDelta(int y)
        {
            if (deltaSet == 0) return;
            if (this.Height == 0) return;
            contentposition -= y / deltaSet * contentheight / (this.Height);
            if (contentposition < 0)
            {
                contentposition = 0;
            }
            if (contentposition > contentheight - boxheight)
            {
                contentposition = Math.Max(0, contentheight - boxheight);
            }
            this.Invalidate();
        }

        /// <summary>
        /// The thumb's length and position depend on the track height, so a resize repaints.
        /// </summary>
        private void TorvaniaBar_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}

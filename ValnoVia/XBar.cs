/*
 * A three-tab strip: Bar1, Bar2 and Bar3 are labels drawn at 0, 33 and 66 percent of the width.
 * OnSign marks the selected tab, which is drawn in blue with a 2-px underline matching its text
 * width. A click picks a tab by which third of the width it hits, then updates the selection,
 * repaints and raises OnItemSelect with the new index. Setting any property repaints but does not
 * raise the event, and an empty Bar3 disables the third tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D; 

namespace ValnoVia
{
    public partial class XBar : UserControl
    {
        string bar1 = "";
        public string Bar1
        {
            get { return bar1; }
            set {
                bar1 = value;
                this.Invalidate();
            }
        }
        string bar2 = "";
        public string Bar2
        {
            get { return bar2; }
            set
            {
                bar2 = value;
                this.Invalidate();
            }
        }
        string bar3 = "";
        public string Bar3
        {
            get { return bar3; }
            set
            {
                bar3 = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Selected tab index. The setter accepts any int, and painting treats every value other
        /// than 0 and 1 like 2.
        /// </summary>
        int onSign = 0;
        public int OnSign
        {
            get { return onSign; }
            set
            {
                onSign = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Receives the newly selected index 0, 1 or 2. It is raised only by clicks that change the
        /// selection.
        /// </summary>
        public delegate void selectInvoke(int type);
        public event selectInvoke OnItemSelect;
        public XBar()
        {
            InitializeComponent();
        }
        private void RBar_Paint(object sender, PaintEventArgs e)
        {
            Color bcolor = Color.FromArgb(0, 0, 0);
            Color txtcolor = Color.FromArgb(24, 144, 255);

            
            // Text widths set the length of the underline under the selected label. Bar1's height
            // places every label 7 px above the bottom.
            float bar1_Wtxt = e.Graphics.MeasureString(bar1, this.Font).Width;
            float bar2_Wtxt = e.Graphics.MeasureString(bar2, this.Font).Width;
            float bar3_Wtxt = e.Graphics.MeasureString(bar3, this.Font).Width;
            float hchar = e.Graphics.MeasureString(bar1, this.Font).Height;
            // Blue is the selection colour for both the label text and the underline pen;
            // unselected labels are black.
            Pen onPen = new Pen(txtcolor, (float)(2));
            if (onSign == 0)
            {
                e.Graphics.DrawString(bar1, this.Font, new SolidBrush(txtcolor), new PointF(0, this.Height - hchar - 7));
                e.Graphics.DrawString(bar2, this.Font, new SolidBrush(bcolor), new PointF((int)(this.Width * 0.33), this.Height - hchar - 7));
                e.Graphics.DrawString(bar3, this.Font, new SolidBrush(bcolor), new PointF((int)(this.Width * 0.66), this.Height - hchar - 7));
                // The underline sits 2 px above the bottom and runs from the label's left edge to
                // the end of its measured text.
                e.Graphics.DrawLine(onPen, 0, this.Height - 2, bar1_Wtxt, this.Height - 2);
            }
            else if (onSign == 1)
            {
                e.Graphics.DrawString(bar1, this.Font, new SolidBrush(bcolor), new PointF(0, this.Height - hchar - 7));
                e.Graphics.DrawString(bar2, this.Font, new SolidBrush(txtcolor), new PointF((int)(this.Width * 0.33), this.Height - hchar - 7));
                e.Graphics.DrawString(bar3, this.Font, new SolidBrush(bcolor), new PointF((int)(this.Width * 0.66), this.Height - hchar - 7));
                e.Graphics.DrawLine(onPen, (int)(this.Width * 0.33), this.Height - 2, (int)(this.Width * 0.33) + bar2_Wtxt, this.Height - 2);
            }
            else
            {
                // With no third label, a selection of 2 or more paints nothing at all, including
                // the first two labels.
                if (string.IsNullOrEmpty(bar3))
                {
                    return;
                }
                e.Graphics.DrawString(bar1, this.Font, new SolidBrush(bcolor), new PointF(0, this.Height - hchar - 7));
                e.Graphics.DrawString(bar2, this.Font, new SolidBrush(bcolor), new PointF((int)(this.Width * 0.33), this.Height - hchar - 7));
                e.Graphics.DrawString(bar3, this.Font, new SolidBrush(txtcolor), new PointF((int)(this.Width * 0.66), this.Height - hchar - 7));
                e.Graphics.DrawLine(onPen, (int)(this.Width * 0.66), this.Height - 2, (int)(this.Width * 0.66) + bar3_Wtxt, this.Height - 2);
            }
            
        }

        private void RBar_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void do_MouseClick(object sender, MouseEventArgs e)
        {
            // Zones on a 334-px bar: x up to 110.22 selects 0, up to 220.44 selects 1, and
            // anything further right selects 2.
            if (e.Location.X <= this.Width * 0.33)
            {
                if (onSign == 0)
                {
                    // Clicking the tab that is already selected returns early, so there is no
                    // repaint and no event.
                    return; 
                }
                onSign = 0; 
            }
            else if (e.Location.X <= this.Width * 0.66)
            {
                if (onSign == 1)
                {
                    return;
                }
                onSign = 1; 
            }
            else
            {
                // A click in the third zone does nothing while Bar3 is empty.
                if (string.IsNullOrEmpty(bar3))
                {
                    return;
                }
                if (onSign == 2)
                {
                    return;
                }
                onSign = 2; 
            }
            // The field is already updated, so handlers reading OnSign see the new index after the
            // repaint is queued.
            this.Invalidate();
            if (OnItemSelect != null)
            {
                OnItemSelect(onSign);
            }
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    /// <summary>带边框颜色的面板</summary>
    public class PPanel : Panel
    {
        private Color _borderColor = Color.FromArgb(220, 223, 230);

        public Color borderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(_borderColor))
            {
                // Width - 1 and Height - 1 keep the one-pixel border inside the client area,
                // because a line drawn at Width or Height would fall just outside it.
                e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
            }
        }
    }
}

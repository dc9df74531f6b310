/*
 * Draws a filled rounded background and, over it, a three-column list of id, name and money taken
 * from a DataTable, one row every 38 pixels. setData stores the table and grows the control's
 * height to fit every row. setPosition limits painting to a half-open window of rows [startr,
 * endr) worked out from a scroll offset. CustomerMoney_Paint walks that window and calls
 * drawContent_Detail once per cell. Cells are laid out left to right through the shared x_begin
 * field, so it must be reset to 0 at the start of each row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ValnoVia
{
    public class CustomerMoneyList : UserControl
    {
        /// <summary>
        /// startr and endr bound the rows that get painted, with startr included and endr excluded;
        /// they default to rows 0 through 29.
        /// </summary>
        int startr = 0;
        int endr = 30;
        DataTable _datatable = null;
        /// <summary>
        /// Passed to CreateRound, where it is used as both the width and the height of each corner
        /// arc's bounding box.
        /// </summary>
        private int mMatrixRound = 8;
        private Color _borderColor = System.Drawing.Color.FromArgb(253, 198, 62);
        /// <summary>
        /// Fraction of the control width already used by earlier cells in the current row; each
        /// cell draw adds its own widthp to it.
        /// </summary>
        private float x_begin = 0;
        /// <summary>
        /// Vertical offset added above the first row; nothing here changes it from 0, so row 0
        /// starts at the top edge.
        /// </summary>
        private int title_height = 0;
        private IContainer components = null;

        public CustomerMoneyList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// height is the visible height and _start is the scroll offset, which is negative once
        /// scrolled down. The window holds height/38 + 10 rows, so a height of 380 gives 20 rows.
        /// With _start = -400, tstart = 10, startr = 8 and endr = 28, which keeps two rows of
        /// margin above the first visible row. Only the scrolled branch calls Invalidate, so a
        /// non-negative offset takes effect on the next paint.
        /// </summary>
        public void setPosition(int height, int _start)
        {
            int len = height / 38 + 10;
            if (_start >= 0)
            {
                startr = 0;
                endr = len;
            }
            else
            {
                int tstart = _start / -38;
                startr = tstart - 2;
                // Clamps the start so that scrolling into the first two rows does not give a
                // negative row index.
                if (startr < 0) startr = 0;
                endr = startr + len;
                Invalidate();
            }

        }



        /// <summary>
        /// Builds a closed outline clockwise: top edge, then the top-right arc (270° sweeping 90°),
        /// right edge, bottom-right arc, bottom edge, bottom-left arc, left edge and top-left arc.
        /// Because radius is the arc's box size, the visible corner curve has half that radius. The
        /// top and left edges sit one pixel outside rect.
        /// </summary>
        private GraphicsPath CreateRound(Rectangle rect, int radius)
        {
            GraphicsPath gp = new GraphicsPath();

            gp.AddLine(rect.Left + radius - 1, rect.Top - 1, rect.Right - radius, rect.Top - 1);
            gp.AddArc(rect.Right - radius, rect.Top - 1, radius, radius, 270, 90);
            gp.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom - radius);
            gp.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
            gp.AddLine(rect.Right - radius, rect.Bottom, rect.Left + radius, rect.Bottom);
            gp.AddArc(rect.Left - 1, rect.Bottom - radius, radius, radius, 90, 90);
            gp.AddLine(rect.Left - 1, rect.Top + radius, rect.Left - 1, rect.Bottom - radius);
            gp.AddArc(rect.Left - 1, rect.Top - 1, radius, radius, 180, 90);
            return gp;

        }
        /// <summary>
        /// The height is rows × 38 + 85, so 10 rows give 465. A null table leaves the height
        /// unchanged, and paint then draws only the background.
        /// </summary>
        public void setData(DataTable _data)
        {
            _datatable = _data;
            if (_data != null)
            {
                this.Height = _data.Rows.Count * 38 + 85;
            }
            Invalidate();
        }

        /// <summary>
        /// Setting the value calls Refresh, which repaints at once with the new corner size.
        /// </summary>
        public int MatrixRound
        {
            get
            {
                return mMatrixRound;
            }
            set
            {
                mMatrixRound = value;
                Refresh();
            }
        }

        /// <summary>
        /// This colour fills the whole rounded background; it does not just stroke its outline.
        /// </summary>
        [CategoryAttribute("自定义属性"),
DescriptionAttribute("边框颜色"),
DefaultValueAttribute("请在此输入"),
BrowsableAttribute(true)]
        public Color borderColor
        {
            get
            {
                return this._borderColor;
            }
            set
            {
                this._borderColor = value;
                Refresh();
            }
        }

        /// <summary>
        /// The rounded shape is inset by the control's Margin on every side. Rows are drawn only
        /// inside the startr..endr window and stop at the table's last row.
        /// </summary>
        private void CustomerMoney_Paint(object sender, PaintEventArgs e)
        {
            int width = this.Width - this.Margin.Left - this.Margin.Right;
            int height = this.Height - this.Margin.Top - this.Margin.Bottom;
            Rectangle r1 = new Rectangle(this.Margin.Left, this.Margin.Top, width, height);  //第一个是起始位置
            GraphicsPath p1 = CreateRound(r1, mMatrixRound);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.FillPath(new SolidBrush(borderColor), p1);

            if (_datatable == null)
            {

            }
            else
            {
                for (int i = startr; i < endr; i++)
                {
                    if (i >= _datatable.Rows.Count) return;
                    x_begin = 0;
                    // The three column widths, 0.3, 0.4 and 0.3, add up to the full control width.
                    drawContent_Detail(e, i, 0.3f, _datatable.Rows[i]["id"].ToString());
                    drawContent_Detail(e, i, 0.4f, _datatable.Rows[i]["name"].ToString());
                    drawContent_Detail(e, i, 0.3f, _datatable.Rows[i]["money"].ToString());
                }
            }


        }



        /// <summary>
        /// The text is centred in a column widthp × Width wide that starts at x_begin × Width, and
        /// vertically centred in its 38-pixel row. Example: a width of 314 with widthp 0.3 gives a
        /// 94-pixel column; 40-pixel text gives movep 54, so the text starts 27 pixels into the
        /// column. Text wider than the column gives a negative movep and spills left.
        /// </summary>
        private void drawContent_Detail(PaintEventArgs e, int _index, float widthp, string txt)
        {

            Color drawColor = System.Drawing.Color.Black;


            Font myfont = new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(224)));
            float m = e.Graphics.MeasureString(txt, myfont).Width;
            float h = e.Graphics.MeasureString(txt, myfont).Height;
            int aa = this.Width;
            int bb = (int)(aa * widthp);
            int movep = bb - (int)m;
            e.Graphics.DrawString(txt, myfont, new SolidBrush(drawColor), new PointF(movep / 2 + x_begin * aa, 38 * _index + title_height + (38 - h) / 2));
            x_begin += widthp;
        }
        /// <summary>
        /// Uses the same geometry as drawContent_Detail, but with a bold font and a blue-grey
        /// colour.
        /// </summary>
        private void drawContent(PaintEventArgs e, int _index, float widthp, string txt)
        {

            Color drawColor = System.Drawing.Color.FromArgb(130, 143, 172);


            Font myfont = new Font("微软雅黑", 12, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float m = e.Graphics.MeasureString(txt, myfont).Width;
            float h = e.Graphics.MeasureString(txt, myfont).Height;
            int aa = this.Width;
            int bb = (int)(aa * widthp);
            int movep = bb - (int)m;
            e.Graphics.DrawString(txt, myfont, new SolidBrush(drawColor), new PointF(movep / 2 + x_begin * aa, 38 * _index + title_height + (38 - h) / 2));
            x_begin += widthp;
        }

        /// <summary>
        /// Repaints on resize, because every column position is a fraction of Width.
        /// </summary>
        private void CustomerMoney_Resize(object sender, EventArgs e)
        {
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hooks up the paint and resize handlers; the design-time size is 314 × 150.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CustomerMoneyList";
            this.Size = new System.Drawing.Size(314, 150);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CustomerMoney_Paint);
            this.Resize += new System.EventHandler(this.CustomerMoney_Resize);
            this.ResumeLayout(false);
        }

    }
}

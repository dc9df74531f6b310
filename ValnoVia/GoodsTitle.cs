/*
 * Paints a fixed header row of nine column titles, each centred in its own share of the width at y
 * 7. do_Paint resets the shared x_begin to 0 and calls drawtitle once per column; each call
 * advances x_begin by that column's share, so the titles must be drawn in left-to-right order. The
 * shares add up to 0.97 of the drawable width. Resize repaints so the columns rescale with the
 * control.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class GoodsTitle : UserControl
    {
        public GoodsTitle()
        {
            InitializeComponent();
        }

        float x_begin = 0;

        /// <summary>
        /// The drawable width is Width − 10. With Width 757 that is 747, so the 0.21 name column is
        /// about 156 px wide and starts at 0.07 × 747 ≈ 52 px.
        /// </summary>
        void drawtitle(PaintEventArgs e, float widthp, string txt, int isline)
        {
            int _titlesize = 9;
            Color c_l = Color.FromArgb(195, 196, 198);
            Color c_t = Color.FromArgb(57, 67, 83);
            Pen p1 = new Pen(c_l, 0.3F);
            Font _myFont = new Font("微软雅黑", _titlesize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float _titleWidth = e.Graphics.MeasureString(txt, _myFont).Width;
            int controlwidth = this.Width - 10; //控件可绘制的宽度
            int _chu = (int)(controlwidth * widthp);
            int _deltaX = _chu - (int)_titleWidth;
            e.Graphics.DrawString(txt, _myFont, new SolidBrush(c_t), new PointF(_deltaX / 2 + x_begin * controlwidth, 7));
            x_begin += widthp;
        }
        private void do_Paint(object sender, PaintEventArgs e)
        {

            Color c_l = Color.FromArgb(195, 196, 198);
            Color c_t = Color.FromArgb(57, 67, 83);
            Pen p1 = new Pen(c_l, 0.3F);
            Font _myFont = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            int _height = this.Height;
            int controlwidth = this.Width;
            // Without this reset, x_begin would keep growing across repaints and push the titles
            // past the right edge.
            x_begin = 0;
            drawtitle(e, 0.07F, "序号", 1);
            drawtitle(e, 0.21F, "商品名称", 1);
            drawtitle(e, 0.11F, "销售方式", 1);
            drawtitle(e, 0.10F, "单位", 1);
            drawtitle(e, 0.11F, "规格", 1);
            drawtitle(e, 0.09F, "包装费", 1);
            drawtitle(e, 0.09F, "过磅费", 1);
            drawtitle(e, 0.09F, "减水", 1);
            drawtitle(e, 0.10F, "状态", 1);
        }

        private void GoodsTitle_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

    }
}

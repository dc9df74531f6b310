/*
 * Paints a fixed row of column headings across the control. Each heading gets a slot that is a
 * fraction of (Width − 10) and is centered in that slot. do_Paint resets the shared x_begin offset
 * and then calls drawtitle once per column, from left to right. Each call advances x_begin by its
 * fraction, so the order of the calls sets the column positions. The fractions add up to 0.97 of
 * the drawable width. A resize triggers a full repaint so the slots follow the new width.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ValnoVia
{
    public partial class CustDetailTitle : UserControl
    {
        /// <summary>
        /// Left edge of the next heading's slot, as a fraction of the drawable width; it only has
        /// meaning during a single paint pass.
        /// </summary>
        float x_begin = 0;
        public CustDetailTitle()
        {
            InitializeComponent();
        }

        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline)
        {
            Color fontColor = Color.FromArgb(57, 67, 83);
            Font font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));


            float textwidth = e.Graphics.MeasureString(txt, font).Width;//获取指定字符串宽度


            int width = this.Width - 10;//控件宽度


            // Example: width 721, widthp 0.16 and text 60 px wide give p_wid 115 and p_left 55, so
            // x = 27 + x_begin × 721 and the text is centered in its slot.
            int p_wid = (int)(width * widthp);
            int p_left = p_wid - (int)textwidth;

            e.Graphics.DrawString(txt, font, new SolidBrush(fontColor), new PointF(p_left / 2 + x_begin * width, 7));
            x_begin += widthp;
        }

        private void do_Paint(object sender, PaintEventArgs e)
        {
            // Without this reset, x_begin would keep growing on every repaint and the headings
            // would drift off to the right.
            x_begin = 0;
            drawtitle(e, 0.06f, "序号", 1);
            drawtitle(e, 0.16f, "单号", 1);
            drawtitle(e, 0.16f, "客户名称", 1);
           
            drawtitle(e, 0.08f, "单据类别", 1);
            drawtitle(e, 0.07f, "前欠金额", 1);
            drawtitle(e, 0.07f, "本欠金额", 1);
            drawtitle(e, 0.07f, "实收金额", 1);
            drawtitle(e, 0.07f, "总欠金额", 1);
            drawtitle(e, 0.15f, "时间", 1);
            drawtitle(e, 0.08f, "开单人", 1);
        }

        private void GoodsTitle_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}

/*
 * Paints the header row for UnpayList, using the same nine width fractions in the same order. Each
 * heading is centered in its slot at a fixed y of 7. do_Paint resets x_begin and then draws the
 * headings left to right, and a resize repaints them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ValnoVia
{
    public partial class UnpayTitle : UserControl
    {
        float x_begin = 0;
        public UnpayTitle()
        {
            InitializeComponent();
        }

        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline)
        {
            Color fontColor = Color.FromArgb(57, 67, 83);
            Font font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));


            float textwidth = e.Graphics.MeasureString(txt, font).Width;//获取指定字符串宽度


            int width = this.Width - 10;//控件宽度


            // The fractions add up to 1.0, so the headings span the full Width − 10. Example:
            // width 721 and 0.15 give a 108-px slot.
            int p_wid = (int)(width * widthp);
            int p_left = p_wid - (int)textwidth;

            e.Graphics.DrawString(txt, font, new SolidBrush(fontColor), new PointF(p_left / 2 + x_begin * width, 7));
            x_begin += widthp;
        }

        private void do_Paint(object sender, PaintEventArgs e)
        {
            // Resetting is required on every pass; otherwise the shared offset would keep
            // accumulating.
            x_begin = 0;
            drawtitle(e, 0.08f, "序号", 1);
            drawtitle(e, 0.15f, "客户名称", 1);
            drawtitle(e, 0.1f, "前欠金额", 1);
            drawtitle(e, 0.1f, "本欠金额", 1);
            drawtitle(e, 0.1f, "总欠金额", 1);
            drawtitle(e, 0.1f, "尾数", 1);
            drawtitle(e, 0.1f, "实收金额", 1);
            drawtitle(e, 0.09f, "欠款单数", 1);
            drawtitle(e, 0.18f, "交易时间", 1);
        }

        private void GoodsTitle_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}

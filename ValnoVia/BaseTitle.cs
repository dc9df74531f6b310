/*
 * Paints fifteen header labels centred at y 7. Their width fractions match BaseList's cells one
 * for one, so the two controls line up at the same width. drawtitle moves the shared x_begin
 * across by each fraction, and do_Paint resets it to 0 first. Resize repaints so the centring
 * follows the width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class BaseTitle : UserControl
    {
        public BaseTitle()
        {
            InitializeComponent();
        }
        #region 绘制文字
        float x_begin = 0.0f;
        /// <summary>
        /// Centres txt in a column widthp of the full Width at the fixed y of 7. For example, Width
        /// 568 and widthp 0.08 give 45 pixels; text 49 wide gives offset -4, so the label starts 2
        /// pixels left of its column.
        /// </summary>
        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline)
        {
            Color fontline = Color.FromArgb(195, 196, 198);
            Color fonttxt = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(fontline, 0.3f);

            Font font = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float with = e.Graphics.MeasureString(txt, font).Width;

            int totalWidth = this.Width;
            int widthlen = (int)(totalWidth * widthp);
            int x_offset = widthlen - (int)with;
            e.Graphics.DrawString(txt, font, new SolidBrush(fonttxt), new PointF(x_offset / 2 + x_begin * totalWidth, 7));
            x_begin = x_begin + widthp;

        }

        #endregion 

        //绘图
        private void do_Paint(object sender, PaintEventArgs e)
        {
            Color fontline = Color.FromArgb(195, 196, 198);
            Color fonttxt = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(fontline, 0.3f);

            Font font = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));


            int Height = this.Height;
            int totalWidth = this.Width;
            // Without this reset, the fifteen additions would carry over between repaints and push
            // every header off to the right.
            x_begin = 0.0f;
            drawtitle(e, 0.08f, "商品名称", 1);
            drawtitle(e, 0.08f, "销售件数", 1);
            drawtitle(e, 0.08f, "销售数量", 1);
            drawtitle(e, 0.08f, "销售均价", 1);
            drawtitle(e, 0.06f, "包装费", 1);
            drawtitle(e, 0.06f, "过磅费", 1);
            drawtitle(e, 0.07f, "合计销售", 1);
            drawtitle(e, 0.08f, "进货件数", 1);
            drawtitle(e, 0.08f, "进货金额", 1);
            drawtitle(e, 0.07f, "当日库存", 1);

            // The last five fractions (0.06, 0.05, 0.04, 0.05, 0.05) bring the total to 0.99,
            // leaving a sliver of Width unused at the right.
            drawtitle(e, 0.06f, "前库存", 1);
            drawtitle(e, 0.05f, "货差", 1);
            drawtitle(e, 0.04f, "报损", 1);
            drawtitle(e, 0.05f, "服务费", 1);
            drawtitle(e, 0.05f, "实存", 1);

        }

        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }



    }
}

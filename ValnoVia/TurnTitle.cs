/*
 * Paints the eight headings for TurnList by calling drawtitle once per heading. Each call centres
 * its text in a column that spans widthp of the width minus 10 pixels, then advances the shared
 * x_begin offset, which TurnTitle_Paint first resets to zero. The fractions and their order mirror
 * TurnList's columns, so each heading sits over its data.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class TurnTitle : UserControl
    {
        #region 全局变量
        float x_begin = 0.0f;

        #endregion
        public TurnTitle()
        {
            InitializeComponent();
        }

        private void drawtitle(PaintEventArgs e, float widthp, string txt,int isline)
        {
            Color dc = Color.FromArgb(195, 196, 198);
            Color tc = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(dc, 0.3f);
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, 224);
            float width = e.Graphics.MeasureString(txt, f).Width;

            int allWidth = this.Width - 10;
            int _width = (int)(allWidth * widthp);
            int cha = _width - (int)width;

            // All headings share a baseline 7 pixels from the top.
            e.Graphics.DrawString(txt, f, new SolidBrush(tc), new PointF((cha / 2) + x_begin*allWidth, 7));
            x_begin += widthp;
        }
        private void TurnTitle_Paint(object sender, PaintEventArgs e)
        {
            Color dc = Color.FromArgb(195, 196, 198);
            Color tc = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(dc, 0.3f);
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, 224);
            int height = this.Height;
            int width = this.Width;
            x_begin = 0.0f;

            drawtitle(e, 0.10f, "序号", 1);
            drawtitle(e, 0.1f, "接班人", 1);
            drawtitle(e, 0.15f, "现金金额", 1);
            drawtitle(e, 0.1f, "销售单", 1);
            drawtitle(e, 0.1f, "借款单", 1);
            drawtitle(e, 0.1f, "还款单", 1);
            drawtitle(e, 0.15f, "交班状态", 1);
            drawtitle(e, 0.2f, "备注", 1);
        }

        /// <summary>
        /// 改变面板尺寸时同样重绘坐标系
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TurnTitle_Resize(object sender, EventArgs e)
        {
            // Column positions depend on Width, so a resize must repaint or the headings keep
            // their old spacing.
            this.Invalidate();
        }
    }
}

/*
 * Paints a table directly onto the control from a DataTable given to setData, which stores it,
 * sizes the control to the row count and invalidates. do_Paint walks the rows and calls drawTxt or
 * drawTxt_R once per column, left to right. Both helpers draw at the shared x_begin offset and
 * then advance it by the column's width fraction, so the offset must be reset to zero at the start
 * of each row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class TakeList : UserControl
    {
        #region 全局变量
        private DataTable _datatable = null;
        float x_begin = 0.0f;
        int _index = 0;

        #endregion

        public TakeList()
        {
            InitializeComponent();
        }


        public void setData(DataTable _data)
        {
            _datatable = _data;
            if(_data==null)
            {
                this.Invalidate();
            }
            else
            {
                // Rows are 34 pixels tall with 26 pixels to spare, so 3 rows give a height of 3 *
                // 34 + 26 = 128.
                this.Height = _data.Rows.Count * 34 + 26;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 绘制文本
        /// </summary>
        private void drawTxt(PaintEventArgs e,int _index,float widthp,string txt)
        {
            Color dc = Color.FromArgb(237, 239, 242);
            Color tc = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(dc, 0.3f);
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, 224);
            float width = e.Graphics.MeasureString(txt, f).Width;
            float height = e.Graphics.MeasureString(txt, f).Height;

            // allWidth keeps a 10-pixel margin and the column spans widthp of it; half the
            // leftover space (integer division) centres the text. With Width 510 and a 20-pixel
            // text in the 0.07 column, _width is 35, cha is 15 and x is 7 plus x_begin * 500.
            int allWidth = this.Width - 10;
            int _width = (int)(allWidth * widthp);
            int cha = _width - (int)width;

            // The row's top is 34 * _index, and the text is centred vertically within those 34
            // pixels.
            e.Graphics.DrawString(txt, f, new SolidBrush(tc), new PointF((cha / 2) + x_begin*allWidth, (34 * _index)+((34-height)/ 2)));
            x_begin+=widthp;
            // Each column call draws the same separator line at the bottom of the row.
            e.Graphics.DrawLine(p, 0, (_index+1) * 34, this.Width, (_index + 1) * 34);
        }
        private void drawTxt_R(PaintEventArgs e, int _index, float widthp, string txt)
        {
            Color dc = Color.FromArgb(237, 239, 242);
            // Identical to drawTxt except for the red text colour.
            Color tc = Color.Red;
            Pen p = new Pen(dc, 0.3f);
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, 224);
            float width = e.Graphics.MeasureString(txt, f).Width;
            float height = e.Graphics.MeasureString(txt, f).Height;

            int allWidth = this.Width - 10;
            int _width = (int)(allWidth * widthp);
            int cha = _width - (int)width;

            e.Graphics.DrawString(txt, f, new SolidBrush(tc), new PointF((cha / 2) + x_begin * allWidth, (34 * _index) + ((34 - height) / 2)));
            x_begin += widthp;
            e.Graphics.DrawLine(p, 0, (_index + 1) * 34, this.Width, (_index + 1) * 34);
        }
        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;

            Color rgbDd;
            rgbDd = Color.FromArgb(243, 249, 255);
            Brush b = new SolidBrush(rgbDd);
            e.Graphics.FillRectangle(b, new RectangleF(new PointF(0,_index * 34), new SizeF(this.Width,34)));

            if (_datatable == null) return;
            DataTable _dt = _datatable;
            int index = 0;
            foreach(DataRow dr in _dt.Rows)
            {
                // Resetting x_begin starts each row at the left edge. The fractions below sum to
                // 0.99, and their order and sizes must match TakeTitle's headings to keep them
                // aligned.
                x_begin = 0.0f;
                drawTxt(e, index, 0.07f, dr["id"].ToString()); 
                drawTxt(e, index, 0.15f, dr["TimeStr"].ToString());
                drawTxt(e, index, 0.08f, dr["workerName"].ToString());
                drawTxt(e, index, 0.08f, dr["nextWorkerName"].ToString());
                drawTxt(e, index, 0.09f, dr["cash"].ToString());
                drawTxt(e, index, 0.08f, dr["saleNumber"].ToString());
                drawTxt(e, index, 0.08f, dr["loanNumber"].ToString());
                drawTxt(e, index, 0.08f, dr["repayNumber"].ToString());
                drawTxt(e, index, 0.2f, dr["remark"].ToString());
                // Only an isDiff value whose text is exactly 1 is drawn as the red 异常 (abnormal)
                // label.
                if(dr["isDiff"].ToString()=="1")
                {
                    drawTxt_R(e, index, 0.08f,  "异常");
                }
                else
                {
                    drawTxt(e, index, 0.08f,"正常");
                }
                index++;
            }
        }


        /// <summary>
        /// 改变面板尺寸时同样重绘坐标系
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}

/*
 * Paints a clickable table from a DataTable given to setData, one 34-pixel row per record. Eight
 * columns are drawn left to right by drawTxt or drawTxt_R through the shared x_begin offset, which
 * do_Paint resets for each row. A click maps its y position to a row index in _index, raises
 * OnItemSelect with that row's id and invalidates, so the next paint moves the light blue
 * highlight band to that row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class TurnList : UserControl
    {
        #region 全局变量
        private DataTable _datatable = null;
        float x_begin = 0.0f;
        int _index = 0;
        /// <summary>
        /// This must equal the 34-pixel row height hard-coded in the drawing code, or clicks map to
        /// the wrong rows.
        /// </summary>
        int itemheight = 34;

        /// <summary>
        /// Subscribers receive the clicked row's id column as text.
        /// </summary>
        public delegate void selectInvoke(string id);
        public event selectInvoke OnItemSelect;
        #endregion

        public TurnList()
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
                // For example, 3 rows give a height of 3 * 34 + 26 = 128.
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

            // Width 610 gives an allWidth of 600, so a 0.1 column is 60 wide. A 24-pixel text
            // leaves a cha of 36, so the text is drawn at x 18 + x_begin * 600.
            int allWidth = this.Width - 10;
            int _width = (int)(allWidth * widthp);
            int cha = _width - (int)width;

            e.Graphics.DrawString(txt, f, new SolidBrush(tc), new PointF((cha / 2) + x_begin*allWidth, (34 * _index)+((34-height)/ 2)));
            x_begin+=widthp;
            // Each column call draws the same separator line under the row.
            e.Graphics.DrawLine(p, 0, (_index+1) * 34, this.Width, (_index + 1) * 34);
        }
        private void drawTxt_R(PaintEventArgs e, int _index, float widthp, string txt)
        {
            Color dc = Color.FromArgb(237, 239, 242);
            // Same as drawTxt but in red, used for a non-empty status.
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
            // The band is painted before the null check, so it shows even with no data. Because
            // _index starts at 0, the first row is highlighted before any click.
            e.Graphics.FillRectangle(b, new RectangleF(new PointF(0,_index * 34), new SizeF(this.Width,34)));

            if (_datatable == null) return;
            DataTable _dt = _datatable;
            int index = 0;
            foreach(DataRow dr in _dt.Rows)
            {
                x_begin = 0.0f;
                // These fractions sum to 1.0 and must stay in step with TurnTitle's headings.
                drawTxt(e, index, 0.1f, dr["id"].ToString()); 
                drawTxt(e, index, 0.1f, dr["name"].ToString());
                drawTxt(e, index, 0.15f, dr["cash"].ToString());
                drawTxt(e, index, 0.1f, dr["sale"].ToString());
                drawTxt(e, index, 0.1f, dr["outorder"].ToString());
                drawTxt(e, index, 0.1f, dr["inorder"].ToString());
                var state = dr["status"].ToString();
                // An empty status shows the 正常 (normal) label; any other text is drawn as it is,
                // in red.
                if (string.IsNullOrEmpty(state))
                {
                    drawTxt(e, index, 0.15f, "正常");
                }
                else
                {
                    drawTxt_R(e, index, 0.15f, dr["status"].ToString());
                }
                drawTxt(e, index, 0.2f, dr["remark"].ToString());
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

        private void do_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Location.Y > 0)
            {
                // Integer division picks the row: a y of 70 gives 70 / 34 = row 2. A y of 0 or
                // less yields -1, which the guard below rejects.
                _index = e.Location.Y / itemheight;
            }
            else 
            {
                _index = -1;
            }
            // Clicks before data is set or below the last row return without raising the event or
            // repainting, though _index keeps the out-of-range value.
            if (_datatable == null || _index < 0 || _index >= _datatable.Rows.Count) return;
            if (OnItemSelect != null)
                OnItemSelect(_datatable.Rows[_index]["id"].ToString());
            // Repainting moves the highlight band to the selected row.
            this.Invalidate();
        }
    }
}

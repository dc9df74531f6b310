/*
 * Shows the rows of a DataTable as a two-column pick list, filled from "goods_code" and "name",
 * and reports the chosen row through OnItemSelect with its "id" value as text. The layout is
 * fixed: a title at Y 20, a header band from Y 50, and data rows 34 pixels tall from Y 84. The
 * shared _index is the highlighted row. Mouse movement, the Up and Down keys, doUp and doDown move
 * it, while a click, Enter or doSelect report it. setData replaces the table, resizes the control
 * and repaints.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace ValnoVia
{
    public partial class GoodsTips : UserControl
    {
        public GoodsTips()
        {
            InitializeComponent();
        }

        #region---数据集
        DataTable _datatable = null;


        #endregion

        #region---事件集合定义---
        /// <summary>
        /// Raised with the selected row's "id" column converted to a string, together with the row
        /// itself.
        /// </summary>
        public event selectInvoke OnItemSelect;
        public delegate void selectInvoke(string id,DataRow dr);
        /// <summary>
        /// A table moves the highlight to the first row and sizes the control to 34 per row plus
        /// 80, so 5 rows give 250. Null clears the list and sets Height to 100 without touching
        /// _index.
        /// </summary>
        public void setData(DataTable _data)
        {
            this._datatable = _data;
            if (_data != null)
            {
                _index = 0;
                this.Height = _data.Rows.Count * itemheight + 80;
            }
            else
            {
                this.Height = 100;
            }
            this.Invalidate();
        }
        #endregion
        #region---表头绘画参数集

        /// <summary>
        /// Y where data rows begin; row n is laid out at title_height + itemheight * n.
        /// </summary>
        private float title_height = 84;            //表头的高度
        /// <summary>
        /// Running column offset, as a fraction of the usable width; drawContent advances it and
        /// the paint loop resets it before each row.
        /// </summary>
        private float x_begin = 0;

        /// <summary>
        /// Highlighted row, or -1 for none.
        /// </summary>
        private int _index=-1;                          //对应有颜色的点

        #endregion

        #region---绘画------

        private int itemheight = 34;                            //条目的高度

        /// <summary>
        /// Draws the title, header band, highlight, column divider and headers first, then one line
        /// of cells for each row when a table is set.
        /// </summary>
        private void SupplierTips_Paint(object sender, PaintEventArgs e)
        {
            //绘画标题
            drawTxt(e, 0, 1f, "选择列表");
            //绘画标题栏
            Color titleline = Color.FromArgb(237, 243, 255);
            Brush title_brush = new SolidBrush(titleline);
            e.Graphics.FillRectangle(title_brush, new RectangleF(new PointF(0, 50), new SizeF(this.Width, itemheight)));

            //绘画背景框
            Color DR = Color.FromArgb(243, 249, 255);
            Brush D_brush = new SolidBrush(DR);
            // Highlight band at 84 + 34 * _index, one row high.
            e.Graphics.FillRectangle(D_brush, new RectangleF(new PointF(0, title_height + _index * itemheight), new SizeF(this.Width, itemheight)));


            Color stoline = Color.FromArgb(200, 200, 200);
            Pen _pen = new Pen(stoline, 1.0f);
            // Vertical divider at 40% of the width, from the top of the data rows to the bottom.
            e.Graphics.DrawLine(_pen, (float)(this.Width*0.4),84,(float)(this.Width*0.4),this.Height);
            //画表格
            drawTitle(e, 0, 0.4f, "商品编号");
            drawTitle(e, 0.4f, 0.6f, "商品名称");

            if (_datatable == null) //当数据不存在的时候
            {
                return;
            }
            else
            {
                int i = 0;
                foreach (DataRow Row in _datatable.Rows)
                {
                    // Reset so each row's first cell starts at the left edge and its second at 0.4
                    // of the width.
                    x_begin = 0;
                    drawContent(e, i, 0.4f, Row["goods_code"].ToString());
                    drawContent(e, i, 0.6f, Row["name"].ToString());
                    i++;
                }
            }

           
        }

        /// <summary>
        /// Centres txt in a column that is widthp times (Width - 10) wide and starts at x_begin of
        /// that width, then moves x_begin past the column. The _index parameter is the row number
        /// and hides the field. With Width 295 the usable width is 285 and the first column 114, so
        /// text 40 wide lands at (114 - 40) / 2 = 37.
        /// </summary>
        private void drawContent(PaintEventArgs e,int _index, float widthp,   string txt)
        {
            //--------数据栏目-------
            Color backc = Color.FromArgb(200, 200, 200);
            Color color = Color.FromArgb(57, 67, 83);
            Font sfont = new Font("微软雅黑", 9F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(224)));

            float iw = e.Graphics.MeasureString(txt, sfont).Width;
            float ih = e.Graphics.MeasureString(txt, sfont).Height;
            //绘画内容
            int ksize = this.Width - 10;
            int wd = (int)(ksize * widthp);
            int xp = wd - (int)iw;
            e.Graphics.DrawString(txt, sfont, new SolidBrush(color), new PointF(xp / 2 + x_begin * (ksize), itemheight * _index + title_height + (itemheight - ih) / 2f));
            //绘画边框
            x_begin = x_begin + widthp;
            Pen backg = new Pen(backc, 1);
            // Rule under the row at 84 + 34 * (row + 1), across the full width.
            e.Graphics.DrawLine(backg, 1, title_height + itemheight * (_index + 1), this.Width - 1, title_height + itemheight * (_index + 1));
        }
        //---绘画大标题--
        private void drawTxt(PaintEventArgs e, float _start, float widthp, string txt)
        {
            Color backc = Color.FromArgb(0, 0, 0);
            Color color = Color.FromArgb(57, 67, 83);
            Pen backg = new Pen(backc, 1.5f);
            Font sfont = new Font("宋体", 10.5f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                 ((byte)(224)));

            float iw = e.Graphics.MeasureString(txt, sfont).Width;
            float ih = e.Graphics.MeasureString(txt, sfont).Height;

            //绘画
            int ksize = this.Width;
            // Centres the title horizontally across the whole control; its top is fixed at Y 20.
            int xp = (int)(ksize - iw);

            //绘画标题
            e.Graphics.DrawString(txt, sfont, new SolidBrush(color), new PointF(xp / 2, 20));

        }

        //---绘画表格栏---
        private void drawTitle(PaintEventArgs e, float _start, float widthp, string txt)
        {
            Color backc = Color.FromArgb(237, 239, 242);
            Color color = Color.FromArgb(57, 67, 83);
            Pen backg = new Pen(backc, 0.3f);
            Font sfont = new Font("微软雅黑", 9F, FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                 ((byte)(224)));

            float iw = e.Graphics.MeasureString(txt, sfont).Width;
            float ih = e.Graphics.MeasureString(txt, sfont).Height;
            //绘画
            int ksize = this.Width-10;
            // Same centring as drawContent, but offset by _start and centred vertically in the
            // 34-pixel header band from Y 50.
            int wd = (int)(ksize * widthp);
            int xp = wd - (int)iw;
            e.Graphics.DrawString(txt, sfont, new SolidBrush(color), new PointF(xp / 2 + _start *  (ksize), 50 + (itemheight - ih) / 2f));
        }
        #endregion

        #region---事件集合-----
        /// <summary>
        /// Turns pointer Y into a row: Y 130 gives (130 - 84) / 34 = 1. Integer division truncates
        /// toward zero, so over the header Y 60 gives 0 and Y 20 gives -1.
        /// </summary>
        private void do_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.Y <= 0)
            {
                _index = -1;
            }
            else
            {
                _index = (e.Location.Y - (int)title_height) / itemheight;
            }

            this.Invalidate();
        }

        /// <summary>
        /// Recomputes the row from the click itself. A click above Y 84, past the last row, or with
        /// no table reports nothing.
        /// </summary>
        private void do_MouseClick(object sender, MouseEventArgs e)
        {
            //鼠标点击后的选择响应
            if (e.Location.Y < title_height)
            {
                _index = -1;
            }
            else
            {
                _index = (e.Location.Y - (int)title_height) / itemheight;
            }

            if (_datatable == null || _index < 0 || _index >= _datatable.Rows.Count )
            {
                return;
            } 

            if (OnItemSelect != null)
            {
                OnItemSelect(_datatable.Rows[_index]["id"].ToString(), _datatable.Rows[_index]);
            }
            this.Invalidate();
        }

        /// <summary>
        /// Up stops at row 0 and Down at the last row. Enter reports the highlighted row when a
        /// handler is attached and the index is in range.
        /// </summary>
        private void GoodsLogTips_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                if (_index > 0)
                {
                    _index--;
                }
                this.Invalidate();
            }

            if (e.KeyCode == Keys.Down)
            {
                if (_datatable != null && _index < (_datatable.Rows.Count - 1))
                {
                    _index++;
                }
                this.Invalidate();
            }

            if (e.KeyCode == Keys.Return)
            {
                if (OnItemSelect != null)
                {
                    if (_index < 0 || _index > _datatable.Rows.Count - 1)
                    {
                        return;
                    }
                    OnItemSelect(_datatable.Rows[_index]["id"].ToString(), _datatable.Rows[_index]);
                    
                }
            }
        }
        /// <summary>
        /// Moves the highlight up one row without going below 0, and repaints only when it moved.
        /// </summary>
        public void doUp()
        {
            if (_index > 0)
            {
                _index--;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Moves the highlight down one row while _index is below Rows.Count; it reads the table,
        /// so setData must have supplied one.
        /// </summary>
        public void doDown()
        {
            if (_index < (_datatable.Rows.Count))
            {
                _index++;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Reports the highlighted row as Enter does, but returns quietly when there is no handler,
        /// no table, or an out-of-range index.
        /// </summary>
        public void doSelect()
        {
            if (OnItemSelect != null)
            {
                if (_datatable == null)
                {
                    return;
                }
                if (_index < 0 || _index > _datatable.Rows.Count - 1)
                {
                    return;
                }
                OnItemSelect(_datatable.Rows[_index]["id"].ToString(), _datatable.Rows[_index]);

            }
        }
        #endregion
    }
}

/*
 * Shows a pick list of table rows in four equal columns (code, name, supplier_name, orgin) under a
 * title and a header band, with one row highlighted. setData loads a DataTable, resizes the
 * control to fit it and resets the highlight. The field _index is the highlight; mouse movement,
 * arrow keys and doUp/doDown change it, and SupplierTips_Paint reads it on every repaint. A click,
 * Enter or doSelect raises OnItemSelect with the highlighted row and its index, but only while
 * that index lies inside the table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class GoodsLogTips : UserControl
    {
        /// <summary>
        /// Null until setData is called; doUp, doDown, doSelect and the click handler do nothing
        /// while it is null, and painting stops after the header.
        /// </summary>
        DataTable _datatable = null;
        public GoodsLogTips()
        {
            InitializeComponent();
        }

        public delegate void selectInvoke(DataRow _row, int _rindex);

        public event selectInvoke OnItemSelect;

        public void setData(DataTable _data)
        {
            _datatable = _data;
            if (_data != null)
            {
                // The 180 px beyond the rows covers the 84 px above the first row and leaves 96 px
                // below the last one; 10 rows give 10 × 34 + 180 = 520 px. A null table leaves the
                // height unchanged.
                this.Height = _data.Rows.Count * itemheight + 180;
            }
            // Reset so that the first row is highlighted after each new load.
            _index = 0;
            this.Invalidate();
        }

        /// <summary>
        /// Y at which the first data row starts. The title text sits near y 20 and the 34 px header
        /// band fills y 50 to 84, so row i spans 84 + 34·i to 118 + 34·i.
        /// </summary>
        float title_height = 84;

        public void doUp()
        {
            if (_datatable == null) { return; }
            if (_index > 0)
            {
                _index--;
                this.Invalidate();
            }
        }

        public void doDown()
        {
            if (_datatable == null) { return; }
            if (_index < _datatable.Rows.Count)
            {
                _index++;
                this.Invalidate();
            }
        }

        public void doSelect()
        {
            if (_datatable == null) { return; }
            if (OnItemSelect != null)
            {
                // The range check keeps a highlight that points past the rows, such as one set by
                // pointing below the last row, from reaching the Rows indexer.
                if (_index >= 0 && _index <= _datatable.Rows.Count - 1)
                {
                    OnItemSelect(_datatable.Rows[_index], _index);
                }
            }
        }

        private void SupplierTips_Paint(object sender, PaintEventArgs e)
        {
            // The header band and highlight are filled before the column titles and cells, so the
            // text is drawn on top of them.
            drawTxt(e, 0, 1, "选择列表");
            Color c_t = Color.FromArgb(237, 243, 255);
            Brush sb_t = new SolidBrush(c_t);
            e.Graphics.FillRectangle(sb_t, new RectangleF(new PointF(0, 50), new SizeF(this.Width, 34)));

            //绘制鼠标停靠框
            Color c_m = Color.FromArgb(24, 144, 255);
            Brush sb_m = new SolidBrush(c_m);
            // The highlight covers row _index: index 2 fills y 84 + 2 × 34 = 152 to 186.
            e.Graphics.FillRectangle(sb_m, new RectangleF(new PointF(0, title_height + (this._index) * (this.itemheight)), new SizeF(this.Width, 34)));


            //绘制头部
            Color c_l = Color.FromArgb(200, 200, 200);
            Pen p1 = new Pen(c_l, 1);
            drawTitle(e, 0, 0.25F, "商品编号");
            drawTitle(e, 0.25F, 0.25F, "商品名称");
            drawTitle(e, 0.5F, 0.25F, "供应商");
            drawTitle(e, 0.75F, 0.25F, "产地");

            if (_datatable == null) return;
            // This local counter shadows the _index field, so the loop can number rows without
            // moving the highlight.
            int _index = 0;
            foreach (DataRow r in _datatable.Rows)
            {
                // drawContent advances x_begin by each column's share, so x_begin goes back to the
                // left edge at the start of every row.
                x_begin = 0;
                // The table must have columns named code, name, supplier_name and orgin; the
                // string indexer throws ArgumentException for a missing column.
                drawContent(e, _index, 0.25F, r["code"].ToString());
                drawContent(e, _index, 0.25F, r["name"].ToString());
                drawContent(e, _index, 0.25F, r["supplier_name"].ToString());
                drawContent(e, _index, 0.25F, r["orgin"].ToString());
                _index++;
            }
            
        }

        /// <summary>
        /// Left edge of the next cell as a fraction of the drawable width; drawContent reads it and
        /// then advances it.
        /// </summary>
        float x_begin= 0;
        /// <summary>
        /// Highlighted row index. setData sets it to 0, and do_MouseMove sets it to -1 for a
        /// pointer at or above the top edge.
        /// </summary>
        int _index = -1;
        //绘制内容
        void drawContent(PaintEventArgs e,int _index, float widthp, string txt)
        {
            // Centres txt horizontally in a column that is widthp of (Width − 10) and vertically
            // in its 34 px row, then draws the row's bottom rule. With Width 295 the drawable
            // width is 285, so a 0.25 column is 71 px wide, and a 40 px text starts at (71 − 40) /
            // 2 = 15 px plus x_begin × 285.
            Color c_l = Color.FromArgb(200, 200, 200);
            Color c_t = Color.FromArgb(57, 67,83);
            Font _myFont = new Font("微软雅黑", itemfontsize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float _titleWidth = e.Graphics.MeasureString(txt, _myFont).Width;
            float _titleHight = e.Graphics.MeasureString(txt, _myFont).Height;
            int controlwidth = this.Width - 10; //控件可绘制的宽度
            int _chu = (int)(controlwidth * widthp);
            int _deltaX = _chu - (int)_titleWidth;
            e.Graphics.DrawString(txt, _myFont, new SolidBrush(c_t), new PointF(_deltaX / 2 + x_begin * controlwidth, itemheight * _index + title_height+(34-_titleHight)/2));
            x_begin += widthp;
            Pen p1 = new Pen(c_l, 1);
            // All four cells of a row draw this same full-width line, at the row's bottom edge 84
            // + 34 × (_index + 1).
            e.Graphics.DrawLine(p1, 1, title_height+itemheight * (_index+1), this.Width-1, title_height+itemheight * (_index + 1));
        }
        //绘制标题
        void drawTxt(PaintEventArgs e, float _start, float widthp, string txt)
        {
            // Centres the list title over the full control width at a fixed y of 20, above the
            // header band.
            Color c_l = Color.FromArgb(0, 0, 0);
            Color c_t = Color.FromArgb(57, 67, 83);
            Pen p1 = new Pen(c_l, 1.5F);
            Font _myFont = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float _titleWidth = e.Graphics.MeasureString(txt, _myFont).Width;
            float _titleHight = e.Graphics.MeasureString(txt, _myFont).Height;
            int controlwidth = this.Width;
            int _chu = (int)(controlwidth - _titleWidth);
            e.Graphics.DrawString(txt, _myFont, new SolidBrush(c_t), new PointF(_chu/2, 20));
        }

        //绘制标题2
        void drawTitle(PaintEventArgs e, float _start, float widthp, string txt)
        {
            // Uses the same centring as drawContent, but the column start comes from _start rather
            // than x_begin, and the text is centred in the header band from y 50 to 84.
            int _titlesize = 9;
            Color c_l = Color.FromArgb(237, 239, 242);
            Color c_t = Color.FromArgb(57, 67, 83);
            Pen p1 = new Pen(c_l, 0.3F);
            Font _myFont = new Font("微软雅黑", _titlesize, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float _titleWidth = e.Graphics.MeasureString(txt, _myFont).Width;
            float _titleHight = e.Graphics.MeasureString(txt, _myFont).Height;
            int controlwidth = this.Width - 10; //控件可绘制的宽度
            int _chu = (int)(controlwidth * widthp);
            int _deltaX = _chu - (int)_titleWidth;
            e.Graphics.DrawString(txt, _myFont, new SolidBrush(c_t), new PointF(_deltaX / 2 + _start * controlwidth, title_height - 34+(34-_titleHight)/2));
        }

        /// <summary>
        /// Row height. The 34 px hardcoded in the paint rectangles and in drawContent's vertical
        /// centring must match it.
        /// </summary>
        int itemheight = 34;
        const int itemfontsize = 9;
        /// <summary>
        /// Moves the highlight under the pointer without selecting anything: Y = 130 gives (130 −
        /// 84) / 34 = 1, the second row. No upper bound is applied, so pointing below the last row
        /// gives an index past the rows, which doSelect and Enter ignore.
        /// </summary>
        private void do_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.Y > 0)
            {
                _index = (e.Location.Y - (int)title_height) / itemheight;
            }
            else
            {
                _index = -1;
            }
            this.Invalidate();
        }

        /// <summary>
        /// Recomputes the row from the click's Y. Only clicks at or below y 84 count, and a click
        /// below the last row or with no table raises nothing.
        /// </summary>
        private void do_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Location.Y >= (int)title_height)
            {
                _index = (e.Location.Y - (int)title_height) / itemheight;
            }
            else
            {
                _index = -1;
            }
            if (_index < 0) return;
            if (_datatable == null) return;
            if (_index >= _datatable.Rows.Count) return;
            if (OnItemSelect != null)
            {
                OnItemSelect(_datatable.Rows[_index], _index);
            }
            this.Invalidate();
        }

        /// <summary>
        /// Up stops at row 0 and Down at the last row (Count − 1). Enter raises OnItemSelect only
        /// when a handler is attached and the index is in range. These keys arrive only while the
        /// control has focus.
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
                if (_datatable != null && _index < _datatable.Rows.Count - 1)
                {
                    _index++;
                }
                this.Invalidate();
            }
            if (e.KeyCode == Keys.Enter)
            {
                if (OnItemSelect != null && _datatable != null)
                {
                    if (_index >= 0 && _index <= _datatable.Rows.Count - 1)
                    {
                        OnItemSelect(_datatable.Rows[_index], _index);
                    }
                }
            }
        }
    }
}

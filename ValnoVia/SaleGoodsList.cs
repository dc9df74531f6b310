/*
 * Draws a table of goods rows straight onto the control's surface and reports a clicked row to
 * subscribers. setData stores the DataTable and sizes the control to fit it. do_Paint walks the
 * rows and calls drawTxt once per cell, and drawTxt advances the shared x_begin fraction so each
 * cell starts where the previous one ended. The mouse handlers turn the pointer's Y into a row
 * index in _index, which do_Paint uses to shade that row and do_MouseClick uses to raise
 * OnItemSelect.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class SaleGoodsList : UserControl
    {
        DataTable _datatable = null;
        /// <summary>
        /// Fraction of the usable width taken by the cells already drawn in the current row;
        /// do_Paint resets it to 0 before each row.
        /// </summary>
        float x_begin = 0;
        public SaleGoodsList()
        {
            InitializeComponent();
        }

        public delegate void selectInvoke(string goodsid,string supplierid,string unit);
        /// <summary>
        /// Raised with the clicked row's goodsId, supplierId and unit values, each converted to a
        /// string.
        /// </summary>
        public event selectInvoke OnItemSelect;

        public void setData(DataTable _data)
        {
            _datatable = _data;
            if (_data != null)
            {
                // Each row takes 34 pixels plus 5 of slack, so 3 rows give a height of 107; a null
                // table leaves the height as it was.
                this.Height = _data.Rows.Count * 34 + 5;
            }
            this.Invalidate();
        }
        /// <summary>
        /// Row under the pointer or last clicked, or -1 above the control; do_Paint shades the band
        /// at this index.
        /// </summary>
        private int _index = 0;//存储行数

        /// <summary>
        /// drawTxt and setData use a literal 34, so this value must stay in step with them or
        /// hit-testing and drawing disagree.
        /// </summary>
        private int itemheight = 34;//行高

        private void drawTxt(PaintEventArgs e, int _index, float widthp, string txt)
        {
            Color oColor = Color.FromArgb(237, 239, 242);
            Color oColor2 = Color.FromArgb(57, 67, 83);
            
            Pen pen = new Pen(oColor, 0.3f);
            Font subryFont = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float len = e.Graphics.MeasureString(txt, subryFont).Width;
            float len2 = e.Graphics.MeasureString(txt, subryFont).Height;
            int width = this.Width - 10;
            // Each cell is widthp of (Width - 10) and the text is centred in it: with Width 717,
            // widthp 0.06 and text 20 pixels wide, the cell is 42, lastwidth is 22, and x is 11
            // plus x_begin*707.
            int _width = (int)((float)width * widthp);
            int lastwidth = _width - (int)len;

            // The Y value centres the text vertically inside its 34-pixel row.
            e.Graphics.DrawString(txt, subryFont, new SolidBrush(oColor2), new PointF(lastwidth/2 + x_begin * width, 34 * _index + (34 - len2) / 2));
            x_begin += widthp;
            // The separator under the row is drawn again for every cell of that row.
            e.Graphics.DrawLine(pen, 0, (_index + 1) * 34, this.Width,(_index + 1) * 34);
        }

        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;
            //显示当前的item内容
            Color oColor = Color.FromArgb(243, 249, 255);
            Brush bgBrush = new SolidBrush(oColor);
            e.Graphics.FillRectangle(bgBrush, new RectangleF(
                new PointF(0, _index * itemheight), new SizeF(this.Width, itemheight)));
            if (_datatable == null)
            {
                x_begin = 0;
            }
            else
            {
                int i = 0;
                // The cell fractions add up to 0.98 and must match those in SaleGoodsTitle so
                // cells sit under their headings; each named column must exist, or the DataRow
                // indexer throws.
                foreach(DataRow _dr in _datatable.Rows)
                {
                    x_begin = 0;
                    drawTxt(e,i, 0.06f, (i+1).ToString());
                    drawTxt(e,i, 0.18f, _dr["goodsName"].ToString());
                    drawTxt(e,i, 0.08f, _dr["goodsNumber"].ToString());
                    drawTxt(e,i, 0.08f, _dr["goodsWeight"].ToString());
                    drawTxt(e,i, 0.08f, _dr["goodsPrice"].ToString());
                    drawTxt(e,i, 0.08f, _dr["unit"].ToString());
                    drawTxt(e,i, 0.1f, _dr["packRate"].ToString());
                    drawTxt(e,i, 0.1f, _dr["weightRate"].ToString());
                    drawTxt(e,i, 0.14f, _dr["supplierName"].ToString());
                    drawTxt(e,i, 0.08f, _dr["totalMoney"].ToString());
                    i++;
                }
            }
        }

        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void do_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.Y <= 0)
            {
                _index = -1;
            }
            else
            {
                _index = e.Location.Y / itemheight;

                // The cells before the last column take 0.90 of the width, so the hand cursor
                // appears only over the totalMoney column.
                if (e.Location.X > (this.Width - 10) * 0.9)
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
            // Repaint so the shaded band follows the pointer.
            this.Invalidate();
        }

        private void do_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Location.Y <= 0)
            {
                _index = -1;
            }
            else
            {
                // Integer division maps Y to a row: Y = 80 gives 80/34 = 2, the third row.
                _index = e.Location.Y / itemheight;
            }

            if (OnItemSelect != null)
            {
                if (_datatable == null)
                {
                    return;
                }

                // A click below the last row, or when there is no table, raises nothing.
                if (_index < 0 || _index >= _datatable.Rows.Count)
                {
                    return;
                }

                //选中
                OnItemSelect(_datatable.Rows[_index]["goodsId"].ToString(), _datatable.Rows[_index]["supplierId"].ToString(), _datatable.Rows[_index]["unit"].ToString());
            }

            this.Invalidate();
        }
    }
}

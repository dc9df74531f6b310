/*
 * Shows a DataTable as rows of itemheight pixels in five equal columns: a running row number,
 * inventorysn, suppliername, createtimestr and a red "删除" cell. setData stores the table and sizes
 * the control to hold every row. do_Paint walks the rows and draws each cell through drawTxt,
 * which advances the shared x_begin by the column's width fraction. The mouse handlers turn
 * pointer Y into a row number in _index; do_Paint uses it for the highlight band, and the click
 * handler uses it to raise OnItemSelect.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class BaoList : UserControl
    {
        /// <summary>
        /// A handler receives the clicked row's inventorysn and a type. The type is 0 for a click
        /// in the left 80% of Width and 1 for the rightmost 20%, where the red cell sits.
        /// </summary>
        public delegate void selectInvoke(string orderSn,int etype);
        public event selectInvoke OnItemSelect;
        private DataTable _datatable = null;
        
        public BaoList()
        {
            InitializeComponent();
            this.DoubleBuffered = true;

        }


        #region 设置数据
        /// <summary>
        /// Only the reference is kept, so later changes to the table show on the next repaint. A
        /// null table paints no rows and leaves the height as it was.
        /// </summary>
        public void setData(DataTable _data)
        {
            

            _datatable = _data;
            
            if (_data == null)
            {
                this.Invalidate();
                return;
            }

            // For example, 3 rows give 3*34+5 = 107 pixels, and an empty table gives 5.
            this.Height = _data.Rows.Count * itemheight+5;
            
            this.Invalidate();

        }
        #endregion 

        #region 绘制文字
        /// <summary>
        /// This is the left edge of the next cell as a fraction of Width. Each drawTxt call adds
        /// its widthp, and do_Paint resets it to 0 at the start of each row.
        /// </summary>
        float x_begin=0.0f;
        /// <summary>
        /// Centres txt horizontally in a column widthp of Width and vertically in row _index, then
        /// draws that row's bottom divider. For example, Width 400 and widthp 0.2 give an 80-pixel
        /// column; text 30 wide gives x_offset 50, so x = 25 + x_begin*400.
        /// </summary>
        private void drawTxt(PaintEventArgs e,int _index,float widthp,string txt)
        {
            Color fontline =Color.FromArgb(237, 239, 242);
            Color fonttxt = Color.FromArgb(57, 67, 83); 
            Pen p = new Pen(fontline, 0.3f);

            Font font =new Font("微软雅黑",9,FontStyle.Bold,GraphicsUnit.Point,((byte)(224)));
            float with=e.Graphics.MeasureString(txt, font).Width;
            float Height = e.Graphics.MeasureString(txt, font).Height;

            int totalWidth=this.Width;
            int widthlen=(int)(totalWidth*widthp);
            int x_offset = widthlen - (int)with;
            // x_offset / 2 is integer division, so odd offsets round toward zero. Text wider than
            // its column gets a negative offset and starts left of the column.
            e.Graphics.DrawString(txt, font, new SolidBrush(fonttxt), new PointF(x_offset/2+x_begin * totalWidth, itemheight * _index + (itemheight-Height) / 2));
            x_begin = x_begin + widthp;
            e.Graphics.DrawLine(p, 0, (_index + 1) * itemheight, this.Width, (_index + 1) * itemheight);

        }
        /// <summary>
        /// Uses the same layout as drawTxt but draws the text in xcolor.
        /// </summary>
        private void drawTxt_Color(PaintEventArgs e, int _index, float widthp, string txt,Color xcolor)
        {
            Color fontline = Color.FromArgb(237, 239, 242);
            Color fonttxt = xcolor;
            Pen p = new Pen(fontline, 0.3f);

            Font font = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float with = e.Graphics.MeasureString(txt, font).Width;
            float Height = e.Graphics.MeasureString(txt, font).Height;
            int totalWidth = this.Width;
            int widthlen = (int)(totalWidth * widthp);
            int x_offset = widthlen - (int)with;
            e.Graphics.DrawString(txt, font, new SolidBrush(fonttxt), new PointF(x_offset / 2 + x_begin * totalWidth, itemheight * _index + (itemheight - Height) / 2));
            x_begin = x_begin + widthp;
            e.Graphics.DrawLine(p, 0, (_index + 1) * itemheight, this.Width, (_index + 1) * itemheight);

        }
        #endregion 

        private int _index = 0;
        /// <summary>
        /// Row height in pixels, shared by setData sizing, painting and the mouse-to-row
        /// calculation.
        /// </summary>
        private int itemheight = 34;
        //绘图
        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;
            Color rectcolor = Color.FromArgb(243, 249, 255);
            Brush rectbrush=new SolidBrush(rectcolor);
            // The highlight band is filled before any text so it sits underneath. When _index is
            // -1 the band lands at y -34, outside the control.
            e.Graphics.FillRectangle(rectbrush, new RectangleF(new PointF(0, _index * itemheight), new SizeF(this.Width, itemheight)));
            if (_datatable == null)
            {
                x_begin = 0.0f;
                return;
            }
            int xrow=0;
            foreach (DataRow dr in _datatable.Rows)
            {
                // Reset for each row so its five cells start at the left edge; five columns of 0.2
                // span the full width.
                x_begin=0.0f;
                drawTxt(e,xrow, 0.2f, (xrow+1).ToString());
                drawTxt(e, xrow, 0.2f, dr["inventorysn"].ToString());
                drawTxt(e, xrow, 0.2f, dr["suppliername"].ToString());
                drawTxt(e, xrow, 0.2f, dr["createtimestr"].ToString());
                drawTxt_Color(e, xrow, 0.2f, "删除",Color.Red);
                xrow = xrow + 1;
            }
            

        }

        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

       

        private void do_MouseMove(object sender, MouseEventArgs e)
        {
            // Y divided by itemheight gives the row; for example, Y 70 gives 70/34 = 2, the third
            // row. The hand cursor shows past (Width-10)*0.8, which is 312 for Width 400.
            if (e.Location.Y > 0)
            {
                _index = e.Location.Y / itemheight;
                if (e.Location.X>(this.Width-10)*0.8)
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                _index = -1;
            }
            // Repaints on every move so the highlight band follows the pointer.
            this.Invalidate();
        }

        private void do_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Location.Y > 0)
            {
                _index = e.Location.Y / itemheight;
            }
            else
            {
                _index = -1;
            }
            if (_datatable == null)
                return;
            // A click at Y ≤ 0 or below the last row raises nothing and does not repaint.
            if (_index < 0 || _index >= _datatable.Rows.Count)
            {
                return;
            }
            // This split uses 80% of the full Width, while the hand cursor uses (Width-10)*0.8. A
            // click between the two shows the hand cursor but reports type 0.
            if (e.Location.X < this.Width* 0.8)  //0块
            {

                // OnItemSelect is raised only when a handler is attached.
                OnItemSelect?.Invoke(_datatable.Rows[_index]["inventorysn"].ToString(), 0);
            }
            else
            {
                OnItemSelect?.Invoke(_datatable.Rows[_index]["inventorysn"].ToString(), 1);
            }
            this.Invalidate();
        }


        
    }
}

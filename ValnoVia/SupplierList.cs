/*
 * Draws a table of supplier rows straight onto the control surface from a DataTable and reports
 * which row the user clicks. setData stores the table and sizes the control to one 34-pixel row
 * per record. do_Paint walks the rows and lays out ten cells per row through drawTxt, which moves
 * the shared x_begin fraction forward after each cell. The mouse handlers turn a Y coordinate into
 * the row index that do_Paint highlights, and a click raises that row's id through OnItemSelect.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
namespace ValnoVia
{
    public class SupplierList : UserControl
    {
        public delegate void selectInvoke(string id);
        public event selectInvoke OnItemSelect;
        private DataTable _datatable = null;
        /// <summary>
        /// Fraction of the usable width already taken by earlier cells in the row being painted;
        /// do_Paint resets it to 0 before each row and each drawTxt call adds its own fraction.
        /// </summary>
        private float x_begin = 0;
        /// <summary>
        /// Row under the pointer from the last mouse move or click, or -1 when the pointer is at or
        /// above the top edge; do_Paint fills this row with the highlight colour.
        /// </summary>
        private int _index = 0;
        /// <summary>
        /// Row height in pixels, shared by the sizing in setData, the row layout in drawTxt and the
        /// hit test in the mouse handlers, so all three stay consistent when it changes.
        /// </summary>
        private int itemheight = 34;

        /// <summary>
        /// Base that TimeStampToDateTime adds millisecond timestamps to: 1970-01-01 08:00.
        /// </summary>
        private DateTime _dtStart = new DateTime(1970, 1, 1, 8, 0, 0);
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public SupplierList()
        {
            InitializeComponent();
        }
        public void setData(DataTable _data)
        {
            _datatable = _data;
            if (_data == null)
            {
                this.Invalidate();
            }
            else
            {
                // For example 5 rows give a Height of 170, so every row is drawn inside the
                // control; a null table leaves the height as it was.
                this.Height = _data.Rows.Count * itemheight;
                this.Invalidate();
            }
        }
        private void drawTxt(PaintEventArgs e, int _index, float widthp, string txt)
        {
            Color backcolor = Color.FromArgb(237, 239, 242);
             Color textcolor = Color.FromArgb(57,67,83);
        
            Pen graypen = new Pen(backcolor, 0.3f);
            Font tfont = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, (byte)(224));
            float w = e.Graphics.MeasureString(txt, tfont).Width;
            float h = e.Graphics.MeasureString(txt, tfont).Height;
            // The usable width is the control width less 10 pixels, the same reduction
            // SupplierTitle uses, so cells stay under their headings.
            int widthnew = this.Width - 10;//减去滚动条
            int twidth = (int)(widthnew * widthp);
            int tright = twidth - (int)w;
            // Centres the text in its column, offset by the columns before it: at Width 726 the
            // usable width is 716, a 0.05 column is 35 pixels, and text measuring 10 pixels gives
            // tright 25 and x 12 after integer halving; y centres the text vertically in its
            // 34-pixel row.
            e.Graphics.DrawString(txt, tfont, new SolidBrush(textcolor), new PointF((tright / 2 + x_begin * widthnew), _index * itemheight  + (itemheight - h) / 2));
            
            //划分割线
            x_begin += widthp;
            // Each cell call also draws the row's bottom separator at (index + 1) * itemheight
            // across the full control width.
            e.Graphics.DrawLine(graypen, 0, (_index + 1) * itemheight, this.Width, (_index + 1) * itemheight);

        }
        /// <summary>
        /// Same layout and separator as drawTxt, only with a blue text colour, used for the last
        /// column.
        /// </summary>
        private void drawTxt_Blue(PaintEventArgs e, int _index, float widthp, string txt)
        {
            Color backcolor = Color.FromArgb(237, 239, 242);
            Color textcolor = Color.FromArgb(24, 144, 255);
            Pen graypen = new Pen(backcolor, 0.3f);
            Font tfont = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, (byte)(224));
            float w = e.Graphics.MeasureString(txt, tfont).Width;
            float h = e.Graphics.MeasureString(txt, tfont).Height;

            int widthnew = this.Width - 10;//减去滚动条
            int twidth = (int)(widthnew * widthp);
            int tright = twidth - (int)w;
            e.Graphics.DrawString(txt, tfont, new SolidBrush(textcolor), new PointF((tright / 2 + x_begin * widthnew), _index * itemheight + (itemheight - h) / 2));

            //划分割线
            x_begin += widthp;
            e.Graphics.DrawLine(graypen, 0, (_index + 1) * itemheight, this.Width, (_index+1) * itemheight);


        }

        private void do_Paint(object sender, PaintEventArgs e)
        {
            //填充背景
       
            this.BackColor = Color.White;

            // The highlight is filled before any text so the row's cells draw over it; with _index
            // at -1 the rectangle lies above the visible area.
            Color c = Color.FromArgb(243, 249, 255);
            Brush b = new SolidBrush(c);
            //绘制第_index行
            e.Graphics.FillRectangle(b, new RectangleF(new PointF(0, _index * itemheight), new SizeF(this.Width, itemheight)));

            if (_datatable == null)
            {
                x_begin = 0;
            }
            else
            {
                int tmpindex = 0;
                // The ten column fractions add up to 0.98 and match the fractions in
                // SupplierTitle, so each cell sits under its heading.
                foreach (DataRow dr in _datatable.Rows)
                {
                    // Reset for every row because drawTxt keeps adding to x_begin across the cells
                    // of a row.
                    x_begin = 0;
                    // The first column shows a 1-based row number rather than a value from the
                    // table.
                    drawTxt(e, tmpindex, 0.05f, (tmpindex+1).ToString());
                    drawTxt(e, tmpindex, 0.09f, dr["supplier_code"].ToString());
                    drawTxt(e, tmpindex, 0.16f, dr["supplier_name"].ToString());
                    drawTxt(e, tmpindex, 0.1f, dr["short_name"].ToString());
                    drawTxt(e, tmpindex, 0.07f, dr["contact"].ToString());
                    drawTxt(e, tmpindex, 0.12f, dr["mobile"].ToString());
                    // ctime is read as seconds and scaled to milliseconds; for example 86400
                    // becomes 86400000 ms, which gives 1970-01-02 08:00 and the text 1970-01-02.
                    long stamps = (long.Parse(dr["ctime"].ToString())*1000);
                    drawTxt(e, tmpindex, 0.12f, TimeStampToDateTime(stamps).ToString("yyyy-MM-dd"));
                    drawTxt(e, tmpindex, 0.11f, dr["pay_time"].ToString());


                    drawTxt(e, tmpindex, 0.08f, dr["status"].ToString());
                    drawTxt_Blue(e, tmpindex, 0.08f,"查看");
                    tmpindex++;
                }
            }
        }
        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void SupplierList_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Location.Y > 0)
            {
                // Integer division maps Y to a row: with 34-pixel rows, Y 70 gives row 2.
                _index = e.Location.Y / this.itemheight;
            }
            else _index = -1;
            // A click when there is no data, or one above or below the rows, raises nothing.
            if (_datatable == null) return;
            if (_index < 0) return;
            if (_index >= _datatable.Rows.Count) return;
            // Passes the clicked row's id column to the subscriber, then repaints so the highlight
            // follows the click.
            OnItemSelect.Invoke(_datatable.Rows[_index]["id"].ToString());
            this.Invalidate();
        }

        private void SupplierList_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.Y > 0)
            {
                _index = e.Location.Y / this.itemheight;
            }
            else _index = -1;
            // Repaints on every move so the highlight follows the pointer.
            this.Invalidate();
        }
        private DateTime TimeStampToDateTime(long timeStamp)
        {
            // Timestamps of zero or less give DateTime.MinValue, which prints as 0001-01-01.
            if (timeStamp > 0)
            { return _dtStart.AddMilliseconds(timeStamp); }
            else return DateTime.MinValue;
        }
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SupplierList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "SupplierList";
            this.Size = new System.Drawing.Size(726, 79);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.do_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SupplierList_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SupplierList_MouseMove);
            this.Resize += new System.EventHandler(this.do_Resize);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

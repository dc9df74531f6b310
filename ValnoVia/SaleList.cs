/*
 * A hand-drawn WinForms table that paints sale rows from a DataTable as fixed-height bands and
 * reports the id of a clicked row through OnItemSelect. setData stores the table, sizes the
 * control and forces a repaint. do_Paint then calls drawTxt once per column, and each call
 * advances the shared x_begin fraction so the next column starts where the last one ended. Mouse
 * move and click both turn the cursor's Y position into the row index held in _index, which the
 * next paint highlights.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
namespace ValnoVia
{
    /// <summary>
    /// Owner-drawn sale item list. Column shares match SaleTitle in OrderDetailTitle.cs, so the two
    /// line up.
    /// </summary>
    public class SaleList : UserControl
    {
        private DataTable _datatable = null;
        /// <summary>
        /// Fraction of the usable width already taken by earlier columns in the row being drawn. It
        /// must be reset to 0 before each row.
        /// </summary>
        private float x_begin = 0;
        /// <summary>
        /// Row under the mouse, or -1 when Y is not above 0. A band at -1 is drawn at y = -34, off
        /// screen.
        /// </summary>
        private int _index = 0;
        /// <summary>
        /// Row height in pixels, shared by drawing, hit-testing and the height set in setData.
        /// </summary>
        private int itemheight = 34;
        private System.ComponentModel.IContainer components = null;
        public delegate void selectInvoke(string id);
        public event selectInvoke OnItemSelect;
        public SaleList()
        {
            InitializeComponent();
        }
        public void setData(DataTable _data)
        {
            _datatable = _data;
            if (_data != null)
            {
                // Sized to the rows plus 5 pixels; a null table keeps the current height.
                this.Height = _data.Rows.Count * itemheight+5;
            }
            this.Invalidate();
        }
        /// <summary>
        /// Centers txt inside a column whose width is widthp of (Width - 10), starting at x_begin.
        /// For example, with Width 717, widthp 0.07 and text 20 px wide: itemwidth = (int)(707 *
        /// 0.07) = 49 and offset = 29. The text then starts at 29 / 2 = 14 (integer division) plus
        /// x_begin * 707, and is centered vertically in the band.
        /// </summary>
        private void drawTxt(PaintEventArgs e, int _index,float widthp,String txt)
        {
            Color grayColor = Color.FromArgb(237, 239, 242);
            Color blackColor = Color.FromArgb(57, 67, 83); 
            Pen p = new Pen(grayColor, 0.3f);
            Font fd = new Font("微软雅黑", 9.0f, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(224)));
            float txtwith = e.Graphics.MeasureString(txt, fd).Width;
            float txthei = e.Graphics.MeasureString(txt, fd).Height;

            int width = this.Width-10;
            int itemwidth = (int)(width * widthp);
            int offsetwidth = itemwidth - (int)txtwith;
            e.Graphics.DrawString(txt, fd, new SolidBrush(blackColor), new PointF(offsetwidth / 2 + x_begin * width, itemheight * _index + (itemheight - txthei) / 2));
            x_begin += (widthp );
            // Each column call draws the row's bottom separator over the full width, so the same
            // line is drawn once per column.
            e.Graphics.DrawLine(p, 0, (_index+1)*itemheight, Width, (_index + 1) * itemheight);
        }
        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;
            Color blueColor = Color.FromArgb(243, 249, 255);
            Brush mybrush = new SolidBrush(blueColor);
            // Unlike the other lists this control does not set DoubleBuffered, so repainting on
            // every mouse move can flicker.
            e.Graphics.FillRectangle(mybrush, new RectangleF(new PointF(0,_index*itemheight),new SizeF(this.Width,itemheight)));
            if (_datatable == null)
            {
                // With no table, a header row is drawn at row 0 instead of data rows.
                x_begin = 0;
                //头,注意坐标画图
                drawTxt(e, 0, 0.07f, "序号");
                drawTxt(e, 0, 0.21f, "商品名称");
                drawTxt(e, 0, 0.07f, "件数");
                drawTxt(e, 0, 0.07f, "重量");
                drawTxt(e, 0, 0.07f, "单位");
                drawTxt(e, 0, 0.07f, "减水");
                drawTxt(e, 0, 0.07f, "净重");
                drawTxt(e, 0, 0.07f, "单价");
                drawTxt(e, 0, 0.07f, "包装费");
                drawTxt(e, 0, 0.07f, "过磅费");
                drawTxt(e, 0, 0.07f, "金额");
                drawTxt(e, 0, 0.07f, "产地");
            
            }
            else
            {
                int _i = 0;
                foreach (DataRow dr in _datatable.Rows)
                {
                    // Without this reset, each row would start at the previous row's end fraction
                    // and drift off to the right.
                    x_begin =0;
                    // The first column shows the row's id value, not a running number as in the
                    // other lists.
                    drawTxt(e, _i, 0.07f, dr["id"].ToString());
                    drawTxt(e, _i, 0.21f, dr["goods_name"].ToString());
                    drawTxt(e, _i, 0.07f, dr["jian_count"].ToString());
                    drawTxt(e, _i, 0.07f, dr["all_weight"].ToString());
                    drawTxt(e, _i, 0.07f, dr["unit"].ToString());
                    drawTxt(e, _i, 0.07f, dr["cut_off"].ToString());
                    drawTxt(e, _i, 0.07f, dr["weight"].ToString());
                    drawTxt(e, _i, 0.07f, dr["price"].ToString());
                    drawTxt(e, _i, 0.07f, dr["pack_fee"].ToString());
                    drawTxt(e, _i, 0.07f, dr["guo_fee"].ToString());
                    drawTxt(e, _i, 0.07f, dr["sub_total"].ToString());
                    drawTxt(e, _i, 0.07f, dr["origin"].ToString());
                    _i++;
                }
            }
        }

        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void do_MouseMove(object sender, MouseEventArgs e)
        {
            // Integer division picks the hovered row for the highlight band.
            if (e.Location.Y > 0)
                _index = e.Location.Y / itemheight;
            else
            { 
                _index = -1;
            }
            
            this.Invalidate();
        }

        private void do_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Location.Y > 0)
                _index = e.Location.Y / itemheight;
            else
                _index = -1;

           
            if (OnItemSelect != null)
            {
                // Only a click on a row that exists raises the event, and it passes just the id.
                if (_datatable == null || _index < 0 || _index >= _datatable.Rows.Count) return;
                OnItemSelect(_datatable.Rows[_index]["id"].ToString());
            }
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hooks the paint, mouse and resize handlers. Without this call, nothing is drawn and no
        /// clicks are reported.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SaleList";
            this.Size = new System.Drawing.Size(717, 150);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.do_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.do_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.do_MouseMove);
            this.Resize += new System.EventHandler(this.do_Resize);
            this.ResumeLayout(false);
        }

    }
}

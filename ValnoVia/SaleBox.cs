/*
 * Draws a DataTable of sale lines as 34 px rows with calculated weight and fee columns, a
 * highlight on the row under the mouse, a red minus-in-circle at each row's right end and a
 * summary row after the data. setData keeps the table and sizes the control to fit. Each paint
 * recalculates BuyCount and TotalMoney from the rows, so they match the table only after a paint.
 * Mouse moves and clicks map Y to a row index; a click on a data row raises OnItemSelect with that
 * index, flagged 1 for the icon strip and 0 elsewhere.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ValnoVia
{
    public class SaleBox : UserControl
    {
        public delegate void selectInvoke(String id, int etype);
        /// <summary>
        /// id is the row's zero-based position as text, not a value from the table.
        /// </summary>
        public event selectInvoke OnItemSelect;

        DataTable _datatable = null;
        float x_begin = 0f;

        /// <summary>
        /// 目前标记的行的编号
        /// </summary>
        private int _index = 0;
        /// <summary>
        /// Used only to map mouse Y to a row; painting uses the literal 34, so the two agree only
        /// while this stays 34.
        /// </summary>
        int itemheight = 34;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sum of jian_count over all rows, written by the paint handler.
        /// </summary>
        public int BuyCount { get; set; }
        /// <summary>
        /// 合计金额
        /// </summary>
        public int TotalMoney { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SaleBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="_data"></param>
        public void setData(DataTable _data)
        {
            _datatable = _data;
            if (_data != null)
            {
                // One 34 px row per data row plus one for the summary, e.g. 3 rows give 136; a
                // null table keeps the current height.
                this.Height = _data.Rows.Count * 34 + 34;
            }
            this.Invalidate();
        }

        /// <summary>
        /// Centers txt in its column share and vertically in row _index, then draws the row's
        /// bottom divider at (_index + 1) × 34 and advances x_begin.
        /// </summary>
        private void drawTxt(PaintEventArgs e, int _index, float widthp, String txt)
        {
            Color lcolor = Color.FromArgb(237, 239, 242);
            Color tcolor = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(lcolor, 0.3f);
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));

            float sw = e.Graphics.MeasureString(txt, f).Width;
            float sh = e.Graphics.MeasureString(txt, f).Height;

            int wd = this.Width - 10;
            int allw = (int)((float)wd * widthp);
            int spaceid = allw - (int)sw;
            e.Graphics.DrawString(txt, f,
                        new SolidBrush(tcolor),
                        new PointF(spaceid/2  + x_begin * wd, 34 * _index + (34f - sh) / 2f)
                        );
            x_begin += widthp;
            e.Graphics.DrawLine(p, 0, (_index + 1) * 34, this.Width, (_index + 1) * 34);
        }

        /// <summary>
        /// Draws 6 pt red text 1 px below the row top with no divider, so it can sit over another
        /// cell's text.
        /// </summary>
        private void drawTxtSmall(PaintEventArgs e, int _index, float widthp, String txt)
        {
            Color lcolor = Color.FromArgb(237, 239, 242);
            Color tcolor = Color.Red;
            Pen p = new Pen(lcolor, 0.3f);
            Font f = new Font("微软雅黑", 6, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));

            float sw = e.Graphics.MeasureString(txt, f).Width;
            float sh = e.Graphics.MeasureString(txt, f).Height;

            int wd = this.Width - 10;
            int allw = (int)((float)wd * widthp);
            int spaceid = allw - (int)sw;
            e.Graphics.DrawString(txt, f,
                        new SolidBrush(tcolor),
                        new PointF(spaceid/2  + x_begin * wd, 34 * _index + 1)
                        );
            x_begin += widthp;
        }

        private void drawTxt_Bold(PaintEventArgs e, int _index, float widthp, String txt)
        {
            Color lcolor = Color.FromArgb(237, 239, 242);
            Color tcolor = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(lcolor, 0.3f);
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float sw = e.Graphics.MeasureString(txt, f).Width;
            float sh = e.Graphics.MeasureString(txt, f).Height;
            int wd = this.Width - 10;
            int allw = (int)((float)wd * widthp);
            int spaceid = allw - (int)sw;
            e.Graphics.DrawString(txt, f,
                        new SolidBrush(tcolor),
                        new PointF(spaceid/2  + x_begin * wd, 34 * _index + (34f - sh) / 2f)
                        );
            x_begin += widthp;
            e.Graphics.DrawLine(p, 0, (_index + 1) * 34, this.Width, (_index + 1) * 34);
        }

        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;
            Color backcolor = Color.FromArgb(243, 249, 255);
            Brush bs = new SolidBrush(backcolor);
            // The hover band is filled first so the row text draws over it.
            e.Graphics.FillRectangle(bs, new RectangleF(new PointF(0, _index * 34), new SizeF(this.Width, 34)));

            if (_datatable == null)
            {                
                x_begin = 0;
            }
            else
            {
                int rowindex = 0;
                int shuliang = 0;
                float heji = 0f;
                foreach (DataRow dr in _datatable.Rows)
                {
                    x_begin = 0;
                    drawTxt(e, rowindex, 0.07f, (rowindex + 1).ToString());
                    drawTxt(e, rowindex, 0.21f, dr["goods_name"].ToString());
                    drawTxt(e, rowindex, 0.07f, dr["jian_count"].ToString());
                    // Net weight is all_weight minus che_weight, with unparsable text counted as 0
                    // by ToFloat, e.g. 120 - 20 gives 100.
                    float actweight = ToFloat(dr["all_weight"].ToString()) - ToFloat(dr["che_weight"].ToString());
                    drawTxt(e, rowindex, 0.07f, actweight.ToString());
                    drawTxt(e, rowindex, 0.07f, dr["unit"].ToString());
                    drawTxt(e, rowindex, 0.07f, dr["cut_off"].ToString());
                    drawTxt(e, rowindex, 0.07f, dr["weight"].ToString());
                    drawTxt(e, rowindex, 0.07f, dr["price"].ToString());
                    // Packing fee is pack_fee × jian_count rounded to a whole number; Math.Round
                    // rounds halves to even, so 1.5 × 3 = 4.5 gives 4. These columns use
                    // float.Parse, so non-numeric text throws here.
                    float todecimal = (Int32)Math.Round(float.Parse(dr["pack_fee"].ToString()) * float.Parse(dr["jian_count"].ToString()), 0);
                    drawTxt(e, rowindex, 0.07f, ((int)todecimal).ToString());
                    float valueguo = float.Parse(dr["guo_fee"].ToString());
                    float todecimal2 = (Int32)Math.Round(valueguo * float.Parse(dr["jian_count"].ToString()), 0);
                    // For 斤 or 公斤 the fee is per 100 of net weight instead of per piece: guo_fee 2
                    // with net weight 250 gives 5, where per piece with jian_count 3 it would be
                    // 6.
                    if (dr["unit"].ToString() == "斤" || dr["unit"].ToString() == "公斤")
                    {
                        todecimal2 = (Int32)Math.Round(float.Parse(dr["guo_fee"].ToString()) * actweight / 100f, 0);
                    }
                    drawTxt(e, rowindex, 0.07f, todecimal2.ToString());

                    drawTxt(e, rowindex, 0.07f, dr["sub_total"].ToString());
                    // Steps back one column so calremark overlays the sub_total cell in small
                    // text; drawTxtSmall then advances again, so origin lands in the next column.
                    x_begin = x_begin - (0.07f);
                    drawTxtSmall(e, rowindex, 0.07f, dr["calremark"].ToString());
                    drawTxt(e, rowindex, 0.07f, dr["origin"].ToString());
                    shuliang += Int32.Parse(dr["jian_count"].ToString());
                    // The row subtotal is added in full, so 10.9 + 10.9 sums to 21.8.
                    heji += float.Parse(dr["sub_total"].ToString());

                    Color sr = System.Drawing.Color.Red;
                    Pen delp = new Pen(sr, 1.5f);

                    int itotop = 8;
                    // An 18 px circle whose left edge is 22 px in from the right edge and 8 px
                    // below the row top, with a bar across its middle at row y + 17.
                    Rectangle rt = new Rectangle(this.Width - 22, rowindex * 34 + itotop,  18,  18);
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    e.Graphics.DrawArc(delp,rt, 0, 360);

                    int topxiegang = rowindex * 34 + 17 ;
                    e.Graphics.DrawLine(delp, new Point(this.Width - 18, topxiegang), new Point(this.Width - 9, topxiegang));

                    rowindex++;
                }

                BuyCount = shuliang;
                // The rounded subtotal sum, e.g. 21.8 gives 22, and 22.5 also gives 22 because
                // halves round to even.
                TotalMoney = (int)Math.Round(heji, 0);
                x_begin = 0;
                drawTxt(e, rowindex, 0.07f, "合计");
                // 0.28 is where the jian_count column starts, so the count lines up with it; 0.86
                // falls inside the sub_total column, which runs from 0.84 to 0.91.
                x_begin = 0.28f;
                drawTxt(e, rowindex, 0.07f, shuliang.ToString());
                x_begin = 0.86f;
                drawTxt(e, rowindex, 0.07f, heji.ToString());
            }
        }

        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void do_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.Y > 0)
            {
                // Integer division picks the row, e.g. Y 80 gives row 2; the result is not limited
                // to the data rows.
                _index = e.Location.Y / itemheight;
            }
            else
            {
                _index = -1;
            }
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

            // The icon strip runs from Width - 22 to Width - 10 and yields etype 1; any other X
            // yields 0.
            if (e.Location.X > this.Width-22 && e.Location.X < this.Width-10)
            {
                if (OnItemSelect != null)
                {
                    // Returns before the repaint when there is no table or the row is past the
                    // data.
                    if (_datatable == null) return;
                    if (_index >= _datatable.Rows.Count) return;
                    OnItemSelect(_index.ToString(), 1);
                }
            }
            else
            {
                if (OnItemSelect != null)
                {
                    if (_datatable == null) return;
                    if (_index >= _datatable.Rows.Count) return;
                    OnItemSelect(_index.ToString(),0);
                }
            }
            
            this.Invalidate();
        }

        /// <summary>
        /// Any parse failure, such as empty text, gives 0 instead of throwing.
        /// </summary>
        private float ToFloat(String txt)
        {
            try
            {
                return float.Parse(txt);
            }
            catch
            {
                return 0f;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SaleBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "SaleBox";
            this.Size = new Size(574, 182);
            this.Paint += new PaintEventHandler(this.do_Paint);
            this.MouseClick += new MouseEventHandler(this.do_MouseClick);
            this.MouseMove += new MouseEventHandler(this.do_MouseMove);
            this.Resize += new EventHandler(this.do_Resize);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Draws a pre-sale goods table by hand: a bold header of eight columns, one 34-pixel row per
 * DataTable row, and a footer line with the piece and money totals. setData stores the table and
 * sizes the control. do_Paint then lays each column out as a fraction of Width-10. drawtitle and
 * drawContent share the running x_begin fraction, so it must be reset to 0 before the header and
 * before each row. Painting also fills allCount and allMoney and recomputes title_height, which
 * the click handler uses to turn a Y position into a row index, so these values are only current
 * after a paint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class PreSaleBox : UserControl
    {
        System.Data.DataTable _datatable = null;
        /// <summary>
        /// Running left edge of the next column, as a fraction of the usable width; every
        /// drawtitle, drawContent and drawTxt call adds its widthp to it.
        /// </summary>
        float x_begin = 0;
        /// <summary>
        /// Top of the first data row in pixels; 84 only until the first paint replaces it with the
        /// measured footer-font line height plus 14.
        /// </summary>
        float title_height = 84;
        int _index = -1;
        /// <summary>
        /// Row height used for hit-testing; it has to match the literal 34 used when rows are
        /// drawn, or clicks map to the wrong row.
        /// </summary>
        int itemheight = 34;
        /// <summary>
        /// 事件：选择票改变了
        /// </summary>
        public event selectInvoke OnItemSelect;
        /// <summary>
        /// Receives the "id" column of the clicked row, as a string.
        /// </summary>
        public delegate void selectInvoke(string id);

        /// <summary>
        /// 合计金额
        /// </summary>
        public int allMoney { get; set; }
        /// <summary>
        /// 合计件数
        /// </summary>
        public int allCount { get; set; }


        public PreSaleBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// data
        /// </summary>
        public void setData(System.Data.DataTable _data)
        {
            _datatable = _data;
            if (_data != null)
            {
                // Provisional height of 34 per row plus 80; do_Paint sets the height again from
                // measured font heights. A null table keeps the current height.
                this.Height = _data.Rows.Count * 34 + 80;
            }
            this.Invalidate();
        }

        /// <summary>
        /// 打印标题
        /// </summary>
        private void drawtitle(PaintEventArgs e, float widthp, string txt, int align)
        {

            Color borderColor = Color.FromArgb(0, 0, 0);
            Color labelColor = Color.FromArgb(57, 67, 83);
            Pen borderPen = new Pen(borderColor, 1.5F);
            Font f = new Font("微软雅黑", 10f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));

            float contentWidth = e.Graphics.MeasureString(txt, f).Width;
            float contentHeight = e.Graphics.MeasureString(txt, f).Height;

            int allWidth = this.Width - 10;
            // Column width in pixels, used only for centering; taking 10 off Width leaves a right
            // margin.
            int itemWidth = (int)(allWidth * widthp);
            int nextWidth = itemWidth - (int)contentWidth;

            // align 0 draws at the column's left edge, 1 right-aligns against the column's right
            // edge, and any other value centers. Example with Width 561 (allWidth 551): after the
            // 0.19 goods column x_begin is 0.19; the 0.07 count column first moves it to 0.26, so
            // that heading ends at 0.26 × 551 = 143.26.
            if (align == 0)
            {
                e.Graphics.DrawString(txt, f, new SolidBrush(labelColor), new PointF(x_begin * allWidth, 7));
                x_begin += widthp;
            }
            else if (align == 1)
            {
                x_begin += widthp;
                //靠右
                e.Graphics.DrawString(txt, f, new SolidBrush(labelColor), new PointF(x_begin * allWidth - contentWidth, 7));
            }
            else
            {
                e.Graphics.DrawString(txt, f, new SolidBrush(labelColor), new PointF(nextWidth / 2 + x_begin * allWidth, 7));
                x_begin += widthp;
            }

            // Every heading redraws the same full-width rule under the header, at its own text
            // height plus 14.
            e.Graphics.DrawLine(borderPen, 0, contentHeight + 14, this.Width, contentHeight + 14);
        }


        private void do_Paint(object sender, PaintEventArgs e)
        {


            Color borderColor = Color.FromArgb(0, 0, 0);
            Color labelColor = Color.FromArgb(57, 67, 83);
            Pen borderPen = new Pen(borderColor, 2F);
            Font f = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));

            //计算标题字符的高度

            float ww = e.Graphics.MeasureString("合计", f).Height;
            //正式计算高度
            Font f2 = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float title_heighttmp = e.Graphics.MeasureString("合计", f2).Height;
            
            // Rows start 14 pixels below one line of the footer font, which is also the height
            // used to place the footer.
            title_height = title_heighttmp + 14;

            x_begin = 0F;
            //计算标题高度
            drawtitle(e, 0.19f, "商品", 0);
            drawtitle(e, 0.07f, "件数", 1);//件数
            drawtitle(e, 0.08f, "重量", 1);//重量
            drawtitle(e, 0.17f, "单价", 1);//单价
            drawtitle(e, 0.08f, "包装", 1);
            drawtitle(e, 0.08f, "过磅", 1);
            drawtitle(e, 0.18f, "合计", 1);
            drawtitle(e, 0.15f, "产地", 1);
            //底部线
            e.Graphics.DrawLine(borderPen, 0, (this.Height - 1), this.Width, (this.Height - 1));


            //画 合计
            e.Graphics.DrawString("合计", f2, new SolidBrush(labelColor), new PointF(10, this.Height - title_heighttmp - 7));
            Pen borderPen2 = new Pen(borderColor, 1F);
            e.Graphics.DrawLine(borderPen2, 0, (this.Height - title_heighttmp - 14), this.Width, (this.Height - title_heighttmp - 14));


            if (_datatable == null)
            {
                // Assigning a different Height during paint raises Resize, and do_Resize
                // invalidates, so one more paint follows.
                this.Height = 130 + (int)title_heighttmp + (int)ww;
                borderPen2.DashStyle = DashStyle.DashDotDot;
                e.Graphics.DrawLine(borderPen2, 0, ww + 14 + 34 * 1, this.Width, ww + 14 + 34 * 1);
                e.Graphics.DrawLine(borderPen2, 0, ww + 14 + 34 * 2, this.Width, ww + 14 + 34 * 2);
                return;
            }

            //长度1
            this.Height = _datatable.Rows.Count * 34 + 30 + (int)title_heighttmp + (int)ww;
            //内容
            int _i = 0;
            int count = 0;
            float totalmoney = 0;
            foreach (System.Data.DataRow _dr in _datatable.Rows)
            {
                x_begin = 0F;
                drawContent(e, _i, 0.19f, _dr["goods_name"].ToString(), 0);

                //产品名称
                drawContent(e, _i, 0.07F, _dr["jian_count"].ToString(), 1);//件数

                // Net weight used only for the per-weight weigh fee below; the displayed weight
                // comes from the "weight" column.
                float w = ToFloat(_dr["all_weight"].ToString()) - ToFloat(_dr["che_weight"].ToString());
                drawContent(e, _i, 0.08f, _dr["weight"].ToString(), 1);
                drawContent(e, _i, 0.17f, _dr["price"].ToString() + "元/" + _dr["unit"].ToString(), 1);


                // Packing fee is the per-piece fee times the piece count, e.g. 1.5 × 4 prints 6;
                // unparsable values count as 0.
                float packfee = ToFloat(_dr["pack_fee"].ToString()) * ToInt(_dr["jian_count"].ToString());
                drawContent(e, _i, 0.08f, packfee.ToString(), 1);

                int guofee = 0;

                //根据重量计算
                if (_dr["unit"].ToString() == "斤" || _dr["unit"].ToString() == "公斤")
                {
                    guofee = (int)Math.Round(ToFloat(_dr["guo_fee"].ToString()) * w / 100, 0);
                    drawContent(e, _i, 0.08f, guofee.ToString(), 1);
                }
                else
                {
                    guofee = (int)Math.Round(ToFloat(_dr["guo_fee"].ToString()) * ToInt(_dr["jian_count"].ToString()), 0);                    
                    drawContent(e, _i, 0.08f, guofee.ToString(), 1);
                }
                

                // The row total is read as stored in sub_total, not recomputed from the fees drawn
                // above.
                float hj = ToFloat( _dr["sub_total"].ToString());
                drawContent(e, _i, 0.18f, _dr["sub_total"].ToString(), 1);

                drawContent(e, _i, 0.15f, _dr["origin"].ToString(), 1);

                count += (int)ToInt(_dr["jian_count"].ToString());
                totalmoney += hj;

                _i++;
            }
            // allCount and allMoney are only written here, during paint. The cast truncates, so a
            // money total of 123.9 gives 123, while the footer shows the float value.
            allCount = count;
            allMoney = (int)totalmoney;
            // Both footer values are right-aligned: the count ends at 0.35 of the usable width,
            // and the money ends at 0.85, the right edge of the 合计 column.
            drawTxt(e, 0.2f, 0.15f, count.ToString());
            drawTxt(e, 0.67f, 0.18f, totalmoney.ToString());
        }

        /// <summary>
        /// 打印合计
        /// </summary>
        private void drawTxt(PaintEventArgs e, float _start, float widthp, string txt)
        {
            Color labelColor = Color.FromArgb(57, 67, 83);
            Font f = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));

            float contentWidth = e.Graphics.MeasureString(txt, f).Width;
            float contentHeight = e.Graphics.MeasureString(txt, f).Height;

            int allWidth = this.Width - 10;


            x_begin += widthp;

            // Right edge at (_start + widthp) of the usable width, with the text bottom 7 pixels
            // above the control's bottom edge.
            e.Graphics.DrawString(txt, f, new SolidBrush(labelColor), new PointF((_start + widthp) * allWidth - contentWidth, this.Height - contentHeight - 7));


        }

        /// <summary>
        /// float.Parse uses the current culture; any failure, including the empty string a DBNull
        /// cell turns into, yields 0.
        /// </summary>
        private float ToFloat(string txt)
        {
            try
            {
                return float.Parse(txt);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the parsed int as a float so callers can multiply it with fees directly; failure
        /// yields 0.
        /// </summary>
        private float ToInt(string txt)
        {
            try
            {
                return int.Parse(txt);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// 打印内容
        /// </summary>
        private void drawContent(PaintEventArgs e, int _index, float widthp, string txt, int align)
        {
            Color borderColor = Color.FromArgb(0, 0, 0);
            Color labelColor = Color.FromArgb(57, 67, 83);
            Font f = new Font("微软雅黑", 8f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));

            float contentWidth = e.Graphics.MeasureString(txt, f).Width;
            float contentHeight = e.Graphics.MeasureString(txt, f).Height;

            int allWidth = this.Width - 10;
            int itemWidth = (int)(allWidth * widthp);
            int nextWidth = itemWidth - (int)contentWidth;

            // Same three alignments as drawtitle; the text is vertically centered in the 34-pixel
            // band that starts at title_height + 34 × _index.
            if (align == 0)
            {
                e.Graphics.DrawString(txt, f, new SolidBrush(labelColor), new PointF(x_begin * allWidth,
                    34 * _index + title_height + (34 - contentHeight) / 2));
                x_begin += widthp;
            }
            else if (align == 1)
            {
                x_begin += widthp;
                //靠右
                e.Graphics.DrawString(txt, f, new SolidBrush(labelColor), new PointF(x_begin * allWidth - contentWidth,
                    34 * _index + title_height + (34 - contentHeight) / 2));
            }
            else
            {
                e.Graphics.DrawString(txt, f, new SolidBrush(labelColor), new PointF(nextWidth / 2 + x_begin * allWidth,
                        34 * _index + title_height + (34 - contentHeight) / 2));
                x_begin += widthp;
            }

            //画底部横线
            Pen borderPen2 = new Pen(borderColor, 1F);
            borderPen2.DashStyle = DashStyle.Dash;
            // Dashed separator along the row's bottom edge; every cell of a row draws it again on
            // the same line.
            e.Graphics.DrawLine(borderPen2, 1, title_height + 34 * (_index + 1), this.Width - 1, title_height + 34 * (_index + 1));

        }

        /// <summary>
        /// resize
        /// </summary>
        private void do_Resize(object sender, EventArgs e)
        {
            // Column positions scale with Width, so a resize needs a full repaint.
            this.Invalidate();
        }
        /// <summary>
        /// 鼠标移动
        /// </summary>
        private void do_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.Y <= 0)
            {
                _index = -1;
            }
            else
            {
                // Integer division truncates toward zero, so a Y up to 33 pixels above the first
                // row still yields 0.
                _index = (e.Location.Y - (int)title_height) / itemheight;
            }

            this.Invalidate();
        }

        /// <summary>
        /// 点击
        /// </summary>
        private void do_MouseClick(object sender, MouseEventArgs e)
        {
            // Header clicks map to -1 and are ignored below. Example: title_height 32.6 truncates
            // to 32, and Y 100 gives (100 - 32) / 34 = 2, the third row.
            if (e.Location.Y < (int)title_height)
            {
                _index = -1;
            }
            else
            {
                _index = (e.Location.Y - (int)title_height) / itemheight;
            }

            if (_datatable == null) return;
            // Clicks below the last row, such as on the footer, fall outside 0..Rows.Count-1 and
            // raise nothing.
            if (_index < 0 || _index >= _datatable.Rows.Count) return;
            //回调
            if (OnItemSelect != null)
            {
                OnItemSelect(_datatable.Rows[_index]["id"].ToString());
            }
            this.Invalidate();
        }

    }
}

/*
 * Draws a purchase list as a grid: a bold header row, one 34-pixel row per DataTable row, and a
 * totals line along the bottom edge. setData stores the table and invalidates. do_Paint then
 * measures fonts, resizes the control to fit the rows and calls drawtitle, drawContent and
 * drawTxt, which all place text by the shared fraction x_begin. Mouse moves turn the pointer's Y
 * into a row index held in _index for the highlight band. A click on a data row raises
 * OnItemSelect with that row's index as text.
 */
using System;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class BuyBox : UserControl
    {
        /// <summary>
        /// Rows to draw; while null, do_Paint shows an empty placeholder with two dotted row lines.
        /// </summary>
        DataTable _datatable=null;
        /// <summary>
        /// Left edge of the next column as a fraction of Width - 10. Each draw call adds its
        /// column's fraction, so callers reset it to 0 before the header and before each row.
        /// </summary>
        float x_begin = 0f;
        /// <summary>
        /// Top of the first data row. Every paint replaces it with the measured header height plus
        /// 14, so 84 only holds until the first paint.
        /// </summary>
        float title_height = 84f;
        /// <summary>
        /// Row under the pointer, or -1; do_Paint fills a band at title_height + _index * 34.
        /// </summary>
        int _index=-1;
        /// <summary>
        /// Row height used for hit testing; the drawing code uses a literal 34, so both must change
        /// together.
        /// </summary>
        int itemheight = 34;

        public delegate void selectInvoke(string id);
        /// <summary>
        /// Raised by a click on an existing data row, with the zero-based row index as text.
        /// </summary>
        public event selectInvoke OnItemSelect;

        public BuyBox()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sets the height as a first guess of 34 per row plus 80; do_Paint later sets its own
        /// measured height. A null table keeps the current height.
        /// </summary>
        public void setData(DataTable _data)
        {
            _datatable = _data;
            if (_data != null)
            {
                this.Height = _data.Rows.Count * 34+80;
            }
            Invalidate();
        }
        public int allMoney
        {
            set;
            get;
        }
        public int allCount
        {
            set;
            get;
        }

        /// <summary>
        /// Draws one header cell and advances x_begin by widthp. With isleft 1 the text sits at x =
        /// 3; otherwise it is centred in its column. Example: at Width 561, allwidth is 551 and a
        /// 0.15 column is 82 pixels wide, so a 40-pixel label starts (82 - 40) / 2 = 21 pixels into
        /// the column. Every call redraws the same full-width underline below the header.
        /// </summary>
        private void drawtitle(PaintEventArgs e,float widthp,string txt,int isline,int isleft)
        {
            //底色
            Color txtcolor = Color.FromArgb(0,0,0);
            Color titlecolor = Color.FromArgb(57,67,83);

            Pen boderpPen = new Pen(txtcolor, 1.5f);
            Font f1 = new Font("微软雅黑", 12.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float txtwidth = e.Graphics.MeasureString(txt, f1).Width;
            float txtHeight = e.Graphics.MeasureString(txt, f1).Height;
            int allwidth = this.Width - 10;
            int alltdwidth = (int)(allwidth * widthp);
            
            int differWidth = alltdwidth-(int)txtwidth;
            if (isleft == 1)
            {
                e.Graphics.DrawString(txt, f1, new SolidBrush(titlecolor), new PointF(3,7));
            }
            else
            {
                e.Graphics.DrawString(txt, f1, new SolidBrush(titlecolor), new PointF(differWidth / 2 + x_begin * allwidth, 7));
            }
            // Also advances for the left-aligned cell, so later columns still start after it.
            x_begin += widthp;

            //画底线
            e.Graphics.DrawLine(boderpPen,0, txtHeight+14, this.Width, txtHeight+14);//小标题的底线
        }

        private void do_Paint(object sender, PaintEventArgs e)
        {
            //底色
            Color txtcolor = Color.DarkGray;
            
            Color titlecolor = Color.FromArgb(57, 67, 83);
           
           
            Pen linePen = new Pen(txtcolor, 2);

            //计算标题的高度

            Font f1 = new Font("微软雅黑", 12.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            // Despite its name, this holds the height of the sample text in the header font; it
            // feeds the height sums below.
            float txtwidth = e.Graphics.MeasureString("合计", f1).Height;
           

            Font f2 = new Font("宋体", 12.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float txtheight = e.Graphics.MeasureString("合计", f2).Height;

            // Header height comes from the total-label font, not the header font, plus 14 pixels
            // of padding.
            title_height = txtheight+14 ;
            //背景色

            Color currentcolor = Color.FromArgb(243,249,255);
            Brush headbrush = new SolidBrush(currentcolor);
            // Filled first so header and cell text paint over it; with _index at -1 the band ends
            // at title_height, inside the header area.
            e.Graphics.FillRectangle(headbrush, new RectangleF(new PointF(2, title_height + _index * 34), new SizeF(this.Width - 4, 34)));

            // The six fractions passed below sum to 1.0, so the columns span Width - 10.
            x_begin = 0f;

            //首先绘制标题,用独立的标题栏
            drawtitle(e,0.2f, "商品名称",1,1);
            drawtitle(e,0.15f, "件数",1,0);
            drawtitle(e,0.15f, "重量",1,0);
            drawtitle(e,0.2f, "单价/单位",1,0);
            drawtitle(e,0.15f, "金额",1,0);
            drawtitle(e,0.15f, "产地",1,0);
            
            //数据有改变，这些线就不能放在标题中
           e.Graphics.DrawLine(linePen, 1, 0, 1, this.Height - 2);//左边线
           e.Graphics.DrawLine(linePen, 0, 1, this.Width, 1);//上边线
            e.Graphics.DrawLine(linePen, 0,Height-1, this.Width, Height-1);//下边线
            e.Graphics.DrawLine(linePen, this.Width-1, 0, this.Width-1, this.Height-2);//右边线

            //小计
            e.Graphics.DrawString("合计",f2,new SolidBrush(titlecolor), new PointF(10, Height - txtheight-7));
            Pen boldPen = new Pen(txtcolor, 1f);
            e.Graphics.DrawLine(boldPen, 0, Height - txtheight - 14, this.Width, Height - txtheight - 14);//合计上的线

            //绘制文件
            //缺省为3个
            if (_datatable == null)
            {
                // Setting Height raises Resize, whose handler invalidates again. The next paint
                // assigns the same value, so the repaints stop.
                Height = 130 + (int)txtheight + (int)txtwidth;
                boldPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                e.Graphics.DrawLine(boldPen,0, txtwidth + 14+34, this.Width, txtwidth + 14 + 34);//第1条虚线
                e.Graphics.DrawLine(boldPen, 0, txtwidth + 14 + 68, this.Width, txtwidth + 14 + 68);//第2条虚线
            }
            else
            {
                DataTable data = _datatable;
                int allcount = 0;
                // Height is 34 per row plus 30 plus the two measured text heights, which replaces
                // the value setData chose.
                Height = (_datatable.Rows.Count) * 34 + 30 + (int)txtheight + (int)txtwidth;//本单大小

                int i = 0;
                float tmoney = 0f;
                foreach (DataRow r in data.Rows)
                {
                    x_begin = 0f;
                    drawContent(e, i, 0.2f,r["name"].ToString());
                    drawContent(e, i, 0.15f,r["buy_count"].ToString());
                    drawContent(e, i, 0.15f,r["weight"].ToString());
                    drawContent(e, i, 0.2f,r["price"].ToString()+"元/"+r["unit"].ToString());
                    drawContent(e, i, 0.15f,r["sub_total"].ToString());
                    drawContent(e, i, 0.15f,r["origin"].ToString());

                    // int.Parse and float.Parse throw on text they cannot read, so buy_count must
                    // hold an integer and sub_total a number.
                    allcount += int.Parse(r["buy_count"].ToString());
                    tmoney += float.Parse(r["sub_total"].ToString());
                    i++;
                }
                allCount = allcount;
                // The stored total drops the fraction, but the drawn total keeps it.
                allMoney =(int)tmoney;
                // 0.2 and 0.7 are the left edges of the 件数 and 金额 columns, so each total sits
                // under its column.
                drawTxt(e, 0.2f, 0.15f, allcount.ToString());
                drawTxt(e, 0.7f, 0.15f, tmoney.ToString());
            }
            
        }

        /// <summary>
        /// Draws a total centred in the column that starts at fraction _start, on the same baseline
        /// as the 合计 label, at Height - text height - 7. Unlike the other helpers, it does not move
        /// x_begin.
        /// </summary>
        private void drawTxt(PaintEventArgs e, float _start, float widthp, string txt)
        {
            Color titlecolor = Color.FromArgb(57, 67, 83);

            Font f2 = new Font("宋体", 12.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float txtwidth = e.Graphics.MeasureString(txt, f2).Width;
            float txtHeight = e.Graphics.MeasureString(txt, f2).Height;
            int allwidth = this.Width - 10;
            int alltdwidth = (int)(allwidth * widthp);

            int differWidth = alltdwidth - (int)txtwidth;
            
            e.Graphics.DrawString(txt, f2, new SolidBrush(titlecolor), new PointF(differWidth / 2 + _start * allwidth,this.Height- txtHeight-7));
        }

      


        private void drawContent(PaintEventArgs e, int _index, float widthp, string txt)
        {
            Color txtcolor = Color.FromArgb(0,0,0);
            Color titlecolor = Color.FromArgb(57, 67, 83);

            Font f1 = new Font("微软雅黑", 9.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float txtwidth = e.Graphics.MeasureString(txt, f1).Width;
            float txtHeight = e.Graphics.MeasureString(txt, f1).Height;
            int allwidth = this.Width-10;
            int alltdwidth = (int)(allwidth * widthp);

            int differWidth = alltdwidth - (int)txtwidth;

            // Row _index starts at title_height + 34 * _index, and the text is centred vertically
            // within its 34 pixels. The parameter hides the _index field.
            e.Graphics.DrawString(txt, f1, new SolidBrush(titlecolor), new PointF(differWidth / 2 + x_begin * allwidth, 34 * _index+title_height+(34f - txtHeight) / 2f));
            x_begin += widthp;

            Pen boardPen = new Pen(txtcolor, 1f);
            boardPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            // Dashed separator along the bottom of this row, drawn again for every cell.
            e.Graphics.DrawLine(boardPen, 1, title_height + 34 * (_index+1),Width-1, title_height + 34 * (_index+1));
            
        }

        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void do_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.Y<=0)
            {
                _index = -1;
            }
            else{
            // Integer division truncates toward zero, so a pointer up to 33 pixels above
            // title_height still maps to row 0. A Y of 0 or less clears the highlight. Every move
            // repaints.
            _index = (e.Location.Y - (int)title_height)/itemheight;
            }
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
                // Math.Floor makes points above title_height negative. With title_height 30 and Y
                // 20, (20 - 30) / 34 rounds down to -1, so no event fires.
                _index = (int)Math.Floor((e.Location.Y - (int)title_height) / (float)itemheight);
            }
            if (_datatable == null) return;
            // Only rows that exist raise the event and repaint; a click below the last row does
            // nothing.
            if (_index < _datatable.Rows.Count && _index >= 0)
            {
                if (OnItemSelect != null)
                {
                    OnItemSelect(_index.ToString());
                }
                this.Invalidate();
            }
        }


    }
}

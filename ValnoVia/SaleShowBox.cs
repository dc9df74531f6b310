/*
 * Draws a sales list as an eight-column grid with a header row, one 34-pixel row per DataTable row
 * and a totals line at the bottom. setData stores the table; do_Paint measures fonts, resizes the
 * control to fit and draws cells through drawtitle, drawContent and drawTxt, which share the
 * running column fraction x_begin. For each row it also derives a packing amount and a weighing
 * amount from the row's fees, and it adds up piece counts and subtotals. A click on a data row
 * raises OnItemSelect with that row's id column.
 */
using System;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class SaleShowBox : UserControl
    {
        DataTable _datatable=null;
        /// <summary>
        /// Left edge of the next column as a fraction of Width - 10; do_Paint resets it before the
        /// header and before each row.
        /// </summary>
        float x_begin = 0f;
        /// <summary>
        /// Recomputed on each paint as the measured total-label height plus 14; hit testing reads
        /// the value from the last paint.
        /// </summary>
        float title_height = 84f;
        int _index=-1;
        /// <summary>
        /// Must match the literal 34 used for row layout.
        /// </summary>
        int itemheight = 34;

        public delegate void selectInvoke(string id);
        /// <summary>
        /// Raised with the clicked row's id value as text, where BuyBox passes the row index
        /// instead.
        /// </summary>
        public event selectInvoke OnItemSelect;

        public SaleShowBox()
        {
            InitializeComponent();
        }
        public void setData(DataTable _data)
        {
            _datatable = _data;
            if (_data != null)
            {
                // A first guess of 34 per row plus 80; do_Paint overwrites it with a height based
                // on measured fonts.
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
        /// Draws one header cell. Align 0 puts the text at the column's left edge. Align 1 first
        /// advances x_begin, then draws text that ends at the new edge, so it is right-aligned. Any
        /// other value centres it. Each call redraws the underline below the header.
        /// </summary>
        private void drawtitle(PaintEventArgs e,float widthp, string txt,int align)
        {//0标题，1大数字,2归中
            //底色
            Color txtcolor = Color.FromArgb(0,0,0);
            Color titlecolor = Color.FromArgb(57,67,83);
         Pen boderpPen = new Pen(txtcolor, 1.5f);
         Font f1 = new Font("微软雅黑", 9.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float txtwidth = e.Graphics.MeasureString(txt, f1).Width;
            float txtHeight = e.Graphics.MeasureString(txt, f1).Height;
            int allwidth = this.Width - 10;
            int alltdwidth = (int)(allwidth * widthp);

            int differWidth = alltdwidth - (int)txtwidth;
            if (align == 0)
            {//如果是文字，左对齐
                e.Graphics.DrawString(txt, f1, new SolidBrush(titlecolor), new PointF(x_begin * allwidth, 7));
                x_begin += widthp;
            }
            else if (align == 1)
            {
                //数字，右对齐
                
                x_begin += widthp;
                // Example: with allwidth 551 and x_begin now 0.26, a 25-pixel label ends at about
                // 143 and starts at about 118.
                e.Graphics.DrawString(txt, f1, new SolidBrush(titlecolor), new PointF( x_begin * allwidth-txtwidth, 7));
                
            }
            else
            {//居中
                e.Graphics.DrawString(txt, f1, new SolidBrush(titlecolor), new PointF(differWidth / 2 + x_begin * allwidth, 7));
                x_begin += widthp;
            }
            //画底线
            e.Graphics.DrawLine(boderpPen, 0, txtHeight+14, this.Width, txtHeight+14);//小标题的底线
            
        }

        private void do_Paint(object sender, PaintEventArgs e)
        {
            //底色
            Color txtcolor = Color.FromArgb(0, 0, 0);
            Color titlecolor = Color.FromArgb(57,67,83);

            Pen linePen = new Pen(txtcolor, 2);
            //计算标题的高度

            Font f1 = new Font("微软雅黑", 9.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            // Holds the height, not the width, of the sample text in the header font; it feeds the
            // height sums below.
            float txtwidth = e.Graphics.MeasureString("合计", f1).Height;


            Font f2 = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float txtheight = e.Graphics.MeasureString("合计", f2).Height;

            // Header height comes from the total-label font plus 14 pixels, and the data rows
            // start there.
            title_height = txtheight + 14f;

            x_begin = 0f;
            //首先绘制标题,用独立的标题栏,
            drawtitle(e,0.19f, "商品",0);
            drawtitle(e,0.07f, "件数",1);
            drawtitle(e,0.08f, "重量",1);
            drawtitle(e,0.17f, "单价",1);
            drawtitle(e,0.08f, "包装",1);
            drawtitle(e,0.08f, "过磅",1);
            drawtitle(e,0.18f, "合计",1);
            drawtitle(e,0.15f, "产地",1);
            //数据有改变，这些线就不能放在标题中
            e.Graphics.DrawLine(linePen, 0, Height - 1, Width, Height - 1);

            //小计
            e.Graphics.DrawString("合计",f2,new SolidBrush(titlecolor), new PointF(10,Height - txtheight-7));
            Pen boldPen = new Pen(txtcolor, 1f);
            e.Graphics.DrawLine(boldPen, 0, Height - txtheight - 14, this.Width, Height - txtheight - 14);//合计上的线

            //绘制文件
            //缺省为3个
            if (_datatable == null)
            {
                // Setting Height raises Resize, which invalidates; the next paint sets the same
                // height, so the repaints stop.
                Height = 130 + (int)txtheight + (int)txtwidth;
                boldPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                e.Graphics.DrawLine(boldPen,0, txtwidth + 14+34, this.Width, txtwidth + 14 + 34);//第1条虚线
                e.Graphics.DrawLine(boldPen, 0, txtwidth + 14 + 68, this.Width, txtwidth + 14 + 68);//第2条虚线
            }
            else
            {
                DataTable data = _datatable;
                int allcount = 0;
                // 34 per row plus 30 plus both measured text heights; this replaces the height
                // setData set.
                Height = (_datatable.Rows.Count) * 34 + 30 + (int)txtheight + (int)txtwidth;//本单大小

                int i = 0;
                float tmoney = 0f;
                foreach (DataRow r in data.Rows)
                {
                    x_begin = 0f;
                    drawContent(e, i, 0.19f,r["goods_name"].ToString(), 0);
                    
                    drawContent(e, i, 0.07f,r["jian_count"].ToString(),1);

                    // ToInt and ToFloat turn unreadable text into 0, so a bad cell shows and sums
                    // as zero instead of throwing.
                    int tjian = ToInt(r["jian_count"].ToString());//件数
                    float nweight = ToFloat(r["weight"].ToString());
                    
                    drawContent(e, i, 0.08f,r["weight"].ToString(),1);
                    drawContent(e,i,0.17f,r["price"].ToString()+"元/"+r["unit"].ToString(),1);

                    float packFee = ToFloat(r["pack_fee"].ToString());//包装费
                    // The packing amount is the per-piece fee times the piece count: a fee of 1.5
                    // on 4 pieces gives 6.
                    float packMoney = packFee * tjian;
                    drawContent(e, i, 0.08f, packMoney.ToString(), 1);

                    // The weighing fee is rounded to a whole number before any use.
                    int guoFee = (int)Math.Round(ToFloat(r["guo_fee"].ToString()), 0);//过磅费
                    int guoMoney = guoFee * tjian;
                    // For these two units the fee is charged per 100 of weight instead of per
                    // piece. A fee of 2 on weight 350 gives 7, where 4 pieces would give 8. The
                    // cast drops any fraction.
                    if (r["unit"].ToString() == "斤" || r["unit"].ToString() == "公斤")
                    {
                        guoMoney = (int)(guoFee *nweight/ 100f);
                    }
                    drawContent(e, i, 0.08f, guoMoney.ToString(), 1);




                    // Drawn as the reparsed value, so text that does not parse shows as 0.
                    float subtotal = ToFloat(r["sub_total"].ToString());//小计
                    drawContent(e, i, 0.18f,subtotal.ToString(),1);


                    drawContent(e, i, 0.15f,r["origin"].ToString(),1);//地址


                    // The count and money totals use jian_count and sub_total; the derived packing
                    // and weighing amounts are not added in.
                    allcount += ToInt(r["jian_count"].ToString());
                    tmoney += subtotal;
                    i++;
                }
                allCount = allcount;
                // Truncated to whole units, while the drawn total keeps decimals.
                allMoney = (int)tmoney;

                x_begin = 0f;
                // Each total is right-aligned to the end of the span that starts at _start: 0.67 +
                // 0.18 puts the money at the 合计 column's right edge.
                drawTxt(e, 0.2f, 0.07f, allcount.ToString());
                drawTxt(e, 0.67f, 0.18f, tmoney.ToString());
            }
            
        }

        /// <summary>
        /// Returns 0 for any text int.Parse rejects, including decimals such as 3.5 and empty text.
        /// </summary>
        private int ToInt(string txt)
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
        private void drawTxt(PaintEventArgs e, float _start, float widthp, string txt)
        {
            Color titlecolor = Color.FromArgb(57, 67, 83);

            Font f2 = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float txtwidth = e.Graphics.MeasureString(txt, f2).Width;
            float txtHeight = e.Graphics.MeasureString(txt, f2).Height;
            int allwidth = this.Width - 10;

            x_begin += widthp;
            // The right edge is fixed by _start + widthp alone; x_begin is advanced but does not
            // affect placement.
            e.Graphics.DrawString(txt, f2, new SolidBrush(titlecolor), new PointF((_start + widthp) * allwidth - txtwidth,this.Height- txtHeight-7));
        }

        /// <summary>
        /// Returns 0 for any text float.Parse rejects; parsing follows the current culture's number
        /// format.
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
        /// Applies the same three alignments as drawtitle to a data cell in row _index, placed at
        /// title_height + 34 * _index and centred vertically in the row. Each call also draws the
        /// dashed line under the row.
        /// </summary>
        private void drawContent(PaintEventArgs e, int _index, float widthp, string txt, int align)
        {
            Color txtcolor = Color.FromArgb(0,0,0);
            Color titlecolor = Color.FromArgb(57, 67, 83);
            Font f1 = new Font("微软雅黑", 10.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float txtwidth = e.Graphics.MeasureString(txt, f1).Width;
            float txtHeight = e.Graphics.MeasureString(txt, f1).Height;
            int allwidth = this.Width-10;
            int alltdwidth = (int)(allwidth * widthp);

            int differWidth = alltdwidth - (int)txtwidth;

            if (align == 0)
            {//如果是文字，左对齐
                e.Graphics.DrawString(txt, f1, new SolidBrush(titlecolor), new PointF( x_begin * allwidth, 34*_index+title_height+(34f - txtHeight) / 2f));
                x_begin += widthp;
            }
            else if (align == 1)
            {
                //数字，右对齐
                
                x_begin += widthp;
                e.Graphics.DrawString(txt, f1, new SolidBrush(titlecolor), new PointF(x_begin * allwidth - txtwidth , 34 * _index+title_height + (34f - txtHeight) / 2f));

            }
            else
            {//居中
                e.Graphics.DrawString(txt, f1, new SolidBrush(titlecolor), new PointF(differWidth / 2 + x_begin * allwidth, 34 * _index+title_height + (34f - txtHeight) / 2f));
                x_begin += widthp;
            }

            Pen boardPen = new Pen(txtcolor, 1f);
            boardPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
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
            // Truncation toward zero maps a pointer slightly above title_height to row 0; a Y of 0
            // or less gives -1. Every move repaints.
            _index = (e.Location.Y - (int)title_height)/itemheight;
            }
            this.Invalidate();
        }

        private void do_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks above the first row give -1. Below it the division is never negative, so
            // truncation matches rounding down.
            if (e.Location.Y < (int)title_height)
            {
                _index = -1;
            }
            else
            {
                _index = (e.Location.Y - (int)title_height) / itemheight;
            }
            if (_datatable == null) return;
            // Rows past the end are ignored; only a valid row fires the event and repaints.
            if (_index < _datatable.Rows.Count && _index >= 0)
            {
                if (OnItemSelect != null)
                {
                    OnItemSelect(_datatable.Rows[_index]["id"].ToString());
                }
                
                this.Invalidate();
            }
        }


    }
}

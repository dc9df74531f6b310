/*
 * Draws a goods settlement sheet. Band 0 is a fixed row of 15 captions, and each DataTable row is
 * drawn in the next band down, starting at band 1. setData sizes the control and invalidates.
 * Paint lays out each band with successive drawTxt calls that share x_begin as the running left
 * edge. The isline argument selects the borders: 1 closes the band's frame, 2 adds a vertical
 * separator after the cell. Every helper creates and disposes its own pen and font, and drawTxt
 * and drawTxt_Dash also their brush. The mouse handlers map Y to a band exactly as in DuiSheet.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class JieSheet : UserControl
    { 


        public delegate void selectInvoke(string id, string ntype, int etype);
        public event selectInvoke OnItemSelect;
        DataTable _datatable = null;
        float x_begin = 0;
        public JieSheet()
        {
            InitializeComponent();
        }

        int _index = 0;
        int itemheight = 34;

        public void setData(DataTable _data)
        {
            _datatable = _data;
            if (_data != null)
            {
                // The 39 px added to the data bands covers the caption band's 34 px. For example,
                // 5 rows give 5 * 34 + 39 = 209.
                this.Height = _data.Rows.Count * 34 + 39;
            }
            this.Invalidate();
        }

        private void drawTxt(PaintEventArgs e, int _index, float widthp, string txt, int isline, int zside)
        {
            //线
            Color mycolor = Color.Black;
            Color mycolor_text = Color.FromArgb(57, 67, 83);
            Pen mypen = new Pen(mycolor, 0.3f);

            Font myfont = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            SolidBrush mybrush = new SolidBrush(mycolor_text);
            float txtWidth = e.Graphics.MeasureString(txt, myfont).Width;
            float txtHeight = e.Graphics.MeasureString(txt, myfont).Height;
            int allWidth = this.Width;
            if (zside == 0)
            {
                //中
                int thisWidth = (int)(allWidth * widthp);
                int centerWidth = thisWidth - (int)txtWidth;
                // Vertical position comes from itemheight here, so row spacing follows that field.
                e.Graphics.DrawString(txt, myfont, mybrush, new PointF(centerWidth / 2 + x_begin * allWidth, 7 + _index * itemheight));
            }
            if (zside == -1)
            {
                //左
                e.Graphics.DrawString(txt, myfont, mybrush, new PointF(x_begin * allWidth, 7 + _index * itemheight));
            }
            if (zside == 1)
            {
                //右
                e.Graphics.DrawString(txt, myfont, mybrush, new PointF((x_begin + widthp) * allWidth - txtWidth, 7 + _index * itemheight));
            }
            // x_begin advances before any lines are drawn, so the isline 2 separator at Width *
            // x_begin lands on this cell's right edge.
            x_begin += widthp;
            if (isline == 1)
            {
                // isline 1 draws the band's bottom rule and both outer borders, at x 0 and x Width
                // - 1. Each row passes it on its last cell.
                e.Graphics.DrawLine(mypen, 0, (_index + 1) * itemheight, this.Width, (_index + 1) * itemheight);
                e.Graphics.DrawLine(mypen, 0, _index * itemheight, 0, (_index + 1) * itemheight);
                e.Graphics.DrawLine(mypen, this.Width - 1, _index * itemheight, this.Width - 1, (_index + 1) * itemheight);
            }
            if (isline == 2)
            {
                e.Graphics.DrawLine(mypen, this.Width * x_begin, _index * itemheight, this.Width * x_begin, (_index + 1) * itemheight);
            }
            // The pen, font and brush are created on every call, so they are disposed on every
            // call.
            mypen.Dispose();
            myfont.Dispose();
            mybrush.Dispose();

        }
        private void drawTxt_Dash(PaintEventArgs e, int _index, float widthp, string txt, int isline, int zside)
        {
            //线
            Color mycolor = Color.Black;
            Color mycolor_text = Color.FromArgb(57, 67, 83);
            Pen mypen = new Pen(mycolor, 0.3f);

            Font myfont = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            SolidBrush mybrush = new SolidBrush(mycolor_text);
            float txtWidth = e.Graphics.MeasureString(txt, myfont).Width;
            float txtHeight = e.Graphics.MeasureString(txt, myfont).Height;
            int allWidth = this.Width;
            if (zside == 0)
            {
                //中
                int thisWidth = (int)(allWidth * widthp);
                int centerWidth = thisWidth - (int)txtWidth;
                e.Graphics.DrawString(txt, myfont, mybrush, new PointF(centerWidth / 2 + x_begin * allWidth, 7 + _index * itemheight));
            }
            if (zside == -1)
            {
                //左
                e.Graphics.DrawString(txt, myfont, mybrush, new PointF(x_begin * allWidth, 7 + _index * itemheight));
            }
            if (zside == 1)
            {
                //右
                e.Graphics.DrawString(txt, myfont, mybrush, new PointF((x_begin + widthp) * allWidth - txtWidth, 7 + _index * itemheight));
            }
            // Same layout as drawTxt; only the line style differs below.
            x_begin += widthp;
            if (isline == 1)
            {
                e.Graphics.DrawLine(mypen, 0, _index * itemheight, 0, (_index + 1) * itemheight);
                e.Graphics.DrawLine(mypen, this.Width - 1, _index * itemheight, this.Width - 1, (_index + 1) * itemheight);
                // The solid side borders are drawn first. Only then is DashStyle switched, so that
                // just the bottom rule is dashed. Reordering these steps would dash the side
                // borders too.
                mypen.DashStyle = DashStyle.Dash;
                e.Graphics.DrawLine(mypen, 0, (_index + 1) * itemheight, this.Width, (_index + 1) * itemheight);

            }
            if (isline == 2)
            {
                e.Graphics.DrawLine(mypen, this.Width * x_begin, _index * itemheight, this.Width * x_begin, (_index + 1) * itemheight);
            }
            mypen.Dispose();
            myfont.Dispose();
            mybrush.Dispose();

        }
        private void drawTxt_Color(PaintEventArgs e, int _index, float widthp, string txt, Color xcolor)
        {

            //线
            Color mycolor = Color.FromArgb(237, 239, 242);
            Color mycolor_text = xcolor;
            Pen mypen = new Pen(mycolor, 0.3f);

            Font myfont = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float txtWidth = e.Graphics.MeasureString(txt, myfont).Width;
            float txtHeight = e.Graphics.MeasureString(txt, myfont).Height;
            int allWidth = this.Width;
            int thisWidth = (int)(allWidth * widthp);
            int centerWidth = thisWidth - (int)txtWidth;

            // The using block disposes the brush; the pen and font are disposed after the rule is
            // drawn.
            using (SolidBrush mybrush = new SolidBrush(mycolor_text))
            {
                e.Graphics.DrawString(txt, myfont, mybrush, new PointF(centerWidth / 2 + x_begin * allWidth, 34 * _index + (34 - txtHeight) / 2));
            }

            // The light rule across the band's bottom is drawn after the cursor advances. It spans
            // the full width, so the order does not change it.
            x_begin += widthp;
            e.Graphics.DrawLine(mypen, 0, (_index + 1) * 34, this.Width, (_index + 1) * 34);
            mypen.Dispose();
            myfont.Dispose();

        }
        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;
            Color mycolor = Color.FromArgb(243, 249, 255);
            Brush mybrush = new SolidBrush(mycolor);

            Color mycolor1 = Color.Black;
            Pen mypen = new Pen(mycolor1, 0.3f);
            // Top border of the whole sheet, at y 0.
            e.Graphics.DrawLine(mypen, 0, 0, this.Width, 0);

            //说明文字1
            x_begin = 0;
            // Caption widths run 0.06, 0.07, 0.08, four of 0.07 and two of 0.06, reaching 0.61 at
            // the ninth caption. Six more of 0.06 make 0.97, so the rightmost 3% of the width
            // holds no cell. The first caption is left-aligned and the rest right-aligned.
            drawTxt(e, 0, 0.06f, "商品名称", 0, -1);
            drawTxt(e, 0, 0.07f, "件数", 0, 1);
            drawTxt(e, 0, 0.08f, "重量", 0, 1);
            drawTxt(e, 0, 0.07f, "均价", 0, 1);
            drawTxt(e, 0, 0.07f, "包装", 0, 1);
            drawTxt(e, 0, 0.07f, "过磅", 0, 1);
            drawTxt(e, 0, 0.07f, "合计", 0, 1);
            drawTxt(e, 0, 0.06f, "服务", 0, 1);
            // isline 2 here draws a separator at 0.61 of the width, splitting the money columns
            // from the stock columns.
            drawTxt(e, 0, 0.06f, "实存", 2, 1);

            drawTxt(e, 0, 0.06f, "前存", 0, 1);
            drawTxt(e, 0, 0.06f, "进货", 0, 1);
            drawTxt(e, 0, 0.06f, "销售", 0, 1);
            drawTxt(e, 0, 0.06f, "报损", 0, 1);
            drawTxt(e, 0, 0.06f, "库存", 0, 1);
            // isline 1 on the last caption closes the band with its bottom rule and side borders.
            drawTxt(e, 0, 0.06f, "货差", 1, 1);


            // With no table, band 1 repeats the caption row, and the control keeps its current
            // height.
            if (_datatable == null)
            {
                x_begin = 0;
                //第一应标题
                drawTxt(e, 1, 0.06f, "商品名称", 0, -1);
                drawTxt(e, 1, 0.07f, "件数", 0, 1);
                drawTxt(e, 1, 0.08f, "重量", 0, 1);
                drawTxt(e, 1, 0.07f, "均价", 0, 1);
                drawTxt(e, 1, 0.07f, "包装", 0, 1);
                drawTxt(e, 1, 0.07f, "过磅", 0, 1);
                drawTxt(e, 1, 0.07f, "合计", 0, 1);
                drawTxt(e, 1, 0.06f, "服务", 0, 1);
                drawTxt(e, 1, 0.06f, "实存", 2, 1);

                drawTxt(e, 1, 0.06f, "前存", 0, 1);
                drawTxt(e, 1, 0.06f, "进货", 0, 1);
                drawTxt(e, 1, 0.06f, "销售", 0, 1);
                drawTxt(e, 1, 0.06f, "报损", 0, 1);
                drawTxt(e, 1, 0.06f, "库存", 0, 1);
                drawTxt(e, 1, 0.06f, "货差", 1, 1);


            }
            else
            {

                // Data starts at band 1, so band 0 stays the caption row.
                int iindex = 1;
                foreach (DataRow item in _datatable.Rows)
                {
                    x_begin = 0;


                    // Rows whose goodsname equals the literal here get a solid bottom rule from
                    // drawTxt; all other rows end with drawTxt_Dash, whose bottom rule is dashed.
                    if (item["goodsname"].ToString() != "合计")
                    {
                        // An empty 0.01 cell plus the 0.05 name cell spans the same 0.06 as the
                        // first caption, which indents the name.
                        drawTxt(e, iindex, 0.01f, "", 0, -1);
                        drawTxt(e, iindex, 0.05f, item["goodsname"].ToString(), 0, -1);
                        drawTxt(e, iindex, 0.07f, item["salenumber"].ToString(), 0, 1);
                        drawTxt(e, iindex, 0.08f, item["saleweight"].ToString(), 0, 1);
                        drawTxt(e, iindex, 0.07f, item["goodsprice"].ToString(), 0, 1);
                        drawTxt(e, iindex, 0.07f, item["packmoney"].ToString(), 0, 1);
                        drawTxt(e, iindex, 0.07f, item["weightmoney"].ToString(), 0, 1);
                        drawTxt(e, iindex, 0.07f, item["totalmoney"].ToString(), 0, 1);
                        drawTxt(e, iindex, 0.06f, item["consignmoney"].ToString(), 0, 1);
                        drawTxt(e, iindex, 0.06f, item["suppliermoney"].ToString(), 2, 1);

                        // The stocknumber field fills both the fourteenth and the seventeenth
                        // cells, and salenumber fills both the second and the sixteenth.
                        drawTxt(e, iindex, 0.06f, item["preStocknumber"].ToString(), 0, 1);
                        drawTxt(e, iindex, 0.06f, item["stocknumber"].ToString(), 0, 1);
                        drawTxt(e, iindex, 0.06f, item["salenumber"].ToString(), 0, 1);
                        drawTxt(e, iindex, 0.06f, item["lossnumber"].ToString(), 0, 1);
                        drawTxt(e, iindex, 0.06f, item["stocknumber"].ToString(), 0, 1);
                        drawTxt_Dash(e, iindex, 0.06f, item["numberdiff"].ToString(), 1, 1);
                    }
                    else
                    {
                        drawTxt(e, iindex, 0.01f, "", 0, -1);
                        drawTxt(e, iindex, 0.05f, item["goodsname"].ToString(), 0, -1);
                        drawTxt(e, iindex, 0.07f, item["salenumber"].ToString(), 0, 1);
                        drawTxt(e, iindex, 0.08f, item["saleweight"].ToString(), 0, 1);
                        drawTxt(e, iindex, 0.07f, item["goodsprice"].ToString(), 0, 1);
                        drawTxt(e, iindex, 0.07f, item["packmoney"].ToString(), 0, 1);
                        drawTxt(e, iindex, 0.07f, item["weightmoney"].ToString(), 0, 1);
                        drawTxt(e, iindex, 0.07f, item["totalmoney"].ToString(), 0, 1);
                        drawTxt(e, iindex, 0.06f, item["consignmoney"].ToString(), 0, 1);
                        drawTxt(e, iindex, 0.06f, item["suppliermoney"].ToString(), 2, 1);

                        drawTxt(e, iindex, 0.06f, item["preStocknumber"].ToString(), 0, 1);
                        drawTxt(e, iindex, 0.06f, item["stocknumber"].ToString(), 0, 1);
                        drawTxt(e, iindex, 0.06f, item["salenumber"].ToString(), 0, 1);
                        drawTxt(e, iindex, 0.06f, item["lossnumber"].ToString(), 0, 1);
                        drawTxt(e, iindex, 0.06f, item["stocknumber"].ToString(), 0, 1);
                        drawTxt(e, iindex, 0.06f, item["numberdiff"].ToString(), 1, 1);
                    }
                    iindex++;
                }
            }
            // Disposes the pen that drew the top border, and the brush created above.
            mypen.Dispose();
            mybrush.Dispose();
        }

        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void do_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.Y > 0)
            {
                // Band indices include the caption band: Y 40 gives 40 / 34 = 1, the band of the
                // first data row.
                _index = e.Location.Y / itemheight;
                if (e.Location.X > (this.Width - 10) * 0.85)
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
            int pos = e.Location.X;
            int fun = 0;
            // Uses the same ranges as the hover cursor. With Width 717, X from 600.95 to 636.3
            // gives 1, and from 636.3 to 699.93 gives 2.
            if (pos > (this.Width - 10) * 0.85 && pos < (this.Width - 10) * 0.9)
            {
                fun = 1;
            }
            else if (pos > (this.Width - 10) * 0.9 && pos < (this.Width - 10) * 0.99)
            {
                fun = 2;
            }

            // _index counts the caption band, so data row k sits at band k + 1 while this test
            // compares the band against Rows.Count.
            if (OnItemSelect != null && (_datatable == null || _index >= _datatable.Rows.Count))
            {
                return;
            }
            this.Invalidate();
        }
    }
}

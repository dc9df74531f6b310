/*
 * Paints a supplier-by-supplier stock and sales grid from an array of DataTables, one block per
 * table. setData stores the tables, sizes the control to fit every row and asks for a repaint.
 * do_Paint then walks each table, drawing a supplier-name row, a column-header row and one row per
 * DataRow. Each row is built from successive drawTxt calls that share x_begin as a running left
 * edge, so x_begin is reset to 0 at the start of every row. Mouse moves and clicks turn the Y
 * position into a row index and repaint the control, and so does a resize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace ValnoVia
{
    public partial class DaySheet : UserControl
    {
        /// <summary>
        /// One table per supplier block; while it is null, do_Paint draws only the bare column
        /// header, on row 1.
        /// </summary>
        private DataTable[] _datatable = null;
        /// <summary>
        /// Left edge of the next cell as a fraction of Width; each drawTxt call adds its own width
        /// to it, so every row must start by setting it back to 0.
        /// </summary>
        private float x_begin = 0;
        /// <summary>
        /// Row under the mouse, found as Y / itemheight, or -1 when Y is not positive.
        /// </summary>
        int _index = 0;
        /// <summary>
        /// Pixel height of one row, used for the control height and the grid lines; the text
        /// positions in drawTxt use the literal 34.
        /// </summary>
        private int itemheight = 34;

        public DaySheet()
        {
            InitializeComponent();
        }

        public void setData(DataTable[] _data)
        {
            this._datatable = _data;
            // A null array is stored, but the height is left unchanged and only the repaint
            // happens.
            if (_data != null)
            {
                int _itemcount = 0;
                foreach (DataTable _table in _data)
                {
                    // Two extra rows per table hold the supplier name and the column header.
                    _itemcount+=2;
                    foreach (DataRow _row in _table.Rows)
                    {
                        _itemcount++;
                    }
                }
                // Example: tables of 3 and 5 rows give 2+3+2+5 = 12 rows, so Height = 12*34+5 =
                // 413.
                this.Height = _itemcount * itemheight+5;
            }

            this.Invalidate();
        
        }


        //下标、宽度、名称、边框所在
        private void drawTxt(PaintEventArgs e, int _index,float widthp, string txt, int isline, int zside)
        {
            Color drak = Color.Black;
            Color iwhite = Color.FromArgb(57, 67, 83);
            Pen pen = new Pen(drak, 0.3f);
            System.Drawing.Font font = new System.Drawing.Font("微软雅黑", 9F, (FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((byte)(224)));
            System.Drawing.SolidBrush textBrush = new System.Drawing.SolidBrush(iwhite);
    
            // Centering trace for zside 0: with Width 700 and widthp 0.06 the cell is 42 px, a 30
            // px wide text leaves xc = 12, and the text starts 6 px into the cell at x_begin*700.
            float widthfont = e.Graphics.MeasureString(txt, font).Width;
            float heightfont = e.Graphics.MeasureString(txt, font).Height;
            int mwidth = this.Width;
            if (zside == 0)
            {
                int allwidth = (int)(widthp * mwidth);
                int xc = allwidth - (int)widthfont;
                e.Graphics.DrawString(txt, font, textBrush, new System.Drawing.PointF((xc / 2) + x_begin * mwidth, 7 + (_index )* 34));
            }
            if (zside == -1)
            {
                e.Graphics.DrawString(txt, font, textBrush, new System.Drawing.PointF(x_begin * mwidth, 7 + (_index ) * 34));
            }

            if(zside==1)
            {
               // zside 1 right-aligns the text against the cell's right edge, (x_begin + widthp) *
               // Width; zside -1 above left-aligns it at the cell's left edge.
               e.Graphics.DrawString(txt, font, textBrush, new System.Drawing.PointF((x_begin + widthp) * mwidth - widthfont, 7 + (_index) * 34));
            }


            // x_begin is advanced before the lines are drawn, so modes 2 and 3 place their
            // vertical line on the right edge of the cell just drawn.
            x_begin += widthp;




            // isline 1 closes a row with a full-width bottom line plus the left and right edges; 2
            // draws only the cell's right divider; 3 draws both edges and the divider; 4 draws
            // both edges and a dashed bottom line.
            if (isline == 1)
            {
                e.Graphics.DrawLine(pen, 0, (_index + 1) * itemheight, this.Width, (_index + 1) * itemheight);
                e.Graphics.DrawLine(pen, 0, (_index) * itemheight, 0, (_index + 1) * itemheight);
                e.Graphics.DrawLine(pen, this.Width-1, (_index) * itemheight, this.Width-1, (_index + 1) * itemheight);
            }
            if (isline == 2)
            {
                e.Graphics.DrawLine(pen, this.Width*x_begin, (_index) * itemheight, this.Width*x_begin, (_index + 1) * itemheight);
            }
            if (isline == 3)
            {
                e.Graphics.DrawLine(pen, 0, (_index) * itemheight, 0, (_index + 1) * itemheight);
                e.Graphics.DrawLine(pen, this.Width - 1, (_index) * itemheight, this.Width - 1, (_index + 1) * itemheight);
                e.Graphics.DrawLine(pen, this.Width * x_begin, (_index) * itemheight, this.Width * x_begin, (_index + 1) * itemheight);
            }
            if (isline == 4)
            {
                e.Graphics.DrawLine(pen, 0, (_index) * itemheight, 0, (_index + 1) * itemheight);
                e.Graphics.DrawLine(pen, this.Width - 1, (_index) * itemheight, this.Width - 1, (_index + 1) * itemheight);
                // The dash style is set only after the two solid edges are drawn, so only the
                // bottom line is dashed.
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;//设置虚线  
                e.Graphics.DrawLine(pen, 0, (_index + 1) * itemheight, this.Width, (_index + 1) * itemheight);
            }
            // The font, brush and pen are created on each call and released here.
            textBrush.Dispose();
            font.Dispose();
            pen.Dispose();
        }
 

        private void drawTxt_Color(PaintEventArgs e, int _index, float widthp, string txt,Color xcolor)
        {
            Color drak = Color.FromArgb(237, 239, 242);
            Color iwhite = xcolor;
            Pen pen = new Pen(drak, 0.3f);
            System.Drawing.Font font = new System.Drawing.Font("微软雅黑", 9F, (FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((byte)(224)));


            float widthfont = e.Graphics.MeasureString(txt, font).Width;
            float heightfont = e.Graphics.MeasureString(txt, font).Height;
            int mwidth = this.Width;
            int allwidth = (int)(widthp * mwidth);
            int xc = allwidth - (int)widthfont;

            // The text is centered vertically in the row from its measured height: with itemheight
            // 34 and a text height of 20 it lands at 7 + _index * 34.
            e.Graphics.DrawString(txt, font, new System.Drawing.SolidBrush(iwhite), new System.Drawing.PointF((xc / 2) + x_begin * mwidth, (((float)itemheight - heightfont) / 2.0f + (_index * (float)itemheight))));
        
            x_begin += widthp;


            // Separates the row with a full-width line in a light color instead of black.
            e.Graphics.DrawLine(pen, 0, (_index + 1) * itemheight, this.Width, (_index + 1) * itemheight);

          
        }
 

        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;
            Color drak = Color.FromArgb(243, 249, 255);
            Brush brush = new SolidBrush(drak);

            Color lineColor = Color.Black;
            Pen pen = new Pen(lineColor, 0.6f);
            if (_datatable == null)
            {         
            
                // Without data, the header is drawn on row 1, leaving row 0 empty.
                x_begin = 0;
                drawTxt( e, 1, 0.13f, "商品名称", 0, -1);
                drawTxt(e, 1, 0.06f, "件数", 0, 0);
                drawTxt(e, 1, 0.06f, "重量", 0, 0);
                drawTxt(e, 1, 0.06f, "均价", 0, 0);
                drawTxt(e, 1, 0.06f, "包装", 0, 0);
                drawTxt(e, 1, 0.06f, "过磅", 0, 0);
                drawTxt(e, 1, 0.06f, "合计", 0, 0);
                drawTxt(e, 1, 0.06f, "服务", 0, 0);
                // Mode 2 puts a divider after this column, at 0.13 + 8*0.06 = 0.61 of the width,
                // splitting the columns into two groups.
                drawTxt(e, 1, 0.06f, "实存", 2, 0);
                drawTxt(e, 1, 0.06f, "前存", 0, 0);
                drawTxt(e, 1, 0.06f, "进货", 0, 0);
                drawTxt(e, 1, 0.06f, "销售", 0, 0);
                drawTxt(e, 1, 0.06f, "报损", 0, 0);
                drawTxt(e, 1, 0.06f, "库存", 0, 0);
                drawTxt(e, 1, 0.06f, "货差", 1, 0);
            }
            else
            {
                int i = 0;
                foreach (DataTable _tableone in _datatable)
                {
              
                    x_begin = 0;
                    // The supplier name is read from the first row, so every table needs at least
                    // one row; an empty table throws at Rows[0].
                    string suppliername = _tableone.Rows[0]["suppliername"].ToString();
                    drawTxt(e, i, 0.13f, suppliername, 0, -1);
                    // A cell with no text spanning 0.48 carries x_begin to 0.61, so mode 3's
                    // divider lines up with the header's divider after the ninth column.
                    drawTxt(e, i, 0.48f, "", 3, 0);
                    // Draws the top border of each supplier block with the thicker 0.6 pen.
                    e.Graphics.DrawLine(pen, 0, i * 34, this.Width, i * 34);
                    i++;
                    x_begin = 0;
                    drawTxt(e, i, 0.13f, "商品名称", 0, -1);
                    drawTxt(e, i, 0.06f, "件数", 0, 0);
                    drawTxt(e, i, 0.06f, "重量", 0, 0);
                    drawTxt(e, i, 0.06f, "均价", 0, 0);
                    drawTxt(e, i, 0.06f, "包装", 0, 0);
                    drawTxt(e, i, 0.06f, "过磅", 0, 0);
                    drawTxt(e, i, 0.06f, "合计", 0, 0);
                    drawTxt(e, i, 0.06f, "服务", 0, 0);
                    drawTxt(e, i, 0.06f, "实存", 2, 0);
                    drawTxt(e, i, 0.06f, "前存", 0, 0);
                    drawTxt(e, i, 0.06f, "进货", 0, 0);
                    drawTxt(e, i, 0.06f, "销售", 0, 0);
                    drawTxt(e, i, 0.06f, "报损", 0, 0);
                    drawTxt(e, i, 0.06f, "库存", 0, 0);
                    drawTxt(e, i, 0.06f, "货差", 1, 0);
                    i++;
                    foreach (DataRow _rowone in _tableone.Rows)
                    {
                        // Each data row fills the same 15 columns as the header, 0.13 + 14*0.06 =
                        // 0.97 of the width.
                        x_begin = 0;
                        drawTxt(e, i, 0.13f, _rowone["goodsname"].ToString(), 0, -1);
                        drawTxt(e, i, 0.06f, _rowone["salenumber"].ToString(), 0, 0);
                        drawTxt(e, i, 0.06f, _rowone["saleweight"].ToString(), 0, 0);
                        drawTxt(e, i, 0.06f, _rowone["goodsprice"].ToString(), 0, 0);
                        drawTxt(e, i, 0.06f, _rowone["packmoney"].ToString(), 0, 0);
                        drawTxt(e, i, 0.06f, _rowone["weightmoney"].ToString(), 0, 0);
                        drawTxt(e, i, 0.06f, _rowone["totalmoney"].ToString(), 0, 0);
                        drawTxt(e, i, 0.06f, _rowone["consignmoney"].ToString(), 0, 0);
                        drawTxt(e, i, 0.06f, _rowone["suppliermoney"].ToString(), 2, 0);
                        drawTxt(e, i, 0.06f, _rowone["preStocknumber"].ToString(), 0, 0);
                        drawTxt(e, i, 0.06f, _rowone["stocknumber"].ToString(), 0, 0);
                        drawTxt(e, i, 0.06f, _rowone["salenumber"].ToString(), 0, 0);
                        drawTxt(e, i, 0.06f, _rowone["lossnumber"].ToString(), 0, 0);
                        drawTxt(e, i, 0.06f, _rowone["stocknumber"].ToString(), 0, 0);
                        // Rows whose goods name contains the 合计 text get a solid closing line
                        // (mode 1); other rows get a dashed one (mode 4).
                        if (_rowone["goodsname"].ToString().IndexOf("合计") > -1)
                        {
                            drawTxt(e, i, 0.06f, _rowone["numberdiff"].ToString(), 1, 0);
                        }
                        else
                        {
                            drawTxt(e, i, 0.06f, _rowone["numberdiff"].ToString(), 4, 0);
                        }
                        i++;
                    }
                }
            }
        }


        private void do_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.Y > 0)
            {

                // Example: Y = 80 with itemheight 34 gives row 2.
                _index = e.Location.Y / itemheight;

                // A hand cursor shows over the right band, beyond 85% of Width - 10.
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
                _index = -1;
            this.Invalidate();
        }

        private void do_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Location.Y > 0)
            {

                _index = e.Location.Y / itemheight;

            }
            else
                _index = -1;

            int x = e.Location.X;
            int getype = 0;
            // With Width 710 the bands are 595 to 630 for getype 1 and 630 to 693 for getype 2;
            // any other X leaves it at 0.
            if (x > (this.Width - 10) * 0.85 && x < (this.Width - 10) * 0.90)
            {
                getype = 1;
            }
            if (x > (this.Width - 10) * 0.90 && x < (this.Width - 10) * 0.99)
            {
                getype = 2;
            }

            this.Invalidate();
        }


        private void do_Resize(object sender, EventArgs e)
        {

            // Cell positions are fractions of Width, so a new size needs a full repaint.
            this.Invalidate();
        }

        /// <summary>
        /// Signature for OnItemSelect subscribers: an id, a type string and an integer type.
        /// </summary>
        public delegate void selectInvoke(string id,string ntype,int etype);

        public event selectInvoke OnItemSelect;
    }
}

/*
 * Draws a DataTable as a grid of 34-pixel rows, one line of seven cells per record, and tracks the
 * mouse over those rows. setData stores the table, sizes the control to hold every row and
 * invalidates. The Paint handler then walks the rows, and drawTxt places each cell in a slot sized
 * as a fraction of Width, advancing the shared x_begin fraction from cell to cell. Mouse moves and
 * clicks turn the pointer's y into a row index and its x into zones near the right edge.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Data;//导入数据集
using System.Threading;//线程
using System.Diagnostics; // 
using System.Windows.Forms.VisualStyles;

namespace ValnoVia
{
    public class PaidSheet : System.Windows.Forms.UserControl
    {


        // 系统默认值 ***************************************************
        // ******* 用户定义事件 ********
        public delegate void selectInvoke(string id, string ntype, int etype);
        public event selectInvoke OnItemSelect;
        // ******* 用户定义函数  ***********************************
        DataTable _datatable = null;
        /// <summary>
        /// Left edge of the next cell as a fraction of Width; set to 0 at the start of each row and
        /// advanced by every drawTxt call.
        /// </summary>
        float x_begin = 0f;
        /// <summary>
        /// Row under the pointer, taken as y / itemheight, or -1 when y is 0 or less.
        /// </summary>
        int _index = 0;//绘制区域位置
        /// <summary>
        /// Row pitch in pixels, shared by text placement, separators, control height and hit
        /// testing, so changing it moves all four together.
        /// </summary>
        int itemheight = 34;
        public void setData(DataTable _data)
        {
            _datatable = _data;
            if (_data != null)
            {
                // Fits every row plus 5 pixels, e.g. 3 rows give 3 * 34 + 5 = 107; a null table
                // keeps the current height.
                this.Height = _data.Rows.Count * itemheight + 5;

            }
            this.Invalidate();
        }

        /// <summary>
        /// Uses the same slot rules as the header: zside 0 centres the text, -1 left-aligns it, 1
        /// right-aligns it, with the text top 7 pixels into row _index.
        /// </summary>
        void drawTxt(PaintEventArgs e, int _index, float widthp, string txt, int isline, int zside)
        {
            //自定义颜色
            Color mycolor = Color.FromArgb(237, 239, 242);
            Color passwordcolor = Color.FromArgb(57, 67, 83);
            Pen mypen = new Pen(mycolor, 0.3f);
            Font drawFont = new System.Drawing.Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224))); //实例化Font类
            SizeF size = e.Graphics.MeasureString(txt, drawFont);
            SizeF size1 = e.Graphics.MeasureString(txt, drawFont);

            float a = size.Width;
            float aheight = size1.Height;
            int bwidth = this.Width;
            if (zside == 0)
            {
                int SelfWdith = (int)(bwidth * widthp);
                int SelfBetween = SelfWdith - (int)a;

                // With Width 717, widthp 0.1 and text 20 wide, the slot is 71 and the gap 51, so x
                // = 25 + x_begin * 717.
                e.Graphics.DrawString(txt, drawFont, new System.Drawing.SolidBrush(passwordcolor), new PointF(SelfBetween / 2 + x_begin * bwidth, 7 + _index * itemheight));//绘制

            }

            if (zside == -1)
            {
                e.Graphics.DrawString(txt, drawFont, new System.Drawing.SolidBrush(passwordcolor), new PointF(0 + x_begin * bwidth, 7 + _index * itemheight)); //绘制
            }

            if (zside == 1)
            {
                e.Graphics.DrawString(txt, drawFont, new System.Drawing.SolidBrush(passwordcolor), new PointF((x_begin + widthp) * bwidth - a, 7 + _index * itemheight)); //绘制
            }

            x_begin = x_begin + widthp;
            // Passing 1 draws the row's bottom separator and its left and right borders; the Paint
            // handler passes it only for the last cell, so each row gets them once.
            if (isline == 1)
            {
                e.Graphics.DrawLine(mypen, new Point(0, (_index + 1) * itemheight), new Point(Width, (_index + 1) * itemheight));//分割线
                e.Graphics.DrawLine(mypen, new Point(1, _index * itemheight), new Point(1, (_index + 1) * itemheight));//分割线
                e.Graphics.DrawLine(mypen, new Point(Width - 1, _index * itemheight), new Point(Width - 1, (_index + 1) * itemheight));//分割线
            }
        }

        void drawTxt_Color(PaintEventArgs e, int _index, float widthp, string txt, System.Drawing.Color xcolor)
        {
            //自定义颜色
            Color mycolor = Color.FromArgb(237, 239, 242);
            Color passwordcolor = xcolor;
            Pen mypen = new Pen(mycolor, 0.3f);
            Font drawFont = new System.Drawing.Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224))); //实例化Font类

            SizeF size = e.Graphics.MeasureString(txt, drawFont);//计算文本长度
            SizeF size1 = e.Graphics.MeasureString(txt, drawFont);


            float a = size.Width;
            float aheight = size1.Height;
            int bwidth = Width;

            int SelfWdith = (int)(bwidth * widthp);//自定义部分的大小
            int SelfBetween = SelfWdith - (int)a;//间隙


            // Centres the text vertically in its row: with a text height of 17, y = 34 * _index +
            // 8.5.
            e.Graphics.DrawString(txt, drawFont, new System.Drawing.SolidBrush(passwordcolor), new PointF(SelfBetween / 2 + x_begin * bwidth, itemheight * (_index) + (itemheight - aheight) / 2)); //绘制
            x_begin = x_begin + widthp;
            e.Graphics.DrawLine(mypen, new Point(0, (_index + 1) * itemheight), new Point(Width, (_index + 1) * itemheight));//分割线
        }
        private void do_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            BackColor = System.Drawing.Color.White;
            // 参数初始化
            Color mycolor = Color.FromArgb(243, 249, 255);
            System.Drawing.Brush myb_title = new SolidBrush(mycolor);
            // With no table, nothing is drawn beyond the background.
            if (_datatable == null)
            {
                x_begin = 0f;
            }
            else
            {

                DataTable dtx = _datatable;
                int index = 0;
                foreach (DataRow dr in dtx.Rows)
                {
                    // Reset for each row because drawTxt moves x_begin along cell by cell.
                    x_begin = 0f;
                    // The fractions sum to 1.0 and line up with PaidHead's captions; the first
                    // cell shows index + 1 as a 1-based sequence number.
                    drawTxt(e, index, 0.1f, (index + 1).ToString(), 0, 0); //序号
                    // Cells are read by column name, so the table must hold customername, cash,
                    // zfb, wx, receiptmoney and createtimestr; the DataRow indexer throws
                    // ArgumentException for a missing one.
                    drawTxt(e, index, 0.2f, Convert.ToString(dr["customername"]), 0, -1);//left
                    drawTxt(e, index, 0.13f, Convert.ToString(dr["cash"]), 0, 1);//right
                    drawTxt(e, index, 0.13f, Convert.ToString(dr["zfb"]), 0, 1);//right
                    drawTxt(e, index, 0.13f, Convert.ToString(dr["wx"]), 0, 1);//right
                    drawTxt(e, index, 0.13f, Convert.ToString(dr["receiptmoney"]), 0, 1);//right
                    drawTxt(e, index, 0.18f, Convert.ToString(dr["createtimestr"]), 1, 0);
                    index = index + 1;
                }

            }
        }

        private void do_Resize(object sender, System.EventArgs e)
        {
            this.Invalidate();
        }

        private void do_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.Y > 0)
            {
                // Integer division maps y to a row: with a pitch of 34, y 70 gives row 2.
                _index = e.Location.Y / itemheight;
                // The hand cursor covers x beyond (Width - 10) * 0.85, e.g. past 600.95 when Width
                // is 717.
                if (e.Location.X > (Width - 10) * 0.85)
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    Cursor = Cursors.Default;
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

            //点击位置的x坐标
            int mouserx = e.Location.X;
            int clickzone = 0;

            // The comparisons are strict, so a boundary x lands in neither zone. With Width 717,
            // zone 1 is x in (600.95, 636.3) and zone 2 is x in (636.3, 699.93); elsewhere
            // clickzone stays 0.
            if (mouserx > (Width - 10) * 0.85 && mouserx < (Width - 10) * 0.90)//相等只有一种情况
            {
                clickzone = 1;//表示点击了销售按钮
            }

            if (mouserx > (Width - 10) * 0.90 && mouserx < (Width - 10) * 0.99)//相等只有一种情况
            {
                clickzone = 2;
            }

            if (OnItemSelect != null)
            {
                // A click below the last row, or before any table is set, is ignored only when a
                // listener is attached.
                if (_datatable == null || _index >= _datatable.Rows.Count)
                {
                    return;
                }
            }

            this.Invalidate();

        }
        // 系统默认值 ***************************************************
        // ******* 用户定义变量 *********************************
        // ******* 自定义属性 ***********************************



        // ********** 构造函数 *************************************
        public PaidSheet()
        {
            InitializeComponent();
        }

        // ********** 释放事件 *************************************
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SaleReportList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "SaleReportList";
            this.Size = new System.Drawing.Size(717, 150);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.do_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.do_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.do_MouseMove);
            this.Resize += new System.EventHandler(this.do_Resize);
            this.ResumeLayout(false);

        }
        #endregion



    }
}

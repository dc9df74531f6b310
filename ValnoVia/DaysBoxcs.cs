/*
 * Paints a summary strip. At the left is a coloured title, with a dashed line along the bottom
 * edge. After it come label/value pairs, each in a slot 0.17 × Width wide, numbered from 1 because
 * slot 0 holds the title. Labels sit just above the vertical middle and values just below it. With
 * no table, five placeholder pairs are shown. Title, titleColor and setData each trigger a
 * repaint.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValnoVia
{
    public class DaysBoxcs : UserControl
    {
        /// <summary>
        /// Colours both the title text and the dashed bottom line.
        /// </summary>
        private Color _titleColor = System.Drawing.Color.FromArgb(58, 58, 58);
        private string title = "总统计";
        DataTable _datatable = null;
        float x_begin = 0;
        int _index = 0;
        private IContainer components = null;
        public DaysBoxcs()
        {
            InitializeComponent();
        }
        [CategoryAttribute("自定义属性"),
DescriptionAttribute("边框颜色"),
DefaultValueAttribute("请在此输入"),
BrowsableAttribute(true)]
        public Color titleColor
        {
            get
            {
                return this._titleColor;
            }
            set
            {
                this._titleColor = value;
                Refresh();
            }
        }

        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Only stores the table and repaints; unlike the list controls, it leaves the height
        /// unchanged.
        /// </summary>
        public void setData(DataTable _data)
        {
            _datatable = _data;
            if (_data == null)
            {
                Invalidate();
            }
            else
                Invalidate();
        }

        /// <summary>
        /// The x position comes from _index × 0.17 × Width, not from x_begin; widthp only advances
        /// x_begin. _style 0 draws a label whose bottom touches the vertical centre; any other
        /// value draws the value 3 pixels below the centre. With Height 76 and text 17 pixels tall,
        /// the label is at y 21 and the value at y 41. Slots 1–5 start at 17%–85% of the width, so
        /// a sixth row would start past the right edge.
        /// </summary>
        private void drawTxt(PaintEventArgs e, int _index, float widthp, string txt, int _style)
        {
            Color drawColor = System.Drawing.Color.FromArgb(130, 143, 172);
            Color lineColor = Color.FromArgb(48, 49, 51);
            Pen drawLine = new Pen(drawColor, 0.3f);


            Font myfont = new Font("微软雅黑", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(224)));
            Font myfontb = new Font("微软雅黑", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(224)));
            float m = e.Graphics.MeasureString(txt, myfont).Width;
            float mh = e.Graphics.MeasureString(txt, myfont).Height;
            int aw = this.Width;
            int bb = (int)(aw * widthp);
            int movep = bb - (int)m;
            x_begin += widthp;
            if (_style == 0)
            {
                e.Graphics.DrawString(txt, myfont, new SolidBrush(drawColor),
                    new PointF((float)(_index * 0.17 * aw), this.Height / 2 - mh));
            }
            else
            {
                e.Graphics.DrawString(txt, myfontb, new SolidBrush(lineColor),
                    new PointF((float)(_index * 0.17 * aw), this.Height / 2 + 3));
            }

        }
        /// <summary>
        /// Centres the text in a column widthp × Width wide and vertically in the control. It then
        /// draws the dashed line across the last pixel row.
        /// </summary>
        private void drawTxt_Color(PaintEventArgs e, int _index, float widthp, string txt, Color xcolor)
        {
            Color drawColor = System.Drawing.Color.FromArgb(237, 239, 242);
            Color lineColor = xcolor;
            Pen drawLine = new Pen(xcolor, 0.3f);
            drawLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            Font myfont = new Font("微软雅黑", 11.5f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float m = e.Graphics.MeasureString(txt, myfont).Width;
            float h = e.Graphics.MeasureString(txt, myfont).Height;
            int aa = this.Width;
            int bb = (int)(aa * widthp);
            int movep = bb - (int)m;
            e.Graphics.DrawString(txt, myfont, new SolidBrush(lineColor), new PointF(movep / 2 + x_begin * aa, (this.Height - h) / 2));
            x_begin += widthp;
            e.Graphics.DrawLine(drawLine, 0, this.Height - 1, this.Width, this.Height - 1);
        }





        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;
            x_begin = 0;
            // The title takes the first 0.17 of the width, which is exactly the slot that index 0
            // would use.
            drawTxt_Color(e, 0, 0.17f, title, _titleColor);
            if (_datatable == null)
            {
                x_begin = 0;
                for (int i = 1; i < 6; i++)
                {
                    drawTxt(e, i, 0.2f, "测试标题", 0);
                    drawTxt(e, i, 0.12f, "100", 1);
                }
            }
            else
            {
                // Starts at 1 because slot 0 is taken by the title.
                int i = 1;
                foreach (DataRow dr in _datatable.Rows)
                {
                    x_begin = 0;
                    drawTxt(e, i, 0.2f, dr["name"].ToString(), 0);
                    drawTxt(e, i, 0.12f, dr["money"].ToString(), 1);
                    i++;
                }

            }
        }





        //不能直接调用，用invalidate
        private void do_Resize(object sender, EventArgs e)
        {
            Invalidate();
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
        /// The design-time size is 521 × 76.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DaysBoxcs";
            this.Size = new System.Drawing.Size(521, 76);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.do_Paint);
            this.Resize += new System.EventHandler(this.do_Resize);
            this.ResumeLayout(false);
        }
    }
}

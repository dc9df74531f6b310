/*
 * Paints the ten column headings of the supplier table as a fixed strip, using the same width
 * fractions as the rows in SupplierList so each heading is centred over its column. do_Paint
 * resets the shared x_begin fraction and then calls drawtitle once per heading, in column order.
 * Each call centres its text and moves x_begin forward by its fraction. A resize repaints because
 * the positions depend on the current width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public class SupplierTitle : UserControl
    {
        private float x_begin = 0;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public SupplierTitle()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Centres txt horizontally in a column that is widthp of the usable width and starts at
        /// the x_begin fraction; the text sits a fixed 7 pixels from the top.
        /// </summary>
        private void drawtitle(PaintEventArgs e,float widthp, string txt, int isline)
        {
            Color backcolor = Color.FromArgb(195, 196, 198);
             Color textcolor = Color.FromArgb(57,67,83);
        
            Pen graypen = new Pen(backcolor, 0.3f);
            Font tfont = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, (byte)(224));
            float w = e.Graphics.MeasureString(txt, tfont).Width;
           
            // The same 10-pixel reduction as in SupplierList keeps the headings aligned with the
            // row cells.
            int widthnew = this.Width - 10;//减去滚动条
            int twidth = (int)(widthnew * widthp);
            int tright = twidth - (int)w;
        
            e.Graphics.DrawString(txt, tfont, new SolidBrush(textcolor), new PointF((tright / 2 + x_begin * widthnew), 7));
            
            // The next heading starts where this column ends.
            x_begin += widthp;
        }

        private void do_Paint(object sender, PaintEventArgs e)
        {
            Color backcolor = Color.FromArgb(195, 196, 198);
            Color textcolor = Color.FromArgb(57, 67, 83);
        
            Pen graypen = new Pen(backcolor, 0.3f);
             Font tfont = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, (byte)(224));

             int Height = this.Height;

             int Width = this.Width;

             // Reset before the first heading, or every repaint would shift the headings further
             // right.
             x_begin = 0;
             // Order and fractions must match the drawTxt calls in SupplierList, which add up to
             // 0.98 of the usable width.
             drawtitle(e, 0.05f, "序号", 1);
             drawtitle(e,0.09f, "供应商编号", 1);
             drawtitle(e,0.16f, "供应商名称", 1);
             drawtitle(e, 0.1f, "公司简称", 1);
             drawtitle(e, 0.07f, "联系人", 1);
             drawtitle(e,0.12f, "联系方式", 1);
             drawtitle(e, 0.12f, "创建时间", 1);
             drawtitle(e, 0.11f, "付费周期", 1);
             
             drawtitle(e, 0.08f, "状态", 1);
             drawtitle(e, 0.08f, "操作", 1);
           
        }

        private void GoodsTitle_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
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
            // SupplerTitle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SupplerTitle";
            this.Size = new System.Drawing.Size(731, 37);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.do_Paint);
            this.Resize += new System.EventHandler(this.GoodsTitle_Resize);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

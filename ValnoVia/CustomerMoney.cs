/*
 * Draws a rounded panel listing customers and amounts: a centred title, a shaded column-header
 * band and one 34-pixel row per DataTable row. setData stores the table and sizes the control. The
 * Paint handler fills the shape built by CreateRound, draws the title, then lays out three
 * columns: drawContent draws the header cells and drawContent_Detail draws the data cells, both
 * placing text by the shared fraction x_begin. Setting the corner radius or either colour repaints
 * at once through Refresh.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class CustomerMoney : UserControl
    {
        /// <summary>
        /// Passed to CreateRound, where it is the width and height of each corner arc's box, so the
        /// visible corner radius is half this value.
        /// </summary>
        int mMatrixRound = 8;//圆角的半径 
        private Color _borderColor = Color.FromArgb(253, 198, 62);
        private Color _titleColor = Color.FromArgb(58, 58, 58);
        private string title = "客户金额";
        DataTable _datatable=null;
        /// <summary>
        /// Left edge of the next column as a fraction of Width; reset to 0 before the header and
        /// before each row.
        /// </summary>
        float x_begin = 0f;
        /// <summary>
        /// Top of the header band. Row n of text sits at 42 + 34 * n, so the header is row 0 and
        /// data starts at row 1.
        /// </summary>
        int title_height = 42;

        public CustomerMoney()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }
        public int MatrixRound
        {
            get
            {
                return mMatrixRound;
            }
            set
            {
                mMatrixRound = value;
                this.Refresh();
            }
        }

        [Category("自定义属性")]
        [Description("边框颜色")]
        [DefaultValue("请在此输入")]
        [Browsable(true)]
        public Color borderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                this.Refresh();
            }
        }
        [Category("自定义属性")]
        [Description("边框颜色")]
        [DefaultValue("请在此输入")]
        [Browsable(true)]
        public Color titleColor
        {
            get { return _titleColor; }
            set
            {
                _titleColor = value;
                this.Refresh();
            }
        }
        /// <summary>
        /// Builds the outline clockwise from the top edge; each straight side is followed by a
        /// quarter arc in a radius-by-radius box. The left and top edges sit one pixel outside
        /// rect. The path is not closed explicitly, and FillPath closes it when filling.
        /// </summary>
        private GraphicsPath CreateRound(Rectangle rect, int radius)
        {
            GraphicsPath gp = new GraphicsPath();

            gp.AddLine(rect.Left + radius - 1, rect.Top - 1, rect.Right - radius, rect.Top - 1);//添加上边框的线

            gp.AddArc(rect.Right - radius, rect.Top - 1, radius, radius, 270, 90);//添加右上角圆角

            gp.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom - radius); //添加右边框的线 

            gp.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);;//添加右下角圆角 

            gp.AddLine(rect.Right - radius, rect.Bottom, rect.Left + radius, rect.Bottom); //添加下边框的线 

            gp.AddArc(rect.Left - 1, rect.Bottom - radius, radius, radius, 90, 90); //添加左下角圆角 

            gp.AddLine(rect.Left - 1, rect.Top + radius, rect.Left - 1, rect.Bottom - radius);  //添加左边框的线 

            gp.AddArc(rect.Left - 1, rect.Top - 1, radius, radius, 180, 90);//添加左上角圆角 

            return gp;
        }
        public string Title
        {
            set
            {
                title = value;
                Invalidate();
            }
            get
            {
                return title;
            }
        }
        public void setData(DataTable _data)
        {
            _datatable = _data;
            if (_data != null)
            {
                // 42 for the title, 34 for the header band, 34 per row and 9 to spare: three rows
                // give 3 * 34 + 85 = 187.
                this.Height = _data.Rows.Count * 34 + 85;
            }
            Invalidate();
        }

        private void CustomerMoney_Paint(object sender, PaintEventArgs e)
        {
            // The rounded shape is inset by the control's Margin, so the area outside it stays
            // unpainted.
            int mWidth = Width - Margin.Left - Margin.Right;    //mWidth为外层Panel的宽度。减去了左右外边距
            int mHeight = Height - Margin.Top - Margin.Bottom;  //mHeight为外层Panel的高度。减去了上下外边距
            Rectangle rect = new Rectangle(Margin.Left, Margin.Top, mWidth, mHeight);

            GraphicsPath path1 = CreateRound(rect, mMatrixRound);

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            e.Graphics.FillPath(new SolidBrush(borderColor), path1);//填充带圆角的矩形 
            //绘制标题
            Font f1 = new Font("微软雅黑", 15.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float txtwidth = e.Graphics.MeasureString(title, f1).Width;
            // Centred across the full width, 10 pixels from the top.
            e.Graphics.DrawString(title, f1, new SolidBrush(_titleColor), new PointF((this.Width - txtwidth) / 2f, 10));

            Color currentcolor = Color.FromArgb(237, 243, 255);
            Brush headbrush = new SolidBrush(currentcolor);
            e.Graphics.FillRectangle(headbrush, new RectangleF(new PointF(0f, 42), new SizeF(Width, 34)));
            x_begin = 0f;
            //绘制标题
            drawContent(e, 0, 0.3f, "序号");
            drawContent(e, 0, 0.4f, "客户");
            drawContent(e, 0, 0.3f, "金额");
            
            // With no table, only the title and header are drawn.
            if (_datatable == null) return;
            int i = 1;
            foreach (DataRow r in _datatable.Rows)
            {
                x_begin = 0f;
                drawContent_Detail(e, i, 0.3f, r["id"].ToString());
                drawContent_Detail(e, i, 0.4f, r["name"].ToString());
                drawContent_Detail(e, i, 0.3f, r["money"].ToString());
                i++;
            }
        }
        /// <summary>
        /// Draws one data cell centred in its column, in regular black text. drawContent below does
        /// the same in bold with its own colour for the header. Both advance x_begin by widthp.
        /// </summary>
        private void drawContent_Detail(PaintEventArgs e, int _index, float widthp, string txt)
        {
            Color txtcolor = Color.Black;
            Font f1 = new Font("微软雅黑", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(224)));
            float txtwidth = e.Graphics.MeasureString(txt, f1).Width;
            float txtHeight = e.Graphics.MeasureString(txt, f1).Height;
            int allwidth = this.Width;
            int alltdwidth = (int)(allwidth * widthp);

            int differWidth = alltdwidth - (int)txtwidth;
            // Example: at Width 291, a 0.4 column is 116 pixels wide, so a 60-pixel name starts 28
            // pixels into it.
            e.Graphics.DrawString(txt, f1, new SolidBrush(txtcolor), new PointF(differWidth / 2 + x_begin * allwidth, 34 * _index + title_height + (34f - txtHeight) / 2f));
            x_begin += widthp;
        }
        private void drawContent(PaintEventArgs e, int _index, float widthp, string txt)
        {
            Color txtcolor = Color.FromArgb(130, 143, 172);
            Font f1 = new Font("微软雅黑", 9.0f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float txtwidth = e.Graphics.MeasureString(txt, f1).Width;
            float txtHeight = e.Graphics.MeasureString(txt, f1).Height;
            int allwidth = this.Width;  
            int alltdwidth = (int)(allwidth * widthp);

            int differWidth = alltdwidth - (int)txtwidth;
            e.Graphics.DrawString(txt, f1, new SolidBrush(txtcolor), new PointF(differWidth / 2 + x_begin * allwidth, 34 * _index + title_height + (34f - txtHeight) / 2f));
            x_begin += widthp;
        }

        private void CustomerMoney_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }


    }
}

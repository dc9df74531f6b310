/*
 * Paints a header line of five columns, each 20% wide, with their labels centred at y 7. The third
 * and fourth labels come from Title1 and Title2; their setters fall back to defaults on null and
 * repaint. drawtitle advances the shared x_begin by each column's fraction, and do_Paint resets it
 * to 0 before the first call. Resize also repaints, so the centring follows the current width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class BaoTitle : UserControl
    {
        public BaoTitle()
        {
            InitializeComponent();
        }
        #region 绘制文字
        float x_begin = 0.0f;
        /// <summary>
        /// Centres txt in a column widthp of (Width - 10), at the fixed y of 7. For example, Width
        /// 410 leaves 400, so widthp 0.2 gives an 80-pixel column; text 40 wide gives offset 40 and
        /// x = 20 + x_begin*400. The same fraction maps to different pixels than in BaoList, whose
        /// columns use the full Width.
        /// </summary>
        private void drawtitle(PaintEventArgs e, float widthp, string txt,int isline)
        {
            Color fontline = Color.FromArgb(195, 196, 198);
            Color fonttxt = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(fontline, 0.3f);

            Font font = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float with = e.Graphics.MeasureString(txt, font).Width;

            int totalWidth = this.Width -10;
            int widthlen = (int)(totalWidth * widthp);
            int x_offset = widthlen - (int)with;
            e.Graphics.DrawString(txt, font, new SolidBrush(fonttxt), new PointF(x_offset / 2 + x_begin * totalWidth, 7));
            x_begin = x_begin + widthp;

        }
    
        #endregion 

        //绘图
        private void do_Paint(object sender, PaintEventArgs e)
        {
            Color fontline = Color.FromArgb(195, 196, 198);
            Color fonttxt = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(fontline, 0.3f);

            Font font = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            

            int Height = this.Height;
            int totalWidth = this.Width;
            // This must run before the five calls. Each drawtitle adds 0.2, so without the reset
            // the headers would drift further right on every repaint.
            x_begin = 0.0f;
            drawtitle(e, 0.2f, "序号", 1);
            drawtitle(e, 0.2f, "单号",1);
            drawtitle(e, 0.2f, _title1, 1);
            drawtitle(e, 0.2f,_title2,1);
            drawtitle(e, 0.2f,"操作",1);
        }

        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private string _title1 = "件数";
        /// <summary>
        /// 第三列的标题。
        /// </summary>
        [Category("自定义属性")]
        [Description("模式")]
        [DefaultValue("请在此输入")]
        [Browsable(true)]
        public string Title1
        {
            get { return _title1; }

            // Setting null restores the default "件数" instead of throwing. An empty string is
            // stored as it is.
            set
            {
                if (value == null)
                {
                    _title1 = "件数";
                }
                else
                {
                    _title1 = value;
                }
                Invalidate();
            }
        }
 

        private string _title2 = "时间";
        /// <summary>
        /// 第四列的标题。
        /// </summary>
        [Category("自定义属性")]
        [Description("模式")]
        [DefaultValue("请在此输入")]
        [Browsable(true)]
        public string Title2
        {
            get { return _title2; }

            // Works like Title1: null falls back to "时间", and every set triggers a repaint.
            set
            {
                if (value == null)
                {
                    _title2 = "时间";
                }
                else
                {
                    _title2 = value;
                }
                Invalidate();
            }
        }
              
       
        
    }
}

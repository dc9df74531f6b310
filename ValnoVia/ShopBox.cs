/*
 * A variable-length menu of shop names drawn by hand, with a rounded outline, a hover highlight
 * and click reporting, driven by two parallel lists. AddShop appends a name and its id at the same
 * position in each list and repaints. The paint handler grows the control to fit and draws each
 * name in a 30-pixel row starting at y = 10. MouseMove turns the pointer's Y into a row index
 * stored in _index, and MouseClick raises OnItemSelect with that index, which is the shop's
 * position in insertion order.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public class ShopBox : UserControl
    {
        /// <summary>
        /// Parallel to _shopidlist: entry i of each list belongs to the same shop, which holds as
        /// long as both lists change together, as they do in AddShop and ClearShop.
        /// </summary>
        List<string> _shopnamelist = new List<string>();
        List<int> _shopidlist = new List<int>();

        private System.ComponentModel.IContainer components = null;

        public ShopBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 添加店铺
        /// </summary>
        /// <param name="name">店铺名称</param>
        /// <param name="id">店铺id</param>
        public void AddShop(string name, int id)
        {
            _shopnamelist.Add(name);
            _shopidlist.Add(id);
            this.Invalidate();
        }

        /// <summary>
        /// 清空店铺
        /// </summary>
        public void ClearShop()
        {
            _shopidlist.Clear();
            _shopnamelist.Clear();
        }

        /// <summary>
        /// Hovered row index, or -1; Paint highlights this row and MouseClick reports it.
        /// </summary>
        int _index = -1;

        void LogoutBox_Paint(object sender, PaintEventArgs e)
        {
            // Height becomes 26 plus 30 per shop, so 4 shops give 146; with zero or one shop the
            // current height is kept, which is 116 by default.
            if (_shopidlist.Count > 1)
            {
                this.Height = 26 + _shopidlist.Count * 30;
            }
            int _borderradius = 10;
            //窗口坐标 宽度 高度
            int _dwidth = this.Width - this.Margin.Left - this.Margin.Right;
            int _dheight = this.Height - this.Margin.Top - this.Margin.Bottom;
            Rectangle _rect = new Rectangle(this.Margin.Left, this.Margin.Top, _dwidth, _dheight);
            //窗体部分 创建圆角
            System.Drawing.Drawing2D.GraphicsPath _region = CreateRound(_rect, _borderradius);
            this.Region = new Region(_region);
            Color _hover_color = System.Drawing.Color.FromArgb(236, 245, 255);
            Color _hover_fcolor = System.Drawing.Color.FromArgb(102, 177, 255);
            Color _font_color = System.Drawing.Color.FromArgb(57, 67, 83);
            if (_index > -1)
            {
                e.Graphics.FillRectangle(new SolidBrush(_hover_color), new Rectangle(0, 10 + 30 * _index, this.Width, 30));
            }
            for (int i = 0; i < _shopnamelist.Count; i++)
            {
                if (_index == i)
                {
                    // Names longer than 8 characters are cut to their first 8 followed by "...",
                    // so a 10-character name shows 8 characters; shorter names are drawn whole.
                    if(_shopnamelist[i].Length>8)
                    {
                        drawTxt(e, i, _shopnamelist[i].Substring(0, 8) + "...", _hover_fcolor);
                    }
                    else
                    {
                        drawTxt(e, i, _shopnamelist[i], _hover_fcolor);
                    }
                    
                }
                else
                {
                    if (_shopnamelist[i].Length > 8)
                    {
                        drawTxt(e, i, _shopnamelist[i].Substring(0, 8) + "...", _font_color);
                    }
                    else
                    {
                        drawTxt(e, i, _shopnamelist[i], _font_color);
                    }
                }
            }
        }

        void drawTxt(PaintEventArgs e, int _index, string txt, System.Drawing.Color _tcolor)
        {
            // Uses the same row placement as the highlight, 10 + 30 * _index, but starts at x = 7
            // because rows have no icon.
            Font f1 = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(224)));
            float height = e.Graphics.MeasureString(txt, f1).Height;
            e.Graphics.DrawString(txt, f1, new SolidBrush(_tcolor), new System.Drawing.PointF(7, 10 + 30 * _index + (30 - height) / 2));
        }

        System.Drawing.Drawing2D.GraphicsPath CreateRound(Rectangle rect, int radius)
        {
            // Builds the same clockwise outline as the other menu; each arc's bounding square has
            // side radius, so corners curve by half that value.
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            // 左上角
            path.AddLine(rect.Left + radius - 1, rect.Top - 1, rect.Right - radius, rect.Top - 1);
            // 右上角
            path.AddArc(rect.Right - radius - 1, rect.Top - 1, radius, radius, 270, 90);
            // 右竖线
            path.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom - radius);
            // 右下角
            path.AddArc(rect.Right - radius - 1, rect.Bottom - radius, radius, radius, 0, 90);
            // 下横线
            path.AddLine(rect.Right - radius, rect.Bottom, rect.Left + radius, rect.Bottom);
            // 左下角
            path.AddArc(rect.Left - 1, rect.Bottom - radius, radius, radius, 90, 90);
            // 左竖线
            path.AddLine(rect.Left - 1, rect.Top + radius, rect.Left - 1, rect.Bottom - radius);
            // 左上角
            path.AddArc(rect.Left - 1, rect.Top - 1, radius, radius, 180, 90);
            return path;
        }

        void LogoutBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Y in (10, 40] maps to row 0 even when the list is empty. Beyond that, Y up to 10 +
            // 30 * count maps to (Y - 10) / 30: with three shops, Y = 70 gives 60 / 30 = 2,
            // matching the third row's highlight, which starts at y = 70.
            if (e.Location.Y > 10 && e.Location.Y <= 40)
            {
                _index = 0;
            }
            else if (e.Location.Y > 40 && e.Location.Y <= 10 + _shopidlist.Count * 30)
            {
                _index = (e.Location.Y - 10) / 30;
            }
            else
            {
                _index = -1;
            }
            if (_index > -1)
            {
                this.Cursor = Cursors.Hand;
            }
            this.Invalidate();
        }

        void LogoutBox_MouseClick(object sender, MouseEventArgs e)
        {
            // The index raised is a position in the shop lists, so a handler that needs the id
            // must map it through the order in which AddShop was called.
            if (_index > -1)
            {
                if (OnItemSelect != null)
                {
                    OnItemSelect(_index);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "ShopBox";
            this.Size = new System.Drawing.Size(150, 116);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.LogoutBox_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LogoutBox_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.LogoutBox_MouseMove);
            this.ResumeLayout(false);
        }

        public delegate void selectInvoke(int index);
        public event selectInvoke OnItemSelect;
    }
}

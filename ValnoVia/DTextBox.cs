/*
 * A text box paired with a 23-pixel button square that opens a list of strings; picking one copies
 * it into the text box and sets ValueID from the matching id. AddItem fills two parallel lists,
 * and exsign records whether the list is open. The Paint handler lays out as well as draws: it
 * sets Height to 23 per item plus 23, places the inner box and button, and with IsUp moves the
 * control upward so the list opens above the text row. Mouse movement turns pointer Y into a row
 * index, and a click uses that index to select and close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace ValnoVia
{
    public partial class DTextBox : UserControl
    {
        public DTextBox()
        {
            InitializeComponent();
        }
        #region---定义属性
        /// <summary>
        /// Raised with no arguments when Enter is pressed in the inner text box; the key is
        /// consumed first.
        /// </summary>
        public event NextInvoke OnNext;                      //声明TextBox回车委托
        public delegate void NextInvoke();
        private Color _backcolor = Color.FromArgb(241, 244, 249);

        /// <summary>
        /// Fill colour of the rounded background; also copied to the inner text box so it blends
        /// with the painted area.
        /// </summary>
        public Color HBackColor
        {
            get
            {
                return _backcolor;
            }
            set
            {
                _backcolor = value;
                this.textBox1.BackColor = value;
                this.Invalidate();
            }
        }
        private Color _bordercolor = Color.FromArgb(241, 244, 249);
        /// <summary>
        /// Colour of the pen that draws the rounded outline; the setter repaints so the change
        /// shows at once.
        /// </summary>
        public Color HBorderColor
        {
            get
            {
                return _bordercolor;
            }
            set
            {
                _bordercolor = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Height of the text row. The inner box is centred in it, at half of DHeight minus its own
        /// height, and it is the bottom of the outline when the list is closed or opens downward.
        /// </summary>
        private int _dHeight = 23;
        //TextBox控件高度
        public int DHeight
        {
            get
            {
                return _dHeight;
            }
            set
            {
                _dHeight = value;
                this.Invalidate();
            }
        }
        private bool _isUp = false;

        /// <summary>
        /// When true the list opens above the text row. The paint handler moves the control up by
        /// the list height and draws items from the top, and mouse rows are shifted by one to
        /// match.
        /// </summary>
        public bool IsUp
        {
            get
            {
                return _isUp;
            }
            set
            {
                _isUp = value;
                this.Invalidate();
            }
        }

        public delegate void TextChangedInvoke( string txt);                       //定义TextBox里字符变动后的委托
        public event TextChangedInvoke doTextChanged;

        /// <summary>
        /// Ids kept parallel to _items by AddItem; a clicked row's index reads both lists, so they
        /// must stay the same length.
        /// </summary>
        private List<int> idlist = new List<int>();
        /// <summary>
        /// Id of the last item chosen by click; stays -1 until then, and typing in the box does not
        /// change it.
        /// </summary>
        public int ValueID = -1;
        #endregion

        private  List<String>  _items  =new List<string>();     //用于装载列表的列表

        /// <summary>
        /// Appends one entry and its id, which defaults to 0; the open height is recomputed from
        /// the count on the next open or paint.
        /// </summary>
        public void AddItem(string _item, int id = 0)
        {
            _items.Add(_item);
            idlist.Add(id);
        }

        #region---绘画------
        /// <summary>
        /// Position of the control at its first paint; the upward layout offsets from it and the
        /// other layout restores it.
        /// </summary>
        private Point _oldLocation;

        /// <summary>
        /// Becomes 1 once _oldLocation has been captured, so the capture happens on the first paint
        /// only.
        /// </summary>
        private int oldsign = 0;        //位置记录，确认使用
        /// <summary>
        /// 1 while the list is open and 0 while closed; toggled by panel1_Click and cleared by a
        /// selection click.
        /// </summary>
        private int exsign = 0;            //位置记录，确认使用

        /// <summary>
        /// Writes go straight to the inner text box and raise doTextChanged through it; null throws
        /// ArgumentNullException rather than clearing the text.
        /// </summary>
        [Category("自定义属性"), Description("文本框里的文字"), DefaultValue("请在此输入")
            , Browsable(true)]
        public string HTxt
        {
            get
            {
                return this.textBox1.Text;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                this.textBox1.Text = value;
                this.Invalidate();

            }

        }

        /// <summary>
        /// Paints one of two layouts and changes Height, Location and child positions while doing
        /// so, so every paint re-applies the layout for the current state.
        /// </summary>
        private void STextBox_Paint(object sender, PaintEventArgs e)
        {
            int arc = 3;
            Color borderC = _bordercolor;
            Pen pen = new Pen(borderC);

            //绘画样式配置
            Rectangle rectSurface = this.ClientRectangle;
            GraphicsPath drawPath = new GraphicsPath();

            // On the first paint only, the current Location is kept as the anchor that later
            // paints move the control relative to.
            if (oldsign == 0)
            {
                _oldLocation = this.Location;       //记录原始位置
                oldsign = 1;
            }

            #region---绘画是否向上增长------------
            // Upward layout, taken only while the list is open and IsUp is set.
            if (_isUp && exsign == 1)
            {
                //继续绘画
                //高度增加
                this.Height = _items.Count * 23 + 23;
                // Keeps the bottom 23-pixel text row where the control started: with 3 items
                // Height is 92, so a start Y of 200 becomes 200 - 92 + 23 = 131.
                this.Location = new Point(_oldLocation.X, _oldLocation.Y - this.Height + 23);

                // The outline covers only the bottom 23-pixel text row, with 3-pixel corner arcs.
                drawPath.AddArc(0, this.Height - 23, arc * 2, arc * 2, 180, 90);
                drawPath.AddArc(rectSurface.Width - arc * 2 - 1, this.Height - 23, arc * 2, arc * 2, 270, 90);//Tip:边框突出显示高度是2
                drawPath.AddArc(rectSurface.Width - arc * 2 - 1, this.Height - arc * 2 - 1, arc * 2, arc * 2, 0, 90);
                drawPath.AddArc(0, this.Height - arc * 2 - 1, arc * 2, arc * 2, 90, 90);//Tip:边框突出显示高度是2

                drawPath.CloseFigure();

                //进行绘画
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.DrawPath(pen, drawPath);
                e.Graphics.FillPath(new SolidBrush(_backcolor), drawPath);

                //textBox1实时调整位置
                int th = this.DHeight - textBox1.Height;
                // Centres the box in the bottom row: with DHeight 23 and a box 16 high, th is 7
                // and Y is Height - 23 + 3.
                textBox1.Location = new Point(10, this.Height - 23 + th / 2);
                panel1.Location = new Point(this.Width - 23, this.Height - 23);

                Color _bgcolor = Color.FromArgb(237, 243, 255);
                Brush _bgbrush = new SolidBrush(_bgcolor);
                // Fills everything above the text row as the list area; drawTitle then places
                // items there starting at Y 0.
                e.Graphics.FillRectangle(_bgbrush, new RectangleF(new PointF(0, 0), new SizeF(this.Width, this.Height - 23)));

                if (_items.Count > 0) //画文字条目
                {
                    for (int i = 0; i < _items.Count; i++)
                    {
                        drawTitle(e, i, _items[i]);
                    }
                }
            }
            else
            {
                #region ---调整textBox1控件的位置
                // Closed or downward layout, with the text row at the top of the control.
                int th = this.DHeight - textBox1.Height;
                textBox1.Location = new Point(10, th / 2);
                if (_isUp)
                {
                    panel1.Location = new Point(this.Width - 23, this.Height - 23);
                }
                #endregion
                // Returns the control to its first-paint position, undoing any upward shift from
                // an earlier open state.
                this.Location = _oldLocation;

                drawPath.AddArc(0, 0, arc * 2, arc * 2, 180, 90);
                drawPath.AddArc(rectSurface.Width - arc * 2 - 1, 0, arc * 2, arc * 2, 270, 90);//Tip:边框突出显示高度是2
                // The bottom corners use _dHeight, so the outline stays around the text row even
                // when the control is taller.
                drawPath.AddArc(rectSurface.Width - arc * 2 - 1, _dHeight - arc * 2 - 1, arc * 2, arc * 2, 0, 90);
                drawPath.AddArc(0, _dHeight - arc * 2 - 1, arc * 2, arc * 2, 90, 90);//Tip:边框突出显示高度是2

                drawPath.CloseFigure();
                //进行绘画
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.DrawPath(pen, drawPath);
                e.Graphics.FillPath(new SolidBrush(_backcolor), drawPath);

                Color itembackc = Color.FromArgb(255, 255, 255);
                Brush itembackb = new SolidBrush(itembackc);

                // Fills a white band for the hovered row at 23 + 23 * _index.
                if (_index > -1)
                {
                    e.Graphics.FillRectangle(itembackb, new RectangleF(new PointF(0, title_height + _index * itemheight), new SizeF(this.Width, itemheight)));
                }

                // Open downward: the list area starts below the 23-pixel text row.
                if (exsign == 1)
                {
                    Color _bgcolor = Color.FromArgb(237, 243, 255);
                    Brush _bgbrush = new SolidBrush(_bgcolor);
                    e.Graphics.FillRectangle(_bgbrush, new RectangleF(new PointF(0, 23), new SizeF(this.Width, this.Height - 23)));

                    if (_items.Count > 0) //画文字条目
                    {
                        // Sets the height from the item count, as panel1_Click does. For example, 3
                        // items give 92.
                        this.Height = 23 + 23 * _items.Count;
                        for (int i = 0; i < _items.Count; i++)
                        {
                            drawTitle(e, i, _items[i]);
                        }

                    }
                }
            }
            #endregion
        }

        private GraphicsPath CreateRound(Rectangle rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddLine(rect.Left + radius, rect.Top - 3, rect.Right - radius, rect.Top - 3);
            path.AddArc(rect.Right + radius + 3, rect.Top - 1, radius, radius, 270, 90);//Tip:边框突出显示高度是2
            path.AddLine(rect.Right - 1, rect.Top + radius, rect.Right + 3, rect.Bottom - radius + 3);
            path.AddArc(rect.Right - radius, rect.Bottom - radius + 3, radius, radius, 0, 90);
            path.AddLine(rect.Right - radius + 3, rect.Bottom + 3, rect.Left + radius, rect.Bottom + 3);
            path.AddArc(rect.Left - 3, rect.Bottom - radius + 1, radius, radius, 90, 90);//Tip:边框突出显示高度是2
            path.AddLine(rect.Left - 3, rect.Top + radius + 3, rect.Left - 3, rect.Bottom - radius + 3);
            path.AddArc(rect.Left - 3, rect.Top - 3, radius, radius, 180, 90);
            return path;
        }
        #endregion

        /// <summary>
        /// Keeps the inner box centred in the text row, leaving 10 pixels on each side plus 23 for
        /// the button: a width of 154 gives 111.
        /// </summary>
        private void STextBox_Resize(object sender, EventArgs e)
        {
            int th = this.DHeight - textBox1.Height;
            textBox1.Location = new Point(10, th / 2);
            textBox1.Width = this.Width - 20 - 23;
        }

        /// <summary>
        /// Takes the control's font, sets the same position and width as the Resize handler, and
        /// puts the 23-by-23 button at the top right.
        /// </summary>
        private void STextBox_Load(object sender, EventArgs e)
        {
            textBox1.Font = this.Font;
            int th = this.DHeight - textBox1.Height;
            textBox1.Location = new Point(10, th / 2);
            textBox1.Width = this.Width - 20 - 23;
            panel1.Location = new Point(this.Width - 23, 0);
            panel1.Height = 23;
            panel1.Width = 23;
        }

        /// <summary>
        /// Character 13 is Enter. Marking it handled stops the text box acting on it before OnNext
        /// is raised.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                e.Handled = true;
                if (OnNext != null)
                {
                    OnNext();
                }
            }
        }

        /// <summary>
        /// Forwards every text change, including those made through HTxt and by a list selection.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (doTextChanged != null)
            {
                doTextChanged(textBox1.Text);
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Draws one item, centred vertically in a 23-pixel row. In upward mode row 0 is at the
        /// top; otherwise rows start one row down, below the text row. Item 2 starts at Y 46 upward
        /// and at Y 69 downward.
        /// </summary>
        private void drawTitle(PaintEventArgs e,int _tindex,string  txt)
        {
            Color color = Color.FromArgb(57, 67, 83);
            Font sfont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(224)));
            float iw = e.Graphics.MeasureString(txt, sfont).Width;
            float ih = e.Graphics.MeasureString(txt, sfont).Height;
            if (_isUp)
            {
                e.Graphics.DrawString(txt, sfont, new SolidBrush(color), new PointF(10, 23 * _tindex + (23f - ih) / 2f));
            }
            else
            {
                e.Graphics.DrawString(txt, sfont, new SolidBrush(color), new PointF(10, 23 * (_tindex + 1) + (23f - ih) / 2f));
            }
        }

        /// <summary>
        /// Toggles the list: opening grows the control to fit every item, closing shrinks it back
        /// to the 23-pixel text row.
        /// </summary>
        private void panel1_Click(object sender, EventArgs e)
        {
            if (exsign == 0)
            {
                // The open height: 23 per item plus 23, as the paint handler sets it. (Under Mono a
                // list that the paint handler shrank was not drawn again.)
                this.Height = 23 + 23 * _items.Count;
                exsign = 1;
                this.Invalidate();
            }
            else
            {
                this.Height = 23;
                exsign = 0;
                this.Invalidate();
            }
        }

        #region ---事件集合------
        /// <summary>
        /// Hovered row, or -1 for none; set by mouse movement and read by painting and by clicks.
        /// </summary>
        private int _index = -1;                          //对应有颜色的点

        private int title_height = 23;
        private int itemheight = 23;

        /// <summary>
        /// Maps pointer Y to an item in 23-pixel rows below the text row: Y 50 gives (50 - 23) / 23
        /// = 1.
        /// </summary>
        private void DTextBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.Y < title_height)
            {
                _index = -1;
            }
            else
            {
                _index = (e.Location.Y - title_height) / itemheight;
            }

            // In upward mode items start at Y 0, so the result is moved one row further: Y 50
            // becomes 2, the row covering 46 to 69, and any Y under 23 becomes 0.
            if (_isUp)
            {
                if(e.Location.Y<23)
                 _index =-1;     //这里为了处理由于缺少偏移量产生的绘画问题
                
                _index = _index + 1;
            }

            this.Invalidate();
        }

        /// <summary>
        /// Uses the index left by the last mouse move and ignores indexes past the item list. A
        /// valid index copies the item text, which raises doTextChanged, sets ValueID and closes
        /// the list.
        /// </summary>
        private void DTextBox_MouseClick(object sender, MouseEventArgs e)
        {
            //鼠标点击后的选择响应
            if (_index > -1)
            {
                if (_index >= _items.Count)
                {
                    return;
                }
                textBox1.Text = _items[_index];
                ValueID = idlist[_index];
                exsign = 0;
                this.Height = 23;
                this.Invalidate();
            }
        }
        #endregion
    }


}

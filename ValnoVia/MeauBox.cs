/*
 * Implements one collapsible group of a side menu. A 55-pixel header panel holding an icon, a
 * title label and an arrow sits on top. Below it the control paints one 40-pixel row per row of
 * the DataTable given to setData, whose "menuname" and "menuindex" columns supply the text and a
 * numeric id. Clicking the header toggles _show_type, resizes the control, starts a thread that
 * rotates the arrow and raises OnTitleSelect; clicking a row sets _index and raises OnItemSelect.
 * The setters, the mouse handlers and MeauBox_Paint share _datatable, _index, _selectindex and
 * _show_type.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;

namespace ValnoVia
{
    public class MeauBox : UserControl
    {
        #region 变量

        /// <summary>
        /// Menu rows; every read of "menuindex" goes through int.Parse, so a value that is not an
        /// integer throws in paint, click or setSelectIndex.
        /// </summary>
        DataTable _datatable = null;
        int _index = 0;//选中位置
        int _moveindex = -1;//光标移动时的位置
        int _show_type=1;//1显示 0缩放
        string _menuName = "";
        /// <summary>
        /// Row height used by both painting and the click hit test; _boxheight below matches the
        /// 55-pixel header panel.
        /// </summary>
        int itemheight = 40;
        /// <summary>
        /// Holds a menuindex value, not a row position; rows whose menuindex equals it are painted
        /// as selected.
        /// </summary>
        int _selectindex = 0;
        /// <summary>
        /// Sent as the menuindex argument of OnItemSelect when the group has no rows.
        /// </summary>
        int _menutype = 0;
        int _boxheight = 55;//包含标题的高度

        #endregion
        #region 组件变量

        private Panel panel_top;
        private PictureBox pictureBox_toggle;
        private Label label_groupname;
        private PictureBox pictureBox1;
        private IContainer components = null;

        #endregion
  

        #region 方法
        public MeauBox()
        {
            InitializeComponent();
             
        }

        //菜单选中事件
        public event selectItemInvoke OnItemSelect;
        /// <summary>
        /// Arguments are the group label text, the row's menuname (empty for a group without rows),
        /// the parsed menuindex or _menutype, and a message this class always passes as empty.
        /// </summary>
        public delegate void selectItemInvoke(string title,string Itemnumber, int menuindex, string msg);

        //标题选中事件
        public event TitleInvoke OnTitleSelect;
        /// <summary>
        /// Receives _menuName as set by setTitle and the new _show_type: 1 after expanding, 0 after
        /// collapsing.
        /// </summary>
        public delegate void TitleInvoke(string menuName,int type);

        /// <summary>
        /// 输入菜单数据
        /// </summary>
        /// <param name="_data"></param>
        public void setData(DataTable _data) {
            // Null only hides the arrow and keeps any earlier table. Otherwise the height is set
            // at 36 per row, and the next expanded paint resets it to 55 + 40 per row, so three
            // rows give 163 here and 175 after painting.
            if (_data == null)
            {
                pictureBox_toggle.Visible = false;
            }
            else {
                _datatable = _data;

                this.Height = _data.Rows.Count * 36+_boxheight;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 设置选中项
        /// </summary>
        /// <param name="_index"></param>
        public void setSelectIndex(int _index) {

            _selectindex = _index;
            // The clicked-row highlight follows the selection: it is cleared where another group's item was picked.
            this._index = -1;
            // Maps the menuindex to a row position. With duplicate menuindex values the last match
            // wins, and a null table or no match leaves -1. Nothing is invalidated here, so the
            // change shows on the next paint.
            for (int i = 0; _datatable != null && i < _datatable.Rows.Count; i++)
            {
                if (int.Parse(_datatable.Rows[i]["menuindex"].ToString()) == _index)
                {
                    this._index = i;
                }
            }
        }

        public void setTitle(string txt,int _type)
        {
            this.label_groupname.Text = txt;
            // _menuName feeds getName and OnTitleSelect; it is kept apart from the label, so
            // setting xTitle later does not change what getName returns.
            _menuName = txt;
            _menutype = _type;
            this.Invalidate();
        }
        public string getName()
        {
            return _menuName;
        }


        [DefaultValue(typeof(string), "菜单")]
        public string xTitle
        {
            get
            {
                return this.label_groupname.Text;
            }
            set
            {
                this.label_groupname.Text = value;
            }
        }

        [DefaultValue(typeof(Image))]
        public Image xImage
        {
            get
            {
                return this.pictureBox1.Image;
            }
            set
            {
                this.pictureBox1.Image = value;
            }
        }

        /// <summary>
        /// 设置显示缩略方式
        /// </summary>
        /// <param name="_showtype">-1 不显示 1显示0折叠</param>
        public void setShow(int _showtype)
        { 
            // Equal values return without repainting. -1 collapses to the header and stores 0, so
            // a later setShow(0) does nothing. 0 collapses, clears the clicked row, resets the
            // header colours when there are no rows and starts the arrow animation. Any other
            // value only stores the state, and the height returns on the next paint when a table
            // is set.
            if(_show_type == _showtype){

            }else{
                if(_showtype == -1){
                    _show_type = 0;
                    this.Height = 55;
                    _index = -1;
                } else {
                    _show_type = _showtype;

                    if(_show_type == 0){
                        if(_datatable == null)
                        {
                            bigSelectOn(0);
                        }
                        this.Height = _boxheight;
                        _index = -1;

                        System.Threading.Thread t = new Thread(ThreadRun);
                        t.Start();
                    }
                    
                }
                 
                this.Invalidate();
            }
        }

        /// <summary>
        /// 绘画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MeauBox_Paint(object sender, PaintEventArgs e)
        {
            // While collapsed nothing is drawn and the height is pinned to the header. Otherwise
            // the hover band, the clicked-row band and then each row's text are drawn in that
            // order, so text lands on top of the bands.
            if (_show_type == 0)
            {
                //隐藏菜单时
                this.Height = _boxheight;
            }
            else { 
                this.BackColor = Color.White;
                Color color = Color.FromArgb(24, 144, 255);
                Brush accentBrush = new SolidBrush(color);
                Color color_bg = Color.FromArgb(237, 243, 255);
                Brush b_bg = new SolidBrush(color_bg);
               
             
            
                //画鼠标移动位置背景色
                if (_moveindex > -1)
                {
                    // Row n spans y = 55 + 40n to 55 + 40(n + 1), so hovered row 2 is filled from
                    // 135 to 175.
                    e.Graphics.FillRectangle(b_bg, new RectangleF(new PointF(0, _moveindex * itemheight + _boxheight), new SizeF(this.Width, itemheight)));
                }



                //绘选中位置
                if (_index > -1)
                {
                    e.Graphics.FillRectangle(b_bg, new RectangleF(new PointF(0, _index * itemheight + _boxheight), new SizeF(this.Width, itemheight)));
                    // The accent rectangle starts 5 pixels from the right edge and is clipped by
                    // the control, leaving a 5-pixel strip.
                    e.Graphics.FillRectangle(accentBrush, new RectangleF(new PointF(this.Width-5, _index * itemheight + _boxheight), new SizeF(this.Width, itemheight)));
                }

                //判断是否有菜单
                if (_datatable == null)
                {
                    this.drawTxt(e, 0, "默认菜单");
                }
                else
                {
                    this.Height = _boxheight + itemheight * _datatable.Rows.Count;
                    int count = 0;
                    foreach (DataRow _row in _datatable.Rows)
                    {
                        // The menuindex selection and the clicked-position highlight are checked
                        // independently for each row; count is the row position used for y.
                        string _menuname = _row["menuname"].ToString();
                        //如果选中项在该行
                        if (_selectindex == int.Parse(_row["menuindex"].ToString()))
                        {
                            e.Graphics.FillRectangle(b_bg, new RectangleF(new PointF(0, count * itemheight + _boxheight), new SizeF(this.Width, itemheight)));
                            e.Graphics.FillRectangle(accentBrush, new RectangleF(new PointF(this.Width-5, count * itemheight + _boxheight), new SizeF(this.Width, itemheight)));
                            drawBlueTxt(e, count, _menuname);
                        }
                        
                        
                        if(_index == count){
                            drawBlueTxt(e, count, _menuname);
                        }
                        else
                        {
                            drawTxt(e, count, _menuname);//全部画成灰色
                        }



                        count++;
                    }
                   
                }

            }

              
        }




        #region 画文字
        private void drawTxt(PaintEventArgs e, int _index, string txt)
        {

            Color color_bg = Color.FromArgb(195, 196, 198);
            Color color_text = Color.FromArgb(57, 67, 83);

            Pen p_border = new Pen(color_bg, 0.3f);//边线  
            Font f = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(224)));
            float fontwidth = e.Graphics.MeasureString(txt, f).Width;

            // 写个分类
            e.Graphics.DrawString(txt, f, new SolidBrush(color_text), new PointF(47, _index * itemheight + _boxheight + 10));


        }

        private void drawBlueTxt(PaintEventArgs e, int _index, string txt)
        {

            Color color_text = Color.FromArgb(24, 144, 255);

            Font f = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(224)));
            float fontwidth = e.Graphics.MeasureString(txt, f).Width;

            // 写个分类
            e.Graphics.DrawString(txt, f, new SolidBrush(color_text), new PointF(47, _index * itemheight + _boxheight + 10));


        }
        #endregion

        #region 鼠标点击事件
        /// <summary>
        /// Converts the click to a row by integer division, so y = 150 gives (150 - 55) / 40 = 2.
        /// Clicks below the last row clamp to it. With an empty table the clamp yields -1, and
        /// doItemSelect then raises nothing.
        /// </summary>
        private void MeauBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (_datatable == null)
            {
                return;
            }

            if (e.Location.Y <= _boxheight)
            {
                _index = -1;
            }
            else { 
                _index = (e.Location.Y - _boxheight) / itemheight;
            }
                   
            
            if(_index >= _datatable.Rows.Count)
            {
                _index = _datatable.Rows.Count - 1;
            }
            
            this.Invalidate();

            doItemSelect();
        }

        //执行选中事件
        private void doItemSelect()
        {
            // The event is raised only when there are subscribers and a row is picked; its
            // menuindex is parsed from the clicked row.
            if (OnItemSelect != null)
            {
                if(_index < 0)
                {
                    return;
                }

                OnItemSelect(label_groupname.Text, _datatable.Rows[_index]["menuname"].ToString(), int.Parse(_datatable.Rows[_index]["menuindex"].ToString()), "");
            }
        }
        #endregion

        #region 分类点击事件
        /// <summary>
        /// Also wired to the icon, arrow and label clicks, so the whole header acts as one toggle.
        /// </summary>
        private void panel_top_Click(object sender, EventArgs e)
        {
            if (_show_type == 0)//展开
            {
                _show_type = 1;
            }
            else {
                _show_type = 0;//隐藏
            }

            // Collapsing a group without rows raises OnItemSelect with an empty item name and
            // _menutype; collapsing also drops the clicked-row highlight.
            if (_show_type == 0)
            {
                if (_datatable == null)
                {
                    if (OnItemSelect != null)
                    {
                        //非保存菜单组时触发
                        OnItemSelect(label_groupname.Text, "", _menutype, "");

                    }
                }

                this.Height = _boxheight;
                _index = -1;
            }
            else {
                if (_datatable != null)
                {
                    this.Height = _boxheight + _datatable.Rows.Count * itemheight;
                }
                else {
                    // A group without rows never grows; expanding it highlights the header and
                    // raises OnItemSelect instead.
                    bigSelectOn(1);

                    //菜单初始化时触发
                    if (OnItemSelect != null)
                    {
                        OnItemSelect(label_groupname.Text, "", _menutype, "");
                    }

                    this.Height = _boxheight;
                }
               
               
            }
            
   
                // Started after _show_type has its new value, which ThreadRun reads to choose the
                // rotation direction.
                System.Threading.Thread t = new Thread(ThreadRun);
                t.Start();

                if (OnTitleSelect != null)
                {
                    OnTitleSelect(_menuName, _show_type);
                }

            this.Invalidate();
        }
        #endregion

        #region 无菜单时选中
        /// <summary>
        /// 当没有菜单的时候，可以进行选中状态，on表示开关值
        /// </summary>
        /// <param name="on"></param>
        private void bigSelectOn(int on)
        {
            // 0 restores the white header and dark title; any other value applies the highlight
            // colours.
            if (on == 0)//off
            {
                this.panel_top.BackColor = Color.FromArgb(255, 255, 255);
                this.label_groupname.ForeColor = Color.FromArgb(48, 49, 51);
            }
            else
            {
                this.panel_top.BackColor = Color.FromArgb(237, 243, 255);
                this.label_groupname.ForeColor = Color.FromArgb(24, 144, 255);
            }
        }
        #endregion

        #region 旋转图片
        /// <summary>
        /// Runs on a worker thread, so every read and write of the arrow image goes through
        /// runOnUi. Each of the ten frames, 10 ms apart, rotates the image captured at the start
        /// rather than the previous frame. Collapsing ends 270° from that image and expanding 90°,
        /// so a collapse followed by an expand restores the earlier orientation.
        /// </summary>
        private void ThreadRun()
        {
            if (_show_type == 0)
            {//小箭头展开
                Image img = null;
                runOnUi(() => img = pictureBox_toggle.Image);
                for (int i = 1; i <= 10; i++)
                {
                    int angle = 360 - i * 9;
                    runOnUi(() => pictureBox_toggle.Image = RotateImage(img, angle));
                    Thread.Sleep(10);

                }
            }
            else {//小箭头折叠
                Image img = null;
                runOnUi(() => img = pictureBox_toggle.Image);
                for (int i = 1; i <= 10; i++)
                {
                    int angle = i * 9;
                    runOnUi(() => pictureBox_toggle.Image = RotateImage(img, angle));
                    Thread.Sleep(10);

                }

            }

        }

        /// <summary>
        /// Invoke blocks until the action has run on the UI thread, so img is assigned before the
        /// loop uses it.
        /// </summary>
        private void runOnUi(Action action)
        {
            if (pictureBox_toggle.InvokeRequired)
            {
                pictureBox_toggle.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Returns a new bitmap the size of img, rotated about its centre; corners that turn
        /// outside that size are cut off.
        /// </summary>
        public Image RotateImage(Image img, float angle)
        {
            Bitmap bitmap = new Bitmap(img.Width, img.Height);  // 以旋转图片作为参数创建位图对象//创建画布
            Graphics g = Graphics.FromImage(bitmap);

            // Translating to the centre, rotating, then translating back rotates every point about
            // the image centre rather than the top-left corner, given the default prepend order.
            g.TranslateTransform(bitmap.Width / 2f, bitmap.Height / 2f); // 获取画布中心坐标
     
            g.RotateTransform(angle); // 旋转画布
            
            g.TranslateTransform(-(float)bitmap.Width / 2, -(float)bitmap.Height / 2);  // 恢复画布的坐标轴
  
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;   // 设置图片呈现的模式

            g.DrawImage(img, new Point(0, 0));
            g.Dispose();
            return bitmap;
        }
        #endregion

      

        private void MeauBox_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void MeauBox_MouseMove(object sender, MouseEventArgs e)
        {

            // Finds the hovered row using an offset of 44, so y = 150 gives (150 - 44) / 40 = 2.
            if (e.Location.Y <= 44)
            {
                _moveindex = -1;
            }
            else
            {
                _moveindex = (e.Location.Y - 44) / itemheight;
            }

            this.Invalidate();
        }

        //当鼠标移动到标题上的时候
        private void panel_top_MouseHover(object sender, EventArgs e)
        {
            this.panel_top.BackColor = Color.FromArgb(237, 243, 255);
        }

        //鼠标离开标题的时候
        private void panel_top_MouseLeave(object sender, EventArgs e)
        {
            this.panel_top.BackColor = Color.White;
        }
        #endregion

        #region 组件设计
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The header panel is docked at the top with height 55, matching _boxheight, and its three
        /// children share its click and hover handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MeauBox));
            this.panel_top = new Panel();
            this.pictureBox1 = new PictureBox();
            this.pictureBox_toggle = new PictureBox();
            this.label_groupname = new Label();
            this.panel_top.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox_toggle)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.BackColor = Color.White;
            this.panel_top.Controls.Add(this.pictureBox1);
            this.panel_top.Controls.Add(this.pictureBox_toggle);
            this.panel_top.Controls.Add(this.label_groupname);
            this.panel_top.Dock = DockStyle.Top;
            this.panel_top.Location = new Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new Size(194, 55);
            this.panel_top.TabIndex = 2;
            this.panel_top.Click += new EventHandler(this.panel_top_Click);
            this.panel_top.MouseEnter += new EventHandler(this.panel_top_MouseHover);
            this.panel_top.MouseLeave += new EventHandler(this.panel_top_MouseLeave);
            this.panel_top.MouseHover += new EventHandler(this.panel_top_MouseHover);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(10, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(41, 19);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.panel_top_Click);
            this.pictureBox1.MouseEnter += new EventHandler(this.panel_top_MouseHover);
            this.pictureBox1.MouseLeave += new EventHandler(this.panel_top_MouseLeave);
            // 
            // pictureBox_toggle
            // 
            this.pictureBox_toggle.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pictureBox_toggle.Image = ((Image)(resources.GetObject("pictureBox_toggle.Image")));
            this.pictureBox_toggle.Location = new Point(163, 20);
            this.pictureBox_toggle.Name = "pictureBox_toggle";
            this.pictureBox_toggle.Size = new Size(18, 18);
            this.pictureBox_toggle.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox_toggle.TabIndex = 1;
            this.pictureBox_toggle.TabStop = false;
            this.pictureBox_toggle.Click += new EventHandler(this.panel_top_Click);
            this.pictureBox_toggle.MouseEnter += new EventHandler(this.panel_top_MouseHover);
            this.pictureBox_toggle.MouseLeave += new EventHandler(this.panel_top_MouseLeave);
            // 
            // label_groupname
            // 
            this.label_groupname.AutoSize = true;
            this.label_groupname.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label_groupname.ForeColor = Color.FromArgb(48, 49, 51);
            this.label_groupname.Location = new Point(51, 18);
            this.label_groupname.Name = "label_groupname";
            this.label_groupname.Size = new Size(74, 21);
            this.label_groupname.TabIndex = 0;
            this.label_groupname.Text = "进货管理";
            this.label_groupname.Click += new EventHandler(this.panel_top_Click);
            this.label_groupname.MouseEnter += new EventHandler(this.panel_top_MouseHover);
            this.label_groupname.MouseLeave += new EventHandler(this.panel_top_MouseLeave);
            // 
            // MeauBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel_top);
            this.DoubleBuffered = true;
            this.Name = "MeauBox";
            this.Size = new Size(194, 220);
            this.Paint += new PaintEventHandler(this.MeauBox_Paint);
            this.KeyDown += new KeyEventHandler(this.MeauBox_KeyDown);
            this.MouseClick += new MouseEventHandler(this.MeauBox_MouseClick);
            this.MouseMove += new MouseEventHandler(this.MeauBox_MouseMove);
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.pictureBox_toggle)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
  
    }
}

/*
 * Hosts a SupplierTips list inside panel1 and pairs it with a TorvaniaBar that scrolls it. Data
 * goes straight to the list. When the list grows taller than the panel the bar is shown; wheel
 * deltas on the panel go to the bar, and the bar's OnSetY moves the list's top. Up, down and enter
 * actions are passed on to the list, and its selection is re-raised with the same id, name and sn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    /// <summary>
    /// 选择货品输入票控制器
    /// </summary>
    public partial class QSupplier : UserControl
    {
        public delegate void selectInvoke(string id, string name, string sn);

        /// <summary>
        /// 事件：选择票改变了
        /// </summary>
        public event selectInvoke OnItemSelect;
        
        public QSupplier()
        {
            InitializeComponent();
        }

        public void setData(System.Data.DataTable _data)
        {
            supplierTips1.setData(_data);
            this.Invalidate();
        }

        /// <summary>
        /// 当内容区可以滚动时，调用进度条显示
        /// </summary>
        private void supplierTips1_Resize(object sender, EventArgs e)
        {
            // Width is forced back to the panel's before the height checks, so only height decides
            // whether scrolling is needed.
            supplierTips1.Width = panel1.Width;//保持宽度一致

            // Skips the near-zero sizes seen before layout has settled.
            if (panel1.Height < 10) return;
            if (supplierTips1.Height < 2) return;
            if (supplierTips1.Height > panel1.Height)
            {//容不下，出现进度条
                // The bar gets the visible and full heights and is stretched to the panel's
                // height.
                hongBar1.setData(panel1.Height, supplierTips1.Height);
                hongBar1.Height = panel1.Height;
                hongBar1.Show();
            }
            else
            {
                // When the list fits, any earlier scroll offset is undone by moving the list back
                // to the top.
                supplierTips1.Location = new Point(1, 0);
                hongBar1.Hide();
            }
        }

        /// <summary>
        /// 选择
        /// </summary>
        private void supplierTips1_OnItemSelect(string id, string name, string sn)
        {

            if (OnItemSelect != null)
            {
                OnItemSelect(id, name, sn);

            }
        }

        /// <summary>
        /// load事件：
        /// </summary>
        private void QSupplier_Load(object sender, EventArgs e)
        {
            // The wheel handler is attached to the panel at load, so wheel input reaches the bar
            // only while the panel has it.
            panel1.MouseWheel += new MouseEventHandler(doMouseWheel);           
        }

        /// <summary>
        /// 处理滚轮滚出的消息
        /// </summary>
        private void doMouseWheel(object sender, MouseEventArgs e)
        {
            hongBar1.setDelta(e.Delta);
        }
        
        /// <summary>
        /// 滚动滚轮。根据滚动条的位置改变内容窗口的 Top位置
        /// </summary>
        /// <param name="y"></param>
        private void hongBar1_OnSetY(int y)
        {
            // y comes from the bar and becomes the list's top inside the panel.
            supplierTips1.Location = new Point(0, y);
            // True when less than 100 pixels of the list remain below the panel. Example: panel
            // 462, list 900, y -400 gives 862 > 800, so only 38 pixels are hidden and the bar is
            // given the heights again.
            if (supplierTips1.Parent.Height - supplierTips1.Location.Y > supplierTips1.Height - 100)
            {
                hongBar1.setData(panel1.Height, supplierTips1.Height);
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        #region 自定义属性

        /// <summary>
        /// 边框颜色
        /// </summary>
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
                // Refresh repaints at once, so the new border shows immediately.
                this.Refresh();//重绘一次

            }
        }
        private Color _borderColor = Color.FromArgb(200, 200, 200);
        #endregion

        /// <summary>
        /// 描边
        /// </summary>
        private void QSupplier_Paint(object sender, PaintEventArgs e)
        {

            // The four edges use Width-1 and Height-1, so the right and bottom lines stay inside
            // the client area.
            Pen pen = new Pen(_borderColor, 0.9F);
            e.Graphics.DrawLine(pen, 0, this.Height - 1, this.Width, this.Height - 1);
            e.Graphics.DrawLine(pen, 0, 0, 0, this.Height - 1);
            e.Graphics.DrawLine(pen, this.Width - 1, 0, this.Width - 1, this.Height - 1);
            e.Graphics.DrawLine(pen, 0, 0, this.Width - 1, 0);
 

        }

        /// <summary>
        /// 向上
        /// </summary>
        public void doUp()
        {
            supplierTips1.doUp();
        }
        
        /// <summary>
        /// 向下
        /// </summary>
        public void doDown()
        {
            supplierTips1.doDown();
        }
        
        /// <summary>
        /// 回车
        /// </summary>
        public void doSelect()
        {
            supplierTips1.doSelect();
        }
    }
}

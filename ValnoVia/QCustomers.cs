/*
 * Hosts a CustomerTips list inside a panel, with a TorvaniaBar beside it and a border drawn along
 * the control's edges. setData hands the table to the list, and each list resize decides whether
 * the bar is needed: it is set up and shown only while the list is taller than the panel. Wheel
 * turns on the panel go to the bar, and the bar reports a new y through OnSetY, where the list is
 * moved. Each move is then reported back to the list through setPosition. List selections are
 * relayed outward, and doUp, doDown and doSelect forward to the list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Data;//导入数据集
namespace ValnoVia
{
    public class QCustomers : System.Windows.Forms.UserControl
    {

        // 系统默认值 ***************************************************
        // ******* 用户定义变量 *********************************
        // ******* 自定义属性 ***********************************


        // ******* 用户定义事件 ********
        public delegate void selectInvoke(string id,string name);
        public event selectInvoke OnItemSelect;
        // ******* 用户定义函数  ***********************************
        public void setData(DataTable _data)
        {
            supplierTips1.setData(_data);
            this.Invalidate();
        }
        
        /// <summary>
        /// Keeps the list as wide as the panel, then skips the scroll decision while the panel is
        /// under 10 or the list under 2 pixels tall.
        /// </summary>
        private void supplierTips1_Resize(object sender, EventArgs e)
        {
            supplierTips1.Width = panel1.Width;
            if (panel1.Height < 10)
            {
                return;
            }
            if (supplierTips1.Height < 2)
            {
                return;
            }
            // A list taller than the panel needs scrolling, so the bar gets both heights and the
            // panel's height. Otherwise the list is pinned at the top and the bar hidden.
            if (supplierTips1.Height > panel1.Height)
            {
                hongBar1.setData(panel1.Height, supplierTips1.Height);
                hongBar1.Height = panel1.Height;
                hongBar1.Show();
            }
            else
            {
                supplierTips1.Location = new Point(1, 0);
                hongBar1.Hide();
            }
        }

        private void supplierTips1_OnItemSelect(string id,string name)
        {
            if (OnItemSelect != null)
            {
                OnItemSelect(id,name);
            }
        }
        
        // ********** 构造函数 *************************************
        public QCustomers()
        {
            InitializeComponent();
        }
        private void QSupplier_Load(object sender, EventArgs e)
        {
            panel1.MouseWheel += new MouseEventHandler(doMouseWheel);
        }


        private void doMouseWheel(object sender, MouseEventArgs e)
        {
            hongBar1.setDelta(e.Delta);
        }
        #region EventControl
        private void hongBar1_OnSetY(int y)
        {
            supplierTips1.Location = new Point(0, y);

            // Re-sends the heights once the space below the list's top exceeds its height less
            // 100, e.g. panel 462, list 1000 and y -500 give 962 > 900.
            if ((supplierTips1.Parent.Height - supplierTips1.Location.Y) > (supplierTips1.Height - 100))
            {
                hongBar1.setData(panel1.Height, supplierTips1.Height);
            }

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private Color _borderColor = Color.FromArgb(200, 200, 200);
        [Category("自定义属性"), Description("边框颜色"), DefaultValue("请在此输入"), Browsable(true)]
        public Color borderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                this.Refresh();//如果要改变界面的话必须刷新一下
            }
        }

        private void QSupplier_Paint(object sender, PaintEventArgs e)
        {
            // Draws a line along each edge, with the right and bottom ones at Width - 1 and Height
            // - 1 so they stay inside the control.
            Pen aPen = new Pen(_borderColor, 0.9f);
            e.Graphics.DrawLine(aPen, new Point(0, this.Height - 1), new Point(this.Width, this.Height - 1));
            e.Graphics.DrawLine(aPen, new Point(0, 0), new Point(0, this.Height - 1));
            e.Graphics.DrawLine(aPen, new Point(this.Width - 1, 0), new Point(this.Width - 1, this.Height - 1));
            e.Graphics.DrawLine(aPen, new Point(0, 0), new Point(this.Width - 1, 0));


        }

        /// <summary>
        /// These three calls only forward to the list.
        /// </summary>
        public void doUp()
        {
            supplierTips1.doUp();
        }
        public void doDown()
        {
            supplierTips1.doDown();
        }

        public void doSelect()
        {
            supplierTips1.doSelect();
        }

        private void supplierTips1_LocationChanged(object sender, EventArgs e)
        {
            // Gives the list the panel height and its own y after every move, including those made
            // in hongBar1_OnSetY.
            supplierTips1.setPosition(supplierTips1.Parent.Height, supplierTips1.Location.Y );
        }
        #endregion

        // ********** 释放事件 *************************************
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private TorvaniaBar hongBar1;
        private System.Windows.Forms.Panel panel1;
        private CustomerTips supplierTips1;

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.supplierTips1 = new CustomerTips();
            this.hongBar1 = new TorvaniaBar();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.supplierTips1);
            this.panel1.ForeColor = System.Drawing.Color.DarkGray;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(272, 462);
            this.panel1.TabIndex = 40;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // supplierTips1
            // 
            this.supplierTips1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.supplierTips1.BackColor = System.Drawing.Color.White;
            this.supplierTips1.Location = new System.Drawing.Point(3, 3);
            this.supplierTips1.Name = "supplierTips1";
            this.supplierTips1.Size = new System.Drawing.Size(267, 457);
            this.supplierTips1.TabIndex = 0;
            this.supplierTips1.OnItemSelect += new CustomerTips.selectInvoke(this.supplierTips1_OnItemSelect);
            this.supplierTips1.LocationChanged += new System.EventHandler(this.supplierTips1_LocationChanged);
            this.supplierTips1.Resize += new System.EventHandler(this.supplierTips1_Resize);
            // 
            // hongBar1
            // 
            this.hongBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.hongBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.hongBar1.Location = new System.Drawing.Point(275, 3);
            this.hongBar1.Name = "hongBar1";
            this.hongBar1.Size = new System.Drawing.Size(6, 460);
            this.hongBar1.TabIndex = 39;
            this.hongBar1.Visible = false;
            this.hongBar1.OnSetY += new TorvaniaBar.setContentPosition(this.hongBar1_OnSetY);
            // 
            // QCustomers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.hongBar1);
            this.Name = "QCustomers";
            this.Size = new System.Drawing.Size(283, 466);
            this.Load += new System.EventHandler(this.QSupplier_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.QSupplier_Paint);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

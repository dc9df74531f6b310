/*
 * Hosts a FeeTips list inside a panel and pairs it with a TorvaniaBar that scrolls it. When the
 * list resizes and is taller than the panel, the bar receives both heights and is shown; otherwise
 * the list is pinned to the top and the bar is hidden. Mouse-wheel deltas on the panel go to the
 * bar, which reports a new y through OnSetY, and the list is moved to that y. doUp, doDown,
 * doSelect and item selection pass straight through to the list, and OnItemSelect is re-raised
 * with the same arguments.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public class QFee : UserControl
    {
        private TorvaniaBar hongBar1;
        private System.Windows.Forms.Panel panel1;
        private FeeTips supplierTips1;
        private System.ComponentModel.IContainer components = null;

        public QFee()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Carries the selected item's id, name and code up from the inner list.
        /// </summary>
        public delegate void selectInvoke(string eid, string name, string code);
        public event selectInvoke OnItemSelect;
        /// <summary>
        /// 填充列表items
        /// </summary>
        /// <param name="_data"></param>
        public void setData(DataTable _data)
        {
            // Any height change this causes in the list runs supplierTips1_Resize, which decides
            // whether the bar appears.
            supplierTips1.setData(_data);
            this.Invalidate();
        }

        /// <summary>
        /// 下拉列表尺寸改变处理
        /// </summary>
        private void supplierTips1_Resize(object sender, EventArgs e)
        {
            //調節區域尺寸
            supplierTips1.Width = this.panel1.Width;

            if (panel1.Height < 10)//區域高度小於10，只有紅條高
            {
                return;
            }
            if (supplierTips1.Height < 2)//列表高度小於2，說明無列表項
            {
                return;
            }
            // Example: with a panel 462 high and a list 700 high, the bar gets both heights, is
            // stretched to 462 and is shown.
            if (supplierTips1.Height > panel1.Height)
            {
                this.hongBar1.setData(panel1.Height, supplierTips1.Height);
                this.hongBar1.Height = panel1.Height;
                this.hongBar1.Show();
            }
            else //區域高大于内容高度,將内容定位到頂部
            {
                supplierTips1.Location = new System.Drawing.Point(1, 0);
                hongBar1.Hide();
            }
        }

        private void supplierTips1_OnItemSelect(string id, string name, string sn)
        {
            if (OnItemSelect != null)//执行列表项选定的动作
            {
                OnItemSelect(id, name, sn);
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
        private void QSupplier_Load(object sender, EventArgs e)
        {
            // Wheel events on the panel are forwarded to the bar as raw deltas, and the bar then
            // drives the list position through OnSetY.
            this.panel1.MouseWheel += new MouseEventHandler(this.doMouseWheel);
        }

        private void doMouseWheel(object sender, MouseEventArgs e)
        {
            hongBar1.setDelta(e.Delta);
        }
        private void hongBar1_OnSetY(int y)
        {
            supplierTips1.Location = new Point(0, y);
            // Refreshes the bar's scale when the list's bottom edge is less than 100 pixels below
            // the panel's bottom. Example: panel 462 and list 700; at y -200 the check is 662 >
            // 600 and passes, while at y -100 it is 562 > 600 and fails.
            if (supplierTips1.Parent.Height - supplierTips1.Location.Y > supplierTips1.Height - 100)
            {
                this.hongBar1.setData(panel1.Height, supplierTips1.Height);
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }
        private Color _borderColor = Color.FromArgb(200, 200, 200);
        [Category("自定义属性"), Description("边框颜色"), DefaultValue("请在此输入"), Browsable(true)]
        public Color borderColor
        {
            get
            {
                return this._borderColor;
            }
            set
            {
                // The setter stores the colour and calls Refresh, which repaints immediately
                // instead of waiting for the next paint.
                bool varChanged = false;
                if (!varChanged)
                {
                    this._borderColor = value;
                    base.Refresh();
                }
            }
        }

        private void QSupplier_Paint(object sender, PaintEventArgs e)
        {
            // The border is drawn on this control's own surface around the panel, which is inset
            // at (1,1) so the lines stay visible.
            Pen p = new Pen(_borderColor, 0.9f);
            e.Graphics.DrawLine(p, 0,this.Height-1,this.Width,this.Height-1);
            e.Graphics.DrawLine(p, 0, 0,0,this.Height-1);
            e.Graphics.DrawLine(p, this.Width - 1,0, this.Width - 1, this.Height-1);
            e.Graphics.DrawLine(p, 0,0, this.Width-1, 0);
        }
        public void doUp()
        {
            this.supplierTips1.doUp();
        }
        public void doDown()
        {
            this.supplierTips1.doDown();
        }
        public void doSelect()
        {
            this.supplierTips1.doSelect();
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.supplierTips1 = new FeeTips();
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
            this.supplierTips1.OnItemSelect += new FeeTips.selectInvoke(this.supplierTips1_OnItemSelect);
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
            // QFee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.hongBar1);
            this.Name = "QSupplier";
            this.Size = new System.Drawing.Size(283, 466);
            this.Load += new System.EventHandler(this.QSupplier_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.QSupplier_Paint);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TorvaniaDB
{
    /// <summary>看图：显示单据的图片（网址或文件），点图片看下一张。</summary>
    public class PicDialog : Form
    {
        private PictureBox pictureBox1;
        private Label label1;
        private Button button1;
        private List<string> imglist = new List<string>();
        private int index = 0;

        public PicDialog()
        {
            InitializeComponent();
        }

        public void SetImg(List<string> _list)
        {
            imglist = new List<string>(_list);
            index = 0;
            showImg();
        }

        private void showImg()
        {
            if (imglist.Count == 0)
            {
                pictureBox1.Image = null;
                label1.Text = "没有图片";
                return;
            }
            pictureBox1.ImageLocation = imglist[index];
            label1.Text = (index + 1) + "/" + imglist.Count;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (imglist.Count == 0)
                return;
            index = (index + 1) % imglist.Count;
            showImg();
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.button1 = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.BackColor = Color.White;
            this.pictureBox1.Cursor = Cursors.Hand;
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            this.label1.Dock = DockStyle.Bottom;
            this.label1.Height = 24;
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.Font = new Font("微软雅黑", 9F);
            this.label1.Name = "label1";
            this.label1.Controls.Add(this.button1);
            this.button1.Dock = DockStyle.Right;
            this.button1.Text = "关闭";
            this.button1.Name = "button1";
            this.button1.Click += (s, e) => this.Close();
            this.CancelButton = this.button1;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "PicDialog";
            this.Text = "查看图片";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

namespace HongDB
{
    /// <summary>TorvaniaDB.PicDialog 的另一个名字。</summary>
    public class PicDialog : TorvaniaDB.PicDialog { }
}

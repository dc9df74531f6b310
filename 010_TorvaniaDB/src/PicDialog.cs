using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TorvaniaDB
{
    /// <summary>
    /// 看图框：SetImg 给出图片地址（网址或本地文件），逐张显示，“上一张”“下一张”翻看。
    /// </summary>
    public class PicDialog : Form
    {
        private PictureBox pictureBox1;
        private Label label1;
        private Button button_pre;
        private Button button_next;
        private Button button_close;
        private List<string> imglist = new List<string>();
        private int index = 0;

        public PicDialog()
        {
            InitializeComponent();
        }

        public void SetImg(List<string> _list)
        {
            imglist = _list ?? new List<string>();
            index = 0;
            showImg();
        }

        private void showImg()
        {
            if (imglist.Count == 0)
            {
                pictureBox1.ImageLocation = null;
                label1.Text = "0/0";
                return;
            }
            pictureBox1.ImageLocation = imglist[index];
            label1.Text = (index + 1) + "/" + imglist.Count;
        }

        private void button_pre_Click(object sender, EventArgs e)
        {
            if (index > 0)
            {
                index--;
                showImg();
            }
        }

        private void button_next_Click(object sender, EventArgs e)
        {
            if (index < imglist.Count - 1)
            {
                index++;
                showImg();
            }
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            pictureBox1 = new PictureBox();
            label1 = new Label();
            button_pre = new Button();
            button_next = new Button();
            button_close = new Button();
            SuspendLayout();
            pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pictureBox1.BackColor = Color.White;
            pictureBox1.Location = new Point(12, 12);
            pictureBox1.Size = new Size(776, 520);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            label1.Anchor = AnchorStyles.Bottom;
            label1.Location = new Point(350, 548);
            label1.Size = new Size(100, 23);
            label1.TextAlign = ContentAlignment.MiddleCenter;
            button_pre.Anchor = AnchorStyles.Bottom;
            button_pre.Location = new Point(250, 545);
            button_pre.Size = new Size(90, 28);
            button_pre.Text = "上一张";
            button_pre.Click += new EventHandler(button_pre_Click);
            button_next.Anchor = AnchorStyles.Bottom;
            button_next.Location = new Point(460, 545);
            button_next.Size = new Size(90, 28);
            button_next.Text = "下一张";
            button_next.Click += new EventHandler(button_next_Click);
            button_close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button_close.Location = new Point(698, 545);
            button_close.Size = new Size(90, 28);
            button_close.Text = "关闭";
            button_close.Click += new EventHandler(button_close_Click);
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 585);
            Controls.Add(pictureBox1);
            Controls.Add(label1);
            Controls.Add(button_pre);
            Controls.Add(button_next);
            Controls.Add(button_close);
            Name = "PicDialog";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "原始单";
            ResumeLayout(false);
        }
    }
}

namespace HongDB
{
    /// <summary>TorvaniaDB.PicDialog 的另一个名字。</summary>
    public class PicDialog : TorvaniaDB.PicDialog { }
}

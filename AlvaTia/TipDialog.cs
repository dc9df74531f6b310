/*
 * A modal yes/no prompt showing the text passed to setTxt. Setting DialogResult in either button
 * handler closes a form opened with ShowDialog and returns that result to the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValnoVia;

namespace AlvaTia
{
    /// <summary>
    /// 确认框：显示 setTxt 给出的提示，“确定”返回 DialogResult.OK，“取消”或关闭返回 Cancel。
    /// </summary>
    public class TipDialog : Form
    {
        private Panel panel_top;
        private Label label_title;
        private Label label1;
        private PButton pButton1;
        private PButton pButton2;

        public TipDialog()
        {
            InitializeComponent();
        }

        public void setTxt(string txt)
        {
            label1.Text = txt;
        }

        private void pButton1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void pButton2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            panel_top = new Panel();
            label_title = new Label();
            label1 = new Label();
            pButton1 = new PButton();
            pButton2 = new PButton();
            SuspendLayout();
            panel_top.BackColor = Color.FromArgb(24, 144, 255);
            panel_top.Controls.Add(label_title);
            panel_top.Dock = DockStyle.Top;
            panel_top.Size = new Size(400, 37);
            label_title.AutoSize = true;
            label_title.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label_title.ForeColor = Color.White;
            label_title.Location = new Point(12, 9);
            label_title.Text = "提示";
            label1.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label1.ForeColor = Color.FromArgb(96, 98, 102);
            label1.Location = new Point(20, 55);
            label1.Size = new Size(360, 60);
            label1.TextAlign = ContentAlignment.MiddleCenter;
            pButton1.Back = Color.FromArgb(24, 144, 255);
            pButton1.Cursor = Cursors.Hand;
            pButton1.HText = "确定";
            pButton1.Location = new Point(90, 130);
            pButton1.MatrixRound = 25;
            pButton1.Size = new Size(92, 31);
            pButton1.Click += new EventHandler(pButton1_Click);
            pButton2.Back = Color.FromArgb(144, 147, 153);
            pButton2.Cursor = Cursors.Hand;
            pButton2.HText = "取消";
            pButton2.Location = new Point(218, 130);
            pButton2.MatrixRound = 25;
            pButton2.Size = new Size(92, 31);
            pButton2.Click += new EventHandler(pButton2_Click);
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(400, 180);
            Controls.Add(label1);
            Controls.Add(pButton1);
            Controls.Add(pButton2);
            Controls.Add(panel_top);
            FormBorderStyle = FormBorderStyle.None;
            Name = "TipDialog";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "提示";
            Paint += (s, e) => e.Graphics.DrawRectangle(Pens.Silver, 0, 0, Width - 1, Height - 1);
            ResumeLayout(false);
        }
    }
}

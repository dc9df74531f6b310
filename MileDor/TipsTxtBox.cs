/*
 * A modal prompt whose message the caller sets with setTxt before showing it. The buttons are the
 * form's accept and cancel buttons, so Enter runs the OK check and Esc cancels. A reason made only
 * of spaces counts as empty, because Remarkstr trims it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorvaniaDB;

namespace MileDor
{
    /// <summary>
    /// 作废确认：显示提示（setTxt），让操作员写下作废原因；确定时原因不能为空，返回 OK，原因在 Remarkstr。
    /// </summary>
    public class TipsTxtBox : Form
    {
        private Label label_tips;
        private Label label1;
        private TextBox textBox_remark;
        private Button button_ok;
        private Button button_cancel;

        public TipsTxtBox()
        {
            InitializeComponent();
        }

        /// <summary>作废原因</summary>
        public string Remarkstr
        {
            get { return textBox_remark.Text.Trim(); }
        }

        public void setTxt(string txt)
        {
            label_tips.Text = txt;
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // A blank reason keeps the dialog open and puts the focus back in the reason box.
            if (string.IsNullOrEmpty(Remarkstr))
            {
                TorvaniaData.ShowBox("请输入作废原因");
                textBox_remark.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label_tips = new Label();
            this.label1 = new Label();
            this.textBox_remark = new TextBox();
            this.button_ok = new Button();
            this.button_cancel = new Button();
            this.SuspendLayout();
            // label_tips
            this.label_tips.Font = new Font("微软雅黑", 10.5F);
            this.label_tips.Location = new Point(20, 20);
            this.label_tips.Name = "label_tips";
            this.label_tips.Size = new Size(360, 44);
            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 10.5F);
            this.label1.Location = new Point(20, 76);
            this.label1.Name = "label1";
            this.label1.Text = "作废原因";
            // textBox_remark
            this.textBox_remark.Font = new Font("微软雅黑", 10.5F);
            this.textBox_remark.Location = new Point(100, 72);
            this.textBox_remark.Name = "textBox_remark";
            this.textBox_remark.Size = new Size(280, 26);
            // button_ok
            this.button_ok.BackColor = Color.FromArgb(24, 144, 255);
            this.button_ok.FlatStyle = FlatStyle.Flat;
            this.button_ok.ForeColor = Color.White;
            this.button_ok.Location = new Point(200, 120);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new Size(80, 30);
            this.button_ok.Text = "确定";
            this.button_ok.Click += new EventHandler(this.button_ok_Click);
            // button_cancel
            this.button_cancel.FlatStyle = FlatStyle.Flat;
            this.button_cancel.Location = new Point(300, 120);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new Size(80, 30);
            this.button_cancel.Text = "取消";
            this.button_cancel.Click += new EventHandler(this.button_cancel_Click);
            // TipsTxtBox
            this.AcceptButton = this.button_ok;
            this.CancelButton = this.button_cancel;
            this.BackColor = Color.White;
            this.ClientSize = new Size(400, 170);
            this.Controls.Add(this.label_tips);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_remark);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TipsTxtBox";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "提示";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

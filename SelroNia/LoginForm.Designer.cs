using System.Drawing;
using System.Windows.Forms;
using ValnoVia;

namespace SelroNia
{
    public partial class LoginForm
    {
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
            this.panel_top = new Panel();
            this.bt_close = new Button();
            this.bt_min = new Button();
            this.bt_max = new Button();
            this.pictureBox2 = new PictureBox();
            this.xPanel1 = new XPanel();
            this.rBar1 = new RBar();
            this.rTextBox_account = new RTextBox();
            this.rTextBox_pass = new RTextBox();
            this.rTextBox_mobile = new RTextBox();
            this.yTextBox_ma = new YTextBox();
            this.button1 = new Button();
            this.checkBox_KeepPwd = new CheckBox();
            this.linkLabel1 = new LinkLabel();
            this.label1 = new Label();
            this.pButton_login = new PButton();
            this.panel_top.SuspendLayout();
            this.xPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.BackColor = Color.FromArgb(24, 144, 255);
            this.panel_top.Controls.Add(this.bt_min);
            this.panel_top.Controls.Add(this.bt_max);
            this.panel_top.Controls.Add(this.bt_close);
            this.panel_top.Dock = DockStyle.Top;
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new Size(420, 36);
            this.panel_top.MouseDown += new MouseEventHandler(this.panel_top_MouseDown);
            this.panel_top.MouseMove += new MouseEventHandler(this.panel_top_MouseMove);
            this.panel_top.MouseUp += new MouseEventHandler(this.panel_top_MouseUp);
            // 
            // bt_min, bt_max, bt_close
            // 
            this.bt_min.FlatStyle = FlatStyle.Flat;
            this.bt_min.ForeColor = Color.White;
            this.bt_min.Location = new Point(318, 4);
            this.bt_min.Name = "bt_min";
            this.bt_min.Size = new Size(28, 28);
            this.bt_min.Text = "-";
            this.bt_max.FlatStyle = FlatStyle.Flat;
            this.bt_max.ForeColor = Color.White;
            this.bt_max.Location = new Point(350, 4);
            this.bt_max.Name = "bt_max";
            this.bt_max.Size = new Size(28, 28);
            this.bt_max.Text = "□";
            this.bt_close.FlatStyle = FlatStyle.Flat;
            this.bt_close.ForeColor = Color.White;
            this.bt_close.Location = new Point(382, 4);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new Size(28, 28);
            this.bt_close.Text = "×";
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new Point(170, 50);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(80, 40);
            // 
            // xPanel1
            // 
            this.xPanel1.BackColor = Color.White;
            this.xPanel1.Controls.Add(this.rBar1);
            this.xPanel1.Controls.Add(this.rTextBox_account);
            this.xPanel1.Controls.Add(this.rTextBox_pass);
            this.xPanel1.Controls.Add(this.rTextBox_mobile);
            this.xPanel1.Controls.Add(this.yTextBox_ma);
            this.xPanel1.Controls.Add(this.button1);
            this.xPanel1.Controls.Add(this.checkBox_KeepPwd);
            this.xPanel1.Controls.Add(this.linkLabel1);
            this.xPanel1.Controls.Add(this.label1);
            this.xPanel1.Controls.Add(this.pButton_login);
            this.xPanel1.Location = new Point(40, 100);
            this.xPanel1.Name = "xPanel1";
            this.xPanel1.Size = new Size(340, 330);
            // 
            // rBar1
            // 
            this.rBar1.Bar1 = "账号登录";
            this.rBar1.Bar2 = "验证码登录";
            this.rBar1.Location = new Point(20, 10);
            this.rBar1.Name = "rBar1";
            this.rBar1.Size = new Size(300, 40);
            this.rBar1.OnItemSelect += new RBar.selectInvoke(this.rBar1_OnItemSelect);
            // 
            // rTextBox_account, rTextBox_mobile (same slot)
            // 
            this.rTextBox_account.Location = new Point(20, 70);
            this.rTextBox_account.Name = "rTextBox_account";
            this.rTextBox_account.Size = new Size(300, 41);
            this.rTextBox_mobile.Location = new Point(20, 70);
            this.rTextBox_mobile.Name = "rTextBox_mobile";
            this.rTextBox_mobile.Size = new Size(300, 41);
            this.rTextBox_mobile.Visible = false;
            // 
            // rTextBox_pass, yTextBox_ma (same slot), button1 sends the code
            // 
            this.rTextBox_pass.IsPasswordR = 1;
            this.rTextBox_pass.Location = new Point(20, 130);
            this.rTextBox_pass.Name = "rTextBox_pass";
            this.rTextBox_pass.Size = new Size(300, 41);
            this.yTextBox_ma.Location = new Point(20, 130);
            this.yTextBox_ma.Name = "yTextBox_ma";
            this.yTextBox_ma.Size = new Size(190, 41);
            this.yTextBox_ma.Visible = false;
            this.button1.Location = new Point(220, 136);
            this.button1.Name = "button1";
            this.button1.Size = new Size(100, 30);
            this.button1.Text = "获取验证码";
            this.button1.Visible = false;
            // 
            // checkBox_KeepPwd, linkLabel1
            // 
            this.checkBox_KeepPwd.Location = new Point(20, 185);
            this.checkBox_KeepPwd.Name = "checkBox_KeepPwd";
            this.checkBox_KeepPwd.Size = new Size(120, 24);
            this.checkBox_KeepPwd.Text = "记住密码";
            this.linkLabel1.Location = new Point(240, 189);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(80, 20);
            this.linkLabel1.Text = "忘记密码";
            // 
            // label1: tips
            // 
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(20, 215);
            this.label1.Name = "label1";
            this.label1.Size = new Size(300, 24);
            // 
            // pButton_login
            // 
            this.pButton_login.HText = "登录";
            this.pButton_login.Location = new Point(20, 250);
            this.pButton_login.Name = "pButton_login";
            this.pButton_login.Size = new Size(300, 44);
            this.pButton_login.Click += new System.EventHandler(this.pButton_login_Click);
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(240, 242, 245);
            this.ClientSize = new Size(420, 460);
            this.Controls.Add(this.xPanel1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.panel_top);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "LoginForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.Load += new System.EventHandler(this.LoginForm_Load);
            this.Resize += new System.EventHandler(this.LoginForm_Resize);
            this.panel_top.ResumeLayout(false);
            this.xPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Runs a login window that is dragged by its top panel and keeps its logo and input panel centred
 * horizontally. The three mouse handlers on the top panel share the saved cursor position and a
 * pressed flag. On load, a saved remember-me flag decides whether the stored name is restored and
 * the password field is masked. The selection bar switches between account/password inputs and
 * mobile/code inputs. The login click saves the remember-me choice, checks the network, validates
 * the inputs, then disables the buttons and starts a background login thread.
 */
using BasicForm;
using ValnoVia;
using SelriLio;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace SelroNia
{
    public partial class LoginForm : Form 
    {
        /// <summary>
        /// Screen position of the cursor at the last drag step; each move updates it, so every move
        /// applies only the newest offset.
        /// </summary>
        private Point m_mousePos;
        private bool m_isMouseDown;

        /// <summary>
        /// Set to 1 only by the close button, so it stays 0 when the form closes any other way.
        /// </summary>
        private int CSign = 0;
        public LoginForm()
        {
            InitializeComponent();
        }
    
        private IContainer components = null;

        private Panel panel_top;
        private Button bt_close;
        private PictureBox pictureBox2;
        private XPanel xPanel1;
        private PButton pButton_login;
        private RTextBox rTextBox_account;
        private RTextBox rTextBox_pass;
        private LinkLabel linkLabel1;
        private RBar rBar1;
        private RTextBox rTextBox_mobile;
        private YTextBox yTextBox_ma;
        private Button button1;
        private Label label1;
        private Button bt_min;
        private Button bt_max;
        private CheckBox checkBox_KeepPwd;

       
        private void panel_top_MouseDown(object sender, MouseEventArgs e)
        {
            // Uses the screen cursor position rather than e.Location, because the panel moves with
            // the window and panel coordinates would shift during the drag.
            m_mousePos = Cursor.Position;
            m_isMouseDown = true;
        }

        private void panel_top_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_isMouseDown)
            {
                Point p = Cursor.Position;
                // For example, a cursor moving from (100,50) to (110,45) shifts the window by
                // (+10,-5).
                this.Location = new Point(this.Location.X + (p.X - m_mousePos.X), this.Location.Y + (p.Y - m_mousePos.Y));
                m_mousePos = Cursor.Position;
            }
        }

        private void panel_top_MouseUp(object sender, MouseEventArgs e)
        {
            m_isMouseDown = false;

            this.Focus();
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            CSign = 1;
            this.Close();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void doFixedBox()
        {
            // Only X changes: a form 400 wide with a 100-wide picture box puts the box at X 150
            // and keeps its Y.
            pictureBox2.Location = new Point((this.Width - pictureBox2.Width) / 2, pictureBox2.Location.Y);
            this.xPanel1.Location = new Point((this.Width - this.xPanel1.Width) / 2, this.xPanel1.Location.Y);

        }

        private void LoginForm_Load(object sender, EventArgs e)
        {
            doFixedBox();
          
            // When the saved flag is true, the password box is masked before the stored name is
            // read back and the checkbox is ticked.
            if (ReadCheckReme())
            {
                rTextBox_pass.IsPasswordR = 1;
                ReadUserName();

                checkBox_KeepPwd.Checked = true;
            }
            
            
        }

        private void LoginForm_Resize(object sender, EventArgs e)
        {
            doFixedBox();
        }

        private void rBar1_OnItemSelect(int type)
        {
            // Type 0 shows the account and password boxes; any other value shows the mobile and
            // code boxes. The shown control takes the hidden one's location, so each pair fills
            // the same slots.
            if (type == 0)
            {
                this.rTextBox_account.Show();
                this.rTextBox_account.Location = this.rTextBox_mobile.Location;
                this.rTextBox_mobile.Hide();

                this.rTextBox_pass.Show();
                this.rTextBox_pass.Location = this.yTextBox_ma.Location;
                this.yTextBox_ma.Hide();

                this.linkLabel1.Show();

            }
            else
            {
                this.rTextBox_mobile.Show();
                this.rTextBox_mobile.Location = this.rTextBox_account.Location;
                this.rTextBox_account.Hide();

                this.yTextBox_ma.Show();
                this.yTextBox_ma.Location = this.rTextBox_pass.Location;
                this.rTextBox_pass.Hide();

                this.linkLabel1.Hide();


            }
        }

        const int INTERNET_CONNECTION_MODEM = 1;
        const int INTERNET_CONNECTION_LAN = 2;

        [DllImport("winInet.dll ")]
        static extern bool InternetGetConnectedState(ref int dwFlag, int dwReserved);

        private int isLock = 0;

        private void pButton_login_Click(object sender, EventArgs e)
        {
            // The remember choice and credentials are written before any validation, so an empty
            // or failed attempt still overwrites them; an unticked box stores empty strings.
            WriteCheckReme(checkBox_KeepPwd.Checked);

            if (checkBox_KeepPwd.Checked)
            {
                string pwd = BDencrypt(rTextBox_pass.HTxt);

                RememberUserName(rTextBox_account.HTxt, pwd);
            }
            else
            {
                RememberUserName("", "");
            }


            int net = 0;
            int NetFlag = 0;
            if (!InternetGetConnectedState(ref NetFlag, 0))
            {
                net = 0;
            }
            else
            {
                // net becomes 1 only if the call succeeds and the LAN bit is set; a NetFlag of 1
                // (modem only) leaves net at 0.
                if ((NetFlag & INTERNET_CONNECTION_LAN) != 0) //局域网方式连接
                {
                    net = 1;
                }

            }


            // OnSign 0 means account mode: the account is checked first, then the password, and
            // only the first empty field gets a tip.
            if (rBar1.OnSign == 0)
            {
                if (string.IsNullOrEmpty(rTextBox_account.HTxt))
                {
                    showTips("请输入账号");
                }
                else
                {
                    if (string.IsNullOrEmpty(rTextBox_pass.HTxt))
                    {
                        showTips("请输入密码");
                    }
                    else
                    {
                        // The buttons are disabled and doLogin is set before the thread starts;
                        // this method never enables them again.
                        this.pButton_login.HText = "正在登录...";
                        this.pButton_login.Enabled = false;
                        this.button1.Enabled = false;

                        HongDB.HongData.doLogin = 1;

                        Thread thread_head = new Thread(new ThreadStart(ThreadWebLogin));
                        thread_head.Start();
                    }

                }

            }
            else
            {
                // Mobile login needs net to be 1; without it the method returns before changing
                // the buttons or starting a thread.
                if (net == 0)
                {
                    HongDB.HongData.ShowBox("断网请使用账号密码登录！");

                    return;
                }

                this.pButton_login.HText = "正在登录...";
                this.pButton_login.Enabled = false;
                this.button1.Enabled = false;

                HongDB.HongData.doLogin = 1;

                Thread thread_head = new Thread(new ThreadStart(ThreadMessageLogin));
                thread_head.Start();
            }


        }

    }
}

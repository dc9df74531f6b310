/*
 * Keeps the login dialog's remembered settings in login.xml through TorvaniaData.ReadSettings and
 * SaveSettings, under the keys keep, account and pwd, and lets the login thread update the dialog.
 * Each writer reads the whole settings, changes only its own keys and saves them back, so other
 * keys survive. The password is stored as Base64 of DPAPI output bound to the current Windows
 * user, so only that user can decrypt it; ReadUserName silently skips a value that fails.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using TorvaniaDB;

namespace SelroNia
{
    public partial class LoginForm
    {
        /// <summary>记住的账号和密码所在的文件（程序目录下，SettingFile 格式）</summary>
        const string LoginFile = "login.xml";

        /// <summary>在登录框下方显示提示；可从登录线程调用。</summary>
        private void showTips(string _text)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the login thread until the label is set.
                this.Invoke(new showInvoke(showTips), _text);
                return;
            }
            this.label1.Text = _text;
        }

        /// <summary>登录线程结束后：成功则关闭登录框，否则恢复登录按钮。</summary>
        private void loginAction()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new VInvoke(loginAction));
                return;
            }
            // doLogin is cleared on every finish, whether the login succeeded or failed.
            TorvaniaData.doLogin = 0;
            if (TorvaniaData.isLogin == 1)
            {
                // Setting DialogResult to OK ends ShowDialog in Formmain.showLogin, which then
                // reads isLogin.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
                return;
            }
            // On failure, the login button's text and both buttons are restored so the user can
            // try again.
            this.pButton_login.HText = "登录";
            this.pButton_login.Enabled = true;
            this.button1.Enabled = true;
        }

        private bool ReadCheckReme()
        {
            string keep;
            // A missing key, or any value other than "1", reads as false.
            return TorvaniaData.ReadSettings(LoginFile).TryGetValue("keep", out keep) && keep == "1";
        }

        private void WriteCheckReme(bool keep)
        {
            Dictionary<string, string> settings = TorvaniaData.ReadSettings(LoginFile);
            settings["keep"] = keep ? "1" : "0";
            TorvaniaData.SaveSettings(LoginFile, settings);
        }

        private void RememberUserName(string account, string pwd)
        {
            Dictionary<string, string> settings = TorvaniaData.ReadSettings(LoginFile);
            settings["account"] = account;
            settings["pwd"] = pwd;
            TorvaniaData.SaveSettings(LoginFile, settings);
        }

        /// <summary>填入记住的账号和密码</summary>
        private void ReadUserName()
        {
            Dictionary<string, string> settings = TorvaniaData.ReadSettings(LoginFile);
            string account, pwd;
            if (settings.TryGetValue("account", out account))
                rTextBox_account.HTxt = account;
            // An empty pwd means there is nothing to restore. A value that is not Base64, or that
            // this user cannot decrypt, throws and is ignored, and the field keeps its current
            // text.
            if (settings.TryGetValue("pwd", out pwd) && pwd != "")
            {
                try
                {
                    rTextBox_pass.HTxt = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(pwd), null, DataProtectionScope.CurrentUser));
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>用当前系统用户的密钥加密密码，供记住密码时保存。</summary>
        private string BDencrypt(string pwd)
        {
            // The password becomes UTF-8 bytes, then DPAPI output for the current user, then
            // Base64 text; ReadUserName reverses these steps in the opposite order.
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(pwd), null, DataProtectionScope.CurrentUser));
        }
    }
}

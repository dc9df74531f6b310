using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SelroNia;
using ValnoVia;
using TorvaniaDB;
using Xunit;

namespace ShopClient.Tests
{
    /// <summary>
    /// Starts the stand-in backend in-process on a free loopback port, points the program at it and logs in
    /// with the seeded account. Messages the program would show in a box are collected in Shown.
    /// </summary>
    public class ShopFixture : IDisposable
    {
        public readonly ShopServer.Server Server;
        public static readonly List<string> Shown = new List<string>();
        /// <summary>The main window, not shown: pages open in it as they do from its menu.</summary>
        public readonly Formmain Main = new Formmain();

        public ShopFixture()
        {
            Server = new ShopServer.Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));
            Server.Start(0);
            TorvaniaData.RootURL = Server.BaseUrl.TrimEnd('/');
            TorvaniaData.UploadURL = TorvaniaData.RootURL + "/file/upload/imgUpload";
            TorvaniaData.Show = Shown.Add;
            Login();
        }

        /// <summary>Logs in with the seeded account through LoginForm's own button.</summary>
        public void Login()
        {
            Assert.Equal("", LoginWith("13800000000", "123456"));
            Assert.Equal(1, TorvaniaData.isLogin);
        }

        /// <summary>Fills LoginForm, presses its login button, waits for the login thread; returns the tip it shows.</summary>
        public static string LoginWith(string account, string password)
        {
            using (var form = new LoginForm())
                return LoginWith(form, account, password);
        }

        /// <summary>Fills the login form, presses its login button and waits for the login thread; returns the tip it shows.</summary>
        public static string LoginWith(LoginForm form, string account, string password)
        {
            Ui.Field<RTextBox>(form, "rTextBox_account").HTxt = account;
            Ui.Field<RTextBox>(form, "rTextBox_pass").HTxt = password;
            // With its handle made, the login thread hands its results to this thread, as it does in the program.
            IntPtr handle = form.Handle;
            Ui.Call(form, "pButton_login_Click", form, EventArgs.Empty);
            for (int i = 0; i < 500 && TorvaniaData.doLogin == 1; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return Ui.Field<Label>(form, "label1").Text;
        }

        /// <summary>Opens the page of that name as the menu does.</summary>
        public Form Open(string name)
        {
            return Main.openPage(name);
        }

        public void Dispose()
        {
            Main.Dispose();
            Server.Stop();
        }
    }

    [CollectionDefinition("shop")]
    public class ShopCollection : ICollectionFixture<ShopFixture> { }
}

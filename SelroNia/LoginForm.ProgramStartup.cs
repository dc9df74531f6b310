/*
 * Runs Formmain as the application's main message loop, and loadingformThread runs a LoginForm
 * loop and then queues showing and starting mainform onto mainform's own UI thread.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace SelroNia
{
    public partial class LoginForm : Form
    {
        public delegate void VInvoke();

        public delegate void showInvoke(string _text);
    }

    internal static class Program
    {
        public delegate void VoidInvoke();

        public static Formmain mainform = null;

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Formmain());
        }

        public static void loadingformThread()
        {
            // Application.Run blocks until the LoginForm closes, so returnInvoke runs only after
            // the login loop ends.
            Application.Run(new LoginForm());
            returnInvoke();
        }

        public static void returnInvoke()
        {
            try
            {
                VoidInvoke method = ShowMainForm;
                // BeginInvoke queues ShowMainForm on mainform's owning thread without waiting; if
                // mainform is null, the exception is discarded by the empty catch.
                mainform.BeginInvoke(method);
            }
            catch
            {
            }
        }

        private static void ShowMainForm()
        {
            // Polls every 50 ms until mainform is set.
            while (true)
            {
                if (mainform != null)
                {
                    break;
                }

                Thread.Sleep(50);
            }

            mainform.Show();
            // This is reached once mainform has been shown on its own thread's message loop.
            mainform.startmainform();
        }
    }
}

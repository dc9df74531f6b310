using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelbeBex;
using SelriLio;
using TorvaniaDB;
using Xunit;

namespace ShopClient.Tests
{
    [Collection("shop")]
    public class SelbeBexTests
    {
        readonly ShopFixture shop;

        public SelbeBexTests(ShopFixture shop)
        {
            this.shop = shop;
        }

        /// <summary>Raises a handler that shows a modal window of type T; acts on the window inside
        /// its message loop, then closes it. Returns the window (null when none was shown).</summary>
        static T Modal<T>(Action open, Action<T> act) where T : Form
        {
            T found = null;
            Exception failed = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                found = Application.OpenForms.OfType<T>().LastOrDefault();
                if (found == null)
                    return;
                timer.Stop();
                try { act(found); }
                catch (Exception ex) { failed = ex; }
                found.Close();
            };
            timer.Start();
            try { open(); }
            finally { timer.Dispose(); }
            if (failed != null)
                throw new Exception("in " + typeof(T).Name, failed);
            return found;
        }

        /// <summary>Answers the save-file dialog that <paramref name="open"/> shows with <paramref name="file"/>.</summary>
        static void SaveAs(string file, Action open)
        {
            Modal<Form>(open, dialog =>
            {
                Control name = All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList);
                name.Text = file;
                All(dialog).OfType<Button>().First(b => b.Text == "Save" || b.Text == "保存").PerformClick();
            });
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        [Fact]
        public void DailyReportPrintsTheDayReport()
        {
            var page = (DailyReport)shop.Open("档口报表");
            DateTime since = DateTime.Now;
            var dialog = Modal<NewDayDialog>(() => Ui.Call(page, "pButton_daily_Click", page, EventArgs.Empty),
                d => Ui.Call(d, "pButton5_Click", d, EventArgs.Empty));
            Assert.NotNull(dialog);
            string text = Pdf.Printed(since, "日报表");
            Assert.Contains("投入资金", text);
        }

        [Fact]
        public void DayReportExportsTheExcel()
        {
            var page = (DailyReport)shop.Open("档口报表");
            string file = Path.Combine(Path.GetTempPath(), "day-" + Guid.NewGuid().ToString("N") + ".xls");
            Modal<NewDayDialog>(() => Ui.Call(page, "pButton_daily_Click", page, EventArgs.Empty),
                d => SaveAs(file, () => Ui.Call(d, "pButton2_Click", d, EventArgs.Empty)));
            Assert.Contains("日报表", File.ReadAllText(file));
        }
    }
}

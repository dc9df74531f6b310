using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BasicForm;
using SelriLio;
using SelroNia;
using TorvaniaDB;
using ValnoVia;
using Xunit;

namespace ShopClient.Tests
{
    [Collection("shop")]
    public class SelroNiaTests
    {
        readonly ShopFixture shop;

        public SelroNiaTests(ShopFixture shop)
        {
            this.shop = shop;
        }

        [Fact]
        public void LoginSetsTheSessionOrShowsWhyNot()
        {
            try
            {
                // An empty account is refused before any check of the password.
                Assert.Equal("请输入账号", ShopFixture.LoginWith("", "123456"));
                Assert.Equal("账号或者密码错误！", ShopFixture.LoginWith("13800000000", "wrong"));
                Assert.Equal(0, TorvaniaData.isLogin);

                // Cleared, so the NotEmpty check below proves this login set a new session.
                TorvaniaData.SessionId = null;
                Assert.Equal("", ShopFixture.LoginWith("13800000000", "123456"));
                Assert.Equal(1, TorvaniaData.isLogin);
                Assert.Equal(1, TorvaniaData.LoginMode);
                Assert.NotEmpty(TorvaniaData.SessionId);
                Assert.Equal("一号档口", Assert.Single(TorvaniaData.Shoplist).Shopname);
                Assert.Equal(TorvaniaData.ShopName, TorvaniaData._SHOPINFO_.Shop_name);
                Assert.False(string.IsNullOrEmpty(TorvaniaData._SHOPBILL_.shopAddress));
                // The bills' logo is fetched beside the program, where the prints look for it.
                Assert.True(System.IO.File.Exists(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "webimage", "logo.png")));
            }
            finally
            {
                // The failed logins above change the session state; logging in again keeps the
                // later tests of the collection working.
                shop.Login();
            }
        }

        [Fact]
        public void TheMenuHighlightsOnlyTheOpenPage()
        {
            shop.Main.startmainform();
            var groups = Ui.Field<List<MeauBox>>(shop.Main, "menus");
            Func<int[]> drawn = () => groups.Select(g => Ui.Field<int>(g, "_index")).ToArray();
            // −1 is a group with no highlighted row.
            Assert.All(drawn(), i => Assert.Equal(-1, i));
            // Rows are 40 px high below the 55 px header: y = 100 is the second row, y = 140 the third.
            Ui.Call(groups[1], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 20, 100, 0));
            Assert.IsType<AlvaTia.BuyQueryForm>(shop.Main.CurrentPage);
            // Only the clicked group holds a highlight; the others are -1.
            Assert.Equal(new[] { -1, 1, -1, -1, -1 }, drawn());
            Ui.Call(groups[0], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 20, 140, 0));
            Assert.IsType<MileDor.SaleReport>(shop.Main.CurrentPage);
            // Clicking the first group moves the highlight there and clears the second.
            Assert.Equal(new[] { 2, -1, -1, -1, -1 }, drawn());
        }

        [Fact]
        public void CommandsOpenTheNamedPage()
        {
            shop.Main.startmainform();
            TorvaniaData.BDActionCommands.Command(new HongCommand { Code = 201, Msg = "打开", Title = "", Name = "档口资料" });
            Assert.IsType<Setting>(shop.Main.CurrentPage);

            ShopFixture.Shown.Clear();
            // The page stays Setting and a single message naming 单据设置 is shown.
            TorvaniaData.BDActionCommands.Command(new TorvaniaCommand { Code = (int)CommandOption.open, Name = "单据设置" });
            Assert.IsType<Setting>(shop.Main.CurrentPage);
            Assert.Contains("单据设置", ShopFixture.Shown.Single());
        }
    }
}

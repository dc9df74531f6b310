using System.Linq;
using System.Windows.Forms;
using BasicForm;
using SelriLio;
using SelroNia;
using TorvaniaDB;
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
                Assert.Equal("请输入账号", ShopFixture.LoginWith("", "123456"));
                Assert.Equal("账号或者密码错误！", ShopFixture.LoginWith("13800000000", "wrong"));
                Assert.Equal(0, TorvaniaData.isLogin);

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
                shop.Login();
            }
        }

        [Fact]
        public void CommandsOpenTheNamedPage()
        {
            shop.Main.startmainform();
            TorvaniaData.BDActionCommands.Command(new HongCommand { Code = 201, Msg = "打开", Title = "", Name = "档口资料" });
            Assert.IsType<Setting>(shop.Main.CurrentPage);

            ShopFixture.Shown.Clear();
            TorvaniaData.BDActionCommands.Command(new TorvaniaCommand { Code = (int)CommandOption.open, Name = "单据设置" });
            Assert.IsType<Setting>(shop.Main.CurrentPage);
            Assert.Contains("单据设置", ShopFixture.Shown.Single());
        }
    }
}

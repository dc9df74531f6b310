using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using SelriLio;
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

        public ShopFixture()
        {
            Server = new ShopServer.Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));
            Server.Start(0);
            TorvaniaData.RootURL = Server.BaseUrl.TrimEnd('/');
            TorvaniaData.UploadURL = TorvaniaData.RootURL + "/file/upload/imgUpload";
            TorvaniaData.Show = Shown.Add;
            Login();
        }

        public void Login()
        {
            dynamic reply = JsonConvert.DeserializeObject(QTool.PostForm(TorvaniaData.RootURL + "/api/userAccount/accountLogin", new List<FormItemModel>
            {
                new FormItemModel { Key = "userAccount", Value = "13800000000" },
                new FormItemModel { Key = "password", Value = QTool.GenerateMD5("123456") },
                new FormItemModel { Key = "loginType", Value = "1" },
            }));
            TorvaniaData.LoginID = reply.data.userId.ToString();
            TorvaniaData.SessionId = reply.data.sessionId;
            TorvaniaData.ShopId = reply.data.shopList[0].shopId;
            TorvaniaData.CompanyId = reply.data.shopList[0].coId.ToString();
            TorvaniaData.LoginMode = 1;
        }

        public void Dispose()
        {
            Server.Stop();
        }
    }

    [CollectionDefinition("shop")]
    public class ShopCollection : ICollectionFixture<ShopFixture> { }
}

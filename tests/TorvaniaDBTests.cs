using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using SelriLio;
using TorvaniaDB;
using Xunit;

namespace ShopClient.Tests
{
    [Collection("shop")]
    public class TorvaniaDBTests
    {
        static Hashtable Session()
        {
            return new Hashtable { { "userId", TorvaniaData.LoginID }, { "sessionId", TorvaniaData.SessionId }, { "sessionType", "1" } };
        }

        static List<FormItemModel> Items(params string[] pairs)
        {
            var list = new List<FormItemModel>();
            for (int i = 0; i < pairs.Length; i += 2)
                list.Add(new FormItemModel { Key = pairs[i], Value = pairs[i + 1] });
            return list;
        }

        [Fact]
        public void GetCarriesQueryAndSession()
        {
            dynamic reply = JsonConvert.DeserializeObject(TorvaniaData.Http(TorvaniaData.RootURL + "/api/supplier/listSupplier",
                Items("coId", TorvaniaData.CompanyId, "supplierSn", "S002", "supplierStatus", "-1"), "GET", Session()));
            Assert.Equal(10000, (int)reply.code);
            Assert.Equal("S002", (string)Assert.Single((IEnumerable<dynamic>)reply.data).supplierSn);
        }

        [Fact]
        public void PostFormSavesWhatTheListsReturn()
        {
            string name = "测试客户" + Guid.NewGuid().ToString("N").Substring(0, 6);
            dynamic saved = JsonConvert.DeserializeObject(QTool.PostForm(TorvaniaData.RootURL + "/api/customer/saveCoCustomer",
                Items("shopId", TorvaniaData.ShopId.ToString(), "customerName", name, "contactsName", "李四", "contactsTel", "13900000000", "creditLimit", "500"), Session()));
            Assert.Equal(10000, (int)saved.code);

            dynamic found = JsonConvert.DeserializeObject(TorvaniaData.Http(TorvaniaData.RootURL + "/api/customer/searchCustomer",
                Items("coId", TorvaniaData.CompanyId, "keywords", name), "GET", Session()));
            Assert.Equal(500f, (float)Assert.Single((IEnumerable<dynamic>)found.data).creditLimit);

            dynamic refused = JsonConvert.DeserializeObject(QTool.PostForm(TorvaniaData.RootURL + "/api/customer/saveCoCustomer",
                Items("shopId", TorvaniaData.ShopId.ToString(), "customerName", name), Session()));
            Assert.NotEqual(10000, (int)refused.code);
        }

        [Fact]
        public void UploadedImageDownloadsAgain()
        {
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[] { 0x89, 0x50, 0x4e, 0x47, 1, 2, 3 });
            dynamic reply = JsonConvert.DeserializeObject(QTool.UploadImage(TorvaniaData.UploadURL, file));
            Assert.Equal(10000, (int)reply.code);

            string copy = Path.GetTempFileName();
            Assert.True(TorvaniaData.HttpDownload((string)reply.data.url, new List<FormItemModel>(), copy, "GET", Session()));
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(copy));
            Assert.False(TorvaniaData.HttpDownload(TorvaniaData.RootURL + "/file/img/none.png", null, copy, "GET", Session()));
        }

        [Fact]
        public void UnreachableBackendGivesAFailureReply()
        {
            dynamic reply = JsonConvert.DeserializeObject(TorvaniaData.Http("http://127.0.0.1:1/api/shop/listAdmin", Items("shopId", "1"), "GET", Session()));
            Assert.NotEqual(10000, (int)reply.code);
        }

        [Fact]
        public void PosDBStoresPagesAndUpdatesRows()
        {
            PosDB.DBFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db");
            var db = new PosDB();
            for (int i = 1; i <= 3; i++)
                Assert.Equal(i, db.InsertData("suppliers", new SupplierInfo { Supplier_code = "S" + i, Supplier_name = "供应商" + i, Ctime = 100 + i }));

            Assert.Equal(2, db.getCount("suppliers", "supplier_name like '%供应商%' and id>1"));
            var page = db.GetPageList(new List<SupplierInfo> { new SupplierInfo(), new SupplierInfo() }, "suppliers", "id>0 order by id desc", 2, 2);
            Assert.Equal("S1", page[0].Supplier_code);
            Assert.Null(page[1].Supplier_name);

            SupplierInfo two = db.getData(new SupplierInfo(), "suppliers", "id=2");
            two.Supplier_name = "改名";
            Assert.Equal(1, db.UpdateData("suppliers", two));
            Assert.Equal("改名", db.getData(new SupplierInfo(), "suppliers", "id=2").Supplier_name);
            Assert.Equal(-1, db.InsertData("no_such_table", two));
        }

        [Fact]
        public void ConversionsFollowTheCodesTheFormsUse()
        {
            Assert.Equal(new[] { "斤", "公斤", "件", "袋" }, new[] { 0, 1, 2, 3 }.Select(TorvaniaData.IntToUnit).ToArray());
            Assert.Equal(2, TorvaniaData.UntiToInt("件"));
            Assert.Equal("供应商费用", TorvaniaData.IntToType(2));
            Assert.Equal("停用", TorvaniaData.IntToStatus(Newtonsoft.Json.Linq.JToken.FromObject(0)));
            Assert.Equal(12, TorvaniaData.toInt("12.8"));
            Assert.Equal(0, TorvaniaData.toInt("abc"));
            Assert.Equal(3.46f, QTool.toFixFloat("3.456"));
            Assert.Equal("壹佰贰拾叁圆伍角", QTool.MoneyToUpper("123.5").TrimEnd('整'));
            var when = new DateTime(2026, 3, 1, 9, 30, 0);
            Assert.Equal(when, TorvaniaData.TimeStampToDateTime(long.Parse(TorvaniaData.GetTimeStamp(when))));
        }

        [Fact]
        public void EntityRowsAndFormItemsCarryEveryMember()
        {
            var supplier = new SupplierInfo { Id = 7, Supplier_name = "绿源", Ctime = 5 };
            var table = QTool.MakeTable(supplier);
            table.Rows.Add(QTool.EntityTable(table, supplier));
            Assert.Equal("绿源", table.Rows[0]["supplier_name"]);
            Assert.Equal(7, table.Rows[0]["id"]);
            var items = TorvaniaData.transData(supplier);
            Assert.Contains(items, i => i.Key == "Supplier_name" && i.Value == "绿源");
        }

        [Fact]
        public void LastOriginIsRememberedPerKind()
        {
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dist.xml"));
            TorvaniaData.WriteDist("buy", "寿光", 12);
            TorvaniaData.WriteDist("pan", "山东", 3);
            Assert.Equal("12", TorvaniaData.ReadDist("buy", 0));
            Assert.Equal("寿光", TorvaniaData.ReadDist("buy", 1));
            Assert.Equal("山东", TorvaniaData.ReadDist("pan", 1));
            Assert.Equal("", TorvaniaData.ReadDist("loss", 1));
        }
    }
}

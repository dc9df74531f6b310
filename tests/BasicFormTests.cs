using System.Collections.Generic;
using System.IO;
using System.Xml;
using BasicForm;
using Xunit;

namespace ShopClient.Tests
{
    public class BasicFormTests
    {
        [Fact]
        public void SettingFileWritesOnlyTheGivenPairs()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var file = new SettingFile();

            Assert.True(file.saveXMLconfig(dir, "set.xml", new List<string> { "user", "old", "keep", "1" }));
            Assert.True(file.saveXMLconfig(dir, "set.xml", new List<string> { "user", "13800000000" }));

            var doc = new XmlDocument();
            doc.Load(Path.Combine(dir, "set.xml"));
            XmlNode root = doc.SelectSingleNode("Hongs");
            Assert.Equal("13800000000", root.SelectSingleNode("user").InnerText);
            Assert.Null(root.SelectSingleNode("keep"));
        }

        [Fact]
        public void SettingFileRefusesAnOddList()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Assert.False(new SettingFile().saveXMLconfig(dir, "set.xml", new List<string> { "user" }));
        }
    }
}

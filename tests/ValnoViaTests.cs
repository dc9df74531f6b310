using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValnoVia;
using Xunit;

namespace ShopClient.Tests
{
    public class ValnoViaTests
    {
        static DataTable Menu(params string[] names)
        {
            var table = new DataTable();
            table.Columns.Add("menuname");
            table.Columns.Add("menuindex");
            for (int i = 0; i < names.Length; i++)
                table.Rows.Add(names[i], (i + 10).ToString());
            return table;
        }

        [Fact]
        public void MeauBoxReportsTheClickedRow()
        {
            var box = new MeauBox();
            box.setTitle("销售管理", 0);
            box.setData(Menu("销售单", "预销售单", "单据查询"));
            var got = new List<string>();
            box.OnItemSelect += (title, item, index, msg) => got.Add(title + "/" + item + "/" + index);

            // Rows are 40 px high below the 55 px header: y = 100 is the second row.
            Ui.Call(box, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 20, 100, 0));
            // A click below the last row selects the last row.
            Ui.Call(box, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 20, 900, 0));
            // The header selects nothing.
            Ui.Call(box, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 20, 30, 0));

            Assert.Equal(new[] { "销售管理/预销售单/11", "销售管理/单据查询/12" }, got);
        }

        [Fact]
        public void LogoutBoxReportsTheClickedItem()
        {
            var logout = new LogoutBox();
            int chosen = -1;
            logout.OnItemSelect += i => chosen = i;
            Ui.Call(logout, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 20, 50, 0));
            Ui.Call(logout, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 20, 50, 0));
            Assert.Equal(1, chosen);
        }
    }
}

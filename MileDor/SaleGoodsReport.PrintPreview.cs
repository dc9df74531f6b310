/*
 * In online login mode only, a click sets up paged print state for the current list and opens a
 * full-screen print preview; otherwise it shows a message.
 */
#region using 定义
using System;
using System.Windows.Forms;
using Db = TorvaniaDB.TorvaniaData;
using SelriLio;
using TorvaniaDB;
using ValnoVia;
using Newtonsoft.Json;
#endregion


namespace MileDor
{
    public partial class SaleGoodsReport : Form
    {
        private void label17_Click(object sender, EventArgs e) //弹出打印预览
        {
            if (Db.LoginMode == 1)
            {
                // The page count rounds up, so 25 items at a page size of 10 give 3 pages.
                pagecount = (int)(Math.Ceiling((float)(clist.Count) / (float)printpagesize));
                // The preview restarts from page 1.
                printpageindex = 1;
                print_orderlist = clist;
                printmode = 2;
                // The preview fills the primary screen's working area.
                printPreviewDialog1.SetDesktopBounds(0, 0, Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                printPreviewDialog1.ShowDialog();
            }
            else
            {
                Db.ShowBox("只支持在线模式");
            }
        }
    }
}

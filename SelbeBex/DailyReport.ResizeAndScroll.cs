/*
 * Reacts to layout changes: a new end date reloads the web data, list resizes decide whether the
 * custom scroll bar shows, the bar's callback moves the list vertically, and form resizes split
 * the width between two panels.
 */
using HongDB;
using ValnoVia;
using SelriLio;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Windows.Forms;
using JallaVia;

namespace SelbeBex
{
    public partial class DailyReport : Form
    {
        private void dateTimePickerenddate_ValueChanged(object sender, EventArgs e)
        {
            LoadWebData();
        }

        private void baseList1_Resize(object sender, EventArgs e)
        {
            // The bar is only needed while the list is taller than its panel; otherwise the list
            // is pinned back to the top.
            if (baseList1.Height > pPanel2.Height) {
                torvaniaBar2.setData(pPanel2.Height, baseList1.Height);
                torvaniaBar2.Height = pPanel2.Height;
                torvaniaBar2.Show();
            }
            else {
                baseList1.Location = new System.Drawing.Point(1, 0);
                torvaniaBar2.Hide();
           }
        }

        private void torvaniaBar2_OnSetY(int y)
        {
            baseList1.Location = new Point(1, y);
            // Example: parent 400 and Y -360 give 760, and a list 800 high gives 750, so the bar
            // is refreshed within 50 pixels of the bottom.
            if (baseList1.Parent.Height - baseList1.Location.Y > baseList1.Height-50)
            {
                torvaniaBar2.setData(pPanel2.Height, baseList1.Height);
            }
        }

        private void DailyReport_Resize(object sender, EventArgs e)
        {
            // Example: a 1000-wide form gives panel1 470 and panel2 500 at x 500, leaving a
            // 30-pixel gap.
            panel1.Width = (this.Width / 2) - 30;
            panel2.Width = this.Width / 2;
            panel2.Location = new System.Drawing.Point(this.Width / 2, 0);
        }

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

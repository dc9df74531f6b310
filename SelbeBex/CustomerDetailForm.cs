/*
 * Loads buy orders from the web in pages into a list control, appending each page and
 * redisplaying, and lets the arrow keys reach a tips control as input.
 */
using HongDB;
using JallaVia;
using ValnoVia;
using SelriLio;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace SelbeBex
{
	public partial class CustomerDetail : Form
	{
		void customerTips1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
					// Arrow keys are normally used to move focus; marking them as input keys sends
					// them to the control.
					e.IsInputKey = true;
					break;
			}
		}
        void pButton1_Click(object sender, EventArgs e)
        {
            doEvent();
        }
        void doEvent()
        {
            if (HongData.LoginMode == 1)
            {
                // Reset the paging offset, cached orders and scroll position so loading restarts
                // from the first order.
                listindex = 0;
                orderlist.Clear();
                this.custDetailList1.Location = new Point(1, 0);
                loadWebData();
                // If one page doesn't fill the panel, a second page is loaded.
                if (this.custDetailList1.Height < this.panel2.Height)
                {
                    loadWebData();
                }
            }
        }
        /// <summary>
        /// 加载网站数据
        /// </summary>
        void loadWebData()
        {
            List<OrderInfo> list = getBuyOrderList("", listindex);
            if (list == null)
            {
                // On a null result the offset stays unchanged and the current orders are shown
                // again.
                showList(orderlist);
                return;
            }
            int count = 0;
            if (orderlist != null)
            {
                count = orderlist.Count;
            }
            orderlist.InsertRange(count, list);
            // The offset advances by the rows received, e.g. 0 + 20 = 20, so the next call
            // requests from 20.
            listindex += list.Count;
            showList(orderlist);
        }
	}
}

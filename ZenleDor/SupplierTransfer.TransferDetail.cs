/*
 * Fetches one supplier transfer by its serial number with the logged-in user's session values. On
 * reply code 10000 it shows the detail panel, filled with the transfer amount, applied amount,
 * remark and first image.
 */
using TorvaniaDB;
using JallaVia;
using ValnoVia;
using SelriLio;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace ZenleDor
{
    public partial class SupplierTransfer : Form
    {
		private void loadOrder(string sn)
		{
			Hashtable hashtable = new Hashtable();
			hashtable.Add("userId", TorvaniaData.LoginID);
			hashtable.Add("sessionId", TorvaniaData.SessionId);
			hashtable.Add("sessionType", "1");

			List<FormItemModel> formItems = new List<FormItemModel>();
			FormItemModel snItem = new FormItemModel();
			snItem.Key = "transferSn";
			snItem.Value = sn;
			formItems.Add(snItem);
			// The serial number travels as the transferSn form item of a GET request, alongside
			// the user and session values in the hashtable.
			string response = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shopFinance/getSupplierTransfer", formItems, "GET", hashtable);
			dynamic reply = JsonConvert.DeserializeObject<dynamic>(response);
			// Any other code returns silently, leaving the panel and fields unchanged.
			if ((int)reply.code != 10000)
			{
				return;
			}
			panel6.Show();
			panel6.BringToFront();
			sTextBox3.HTxt = reply.data.transferMoney.ToString();
			sTextBox2.HTxt = reply.data.applyMoney.ToString();
			sTextBox1.HTxt = reply.data.remark.ToString();
			// Cleared first, so piclist ends up holding at most the one image shown.
			piclist.Clear();
			if (reply.data.imgList.Count != 0)
			{
				PictureBox imageBox = pictureBox2;
				dynamic data = reply.data;
				imageBox.ImageLocation = "" + data.imgList[0].ToString() + "";
				piclist.Add(reply.data.imgList[0].ToString());
			}
			else
			{
				// With no images, any earlier picture is removed.
				pictureBox2.Image = null;
			}
		}
	}
}

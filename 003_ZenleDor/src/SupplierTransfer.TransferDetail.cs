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

			List<FormItemModel> list = new List<FormItemModel>();
			FormItemModel formItemModel = new FormItemModel();
			formItemModel.Key = "transferSn";
			formItemModel.Value = sn;
			list.Add(formItemModel);
			string text3 = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shopFinance/getSupplierTransfer", list, "GET", hashtable);
			dynamic val = JsonConvert.DeserializeObject<dynamic>(text3);
			// Any code other than 10000 returns here, so the panel stays as it was and earlier
			// values remain on screen.
			if ((int)val.code != 10000)
			{
				return;
			}
			panel6.Show();
			panel6.BringToFront();
			sTextBox3.HTxt = val.data.transferMoney.ToString();
			sTextBox2.HTxt = val.data.applyMoney.ToString();
			sTextBox1.HTxt = val.data.remark.ToString();
			// Cleared first so piclist holds only this transfer's image, never one left from a
			// previous lookup.
			piclist.Clear();
			if (val.data.imgList.Count != 0)
			{
				PictureBox obj = pictureBox2;
				dynamic data = val.data;
				// Only the first image is shown and kept.
				obj.ImageLocation = "" + data.imgList[0].ToString() + "";
				piclist.Add(val.data.imgList[0].ToString());
			}
			else
			{
				pictureBox2.Image = null;
			}
		}
	}
}

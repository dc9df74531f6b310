/*
 * Two click handlers of the daily report form each call a loader and open a window only when it
 * returns nonzero, passing the loaded fields, the company name and the time string.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using ValnoVia;
using TorvaniaDB;
using JallaVia;
using SelriLio;
namespace SelbeBex {
	public partial class DailyReport : Form {
		private void pButton_dui_Click(object sender, EventArgs e) {
			// Only login mode 1 opens this form; other modes ignore the click.
			if (TorvaniaData.LoginMode == 1) {
				int result = getDuiInfo();
				if (result == 0) {
					return;
				}
				DuiForm df = new DuiForm();
				df.setList(_entity, _list, TorvaniaData._SHOPBILL_.coName, timestr);
				// Show is modeless, so the click returns at once, unlike the modal ShowDialog
				// below.
				df.Show();
			}
		}

		private void pButton_jie_Click(object sender, EventArgs e) {
			int result = getJieData();
			if (result == 0) {
			} else {
				NewJieDialog jie = new NewJieDialog();
				jie.Width = 1600;
				jie.Height = 900;
				jie.setFeeList(_jie_array);

				jie.setList(jieinfo, jielist, TorvaniaData._SHOPBILL_.coName, timestr,timebegin,timeend);
				jie.ShowDialog();
			}
		}
	}
}

/*
 * Fills a supplier picker from a list and, when an item is picked, stores its id and shows its
 * name in the supplier text box. Up and Down keys move the picker's highlight while focus stays in
 * the box. Moving on selects the highlighted item, then tabs away. Resizing and edits to several
 * fields call the shared doFixedBox and doChange.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ValnoVia;
using SelriLio;

namespace MileDor {
	public partial class InBill : Form {

		void showSupplier(List<SupplierInfo> _list) {
			// A null list returns early and leaves the picker's data as it was.
			if (_list==null) return;
			DataTable dt=QTool.MakeTable(new SupplierInfo());
			for (int i=0;i<_list.Count;i++) {
				// Entries with a null or empty name never become rows.
				if (string.IsNullOrEmpty(_list[i].Supplier_name)) continue;
				dt.Rows.Add(QTool.EntityTable(dt,_list[i]));
			}
			this.qSupplier1.setData(dt);
		}

		void qSupplier1_OnItemSelect(string id,string name,string sn) {
			// int.Parse throws if id is not integer text.
			suppleirid=int.Parse(id);
			// checking is 1 only while the name is written and the picker hidden, then returns to
			// 0.
			checking=1;
			sTextBox_supplier.HTxt=name;
			qSupplier1.Hide();
			checking=0;
		}

		void sTextBox_supplier_doKeyUp(KeyEventArgs e) {
			if (e.KeyCode==Keys.Up) {
				if (qSupplier1.Visible) {
					qSupplier1.doUp();
					sTextBox_supplier.doFoucs();
				}
			}
			if (e.KeyCode==Keys.Down) {
				if (qSupplier1.Visible) {
					qSupplier1.doDown();
					sTextBox_supplier.doFoucs();
				}
			}
		}
		void sTextBox_supplier_OnNext() {
			// Selecting comes first so the pick is stored before TAB moves focus.
			qSupplier1.doSelect();
			SendKeys.Send("{TAB}");
		}

		void InBill_Resize(object sender,EventArgs e) {
			doFixedBox();
		}
		void sTextBox_remark_doTextChanged(string txt) {
			doChange();
		}
		void sTextBox_weishu_doTextChanged(string txt) {
			doChange();
		}
		void sTextBox_money_doTextChanged(string txt) {
			doChange();
		}
		void sTextBox_zfb_doTextChanged(string txt) {
			doChange();
		}
		void sTextBox_cash_doTextChanged(string txt) {
			doChange();
		}
		void sTextBox_pre_owe_doTextChanged(string txt) {
			doChange();
		}

		protected override void Dispose(bool disposing) {
			if (disposing&&(components!=null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}


	}
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ValnoVia;
using SelriLio;

namespace MileDor
{
	public partial class SaleGoodsReport : Form
	{
		private void supplierTips1_OnItemSelect(string id, string name, string sn)
		{
			this.checking = 1;
			this.sTextBox_keyword.HTxt = name;
			this.supplierTips1.Hide();
			this.supplier_id = int.Parse(id);
			this.checking = 0;
		}

		private void supplierTips1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			switch (e.KeyCode)
			{
			case Keys.Left:
			case Keys.Up:
			case Keys.Right:
			case Keys.Down:
				e.IsInputKey = true;
				break;
			}
		}

		private void sTextBox_keyword_OnNext()
		{
		}

		private void goodTips_OnItemSelect(string _goodsid, DataRow dr)
		{
			this.sTextBox_goods.HTxt = dr["name"].ToString();
			this.goodTips.Hide();
			this.goods_id = int.Parse(_goodsid);
		}

#if LEFT_OUT // Left out of the build (README): the goods box's search and scale-barcode keys run on another
		// program's goods store and helpers (MainM.GDB, MainM.IsNumeric/replaceSqlInj, GoodsInfo.ID; QGoods.MoveSelect,
		// EnterSelect, lastKey; STextBox.getLen), none of which this program has.
		private void sTextBox_goods_doKeyUp(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Down && this.goodTips.Visible)
			{
				this.goodTips.MoveSelect(1);
				return;
			}
			if (e.KeyCode == Keys.Up && this.goodTips.Visible)
			{
				this.goodTips.MoveSelect(-1);
				return;
			}
			if (e.KeyCode == Keys.Return && this.goodTips.Visible)
			{
				this.goodTips.EnterSelect();
				return;
			}
			if (e.KeyCode == Keys.Return && this.sTextBox_goods.getLen() == 13 && MainM.IsNumeric(this.sTextBox_goods.HTxt) && this.sTextBox_goods.HTxt.Substring(0, 2) == "25")
			{
				int barcodeGoodsId = int.Parse(this.sTextBox_goods.HTxt.Substring(2, 5));
				this.goods_id = barcodeGoodsId;
				this.checking = 1;
				this.goodTips.Hide();
				this.checking = 0;
			}
		}

		private void sTextBox_goods_doTextChanged(string txt)
		{
			if (this.checking == 1)
			{
				return;
			}
			List<GoodsInfo> goods = new List<GoodsInfo>();
			if (this.sTextBox_goods.HTxt.Trim() == this.goodTips.lastKey)
			{
				return;
			}
			if (this.sTextBox_goods.HTxt.Trim() == "")
			{
				this.goodTips.Hide();
				return;
			}
			this.goodTips.lastKey = this.sTextBox_goods.HTxt.Trim();
			string deletedFilter = "deleted=0";
			goods = MainM.GDB.GetLIST<GoodsInfo>(deletedFilter + " and ( name like '%" + MainM.replaceSqlInj(this.sTextBox_goods.HTxt.Trim()) + "%' or fullname like '%" + MainM.replaceSqlInj(this.sTextBox_goods.HTxt.Trim()) + "%' or qpym like '%" + MainM.replaceSqlInj(this.sTextBox_goods.HTxt.Trim()) + "%' or py like '%" + MainM.replaceSqlInj(this.sTextBox_goods.HTxt.Trim()) + "%' or sn like '%" + MainM.replaceSqlInj(this.sTextBox_goods.HTxt.Trim()) + "%' or barcode like '%" + MainM.replaceSqlInj(this.sTextBox_goods.HTxt.Trim()) + "%' ) limit 10");
			this.showGoods(goods);
			if (goods != null && goods.Count > 0)
			{
				this.goods_id = goods[0].ID;
				return;
			}
			this.goods_id = 0;
		}
#endif

		private void showGoods(List<GoodsInfo> _list)
		{
			if (_list == null)
			{
				return;
			}
			DataTable dataTable = QTool.MakeTable(new GoodsInfo());
			for (int i = 0; i < _list.Count; i++)
			{
				if (!string.IsNullOrEmpty(_list[i].Name))
				{
					dataTable.Rows.Add(QTool.EntityTable(dataTable, _list[i]));
				}
			}
			this.goodTips.setData(dataTable);
		}
	}
}

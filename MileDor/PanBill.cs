/*
 * A WinForms form that builds a list of goods entries (goods id, count, name, origin, city id) and
 * shows it in a grid beside a printable bill header. On load it stamps the time, centres the bill
 * panel, fills the header from the shop bill settings, routes mouse-wheel scrolling to two scroll
 * bars and restores the last saved origin. Adding an entry checks that a goods id is selected and
 * the count is positive, appends to _panlist, saves the origin, redraws the whole list and clears
 * the inputs. Typing a supplier code looks up matching suppliers and shows them in a tip list.
 */
using HongDB;
using ValnoVia;
using SelriLio;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
namespace MileDor
{
	public partial class PanBill : Form
	{
		private WebPanOrderInfo orderinfo = new WebPanOrderInfo();
		private List<WebPanInfo> _panlist = new List<WebPanInfo>();
		/// <summary>
		/// Set to 1 while ClearBox resets fields programmatically; the supplier-code handler
		/// returns early while it is 1.
		/// </summary>
		private int checking = 0;
		private int supplier_id = 0;
		private int goods_id = 0;
		private int originid = 0;
		private int marginLeft = 200;
		private int pagecount = 0;
		private int pagesize = 10;
		private int pageindex = 0;
		private int goodscount = 0;
		private IContainer components = null;
		private Panel panel_menu;
		private PictureBox pictureBox3;
		private Label label17;
		private Panel panel1;
		private HLabel hLabel11;
		private HLabel hLabel9;
		private HLabel hLabel8;
		private HLabel hLabel7;
		private STextBox sTextBox_count;
		private STextBox sTextBox_goodsname;
		private STextBox sTextBox_goodscode;
		private Label label12;
		private PrintDocument print_inbill;
		private Label label1;
		private Panel panel_bill;
		private ALabel aLabel1;
		private TorvaniaLine hongLine1;
		private Label label33;
		private Label label30;
		private Label label28;
		private Label label27;
		private Label label26;
		private PictureBox pictureBox5;
		private Label label_time;
		private Label label25;
		private Label label22;
		private Label label19;
		private Label label18;
		private PictureBox pictureBox4;
		private Label label_mark;
		private PictureBox pictureBox2;
		private Panel panel2;
		private HLabel hLabel2;
		private HLabel hLabel1;
		private STextBox sTextBox_suppliername;
		private STextBox sTextBox_suppliercode;
		private HLabel hLabel3;
		private STextBox sTextBox_orgin;
		private STextBox sTextBox_unit;
		private PButton pButton2;
		private PanBox panBox1;
		private QSupplier supplierTips1;
		private QGoods goodsTips1;
		private Panel panel_dist;
		private DistTips distTips1;
		private TorvaniaBar hongBar1;
		private TorvaniaBar hongBar2;
		private Panel panel3;

		public PanBill()
		{
			this.InitializeComponent();
		}

		private void PanBill_Load(object sender, EventArgs e)
		{
			string timeText = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
			this.label_time.Text = timeText;
			this.doFixedBox();
			this.LoadInfo();
			this.panel3.MouseWheel += new MouseEventHandler(this.doMouseWheel_2);
			this.panel_dist.MouseWheel += new MouseEventHandler(this.doMouseWheel);
			// Index 1 holds the origin text and index 0 its id, the same pair pButton2_Click
			// writes.
			string src = HongDB.HongData.ReadDist("pan", 1);
			if (!string.IsNullOrEmpty(src))
			{
				// If the stored id does not parse, the exception is swallowed and neither the text
				// nor originid is restored.
				try
				{
					int savedOriginId = int.Parse(HongDB.HongData.ReadDist("pan", 0));
					this.sTextBox_orgin.HTxt = src;
					this.originid = savedOriginId;
				}
				catch (Exception)
				{
				}
			}
		}

		private void doMouseWheel(object sender, MouseEventArgs e)
		{
			this.hongBar1.setDelta(e.Delta);
		}

		private void doMouseWheel_2(object sender, MouseEventArgs e)
		{
			this.hongBar2.setDelta(e.Delta);
		}

		private void doFixedBox()
		{
			// The 200 subtracted reserves room for the menu to the right of the bill. Example:
			// form 1200 wide, bill 600 gives freeWidth 400, so the bill sits at x=200 and the menu
			// at x=800.
			int freeWidth = base.Width - this.panel_bill.Width - 200;
			int freeHeight = base.Height - this.panel_bill.Height;
			int menuFreeHeight = base.Height - this.panel_menu.Height;
			this.panel_bill.Location = new Point(freeWidth / 2, freeHeight / 2);
			// The menu's bottom edge is aligned with the bill's bottom edge.
			this.panel_menu.Location = new Point(freeWidth / 2 + this.panel_bill.Width, this.panel_bill.Location.Y + this.panel_bill.Height - this.panel_menu.Height);
		}

		private void LoadInfo()
		{
			this.label18.Text = HongDB.HongData._SHOPBILL_.coName;
			// Keeps only the part after the last '/'; with no '/', LastIndexOf gives -1 and the
			// whole string is kept. A missing file leaves the picture unchanged.
			string logoFile = HongDB.HongData._SHOPBILL_.coLogo.Substring(HongDB.HongData._SHOPBILL_.coLogo.LastIndexOf("/") + 1);
			string logoPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", logoFile);
			if (File.Exists(logoPath))
			{
				this.pictureBox4.Image = Image.FromFile(logoPath);
			}
			string qrFile = HongDB.HongData._SHOPBILL_.qrUrl.Substring(HongDB.HongData._SHOPBILL_.qrUrl.LastIndexOf("/") + 1);
			string qrPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", qrFile);
			if (File.Exists(qrPath))
			{
				this.pictureBox5.Image = Image.FromFile(qrPath);
			}
			this.aLabel1.Txt = HongDB.HongData._SHOPBILL_.shopAddress;
			this.label33.Text = HongDB.HongData._SHOPBILL_.complaintName + " " + HongDB.HongData._SHOPBILL_.complaintTel;
			int width = this.label18.Width;
			// Centres logo and shop name as one block. Example: panel 400, logo 50, label 150
			// gives logo x=100 and label x=150.
			this.pictureBox4.Location = new Point((this.panel_bill.Width - this.pictureBox4.Width - width) / 2, this.pictureBox4.Location.Y);
			this.label18.Location = new Point(this.pictureBox4.Location.X + this.pictureBox4.Width, this.label18.Location.Y);
		}

		private void pButton2_Click(object sender, EventArgs e)
		{
			// goods_id is 0 until a goods item is chosen, and ClearBox resets it to 0 after every
			// add.
			if (this.goods_id == 0)
			{
				HongDB.HongData.ShowBox("请选择商品");
				return;
			}
			WebPanInfo webPanInfo = new WebPanInfo();
			webPanInfo.goodsId = this.goods_id;
			webPanInfo.goodsNumber = HongDB.HongData.toInt(this.sTextBox_count.HTxt);
			webPanInfo.goodsName = this.sTextBox_goodsname.HTxt;
			webPanInfo.orgin = HongDB.HongData.ShortString(this.sTextBox_orgin.HTxt);
			webPanInfo.cityId = this.originid;
			if (webPanInfo.goodsNumber <= 0)
			{
				HongDB.HongData.ShowBox("商品数量要大于0");
				return;
			}
			this._panlist.Add(webPanInfo);
			// The origin is stored only when a city id was chosen, so a typed origin with no id is
			// not remembered for the next load.
			if (this.originid > 0)
			{
				HongDB.HongData.WriteDist("pan", webPanInfo.orgin, this.originid);
			}
			// The grid is rebuilt from the whole list on every add.
			this.showPanList(this._panlist);
			this.ClearBox();
			this.sTextBox_goodscode.Focus();
		}

		private void ClearBox()
		{
			this.checking = 1;
			this.sTextBox_count.HTxt = "";
			this.sTextBox_goodsname.HTxt = "";
			this.sTextBox_goodscode.HTxt = "";
			this.sTextBox_unit.HTxt = "";
			this.goods_id = 0;
			this.checking = 0;
		}

		private void showPanList(List<WebPanInfo> _list)
		{
			if (_list == null)
			{
				return;
			}
			DataTable dataTable = QTool.MakeTable(new WebPanInfo());
			for (int i = 0; i < _list.Count; i++)
			{
				// Entries with an empty goodsName stay in the list but are not shown.
				if (!string.IsNullOrEmpty(_list[i].goodsName))
				{
					dataTable.Rows.Add(QTool.EntityTable(dataTable, _list[i]));
				}
			}
			this.panBox1.setData(dataTable);
		}

		private void sTextBox_suppliercode_doTextChanged(string txt)
		{
			if (this.checking == 1)
			{
				return;
			}
			List<SupplierInfo> suppliers = new List<SupplierInfo>();
			if (HongDB.HongData.LoginMode == 1)
			{
				suppliers = this.getWebSuppliers("", txt.Trim());
			}
			else
			{
				PosDB posDB = new PosDB();
				List<SupplierInfo> blankRows = new List<SupplierInfo>();
				// Any entries left with an empty Supplier_name are dropped by showSupplier, so
				// unfilled items never appear in the tip list.
				for (int i = 0; i < 10; i++)
				{
					blankRows.Add(new SupplierInfo());
				}
				// Single quotes are doubled so the typed text stays inside the string literal; the
				// pattern matches the text anywhere in supplier_code. Example: a'b becomes
				// '%a''b%'.
				string whereClause = "supplier_code like '%" + txt.Trim().Replace("'", "''") + "%'";
				suppliers = posDB.GetPageList<SupplierInfo>(blankRows, "suppliers", whereClause, 10, 1);
			}
			this.showSupplier(suppliers);
			// The tip list is shown and raised even when no supplier matched.
			this.supplierTips1.Show();
			this.supplierTips1.BringToFront();
		}

		private void showSupplier(List<SupplierInfo> _list)
		{
			if (_list == null)
			{
				return;
			}
			DataTable dataTable = QTool.MakeTable(new SupplierInfo());
			for (int i = 0; i < _list.Count; i++)
			{
				if (!string.IsNullOrEmpty(_list[i].Supplier_name))
				{
					dataTable.Rows.Add(QTool.EntityTable(dataTable, _list[i]));
				}
			}
			this.supplierTips1.setData(dataTable);
		}
	}
}

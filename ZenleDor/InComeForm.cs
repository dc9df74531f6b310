/*
 * Lists a shop's income and expense records for a chosen date range and category, fetching them
 * page by page from a web API into a custom list inside a scrolling panel. doEvent resets paging
 * and loads the first page. loadWebData appends each page to feelist and advances listindex.
 * Scrolling the list near its bottom loads the next page. feelist is the shared store: showList
 * renders it, printing hands it to a dialog, and deleting removes entries from it.
 */
using SelriLio;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using HongDB;

namespace ZenleDor
{
	public class InComeForm : Form
	{
		/// <summary>
		/// Offset sent as "start" on the next page request; grows by each page's row count and
		/// drops by one for each deleted row.
		/// </summary>
		private int listindex;

		/// <summary>
		/// Every row loaded since the last reset, in page order.
		/// </summary>
		private List<WebFeeInfo> feelist;

		/// <summary>
		/// Date range text rebuilt on each fetch and used as the print header.
		/// </summary>
		private string timestr;

		private IContainer components;

		private Panel panel3;

		private Panel panel2;

		private PictureBox pictureBox3;

		private Label label17;

		private PictureBox pictureBox1;

		private Label label15;

		private Label label4;

		private ValnoVia.PButton pButton1;

		private DateTimePicker dateTimePickerenddate;

		private DateTimePicker dateTimePickerbegindate;

		private Label label2;

		private Label label3;

		private Panel panel1;

		private ValnoVia.DTextBox dTextBox1;

		private ValnoVia.InComeTitle inComeTitle1;

		private ValnoVia.InComeList inComeList1;

		private ValnoVia.TorvaniaBar hongBar1;

		public InComeForm()
		{
			this.listindex = 0;
			this.feelist = new List<WebFeeInfo>();
			this.timestr = "";
			this.InitializeComponent();
		}

		private void pButton1_Click(object sender, EventArgs e)
		{
			this.doEvent();
		}

		/// <summary>
		/// Does nothing unless HongData.LoginMode is 1. Resetting the offset, rows and scroll
		/// position first makes a changed filter start again from offset 0.
		/// </summary>
		private void doEvent()
		{
			if (HongData.LoginMode == 1)
			{
				this.listindex = 0;
				this.feelist.Clear();
				this.inComeList1.Location = new Point(1, 0);
				this.loadWebData();
				// If the first page does not fill panel2, one more page is requested, so the list
				// can grow tall enough for the scroll-based loading in inComeList1_LocationChanged
				// to take over.
				if (this.inComeList1.Height < this.panel2.Height)
				{
					this.loadWebData();
				}
			}
		}

		/// <summary>
		/// A null page (failed reply) only redraws the existing rows. Otherwise the page goes after
		/// them: with 20 rows held and 20 arriving, they are inserted at index 20 and listindex
		/// becomes 40.
		/// </summary>
		private void loadWebData()
		{
			List<WebFeeInfo> page = this.getFeeList("", this.listindex);
			if (page == null)
			{
				this.showList(this.feelist);
			}
			else
			{
				int startIndex = 0;
				if (this.feelist != null)
				{
					startIndex = this.feelist.Count;
				}
				this.feelist.InsertRange(startIndex, page);
				this.listindex += page.Count;
				this.showList(this.feelist);
			}
		}

		/// <summary>
		/// Session values travel in the hashtable, and the filters go as form items. Dates use
		/// yyyyMMdd, and expenseType is the selected category id, with -1 meaning all. Any reply
		/// code other than 10000 yields null.
		/// </summary>
		private List<WebFeeInfo> getFeeList(string txt, int start)
		{
			Hashtable hashtable = new Hashtable();
			hashtable.Add("userId", HongData.LoginID);
			hashtable.Add("sessionId", HongData.SessionId);
			hashtable.Add("sessionType", "1");
			List<FormItemModel> formItems = new List<FormItemModel>();
			FormItemModel shopItem = new FormItemModel
			{
				Key = "shopId",
				Value = HongData.ShopId.ToString()
			};
			formItems.Add(shopItem);
			FormItemModel beginModel = new FormItemModel();
			beginModel.Key = "timeBegin";
			beginModel.Value = this.dateTimePickerbegindate.Value.ToString("yyyyMMdd");
			FormItemModel beginItem = beginModel;
			formItems.Add(beginItem);
			FormItemModel endModel = new FormItemModel();
			endModel.Key = "timeEnd";
			endModel.Value = this.dateTimePickerenddate.Value.ToString("yyyyMMdd");
			FormItemModel endItem = endModel;
			formItems.Add(endItem);
			FormItemModel typeModel = new FormItemModel();
			typeModel.Key = "expenseType";
			typeModel.Value = this.dTextBox1.ValueID.ToString();
			FormItemModel typeItem = typeModel;
			formItems.Add(typeItem);
			this.timestr = this.dateTimePickerbegindate.Value.ToString("yyyy-MM-dd") + " 至 " + this.dateTimePickerenddate.Value.ToString("yyyy-MM-dd");
			FormItemModel startModel = new FormItemModel();
			startModel.Key = "start";
			startModel.Value = start.ToString();
			FormItemModel startItem = startModel;
			formItems.Add(startItem);
			string responseFromWeb = HongData.Http(HongData.RootURL + "/api/shopFinance/listShopOutlay", formItems, "GET", hashtable);
			dynamic reply = JsonConvert.DeserializeObject<dynamic>(responseFromWeb);
			if ((int)reply.code != 10000)
			{
				return null;
			}
			List<WebFeeInfo> fees = new List<WebFeeInfo>();
			int rowCount = (int)reply.data.Count;
			for (int i = 0; i < rowCount; i++)
			{
				WebFeeInfo webFeeInfo = new WebFeeInfo();
				// id is the 1-based position within this page only, so it restarts at 1 on every
				// page.
				webFeeInfo.id = i + 1;
				webFeeInfo.outlayId = (int)reply.data[i].outlayId;
				webFeeInfo.outlayMoney = (int)reply.data[i].outlayMoney;
				webFeeInfo.outlaySn = (string)reply.data[i].outlaySn;
				webFeeInfo.outlayStatus = (int)reply.data[i].outlayStatus;
				webFeeInfo.expenseName = (string)reply.data[i].expenseName;
				webFeeInfo.expenseType = (int)reply.data[i].expenseType;
				webFeeInfo.expenseTypestr = HongData.IntToType(webFeeInfo.expenseType);
				webFeeInfo.createTime = (int)reply.data[i].createTime;
				// createTime is treated as seconds and scaled to milliseconds for
				// TimeStampToDateTime; for example, 60 becomes 60000.
				long createTimeMs = (long)(long.Parse(reply.data[i].createTime.ToString()) * 1000);
				webFeeInfo.createTimestr = HongData.TimeStampToDateTime(createTimeMs).ToString("yyyy-MM-dd HH:mm:ss");
				fees.Add(webFeeInfo);
			}
			return fees;
		}

		/// <summary>
		/// Null clears the list. Otherwise the table takes its columns from WebFeeInfo, and rows
		/// with an empty outlaySn are left out of the display while staying in feelist.
		/// </summary>
		private void showList(List<WebFeeInfo> _list)
		{
			if (_list == null)
			{
				this.inComeList1.setData(null);
			}
			else
			{
				DataTable dataTable = QTool.MakeTable(new WebFeeInfo());
				for (int i = 0; i < _list.Count; i++)
				{
					if (!string.IsNullOrEmpty(_list[i].outlaySn))
					{
						dataTable.Rows.Add(QTool.EntityTable(dataTable, _list[i]));
					}
				}
				this.inComeList1.setData(dataTable);
			}
		}

		private void InComeForm_Load(object sender, EventArgs e)
		{
			// The second argument is the ValueID that getFeeList and the export send as
			// expenseType.
			this.dTextBox1.AddItem("全部", -1);
			this.dTextBox1.AddItem("收入", 0);
			this.dTextBox1.AddItem("档口费用", 1);
			this.dTextBox1.AddItem("供应商费用", 2);
			// Moves dTextBox1 out of panel1 onto the form itself and to the top of the z-order,
			// then loads the first page.
			this.dTextBox1.Parent = this;
			this.dTextBox1.BringToFront();
			this.doEvent();
		}

		/// <summary>
		/// Exports the current filters with start fixed at "0" to a file chosen by the user.
		/// Nothing is requested if the dialog is cancelled. pictureBox1 has no click handler, so
		/// only this label starts the export.
		/// </summary>
		private void label15_Click(object sender, EventArgs e)
		{
			Hashtable hashtable = new Hashtable();
			hashtable.Add("userId", HongData.LoginID);
			hashtable.Add("sessionId", HongData.SessionId);
			hashtable.Add("sessionType", "1");
			List<FormItemModel> formItems = new List<FormItemModel>();
			FormItemModel shopItem = new FormItemModel
			{
				Key = "shopId",
				Value = HongData.ShopId.ToString()
			};
			formItems.Add(shopItem);
			FormItemModel beginModel = new FormItemModel();
			beginModel.Key = "timeBegin";
			beginModel.Value = this.dateTimePickerbegindate.Value.ToString("yyyyMMdd");
			FormItemModel beginItem = beginModel;
			formItems.Add(beginItem);
			FormItemModel endModel = new FormItemModel();
			endModel.Key = "timeEnd";
			endModel.Value = this.dateTimePickerenddate.Value.ToString("yyyyMMdd");
			FormItemModel endItem = endModel;
			formItems.Add(endItem);
			FormItemModel typeModel = new FormItemModel();
			typeModel.Key = "expenseType";
			typeModel.Value = this.dTextBox1.ValueID.ToString();
			FormItemModel typeItem = typeModel;
			formItems.Add(typeItem);
			FormItemModel startModel = new FormItemModel();
			startModel.Key = "start";
			startModel.Value = "0";
			FormItemModel startItem = startModel;
			formItems.Add(startItem);
			string filename = "";
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "Excel文件(*.xls)|*.xls";
			saveFileDialog.FileName = "收入单";
			saveFileDialog.AddExtension = true;
			if (saveFileDialog.ShowDialog()== DialogResult.OK)
			{
				filename = saveFileDialog.FileName;
				bool saved = HongData.HttpDownload(HongData.RootURL + "/api/shopFinance/getShopOutlayExcel", formItems, filename, "GET", hashtable);
				HongData.ShowBox(saved ? "完成" : "导出失败");
			}
		}

		/// <summary>
		/// Reached from both label17 and pictureBox3. It prints only the pages loaded so far, with
		/// the date range from the latest fetch.
		/// </summary>
		private void label17_Click(object sender, EventArgs e)
		{
			IncomeDialog incomeDialog = new IncomeDialog();
			incomeDialog.setList(this.feelist, HongData.CompanyName+"收支管理表", this.timestr);
			incomeDialog.ShowDialog();
		}

		private void inComeTitle1_Load(object sender, EventArgs e)
		{
			// Wheel deltas on panel2 go to the scroll bar, which reports the new offset back
			// through hongBar1_OnSetY.
			this.panel2.MouseWheel += new MouseEventHandler(this.doMouseWheel_2);
		}

		private void doMouseWheel_2(object sender, MouseEventArgs e)
		{
			this.hongBar1.setDelta(e.Delta);
		}

		private void hongBar1_OnSetY(int y)
		{
			this.inComeList1.Location = new Point(1, y);
			// Refreshes the bar's range once the space below the list's top exceeds its height
			// minus 50. For example, with parent 413 and y -300, the space is 713, so any list
			// shorter than 763 qualifies.
			if (this.inComeList1.Parent.Height - this.inComeList1.Location.Y > this.inComeList1.Height - 50)
			{
				this.hongBar1.setData(this.panel2.Height, this.inComeList1.Height);
			}
		}

		private void inComeList1_Resize(object sender, EventArgs e)
		{
			if (this.panel2.Height >= 10)
			{
				// Places the bar 17 px from panel3's right edge at y 52, which is panel2's top,
				// and matches its height. Heights below 10 for panel2, or below 2 for the list,
				// are ignored.
				this.hongBar1.Location = new Point(this.panel3.Width - 17, 52);
				this.hongBar1.Height = this.panel2.Height;
				if (this.inComeList1.Height >= 2)
				{
					// The bar is shown only when the list is taller than the viewport. Otherwise
					// the list snaps back to the top.
					if (this.inComeList1.Height > this.panel2.Height)
					{
						this.hongBar1.setData(this.panel2.Height, this.inComeList1.Height);
						this.hongBar1.Height = this.panel2.Height;
						this.hongBar1.Show();
					}
					else
					{
						this.inComeList1.Location = new Point(1, 0);
					}
				}
			}
		}

		private void inComeList1_OnItemSelect(string id, string ntype, int etype)
		{
			// etype 1 is a void request that runs only after a Yes confirmation. Any other etype
			// parses ntype, where 0, 1 and 2 open different bill dialogs and other numbers open
			// none. int.Parse throws on non-numeric text.
			if (etype == 1)
			{
				if (MessageBox.Show("确定作废?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					this.unCheckOrder(id);
				}
				return;
			}
			int billType = int.Parse(ntype);
			if (billType == 0)
			{
				InComeBillDialog inComeBillDialog = new InComeBillDialog();
				inComeBillDialog.setOrderInfo(id);
				inComeBillDialog.ShowDialog();
			}
			if (billType == 1)
			{
				FeeBillDialog feeBillDialog = new FeeBillDialog();
				feeBillDialog.setOrderInfo(id);
				feeBillDialog.ShowDialog();
			}
			if (billType == 2)
			{
				SupplierFeeDialog supplierFeeDialog = new SupplierFeeDialog();
				supplierFeeDialog.setOrderInfo(id);
				supplierFeeDialog.ShowDialog();
			}
		}

		/// <summary>
		/// 删除收支单
		/// </summary>
		private void unCheckOrder(string sn)
		{
			Hashtable hashtable = new Hashtable();
			hashtable.Add("userId", HongData.LoginID);
			hashtable.Add("sessionId", HongData.SessionId);
			hashtable.Add("sessionType", "1");
			List<FormItemModel> formItems = new List<FormItemModel>();
			FormItemModel snItem = new FormItemModel
			{
				Key = "outlaySn",
				Value = sn
			};
			formItems.Add(snItem);
			// Sends a POST with 20000 as the final argument. Only reply code 10000 changes local
			// state.
			string responseFromWeb = QTool.PostForm(HongData.RootURL + "/api/shopFinance/deleteShopOutlay", formItems, hashtable, "POST", null, null, null, 20000);
			dynamic reply = JsonConvert.DeserializeObject<dynamic>(responseFromWeb);
			if ((int)reply.code == 10000)
			{
				HongData.ShowBox("删除操作成功");
				// Each removed row also lowers listindex, so the next page's start offset matches
				// the server's now shorter result set.
				for (int i = 0; i < this.feelist.Count; i++)
				{
					if (this.feelist[i].outlaySn == sn)
					{
						this.feelist.RemoveAt(i);
						this.listindex--;
					}
				}
				this.showList(this.feelist);
				return;
			}
			HongData.ShowBox("删除操作失败");
		}

		private void inComeList1_LocationChanged(object sender, EventArgs e)
		{
			// Loads the next page once the list is at least as tall as its parent and its bottom
			// edge is within 20 px of the parent's bottom. For example, height 600, y -190 and
			// parent 413 give -3, which is below 20, so a page loads.
			if (this.inComeList1.Height >= this.inComeList1.Parent.Height)
			{
				if (this.inComeList1.Height + this.inComeList1.Location.Y - this.inComeList1.Parent.Height < 20)
				{
					this.loadWebData();
				}
			}
		}

		private void dateTimePickerenddate_ValueChanged(object sender, EventArgs e)
		{
			// Keeps begin no later than end by moving the other picker. That change raises the
			// other picker's ValueChanged, which calls doEvent as well, so one edit can reload
			// twice.
			if (this.dateTimePickerbegindate.Value > this.dateTimePickerenddate.Value)
			{
				this.dateTimePickerbegindate.Value = this.dateTimePickerenddate.Value;
			}
			this.doEvent();
		}

		private void dateTimePickerbegindate_ValueChanged(object sender, EventArgs e)
		{
			if (this.dateTimePickerbegindate.Value > this.dateTimePickerenddate.Value)
			{
				this.dateTimePickerenddate.Value = this.dateTimePickerbegindate.Value;
			}
			this.doEvent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires the events: scroll callbacks, list resize, location and
		/// selection, picker changes, and form load. hongBar1 starts hidden until a list taller
		/// than panel2 appears.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(InComeForm));
			this.panel3 = new Panel();
			this.hongBar1 = new ValnoVia.TorvaniaBar();
			this.inComeTitle1 = new ValnoVia.InComeTitle();
			this.panel2 = new Panel();
			this.inComeList1 = new ValnoVia.InComeList();
			this.pictureBox3 = new PictureBox();
			this.label17 = new Label();
			this.pictureBox1 = new PictureBox();
			this.label15 = new Label();
			this.label4 = new Label();
			this.dateTimePickerenddate = new DateTimePicker();
			this.dateTimePickerbegindate = new DateTimePicker();
			this.label2 = new Label();
			this.label3 = new Label();
			this.panel1 = new Panel();
			this.dTextBox1 = new ValnoVia.DTextBox();
			this.pButton1 = new ValnoVia.PButton();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			((ISupportInitialize)this.pictureBox3).BeginInit();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.panel3.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top);
			this.panel3.BackColor = Color.White;
			this.panel3.Controls.Add(this.hongBar1);
			this.panel3.Controls.Add(this.inComeTitle1);
			this.panel3.Controls.Add(this.panel2);
			this.panel3.Location = new Point(2, 84);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(1216, 481);
			this.panel3.TabIndex = 6;
			this.hongBar1.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.hongBar1.BackColor = Color.FromArgb(255, 255, 192);
			this.hongBar1.Location = new Point(1198, 52);
			this.hongBar1.Name = "hongBar1";
			this.hongBar1.Size = new Size(10, 413);
			this.hongBar1.TabIndex = 39;
			this.hongBar1.Visible = false;
			this.hongBar1.OnSetY += new ValnoVia.TorvaniaBar.setContentPosition(this.hongBar1_OnSetY);
			this.inComeTitle1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.inComeTitle1.BackColor = Color.FromArgb(237, 245, 245);
			this.inComeTitle1.Location = new Point(17, 18);
			this.inComeTitle1.Name = "inComeTitle1";
			this.inComeTitle1.Size = new Size(1175, 34);
			this.inComeTitle1.TabIndex = 4;
			this.inComeTitle1.Load += new EventHandler(this.inComeTitle1_Load);
			this.panel2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top);
			this.panel2.BackColor = Color.White;
			this.panel2.Controls.Add(this.inComeList1);
			this.panel2.Location = new Point(17, 52);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(1176, 413);
			this.panel2.TabIndex = 1;
			this.inComeList1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.inComeList1.BackColor = Color.White;
			this.inComeList1.Location = new Point(0, 2);
			this.inComeList1.Name = "inComeList1";
			this.inComeList1.Size = new Size(1173, 30);
			this.inComeList1.TabIndex = 5;
			this.inComeList1.Resize += new EventHandler(this.inComeList1_Resize);
			this.inComeList1.OnItemSelect += new ValnoVia.InComeList.selectInvoke(this.inComeList1_OnItemSelect);
			this.inComeList1.LocationChanged += new EventHandler(this.inComeList1_LocationChanged);
			this.pictureBox3.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.pictureBox3.Cursor = Cursors.Hand;
			this.pictureBox3.Image = (Image)componentResourceManager.GetObject("pictureBox3.Image");
			this.pictureBox3.Location = new Point(1147, 21);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new Size(25, 25);
			this.pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureBox3.TabIndex = 75;
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Click += new EventHandler(this.label17_Click);
			this.label17.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.label17.AutoSize = true;
			this.label17.Cursor = Cursors.Hand;
			this.label17.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label17.Location = new Point(1174, 25);
			this.label17.Name = "label17";
			this.label17.Size = new Size(32, 17);
			this.label17.TabIndex = 74;
			this.label17.Text = "打印";
			this.label17.Click += new EventHandler(this.label17_Click);
			this.pictureBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.pictureBox1.Cursor = Cursors.Hand;
			this.pictureBox1.Image = (Image)componentResourceManager.GetObject("pictureBox1.Image");
			this.pictureBox1.Location = new Point(1075, 22);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(30, 25);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 73;
			this.pictureBox1.TabStop = false;
			this.label15.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.label15.AutoSize = true;
			this.label15.Cursor = Cursors.Hand;
			this.label15.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label15.Location = new Point(1105, 26);
			this.label15.Name = "label15";
			this.label15.Size = new Size(32, 17);
			this.label15.TabIndex = 72;
			this.label15.Text = "导出";
			this.label15.Click += new EventHandler(this.label15_Click);
			this.label4.AutoSize = true;
			this.label4.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label4.ForeColor = Color.FromArgb(96, 98, 102);
			this.label4.Location = new Point(311, 24);
			this.label4.Name = "label4";
			this.label4.Size = new Size(37, 20);
			this.label4.TabIndex = 67;
			this.label4.Text = "类别";
			this.dateTimePickerenddate.CalendarFont = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.dateTimePickerenddate.CustomFormat = "yyyy-MM-dd";
			this.dateTimePickerenddate.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.dateTimePickerenddate.Format = DateTimePickerFormat.Custom;
			this.dateTimePickerenddate.Location = new Point(186, 23);
			this.dateTimePickerenddate.Name = "dateTimePickerenddate";
			this.dateTimePickerenddate.Size = new Size(95, 23);
			this.dateTimePickerenddate.TabIndex = 62;
			this.dateTimePickerenddate.ValueChanged += new EventHandler(this.dateTimePickerenddate_ValueChanged);
			this.dateTimePickerbegindate.CalendarFont = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.dateTimePickerbegindate.CustomFormat = "yyyy-MM-dd";
			this.dateTimePickerbegindate.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.dateTimePickerbegindate.Format = DateTimePickerFormat.Custom;
			this.dateTimePickerbegindate.Location = new Point(58, 23);
			this.dateTimePickerbegindate.Name = "dateTimePickerbegindate";
			this.dateTimePickerbegindate.Size = new Size(95, 23);
			this.dateTimePickerbegindate.TabIndex = 61;
			this.dateTimePickerbegindate.ValueChanged += new EventHandler(this.dateTimePickerbegindate_ValueChanged);
			this.label2.AutoSize = true;
			this.label2.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label2.ForeColor = Color.FromArgb(96, 98, 102);
			this.label2.Location = new Point(15, 23);
			this.label2.Name = "label2";
			this.label2.Size = new Size(37, 20);
			this.label2.TabIndex = 21;
			this.label2.Text = "时间";
			this.label3.AutoSize = true;
			this.label3.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label3.ForeColor = Color.FromArgb(96, 98, 102);
			this.label3.Location = new Point(158, 24);
			this.label3.Name = "label3";
			this.label3.Size = new Size(23, 20);
			this.label3.TabIndex = 63;
			this.label3.Text = "至";
			this.panel1.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
			this.panel1.BackColor = Color.White;
			this.panel1.Controls.Add(this.dTextBox1);
			this.panel1.Controls.Add(this.pictureBox3);
			this.panel1.Controls.Add(this.label17);
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Controls.Add(this.label15);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.pButton1);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.dateTimePickerenddate);
			this.panel1.Controls.Add(this.dateTimePickerbegindate);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Location = new Point(2, 1);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(1216, 64);
			this.panel1.TabIndex = 5;
			this.dTextBox1.DHeight = 23;
			this.dTextBox1.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.dTextBox1.HBackColor = Color.White;
			this.dTextBox1.HBorderColor = Color.FromArgb(200, 200, 200);
			this.dTextBox1.HTxt = "";
			this.dTextBox1.IsUp = false;
			this.dTextBox1.Location = new Point(363, 23);
			this.dTextBox1.Margin = new Padding(3, 4, 3, 4);
			this.dTextBox1.Name = "dTextBox1";
			this.dTextBox1.Size = new Size(103, 23);
			this.dTextBox1.TabIndex = 76;
			this.pButton1.Back = Color.FromArgb(24, 144, 255);
			this.pButton1.Cursor = Cursors.Hand;
			this.pButton1.HText = "查询";
			this.pButton1.isCheck = true;
			this.pButton1.Location = new Point(485, 18);
			this.pButton1.MatrixRound = 25;
			this.pButton1.Name = "pButton1";
			this.pButton1.Size = new Size(92, 31);
			this.pButton1.TabIndex = 65;
			this.pButton1.Click += new EventHandler(this.pButton1_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Control;
			base.ClientSize = new Size(1221, 567);
			base.Controls.Add(this.panel3);
			base.Controls.Add(this.panel1);
			base.Name = "InComeForm";
			this.Text = "InComeForm";
			base.Load += new EventHandler(this.InComeForm_Load);
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((ISupportInitialize)this.pictureBox3).EndInit();
			((ISupportInitialize)this.pictureBox1).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}

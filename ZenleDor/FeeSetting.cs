/*
 * Shows a shop's fee categories in a scrollable list and lets the user add or edit one. Rows come
 * either from a shop-finance web API or from a local fee_setting table, depending on the login
 * mode. Selecting a row stores its id in feeid, and the save button then updates that row. The add
 * button resets feeid to 0, so the next save inserts a new row. After each successful save, and on
 * every keyword change, the list is reloaded.
 */
using HongDB;
using JallaVia;
using ValnoVia;
using SelriLio;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZenleDor
{
	public class FeeSetting : Form
	{
		/// <summary>
		/// Paging state for the local table: the current page number (starting at 1), rows per
		/// page, and the last total row count read from fee_setting.
		/// </summary>
		private int pageindex = 1;

		private int pagesize = 100;

		private int count = 0;

		/// <summary>
		/// Filter passed to both the local row count and the local page query, so the count and the
		/// page always use the same condition.
		/// </summary>
		private string querystring = "";

		/// <summary>
		/// Id of the row being edited, set when a list row is selected. 0 means the form is in add
		/// mode, and pButton2_Click branches on this.
		/// </summary>
		private int feeid = 0;

		private System.ComponentModel.IContainer components = null;

		private PPanel pPanel1;

		private STextBox sTextBox_code;

		private Label label11;

		private Label label3;

		private Label label2;

		private Label label1;

		private PButton pButton2;

		private Panel panel2;

		private Panel panel1;

		private FeeTitle feeTitle1;

		private FeeList feeList1;

		private DTextBox dTextBox1;

		private DTextBox dTextBox2;

		private PButton pButton1;

		private TorvaniaBar hongBar1;

		private STextBox sTextBox_keyword;

		private Label label14;

		public FeeSetting()
		{
			this.InitializeComponent();
		}

		private void panel1_Paint(object sender, PaintEventArgs e)
		{
		}

		private void loadData()
		{
			List<FeeInfo> feeInfos = new List<FeeInfo>();
			// The list is filled from the online service when LoginMode is 1, and from the local
			// fee_setting table in any other mode.
			if (VelreNo.LoginMode != 1)
			{
				this.getSQLpage(this.pageindex, this.pagesize);
			}
			else
			{
				// The keyword box only affects online mode. The expenseType argument of 0 is
				// passed but not used in the request.
				List<WebShopFeeInfo> webFees = this.getFeeList(this.sTextBox_keyword.HTxt.Trim(), 0);
				if (webFees == null || webFees.Count == 0)
				{
					this.showList(null);
				}
				else
				{
					int feeCount = webFees.Count;
					for (int i = 0; i < feeCount; i++)
					{
						FeeInfo feeInfo = new FeeInfo();
						feeInfo.Fee_code = webFees[i].expenseSn;
						feeInfo.Fee_name = webFees[i].expenseName;
						feeInfo.Status = webFees[i].expenseStatus.ToString();
						feeInfo.Fee_type = webFees[i].expenseType;
						// The numeric type is mapped to the same labels FeeSetting_Load gives
						// dTextBox2. For example, 2 becomes "供应商费用". A type outside 0–2 leaves
						// Fee_type_str unset.
						switch (feeInfo.Fee_type)
						{
							case 0:
								feeInfo.Fee_type_str = "收入";
								break;
							case 1:
								feeInfo.Fee_type_str = "档口费用";
								break;
							case 2:
								feeInfo.Fee_type_str = "供应商费用";
								break;
						}
						feeInfo.Id = webFees[i].expenseId;
						feeInfos.Add(feeInfo);
					}
					this.showList(feeInfos);
				}
			}
		}

		private List<WebShopFeeInfo> getFeeList(string name, int expenseType)
		{
			Hashtable hashtable = new Hashtable()
			{
				{ "userId", VelreNo.LoginID },
				{ "sessionId", VelreNo.SessionId },
				{ "sessionType", "1" }
			};
			List<FormItemModel> formItemModels = new List<FormItemModel>();
			FormItemModel shopItem = new FormItemModel()
			{
				Key = "shopId",
				Value = VelreNo.ShopId.ToString()
			};
			formItemModels.Add(shopItem);
			if (!string.IsNullOrEmpty(name))
			{
				FormItemModel keywordItem = new FormItemModel()
				{
					Key = "keywords",
					Value = name
				};
				formItemModels.Add(keywordItem);
			}
			FormItemModel statusItem = new FormItemModel()
			{
				Key = "expenseStatus",
				Value = "-1"
			};
			formItemModels.Add(statusItem);
			// Session identity goes in the request headers. The shop id, optional keywords and a
			// fixed expenseStatus of -1 are sent as form items with a GET.
			string response = VelreNo.Http(string.Concat(VelreNo.RootURL, "/api/shopFinance/listShopExpenseByKeywords"), formItemModels, "GET", hashtable);
			dynamic result = JsonConvert.DeserializeObject<object>(response);
			int code = (int)result.code;
			List<WebShopFeeInfo> webShopFeeInfos = new List<WebShopFeeInfo>();
			// Any code other than 10000 returns null, which loadData turns into an empty list. A
			// response without a numeric code throws at the cast above.
			if (code != 10000)
			{
				return null;
			}
			int dataCount = (int)result.data.Count;
			for (int i = 0; i < dataCount; i++)
			{
				WebShopFeeInfo webShopFeeInfo = new WebShopFeeInfo();
				webShopFeeInfo.expenseId = (int)result.data[i].expenseId;
				webShopFeeInfo.expenseName = (string)result.data[i].expenseName;
				webShopFeeInfo.expenseSn = (string)result.data[i].expenseSn;
				webShopFeeInfo.expenseType = (int)result.data[i].expenseType;
				webShopFeeInfo.expenseStatus = (int)result.data[i].expenseStatus;
				webShopFeeInfos.Add(webShopFeeInfo);
			}
			return webShopFeeInfos;
		}

		private void getSQLpage(int _pageindex, int _pagesize)
		{
			List<FeeInfo> pageList;
			PosDB posDB = new PosDB();
			this.count = posDB.getCount("fee_setting", this.querystring);
			// Stops when the requested page starts at or past the last row. With pagesize 100 and
			// page 1, this happens only when count is 0. showList is then not called, so the list
			// keeps whatever it showed before.
			if (this.count < _pageindex * _pagesize && this.count <= (_pageindex - 1) * _pagesize)
			{
				return;
			}
			int pageCount = this.count / this.pagesize;
			if (this.count % this.pagesize > 0)
			{
				pageCount++;
			}
			List<FeeInfo> feeInfos = new List<FeeInfo>();
			for (int i = 0; i < _pagesize; i++)
			{
				feeInfos.Add(new FeeInfo());
			}
			// The list of blank FeeInfo entries is handed to GetPageList together with the table,
			// filter, page size and page number. The returned list is what gets displayed.
			pageList = posDB.GetPageList<FeeInfo>(feeInfos, "fee_setting", this.querystring, _pagesize, _pageindex);
			this.showList(pageList);
		}

		private void showList(List<FeeInfo> _list)
		{
			if (_list == null)
			{
				this.feeList1.setData(null);
				return;
			}
			DataTable dataTable = QTool.MakeTable(new FeeInfo());
			for (int i = 0; i < _list.Count; i++)
			{
				// Any entry whose name is null or empty is skipped. This includes a blank entry
				// that comes back unfilled, so it never becomes a row.
				if (!string.IsNullOrEmpty(_list[i].Fee_name))
				{
					dataTable.Rows.Add(QTool.EntityTable(dataTable, _list[i]));
				}
			}
			this.feeList1.setData(dataTable);
		}

		private void pButton2_Click(object sender, EventArgs e)
		{
			if (this.feeid == 0)
			{
				if (VelreNo.LoginMode != 1)
				{
					// The new local row takes its name and type from the form. Its status is
					// always fixed to "启用".
					FeeInfo feeInfo = new FeeInfo()
					{
						Fee_name = this.sTextBox_code.HTxt,
						Fee_type = this.dTextBox2.ValueID,
						Fee_type_str = this.dTextBox2.HTxt,
						Status = "启用"
					};
					PosDB posDB = new PosDB();
					// A return of -1 is reported as a failure. The list is reloaded whether the
					// insert succeeded or not.
					if (posDB.InsertData("fee_setting", feeInfo) == -1)
					{
						VelreNo.ShowBox("新增失败");
					}
					else
					{
						VelreNo.ShowBox("新增成功");
					}
					this.loadData();
				}
				else
				{
					this.newFee();
				}
			}
			else if (VelreNo.LoginMode != 1)
			{
				PosDB posDB = new PosDB();
				// A local edit writes only the name, with the status fixed to "启用". The status
				// chosen in dTextBox1 is not used in this branch.
				FeeInfo feeInfo = new FeeInfo()
				{
					Fee_name = this.sTextBox_code.HTxt,
					Status = "启用",
					Id = this.feeid
				};
				posDB.UpdateData("fee_setting", feeInfo);
				VelreNo.ShowBox("修改完成");
				this.loadData();
			}
			else
			{
				this.updateFee();
			}
		}

		private void newFee()
		{
			Hashtable hashtable = new Hashtable()
			{
				{ "userId", VelreNo.LoginID },
				{ "sessionId", VelreNo.SessionId },
				{ "sessionType", "1" }
			};
			List<FormItemModel> formItemModels = new List<FormItemModel>();
			FormItemModel shopItem = new FormItemModel()
			{
				Key = "shopId",
				Value = VelreNo.ShopId.ToString()
			};
			formItemModels.Add(shopItem);
			FormItemModel typeItem = new FormItemModel()
			{
				Key = "expenseType",
				Value = this.dTextBox2.ValueID.ToString()
			};
			formItemModels.Add(typeItem);
			FormItemModel nameItem = new FormItemModel()
			{
				Key = "expenseName",
				Value = this.sTextBox_code.HTxt
			};
			formItemModels.Add(nameItem);
			// The form is posted with the session headers, passing 20000 as the last PostForm
			// argument. Success is judged only by code 10000. On failure, the server's msg is
			// appended to the message shown.
			string response = QTool.PostForm(string.Concat(VelreNo.RootURL, "/api/shopFinance/saveShopExpense"), formItemModels, hashtable, "POST", null, null, null, 20000);
			dynamic result = JsonConvert.DeserializeObject<object>(response);
			int code = (int)result.code;
			if (code == 10000)
			{
				VelreNo.ShowBox("添加成功");
				this.loadData();
			}
			else
			{
				VelreNo.ShowBox("添加失败" + result.msg);
			}
		}

		private void updateFee()
		{
			Hashtable hashtable = new Hashtable()
			{
				{ "userId", VelreNo.LoginID },
				{ "sessionId", VelreNo.SessionId },
				{ "sessionType", "1" }
			};
			List<FormItemModel> formItemModels = new List<FormItemModel>();
			FormItemModel shopItem = new FormItemModel()
			{
				Key = "shopId",
				Value = VelreNo.ShopId.ToString()
			};
			formItemModels.Add(shopItem);
			FormItemModel idItem = new FormItemModel()
			{
				Key = "expenseId",
				Value = this.feeid.ToString()
			};
			formItemModels.Add(idItem);
			FormItemModel nameItem = new FormItemModel()
			{
				Key = "expenseName",
				Value = this.sTextBox_code.HTxt
			};
			formItemModels.Add(nameItem);
			FormItemModel statusItem = new FormItemModel()
			{
				Key = "expenseStatus",
				Value = this.dTextBox1.ValueID.ToString()
			};
			formItemModels.Add(statusItem);
			// Unlike the local edit, the online update also sends the status selected in
			// dTextBox1, using its ValueID.
			string response = QTool.PostForm(string.Concat(VelreNo.RootURL, "/api/shopFinance/updateShopExpense"), formItemModels, hashtable, "POST", null, null, null, 20000);
			dynamic result = JsonConvert.DeserializeObject<object>(response);
			int code = (int)result.code;
			if (code == 10000)
			{
				VelreNo.ShowBox("修改成功");
				this.loadData();
			}
			else
			{
				VelreNo.ShowBox("修改失败" + result.msg);
			}
		}

		/// <summary>
		/// The list is loaded before the two dropdowns get their items. The status dropdown starts
		/// disabled because a new row's status is not chosen by the user.
		/// </summary>
		private void FeeSetting_Load(object sender, EventArgs e)
		{
			this.loadData();
			this.dTextBox2.AddItem("收入", 0);
			this.dTextBox2.AddItem("档口费用", 1);
			this.dTextBox2.AddItem("供应商费用", 2);
			this.dTextBox1.AddItem("禁用", 0);
			this.dTextBox1.AddItem("启用", 1);
			this.dTextBox1.Enabled = false;
			this.pPanel1.MouseWheel += new MouseEventHandler(this.doMouseWheel);
		}

		private void doMouseWheel(object sender, MouseEventArgs e)
		{
			// The wheel delta over the list viewport is forwarded to the custom scrollbar, which
			// reports the new offset back through hongBar1_OnSetY.
			this.hongBar1.setDelta(e.Delta);
		}

		private void feeList1_OnItemSelect_(string id)
		{
		}

		private void feeList1_OnItemSelect(string id, string code, string name, int status)
		{
			// int.Parse throws if the list supplies a non-numeric id.
			this.feeid = int.Parse(id);
			this.dTextBox2.HTxt = code;
			// The type is locked during an edit, and neither save path sends a changed type.
			// Status becomes editable, and its ValueID is what updateFee sends.
			this.dTextBox2.Enabled = false;
			this.sTextBox_code.HTxt = name;
			if (status == 0)
			{
				this.dTextBox1.HTxt = "禁用";
			}
			else
			{
				this.dTextBox1.HTxt = "启用";
			}
			this.dTextBox1.ValueID = status;
			this.dTextBox1.Enabled = true;
		}

		private void pButton1_Click(object sender, EventArgs e)
		{
			// Returns the form to add mode with the same defaults as a fresh start: feeid 0, type
			// "收入" (0), status locked.
			this.feeid = 0;
			this.dTextBox1.Enabled = false;
			this.dTextBox1.HTxt = "启用";
			this.dTextBox2.Enabled = true;
			this.dTextBox2.ValueID = 0;
			this.dTextBox2.HTxt = "收入";
			this.sTextBox_code.HTxt = "";
		}

		private void feeList1_Resize(object sender, EventArgs e)
		{
			// A viewport under 10 pixels high is skipped, so the bar is not sized against an
			// almost collapsed panel.
			if (this.pPanel1.Height < 10)
			{
				return;
			}
			// The bar sits 17 pixels in from the right edge of panel1, at y 91, the top of
			// pPanel1.
			this.hongBar1.Location = new System.Drawing.Point(this.panel1.Width - 17, 91);
			this.hongBar1.Height = this.pPanel1.Height;
			// The bar appears only when the list is taller than its viewport. Otherwise the list
			// is moved back to the top and the bar is hidden.
			if (this.feeList1.Height > this.pPanel1.Height)
			{
				this.hongBar1.setData(this.pPanel1.Height, this.feeList1.Height);
				this.hongBar1.Height = this.pPanel1.Height;
				this.hongBar1.Show();
				return;
			}
			this.feeList1.Location = new System.Drawing.Point(1, 0);
			this.hongBar1.Hide();
		}

		private void hongBar1_OnSetY(int y)
		{
			this.feeList1.Location = new System.Drawing.Point(1, y);
			// The bar's extents are refreshed when the visible space below the list's top is more
			// than its height minus 50. For example, with a parent 396 high, a list 400 high and y
			// = 0, 396 > 350, so setData runs.
			if (this.feeList1.Parent.Height - this.feeList1.Location.Y > this.feeList1.Height - 50)
			{
				this.hongBar1.setData(this.pPanel1.Height, this.feeList1.Height);
			}
		}

		private void sTextBox_keyword_Load(object sender, EventArgs e)
		{
		}

		private void sTextBox_keyword_doTextChanged(string txt)
		{
			// Each text change triggers a full reload. In online mode that is one HTTP request per
			// change.
			this.loadData();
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
		/// Builds the right-hand edit panel and the left-hand list panel. The list sits inside the
		/// pPanel1 viewport with the scrollbar beside it. Click, selection, resize, scroll, keyword
		/// and form Load events are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.label11 = new Label();
			this.label3 = new Label();
			this.label2 = new Label();
			this.label1 = new Label();
			this.panel2 = new Panel();
			this.dTextBox2 = new DTextBox();
			this.dTextBox1 = new DTextBox();
			this.sTextBox_code = new STextBox();
			this.pButton2 = new PButton();
			this.panel1 = new Panel();
			this.hongBar1 = new TorvaniaBar();
			this.pButton1 = new PButton();
			this.pPanel1 = new PPanel();
			this.feeList1 = new FeeList();
			this.feeTitle1 = new FeeTitle();
			this.sTextBox_keyword = new STextBox();
			this.label14 = new Label();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.pPanel1.SuspendLayout();
			base.SuspendLayout();
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("微软雅黑", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.label11.ForeColor = System.Drawing.Color.FromArgb(96, 98, 102);
			this.label11.Location = new System.Drawing.Point(20, 115);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(61, 20);
			this.label11.TabIndex = 10;
			this.label11.Text = "状      态";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.label3.ForeColor = System.Drawing.Color.FromArgb(96, 98, 102);
			this.label3.Location = new System.Drawing.Point(20, 79);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(65, 20);
			this.label3.TabIndex = 3;
			this.label3.Text = "费用类别";
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.label2.ForeColor = System.Drawing.Color.FromArgb(96, 98, 102);
			this.label2.Location = new System.Drawing.Point(20, 43);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "费用名称";
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.label1.ForeColor = System.Drawing.Color.FromArgb(144, 147, 153);
			this.label1.Location = new System.Drawing.Point(20, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 17);
			this.label1.TabIndex = 1;
			this.label1.Text = "新增费用类别";
			this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			this.panel2.BackColor = System.Drawing.Color.White;
			this.panel2.Controls.Add(this.dTextBox2);
			this.panel2.Controls.Add(this.dTextBox1);
			this.panel2.Controls.Add(this.sTextBox_code);
			this.panel2.Controls.Add(this.label11);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.pButton2);
			this.panel2.Location = new System.Drawing.Point(711, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(255, 509);
			this.panel2.TabIndex = 10;
			this.dTextBox2.DHeight = 23;
			this.dTextBox2.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.dTextBox2.HBackColor = System.Drawing.Color.White;
			this.dTextBox2.HBorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
			this.dTextBox2.HTxt = "";
			this.dTextBox2.IsUp = false;
			this.dTextBox2.Location = new System.Drawing.Point(102, 79);
			this.dTextBox2.Margin = new Padding(3, 4, 3, 4);
			this.dTextBox2.Name = "dTextBox2";
			this.dTextBox2.Size = new System.Drawing.Size(126, 23);
			this.dTextBox2.TabIndex = 78;
			this.dTextBox1.DHeight = 23;
			this.dTextBox1.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.dTextBox1.HBackColor = System.Drawing.Color.White;
			this.dTextBox1.HBorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
			this.dTextBox1.HTxt = "";
			this.dTextBox1.IsUp = false;
			this.dTextBox1.Location = new System.Drawing.Point(102, 117);
			this.dTextBox1.Margin = new Padding(3, 4, 3, 4);
			this.dTextBox1.Name = "dTextBox1";
			this.dTextBox1.Size = new System.Drawing.Size(126, 23);
			this.dTextBox1.TabIndex = 77;
			this.sTextBox_code.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.sTextBox_code.HBackColor = System.Drawing.Color.White;
			this.sTextBox_code.HBorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
			this.sTextBox_code.HTxt = "";
			this.sTextBox_code.IsNumber = 0;
			this.sTextBox_code.IsPassword = 0;
			this.sTextBox_code.Location = new System.Drawing.Point(102, 43);
			this.sTextBox_code.Margin = new Padding(3, 4, 3, 4);
			this.sTextBox_code.Name = "sTextBox_code";
			this.sTextBox_code.Size = new System.Drawing.Size(126, 23);
			this.sTextBox_code.TabIndex = 11;
			this.pButton2.Back = System.Drawing.Color.FromArgb(24, 144, 255);
			this.pButton2.Cursor = Cursors.Hand;
			this.pButton2.HText = "保存";
			this.pButton2.isCheck = false;
			this.pButton2.Location = new System.Drawing.Point(88, 200);
			this.pButton2.MatrixRound = 25;
			this.pButton2.Name = "pButton2";
			this.pButton2.Size = new System.Drawing.Size(92, 31);
			this.pButton2.TabIndex = 0;
			this.pButton2.Click += new EventHandler(this.pButton2_Click);
			this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.label14);
			this.panel1.Controls.Add(this.sTextBox_keyword);
			this.panel1.Controls.Add(this.hongBar1);
			this.panel1.Controls.Add(this.pButton1);
			this.panel1.Controls.Add(this.pPanel1);
			this.panel1.Controls.Add(this.feeTitle1);
			this.panel1.Location = new System.Drawing.Point(-1, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(693, 509);
			this.panel1.TabIndex = 9;
			this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
			this.hongBar1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			this.hongBar1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.hongBar1.Location = new System.Drawing.Point(664, 91);
			this.hongBar1.Name = "hongBar1";
			this.hongBar1.Size = new System.Drawing.Size(10, 396);
			this.hongBar1.TabIndex = 39;
			this.hongBar1.Visible = false;
			this.hongBar1.OnSetY += new TorvaniaBar.setContentPosition(this.hongBar1_OnSetY);
			this.pButton1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.pButton1.Back = System.Drawing.Color.FromArgb(24, 144, 255);
			this.pButton1.Cursor = Cursors.Hand;
			this.pButton1.HText = "新增";
			this.pButton1.isCheck = false;
			this.pButton1.Location = new System.Drawing.Point(565, 11);
			this.pButton1.MatrixRound = 10;
			this.pButton1.Name = "pButton1";
			this.pButton1.Size = new System.Drawing.Size(92, 31);
			this.pButton1.TabIndex = 6;
			this.pButton1.Click += new EventHandler(this.pButton1_Click);
			this.pPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pPanel1.borderColor = System.Drawing.Color.FromArgb(237, 239, 242);
			this.pPanel1.Controls.Add(this.feeList1);
			this.pPanel1.Location = new System.Drawing.Point(21, 91);
			this.pPanel1.Name = "pPanel1";
			this.pPanel1.Size = new System.Drawing.Size(637, 396);
			this.pPanel1.TabIndex = 5;
			this.feeList1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.feeList1.BackColor = System.Drawing.Color.White;
			this.feeList1.Location = new System.Drawing.Point(1, 0);
			this.feeList1.Name = "feeList1";
			this.feeList1.Size = new System.Drawing.Size(635, 28);
			this.feeList1.TabIndex = 1;
			this.feeList1.OnItemSelect += new FeeList.selectInvoke(this.feeList1_OnItemSelect);
			this.feeList1.Resize += new EventHandler(this.feeList1_Resize);
			this.feeTitle1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.feeTitle1.BackColor = System.Drawing.Color.FromArgb(237, 243, 255);
			this.feeTitle1.Location = new System.Drawing.Point(22, 57);
			this.feeTitle1.Name = "feeTitle1";
			this.feeTitle1.Size = new System.Drawing.Size(635, 34);
			this.feeTitle1.TabIndex = 0;
			this.sTextBox_keyword.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.sTextBox_keyword.HBackColor = System.Drawing.Color.White;
			this.sTextBox_keyword.HBorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
			this.sTextBox_keyword.HTxt = "";
			this.sTextBox_keyword.IsNumber = 0;
			this.sTextBox_keyword.IsPassword = 0;
			this.sTextBox_keyword.Location = new System.Drawing.Point(73, 19);
			this.sTextBox_keyword.Margin = new Padding(3, 4, 3, 4);
			this.sTextBox_keyword.Name = "sTextBox_keyword";
			this.sTextBox_keyword.Size = new System.Drawing.Size(187, 23);
			this.sTextBox_keyword.TabIndex = 40;
			this.sTextBox_keyword.doTextChanged += new STextBox.TextChangedInvoke(this.sTextBox_keyword_doTextChanged);
			this.sTextBox_keyword.Load += new EventHandler(this.sTextBox_keyword_Load);
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("微软雅黑", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
			this.label14.ForeColor = System.Drawing.Color.FromArgb(96, 98, 102);
			this.label14.Location = new System.Drawing.Point(20, 19);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(51, 20);
			this.label14.TabIndex = 41;
			this.label14.Text = "关键词";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(964, 509);
			base.Controls.Add(this.panel2);
			base.Controls.Add(this.panel1);
			base.Name = "FeeSetting";
			this.Text = "FeeSetting";
			base.Load += new EventHandler(this.FeeSetting_Load);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.pPanel1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}

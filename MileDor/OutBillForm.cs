using HongDB;
using ValnoVia;
using SelriLio;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Collections;

namespace MileDor
{
	public class OutBillForm : Form
	{
		private Panel panel_bill;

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

		private Panel panel_menu;

		private PictureBox pictureBox3;

		private Label label17;

		private PictureBox pictureBox2;

		private Label label_mark;

		private Panel panel1;

		private STextBox sTextBox_reason;

		private STextBox sTextBox_cardno;

		private STextBox sTextBox_mobile;

		private STextBox sTextBox_contact;

		private STextBox sTextBox_money;

		private Label label12;

		private Panel panel2;

		private STextBox sTextBox_customername;

		private STextBox sTextBox_customercode;

		private Label label1;

		private OutBillBox outBillBox1;

		private Label label2;

		private HLabel hLabel11;

		private HLabel hLabel10;

		private HLabel hLabel9;

		private HLabel hLabel8;

		private HLabel hLabel7;

		private HLabel hLabel6;

		private HLabel hLabel5;

		private STextBox sTextBox_able;

		private HLabel hLabel4;

		private STextBox sTextBox_all_owe;

		private HLabel hLabel3;

		private STextBox sTextBox_pre_owe;

		private HLabel hLabel2;

		private HLabel hLabel1;

		private QCustomers customerTips1;

		private ALabel aLabel1;

		private int customer_id = -1;

		private int checking = 0;

		private string billsn = "";

		private int marginLeft = 200;

		private PrintDocument print_outbill;

		private DateTimePicker dateTimePicker1;

		private IContainer components = null;

		public OutBillForm()
		{
			InitializeComponent();
		}

		private void OutBill_Load(object sender, EventArgs e)
		{
			doFixedBox();
			label_time.Text = DateTime.Now.ToString("yyyy-MM-dd");
			bool online = HongData.LoginMode == 1;
			if (online)
			{
				LoadInfo();
			}
		}

		/// <summary>
		/// Fills the on-screen slip with the shop header, logo, QR image, address and hotline. It
		/// is only called in online mode.
		/// </summary>
		private void LoadInfo()
		{
			label18.Text = HongData._SHOPBILL_.coName;
			// Only the part after the last "/" is used. With no "/", LastIndexOf gives -1 and the
			// whole string is taken as the file name.
			string fileName = HongData._SHOPBILL_.coLogo.Substring(HongData._SHOPBILL_.coLogo.LastIndexOf("/") + 1);
			string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", fileName);
			// A missing local image leaves the picture box unchanged instead of throwing.
			bool logoExists = File.Exists(path);
			if (logoExists)
			{
				pictureBox4.Image = Image.FromFile(path);
			}
			string qrFileName = HongData._SHOPBILL_.qrUrl.Substring(HongData._SHOPBILL_.qrUrl.LastIndexOf("/") + 1);
			string qrPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webimage", qrFileName);
			bool qrExists = File.Exists(qrPath);
			if (qrExists)
			{
				pictureBox5.Image = Image.FromFile(qrPath);
			}
			aLabel1.Txt = HongData._SHOPBILL_.shopAddress;
			label33.Text = HongData._SHOPBILL_.complaintName + " " + HongData._SHOPBILL_.complaintTel;
			int nameWidth = label18.Width;
			// The logo and the name are centred as one block. For example, a panel width of 484, a
			// logo of 51 and a name of 313 put the logo at (484 - 51 - 313) / 2 = 60, with the
			// name directly to its right.
			pictureBox4.Location = new Point((panel_bill.Width - pictureBox4.Width - nameWidth) / 2, pictureBox4.Location.Y);
			label18.Location = new Point(pictureBox4.Location.X + pictureBox4.Width, label18.Location.Y);
		}

		/// <summary>
		/// Centres the slip panel in the form, leaving 200 pixels for the side menu. For example, a
		/// width of 1000 and a panel width of 484 put the panel at x = (1000 - 484 - 200) / 2 =
		/// 158. The menu sits against the panel's right edge, bottom-aligned with it.
		/// </summary>
		private void doFixedBox()
		{
			int spareWidth = Width - panel_bill.Width - 200;
			int spareHeight = Height - panel_bill.Height;
			int menuSpareHeight = Height - panel_menu.Height;
			panel_bill.Location = new Point(spareWidth / 2, spareHeight / 2);
			panel_menu.Location = new Point(spareWidth / 2 + panel_bill.Width, panel_bill.Location.Y + panel_bill.Height - panel_menu.Height);
		}

		private void OutBill_Resize(object sender, EventArgs e)
		{
			doFixedBox();
		}

		private void outBillBox1_Load(object sender, EventArgs e)
		{
		}

		private void panel1_Paint(object sender, PaintEventArgs e)
		{
		}

		private void label_mark_Click(object sender, EventArgs e)
		{
			// A customer id of -1 means no customer has been picked from the list yet.
			bool noCustomer = customer_id == -1;
			if (noCustomer)
			{
				HongData.ShowBox("请填写客户信息");
			}
			else
			{
				bool contactMissing = string.IsNullOrEmpty(sTextBox_contact.HTxt) || string.IsNullOrEmpty(sTextBox_mobile.HTxt);
				if (contactMissing)
				{
					HongData.ShowBox("请完善联系人信息");
				}
				else
				{
					bool amountNotPositive = toInt(sTextBox_money.HTxt) <= 0;
					if (amountNotPositive)
					{
						HongData.ShowBox("借款金额需大于0");
					}
					else
					{
						bool online = HongData.LoginMode == 1;
						if (online)
						{
							WebLoadInfo webLoadInfo = new WebLoadInfo();
							webLoadInfo.customerId = customer_id;
							webLoadInfo.shopId = HongData.ShopId;
							webLoadInfo.borrower = sTextBox_contact.HTxt;
							webLoadInfo.tel = sTextBox_mobile.HTxt;
							webLoadInfo.identityNumber = sTextBox_cardno.HTxt;
							webLoadInfo.loanAmount = (float)toInt(sTextBox_money.HTxt);
							webLoadInfo.remark = sTextBox_reason.HTxt;
							// The parsed stamp is integer-divided by 1000 before sending, so any
							// remainder below 1000 is dropped.
							webLoadInfo.repayTime = long.Parse(HongData.GetTimeStamp(dateTimePicker1.Value)) / 1000L;
							Hashtable headers = new Hashtable();
							headers.Add("userId", HongData.LoginID);
							headers.Add("sessionId", HongData.SessionId);
							headers.Add("sessionType", "1");
							List<FormItemModel> postdata = HongData.transData(webLoadInfo);
							string replyText = QTool.PostForm(HongData.RootURL + "/api/shopFinance/saveLoan", postdata, headers, "POST", null, null, null, 20000);
							dynamic reply = JsonConvert.DeserializeObject<object>(replyText);
							// A code of 10000 is the only reply treated as success; anything else
							// shows the server's msg and keeps the entered fields.
							bool saved = (int)reply.code == 10000;
							if (saved)
							{
								HongData.ShowBox("记账成功");
								ClearBox();
							}
							else
							{
								HongData.ShowBox("记账失败" + reply.msg);
							}
						}
						else
						{
							OrderInfo orderInfo = new OrderInfo();
							orderInfo.Customer_id = customer_id;
							orderInfo.Customer_name = sTextBox_customername.HTxt;
							// The local order number has second precision and is taken from the
							// current time.
							orderInfo.Order_number = DateTime.Now.ToString("yyyyMMddHHmmss");
							orderInfo.Bill_type = 2;
							orderInfo.Owe_money = toInt(sTextBox_money.HTxt);
							orderInfo.Total_money = 0f;
							orderInfo.Saletime = DateTime.Now.ToString("yyyyMMdd");
							orderInfo.Pre_owe_money = 0;
							orderInfo.All_owe_money = 0;
							orderInfo.Reason = sTextBox_reason.HTxt;
							orderInfo.Contact = sTextBox_contact.HTxt;
							orderInfo.Cardno = sTextBox_cardno.HTxt;
							orderInfo.Mobile = sTextBox_mobile.HTxt;
							orderInfo.Rtime = "";
							PosDB posDB = new PosDB();
							if (posDB.InsertData("orders", orderInfo) > 0)
							{
								HongData.ShowBox("记账成功");
								ClearBox();
							}
							else
							{
								HongData.ShowBox("记账失败");
							}
						}
					}
				}
			}
		}

		private void ClearBox()
		{
			// While checking is 1 the text-changed handlers return at once, so blanking the boxes
			// here does not start customer lookups or pop up the list.
			checking = 1;
			sTextBox_mobile.HTxt = "";
			sTextBox_money.HTxt = "";
			sTextBox_cardno.HTxt = "";
			sTextBox_reason.HTxt = "";
			sTextBox_contact.HTxt = "";
			sTextBox_customername.HTxt = "";
			sTextBox_customercode.HTxt = "";
			sTextBox_able.HTxt = "";
			sTextBox_all_owe.HTxt = "";
			sTextBox_pre_owe.HTxt = "";
			customer_id = -1;
			customerTips1.Hide();
			checking = 0;
			// Runs after checking is back to 0 so the preview box is rebuilt from the now empty
			// fields.
			doChange("");
		}

		/// <summary>
		/// Any text that int.Parse rejects (blank, decimals, letters, overflow) counts as 0, so a
		/// blank or invalid amount fails the "greater than 0" check.
		/// </summary>
		private int toInt(string txt)
		{
			try
			{
				return int.Parse(txt);
			}
			catch
			{
				return 0;
			}
		}

		private void sTextBox_contact_doTextChanged(string txt)
		{
			bool ignoring = checking == 1;
			if (!ignoring)
			{
				// Whitespace-only input hides the list. In local mode the list is shown but not
				// refilled here.
				bool blank = string.IsNullOrEmpty(txt.Trim());
				if (blank)
				{
					customerTips1.Hide();
				}
				else
				{
					customerTips1.Show();
					customerTips1.BringToFront();
					bool online = HongData.LoginMode == 1;
					if (online)
					{
						List<CustomerInfo> customer = getCustomer(txt.Trim(), "");
						bool failed = customer == null;
						if (!failed)
						{
							showCustomer(customer);
							customerTips1.Show();
							customerTips1.BringToFront();
						}
					}
				}
			}
		}

		private void doChange(string txt)
		{
			outBillBox1.Contact = sTextBox_contact.HTxt;
			outBillBox1.Mobile = sTextBox_mobile.HTxt;
			outBillBox1.Money = toInt(sTextBox_money.HTxt).ToString() ?? "";
			outBillBox1.Idcard = sTextBox_cardno.HTxt;
			outBillBox1.Reason = sTextBox_reason.HTxt;
			outBillBox1.CustomerName = sTextBox_customername.HTxt;
			outBillBox1.PreOwe = sTextBox_pre_owe.HTxt;
			outBillBox1.Mobile = sTextBox_mobile.HTxt;
			// Total owed is the previous debt plus this loan, for example 1200 + 300 gives 1500.
			// Either value that cannot be parsed counts as 0.
			sTextBox_all_owe.HTxt = (toInt(sTextBox_pre_owe.HTxt) + toInt(sTextBox_money.HTxt)).ToString();
			outBillBox1.AllOwe = sTextBox_all_owe.HTxt;
			outBillBox1.OutTime = label_time.Text;
			outBillBox1.InTime = dateTimePicker1.Value.ToString("yyyy-MM-dd");
		}

		public void doCustomerNext()
		{
			customerTips1.doSelect();
			sTextBox_money.Focus();
		}

		public void doNext()
		{
			SendKeys.Send("{TAB}");
		}

		private void sTextBox_customercode_doTextChanged(string txt)
		{
			bool ignoring = checking == 1;
			if (!ignoring)
			{
				customerTips1.Show();
				customerTips1.BringToFront();
				bool online = HongData.LoginMode == 1;
				if (online)
				{
					List<CustomerInfo> customer = getCustomer("", txt.Trim());
					bool failed = customer == null;
					if (!failed)
					{
						showCustomer(customer);
						customerTips1.Show();
						customerTips1.BringToFront();
					}
				}
				else
				{
					PosDB posDB = new PosDB();
					List<CustomerInfo> blankPage = new List<CustomerInfo>();
					// GetPageList receives ten blank CustomerInfo entries, matching the page size
					// of 10 passed below.
					for (int i = 0; i < 10; i++)
					{
						blankPage.Add(new CustomerInfo());
					}
					// Single quotes are doubled so the typed code stays inside the SQL string
					// literal.
					string condition = "customer_number like '%" + txt.Trim().Replace("'", "''") + "%'";
					List<CustomerInfo> pageList = posDB.GetPageList(blankPage, "customers", condition, 10, 1);
					showCustomer(pageList);
				}
			}
		}

		/// <summary>
		/// Asks the server for active shop customers (customerStatus 1). Blank name or code filters
		/// are left out of the request. Returns null when the reply code is not 10000, and the
		/// callers then leave the list as it was.
		/// </summary>
		public List<CustomerInfo> getCustomer(string name, string shopcode)
		{
			Hashtable headers = new Hashtable();
			headers.Add("userId", HongData.LoginID);
			headers.Add("sessionId", HongData.SessionId);
			headers.Add("sessionType", "1");
			List<FormItemModel> forms = new List<FormItemModel>();
			FormItemModel shopItem = new FormItemModel();
			shopItem.Key = "shopId";
			shopItem.Value = HongData.ShopId.ToString();
			forms.Add(shopItem);
			bool hasName = !string.IsNullOrEmpty(name);
			if (hasName)
			{
				FormItemModel nameItem = new FormItemModel();
				nameItem.Key = "customerName";
				nameItem.Value = name;
				forms.Add(nameItem);
			}
			bool hasCode = !string.IsNullOrEmpty(shopcode);
			if (hasCode)
			{
				FormItemModel snItem = new FormItemModel();
				snItem.Key = "customerSn";
				snItem.Value = shopcode;
				forms.Add(snItem);
			}
			FormItemModel statusItem = new FormItemModel();
			statusItem.Key = "customerStatus";
			statusItem.Value = "1";
			forms.Add(statusItem);
			string replyText = HongData.Http(HongData.RootURL + "/api/customer/listShopCustomer", forms, "GET", headers);
			dynamic reply = JsonConvert.DeserializeObject<object>(replyText);
			int code = (int)reply.code;
			List<CustomerInfo> customers = new List<CustomerInfo>();
			bool failed = code != 10000;
			List<CustomerInfo> result;
			if (failed)
			{
				result = null;
			}
			else
			{
				int count = (int)reply.data.Count;
				for (int i = 0; i < count; i++)
				{
					CustomerInfo customerInfo = new CustomerInfo();
					customerInfo.Id = (int)reply.data[i].customerId;
					customerInfo.Customer_name = (string)reply.data[i].customerName;
					customerInfo.Customer_number = (string)reply.data[i].customerSn;
					customers.Add(customerInfo);
				}
				result = customers;
			}
			return result;
		}

		private void showCustomer(List<CustomerInfo> _list)
		{
			DataTable dataTable = QTool.MakeTable(new CustomerInfo());
			for (int i = 0; i < _list.Count; i++)
			{
				// Entries without a name are skipped, which also drops any blank placeholders from
				// the local page.
				bool hasName = !string.IsNullOrEmpty(_list[i].Customer_name);
				if (hasName)
				{
					dataTable.Rows.Add(QTool.EntityTable(dataTable, _list[i]));
				}
			}
			customerTips1.setData(dataTable);
		}

		private void customerTips1_OnItemSelect(string id, string name)
		{
			bool online = HongData.LoginMode == 1;
			if (online)
			{
				Hashtable headers = new Hashtable();
				headers.Add("userId", HongData.LoginID);
				headers.Add("sessionId", HongData.SessionId);
				headers.Add("sessionType", "1");
				List<FormItemModel> forms = new List<FormItemModel>();
				FormItemModel shopItem = new FormItemModel();
				shopItem.Key = "shopId";
				shopItem.Value = HongData.ShopId.ToString();
				forms.Add(shopItem);
				FormItemModel idItem = new FormItemModel();
				idItem.Key = "customerId";
				idItem.Value = id;
				forms.Add(idItem);
				string replyText = HongData.Http(HongData.RootURL + "/api/customer/getShopCustomer", forms, "GET", headers);
				dynamic reply = JsonConvert.DeserializeObject<object>(replyText);
				int code = (int)reply.code;
				bool failed = code != 10000;
				if (failed)
				{
					customerTips1.Hide();
				}
				else
				{
					sTextBox_customername.HTxt = (string)reply.data.customerName;
					sTextBox_customercode.HTxt = (string)reply.data.customerSn;
					customer_id = (int)reply.data.customerId;
					sTextBox_pre_owe.HTxt = (string)reply.data.totalArrears.ToString();
					// Credit left is the limit minus the current arrears, for example 5000 - 1200
					// = 3800.
					sTextBox_able.HTxt = (string)(reply.data.creditLimit - reply.data.totalArrears).ToString();
					sTextBox_mobile.HTxt = (string)reply.data.contactsTel.ToString();
					sTextBox_contact.HTxt = (string)reply.data.contactsName.ToString();
					customerTips1.Hide();
					sTextBox_money.Focus();
				}
			}
			else
			{
				// The local lookup fills only name, code and id. Debt, credit and contact stay as
				// they were.
				PosDB posDB = new PosDB();
				CustomerInfo customerInfo = posDB.getData(new CustomerInfo(), "customers", "id=" + toInt(id));
				sTextBox_customername.HTxt = customerInfo.Customer_name;
				sTextBox_customercode.HTxt = customerInfo.Customer_number;
				customer_id = customerInfo.Id;
				customerTips1.Hide();
			}
		}

		private void customerTips1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Arrow keys are marked as input keys so they reach the list instead of moving focus
			// between controls.
			bool isArrow = e.KeyCode >= Keys.Left && e.KeyCode <= Keys.Down;
			if (isArrow)
			{
				e.IsInputKey = true;
			}
		}

		private void sTextBox_customercode_doKeyUp(KeyEventArgs e)
		{
			bool upInList = e.KeyCode == Keys.Up && customerTips1.Visible;
			if (upInList)
			{
				// Focus goes back to the code box after moving the selection, so typing can
				// continue.
				customerTips1.doUp();
				sTextBox_customercode.doFoucs();
			}
			bool downInList = e.KeyCode == Keys.Down && customerTips1.Visible;
			if (downInList)
			{
				customerTips1.doDown();
				sTextBox_customercode.doFoucs();
			}
		}

		private void label17_Click(object sender, EventArgs e)
		{
			// The same checks as the plain record button, before anything is posted.
			if (customer_id == -1)
			{
				HongData.ShowBox("请填写客户信息");
				return;
			}
			if (string.IsNullOrEmpty(sTextBox_contact.HTxt) || string.IsNullOrEmpty(sTextBox_mobile.HTxt))
			{
				HongData.ShowBox("请完善联系人信息");
				return;
			}
			if (toInt(sTextBox_money.HTxt) <= 0)
			{
				HongData.ShowBox("借款金额需大于0");
				return;
			}
			bool online = HongData.LoginMode == 1;
			if (online)
			{
				WebLoadInfo webLoadInfo = new WebLoadInfo();
				webLoadInfo.customerId = customer_id;
				webLoadInfo.shopId = HongData.ShopId;
				webLoadInfo.borrower = sTextBox_contact.HTxt;
				webLoadInfo.tel = sTextBox_mobile.HTxt;
				webLoadInfo.identityNumber = sTextBox_cardno.HTxt;
				webLoadInfo.loanAmount = (float)toInt(sTextBox_money.HTxt);
				webLoadInfo.remark = sTextBox_reason.HTxt;
				webLoadInfo.repayTime = long.Parse(HongData.GetTimeStamp(dateTimePicker1.Value)) / 1000L;
				Hashtable headers = new Hashtable();
				headers.Add("userId", HongData.LoginID);
				headers.Add("sessionId", HongData.SessionId);
				headers.Add("sessionType", "1");
				List<FormItemModel> postdata = HongData.transData(webLoadInfo);
				string replyText = QTool.PostForm(HongData.RootURL + "/api/shopFinance/saveLoan", postdata, headers, "POST", null, null, null, 20000);
				dynamic reply = JsonConvert.DeserializeObject<object>(replyText);
				bool saved = (int)reply.code == 10000;
				if (saved)
				{
					// The loan number is stored before printing because the slip reads billsn.
					billsn = (string)reply.data.loanSn;
					// Printing errors are swallowed, so a saved loan is still reported as saved
					// when the printer fails.
					try
					{
						print_outbill.Print();
					}
					catch
					{
					}
					// Clearing has to come after Print, because the page handler reads the preview
					// box and ClearBox resets it through doChange.
					ClearBox();
					HongData.ShowBox("记账成功");
				}
				else
				{
					HongData.ShowBox("记账失败" + reply.msg);
				}
			}
		}

		private void print_outbill_PrintPage(object sender, PrintPageEventArgs e)
		{
			OutBillInfo _info = new OutBillInfo
			{
				Idcard = outBillBox1.Idcard,
				InTime = outBillBox1.InTime,
				Mobile = outBillBox1.Mobile,
				Money = outBillBox1.Money,
				OutTime = outBillBox1.OutTime,
				PreOwe = outBillBox1.PreOwe,
				AllOwe = outBillBox1.AllOwe,
				Contact = outBillBox1.Contact,
				CustomerName = outBillBox1.CustomerName,
				Reason = outBillBox1.Reason
			};
			A6Bill(e, _info);
		}

		/// <summary>
		/// Draws the loan slip. Every x position is shifted by marginLeft (200). The table starts
		/// at y = 115 (70 + 45), and its 9 horizontal lines are 34 apart, giving 8 rows and 272 = 8
		/// × 34 in height.
		/// </summary>
		private void A6Bill(PrintPageEventArgs e, OutBillInfo _info) {
			// The page is 413 × 582 in hundredths of an inch. The column splits at 0.2, 0.5 and
			// 0.7 of the width land near 82, 206 and 289.
			print_outbill.DefaultPageSettings.PaperSize = new PaperSize("A4", 413, 582);
			print_outbill.DefaultPageSettings.Margins.Left = 200;
			float width = (float)print_outbill.DefaultPageSettings.PaperSize.Width;
			float height = (float)print_outbill.DefaultPageSettings.PaperSize.Height;
			Brush black = Brushes.Black;
			Pen dashPen = new Pen(black);
			dashPen.DashStyle = DashStyle.Dash;
			Pen solidPen = new Pen(black);
			StringFormat stringFormat = new StringFormat();
			Font titleFont = new Font("微软雅黑", 14f, FontStyle.Bold);
			Font headingFont = new Font("微软雅黑", 12f, FontStyle.Bold);
			Font textFont = new Font("微软雅黑", 10f, FontStyle.Bold);
			Font smallFont = new Font("微软雅黑", 8f, FontStyle.Bold);
			Font tinyFont = new Font("微软雅黑", 6f, FontStyle.Bold);
			string coName = HongData._SHOPBILL_.coName;
			float nameWidth = e.Graphics.MeasureString(coName, titleFont).Width;
			// Centres the logo (40 wide plus a 10 gap, 50 in all) together with the company name.
			float logoLeft = (width - (nameWidth + 50f)) / 2f;
			if (pictureBox4.Image != null)
			{
				e.Graphics.DrawImage(pictureBox4.Image, new Rectangle((int)logoLeft + marginLeft, 5, 40, 40));
			}
			e.Graphics.DrawString(coName, titleFont, black, new PointF(logoLeft + (float)marginLeft + 50f, 10f), stringFormat);
			string title = "借款单";
			float titleWidth = e.Graphics.MeasureString(title, headingFont).Width;
			e.Graphics.DrawString(title, headingFont, black, new PointF(width / 2f - titleWidth / 2f + (float)marginLeft, 45f), stringFormat);
			int tableTop = 70;
			string dateLine = "日期：" + _info.OutTime;
			e.Graphics.DrawString(dateLine, textFont, black, (float)(1 + marginLeft), (float)(tableTop + 12), stringFormat);
			string billLine = "单号：" + billsn;
			e.Graphics.DrawString(billLine, textFont, black, (float)(1 + marginLeft + (int)(width * 0.4f)), (float)(tableTop + 12), stringFormat);
			for (int i = 0; i < 9; i++)
			{
				e.Graphics.DrawLine(solidPen, new Point(2 + marginLeft, tableTop + 45 + i * 34), new Point((int)width - 14 + marginLeft, tableTop + 45 + i * 34));
			}
			e.Graphics.DrawLine(solidPen, new Point(2 + marginLeft, tableTop + 45), new Point(2 + marginLeft, tableTop + 45 + 272));
			e.Graphics.DrawLine(solidPen, new Point((int)width - 14 + marginLeft, tableTop + 45), new Point((int)width - 14 + marginLeft, tableTop + 45 + 272));
			e.Graphics.DrawLine(solidPen, new Point((int)(width * 0.2f) + marginLeft, tableTop + 45), new Point((int)(width * 0.2f) + marginLeft, tableTop + 45 + 272));
			// The 0.5 and 0.7 dividers span only the top two rows (68 = 2 × 34), which hold the
			// loan date and the phone number.
			e.Graphics.DrawLine(solidPen, new Point((int)(width * 0.5f) + marginLeft, tableTop + 45), new Point((int)(width * 0.5f) + marginLeft, tableTop + 45 + 68));
			e.Graphics.DrawLine(solidPen, new Point((int)(width * 0.7f) + marginLeft, tableTop + 45), new Point((int)(width * 0.7f) + marginLeft, tableTop + 45 + 68));
			writeTxt(e, "客户名称", 2, 1, (int)(width * 0.2f));
			writeTxt(e, "借款人", 2, 2, (int)(width * 0.2f));
			writeTxt(e, "身份证号", 2, 3, (int)(width * 0.2f));
			writeTxt(e, "前欠金额", 2, 4, (int)(width * 0.2f));
			writeTxt(e, "总欠金额", 2, 5, (int)(width * 0.2f));
			writeTxt(e, "借款事由", 2, 6, (int)(width * 0.2f));
			writeTxt(e, "借款金额", 2, 7, (int)(width * 0.2f));
			writeTxt(e, "还款时间", 2, 8, (int)(width * 0.2f));
			writeTxt(e, "借款时间", (int)(width * 0.5f), 1, (int)(width * 0.2f));
			writeTxt(e, "联系方式", (int)(width * 0.5f), 2, (int)(width * 0.2f));
			writeTxt(e, "收款人(签名)：", (int)(width * 0.5f), 10, (int)(width * 0.3f));
			writeTxt_c(e, _info.CustomerName, (int)(width * 0.2f), 1, (int)(width * 0.2f));
			writeTxt_c(e, _info.Contact, (int)(width * 0.2f), 2, (int)(width * 0.2f));
			writeTxt_c(e, _info.Idcard, (int)(width * 0.2f), 3, (int)(width * 0.2f));
			writeTxt_c(e, _info.PreOwe + "(大写:" + QTool.MoneyToUpper(_info.PreOwe) + ")", (int)(width * 0.2f), 4, (int)(width * 0.2f));
			writeTxt_c(e, _info.AllOwe + "(大写:" + QTool.MoneyToUpper(_info.AllOwe) + ")", (int)(width * 0.2f), 5, (int)(width * 0.2f));
			writeTxt_c(e, _info.Reason, (int)(width * 0.2f), 6, (int)(width * 0.2f));
			writeTxt_c(e, "￥" + _info.Money + "(大写:" + QTool.MoneyToUpper(_info.Money) + ")", (int)(width * 0.2f), 7, (int)(width * 0.2f));
			writeTxt_c(e, _info.InTime, (int)(width * 0.2f), 8, (int)(width * 0.2f));
			writeTxt_c(e, _info.OutTime, (int)(width * 0.7f), 1, (int)(width * 0.7f));
			writeTxt_c(e, _info.Mobile, (int)(width * 0.7f), 2, (int)(width * 0.7f));
			e.Graphics.DrawLine(solidPen, new Point(2 + marginLeft, (int)height - 80), new Point((int)width - 2 + marginLeft, (int)height - 80));
			e.Graphics.DrawImage(pictureBox5.Image, new Rectangle(5 + marginLeft, (int)height - 67, 55, 55));
			string scanLine = "扫一扫关";
			e.Graphics.DrawString(scanLine, textFont, black, (float)(70 + marginLeft), (float)((int)height - 56), stringFormat);
			string followLine = "注公众号";
			e.Graphics.DrawString(followLine, textFont, black, (float)(70 + marginLeft), (float)((int)height - 41), stringFormat);
			// Addresses longer than 14 characters wrap onto a second line at the 14th character.
			if (HongData._SHOPBILL_.shopAddress.Length > 14)
			{
				string addressFirstLine = "销售地址：" + HongData._SHOPBILL_.shopAddress.Substring(0, 14);
				e.Graphics.DrawString(addressFirstLine, textFont, black, (float)(135 + marginLeft), (float)((int)height - 66), stringFormat);
				string addressRest = HongData._SHOPBILL_.shopAddress.Substring(14, HongData._SHOPBILL_.shopAddress.Length - 14);
				e.Graphics.DrawString(addressRest, textFont, black, (float)(135 + marginLeft), (float)((int)height - 48), stringFormat);
			}
			else
			{
				string addressLine = "销售地址：" + HongData._SHOPBILL_.shopAddress;
				e.Graphics.DrawString(addressLine, textFont, black, (float)(135 + marginLeft), (float)((int)height - 66), stringFormat);
			}
			string hotline = "服务热线：" + HongData._SHOPBILL_.complaintName + " " + HongData._SHOPBILL_.complaintTel;
			e.Graphics.DrawString(hotline, textFont, black, (float)(135 + marginLeft), (float)((int)height - 30), stringFormat);
		}

		/// <summary>
		/// Centres a label in a cell that is boxwidth wide, starting at x. Row y has its text
		/// baseline area at 87 + y × 34, so row 1 starts at 121.
		/// </summary>
		private void writeTxt(PrintPageEventArgs e, string txt, int x, int y, int boxwidth)
		{
			int tableTop = 70;
			Brush black = Brushes.Black;
			Pen pen = new Pen(black);
			pen.DashStyle = DashStyle.Dash;
			StringFormat stringFormat = new StringFormat();
			Font font = new Font("微软雅黑", 12f, FontStyle.Bold);
			float textWidth = e.Graphics.MeasureString(txt, font).Width;
			e.Graphics.DrawString(txt, font, black, (float)x + (float)(boxwidth / 2) - textWidth / 2f + (float)marginLeft, (float)(tableTop + 17 + y * 34), stringFormat);
		}

		/// <summary>
		/// Left-aligns a value 2 pixels inside the cell that starts at x, on the same row spacing
		/// as writeTxt.
		/// </summary>
		private void writeTxt_c(PrintPageEventArgs e, string txt, int x, int y, int boxwidth)
		{
			int tableTop = 70;
			Brush black = Brushes.Black;
			Pen pen = new Pen(black);
			pen.DashStyle = DashStyle.Dash;
			StringFormat stringFormat = new StringFormat();
			Font font = new Font("微软雅黑", 10.5f, FontStyle.Bold);
			e.Graphics.DrawString(txt, font, black, (float)(x + marginLeft + 2), (float)(tableTop + 17 + y * 34), stringFormat);
		}

		private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
		{
			outBillBox1.InTime = dateTimePicker1.Value.ToString("yyyy-MM-dd");
		}

		private void sTextBox_customername_doKeyUp(KeyEventArgs e)
		{
			bool upInList = e.KeyCode == Keys.Up && customerTips1.Visible;
			if (upInList)
			{
				customerTips1.doUp();
				sTextBox_customername.doFoucs();
			}
			bool downInList = e.KeyCode == Keys.Down && customerTips1.Visible;
			if (downInList)
			{
				customerTips1.doDown();
				sTextBox_customername.doFoucs();
			}
		}

		protected override void Dispose(bool disposing)
		{
			bool hasComponents = disposing && components != null;
			if (hasComponents)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(OutBillForm));
			panel_bill = new Panel();
			aLabel1 = new ALabel();
			label2 = new Label();
			outBillBox1 = new OutBillBox();
			hongLine1 = new TorvaniaLine();
			label33 = new Label();
			label30 = new Label();
			label28 = new Label();
			label27 = new Label();
			label26 = new Label();
			pictureBox5 = new PictureBox();
			label_time = new Label();
			label25 = new Label();
			label22 = new Label();
			label19 = new Label();
			label18 = new Label();
			pictureBox4 = new PictureBox();
			panel_menu = new Panel();
			pictureBox3 = new PictureBox();
			label17 = new Label();
			pictureBox2 = new PictureBox();
			label_mark = new Label();
			panel1 = new Panel();
			dateTimePicker1 = new DateTimePicker();
			hLabel11 = new HLabel();
			hLabel10 = new HLabel();
			hLabel9 = new HLabel();
			hLabel8 = new HLabel();
			hLabel7 = new HLabel();
			hLabel6 = new HLabel();
			sTextBox_reason = new STextBox();
			sTextBox_cardno = new STextBox();
			sTextBox_mobile = new STextBox();
			sTextBox_contact = new STextBox();
			sTextBox_money = new STextBox();
			label12 = new Label();
			panel2 = new Panel();
			hLabel5 = new HLabel();
			sTextBox_able = new STextBox();
			hLabel4 = new HLabel();
			sTextBox_all_owe = new STextBox();
			hLabel3 = new HLabel();
			sTextBox_pre_owe = new STextBox();
			hLabel2 = new HLabel();
			hLabel1 = new HLabel();
			sTextBox_customername = new STextBox();
			sTextBox_customercode = new STextBox();
			label1 = new Label();
			print_outbill = new PrintDocument();
			customerTips1 = new QCustomers();
			panel_bill.SuspendLayout();
			((ISupportInitialize)pictureBox5).BeginInit();
			((ISupportInitialize)pictureBox4).BeginInit();
			panel_menu.SuspendLayout();
			((ISupportInitialize)pictureBox3).BeginInit();
			((ISupportInitialize)pictureBox2).BeginInit();
			panel1.SuspendLayout();
			panel2.SuspendLayout();
			SuspendLayout();
			panel_bill.BackColor = Color.White;
			panel_bill.Controls.Add(aLabel1);
			panel_bill.Controls.Add(label2);
			panel_bill.Controls.Add(outBillBox1);
			panel_bill.Controls.Add(hongLine1);
			panel_bill.Controls.Add(label33);
			panel_bill.Controls.Add(label30);
			panel_bill.Controls.Add(label28);
			panel_bill.Controls.Add(label27);
			panel_bill.Controls.Add(label26);
			panel_bill.Controls.Add(pictureBox5);
			panel_bill.Controls.Add(label_time);
			panel_bill.Controls.Add(label25);
			panel_bill.Controls.Add(label22);
			panel_bill.Controls.Add(label19);
			panel_bill.Controls.Add(label18);
			panel_bill.Controls.Add(pictureBox4);
			panel_bill.Location = new Point(203, 19);
			panel_bill.Name = "panel_bill";
			panel_bill.Size = new Size(484, 660);
			panel_bill.TabIndex = 35;
			aLabel1.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			aLabel1.HColor = Color.FromArgb(0, 0, 0);
			aLabel1.HSpace = -3f;
			aLabel1.Location = new Point(236, 578);
			aLabel1.Margin = new Padding(2);
			aLabel1.Name = "aLabel1";
			aLabel1.Size = new Size(227, 49);
			aLabel1.TabIndex = 26;
			aLabel1.Txt = "示例省示例市示例路1号";
			label2.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			label2.AutoSize = true;
			label2.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			label2.Location = new Point(273, 420);
			label2.Name = "label2";
			label2.Size = new Size(113, 14);
			label2.TabIndex = 23;
			label2.Text = "借款人(签名)：";
			outBillBox1.AllOwe = "";
			outBillBox1.Contact = "";
			outBillBox1.CustomerName = "";
			outBillBox1.Idcard = "";
			outBillBox1.InTime = "";
			outBillBox1.Location = new Point(21, 131);
			outBillBox1.Mobile = "";
			outBillBox1.Money = "";
			outBillBox1.Name = "outBillBox1";
			outBillBox1.OutTime = "";
			outBillBox1.PreOwe = "";
			outBillBox1.Reason = "";
			outBillBox1.Size = new Size(442, 271);
			outBillBox1.TabIndex = 22;
			outBillBox1.Load += new EventHandler(outBillBox1_Load);
			hongLine1.LineColor = Color.FromArgb(0, 0, 0);
			hongLine1.LineDash = DashStyle.Dash;
			hongLine1.LineWeight = 1f;
			hongLine1.Location = new Point(21, 566);
			hongLine1.Name = "hongLine1";
			hongLine1.Size = new Size(442, 10);
			hongLine1.TabIndex = 21;
			label33.AutoSize = true;
			label33.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label33.Location = new Point(237, 630);
			label33.Name = "label33";
			label33.Size = new Size(133, 14);
			label33.TabIndex = 17;
			label33.Text = "李先生 13900000000";
			label30.AutoSize = true;
			label30.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label30.Location = new Point(164, 629);
			label30.Name = "label30";
			label30.Size = new Size(77, 14);
			label30.TabIndex = 14;
			label30.Text = "服务热线：";
			label28.AutoSize = true;
			label28.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label28.Location = new Point(163, 579);
			label28.Name = "label28";
			label28.Size = new Size(77, 14);
			label28.TabIndex = 12;
			label28.Text = "销售地址：";
			label27.AutoSize = true;
			label27.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label27.Location = new Point(76, 605);
			label27.Name = "label27";
			label27.Size = new Size(77, 14);
			label27.TabIndex = 11;
			label27.Text = "关注公众号";
			label26.AutoSize = true;
			label26.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label26.Location = new Point(85, 589);
			label26.Name = "label26";
			label26.Size = new Size(49, 14);
			label26.TabIndex = 10;
			label26.Text = "扫一扫";
			pictureBox5.Image = (Image)resources.GetObject("pictureBox5.Image");
			pictureBox5.Location = new Point(20, 578);
			pictureBox5.Name = "pictureBox5";
			pictureBox5.Size = new Size(51, 50);
			pictureBox5.SizeMode = PictureBoxSizeMode.Zoom;
			pictureBox5.TabIndex = 9;
			pictureBox5.TabStop = false;
			label_time.AutoSize = true;
			label_time.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			label_time.Location = new Point(63, 103);
			label_time.Name = "label_time";
			label_time.Size = new Size(135, 14);
			label_time.TabIndex = 8;
			label_time.Text = "2020-05-30 13:20";
			label25.AutoSize = true;
			label25.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			label25.Location = new Point(19, 103);
			label25.Name = "label25";
			label25.Size = new Size(52, 14);
			label25.TabIndex = 7;
			label25.Text = "日期：";
			label22.AutoSize = true;
			label22.Location = new Point(167, 104);
			label22.Name = "label22";
			label22.Size = new Size(0, 12);
			label22.TabIndex = 6;
			label19.AutoSize = true;
			label19.Font = new Font("宋体", 18f, FontStyle.Bold, GraphicsUnit.Point, 134);
			label19.Location = new Point(219, 75);
			label19.Name = "label19";
			label19.Size = new Size(85, 24);
			label19.TabIndex = 2;
			label19.Text = "借款单";
			label18.AutoSize = true;
			label18.Font = new Font("宋体", 21.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
			label18.Location = new Point(102, 38);
			label18.Name = "label18";
			label18.Size = new Size(313, 29);
			label18.TabIndex = 1;
			label18.Text = "示例商贸有限公司";
			pictureBox4.BackColor = Color.White;
			pictureBox4.Location = new Point(49, 24);
			pictureBox4.Name = "pictureBox4";
			pictureBox4.Size = new Size(51, 50);
			pictureBox4.SizeMode = PictureBoxSizeMode.Zoom;
			pictureBox4.TabIndex = 0;
			pictureBox4.TabStop = false;
			panel_menu.BackColor = Color.White;
			panel_menu.Controls.Add(pictureBox3);
			panel_menu.Controls.Add(label17);
			panel_menu.Controls.Add(pictureBox2);
			panel_menu.Controls.Add(label_mark);
			panel_menu.Location = new Point(610, 311);
			panel_menu.Name = "panel_menu";
			panel_menu.Size = new Size(125, 86);
			panel_menu.TabIndex = 36;
			panel_menu.Click += new EventHandler(label_mark_Click);
			pictureBox3.Cursor = Cursors.Hand;
			pictureBox3.Image = (Image)resources.GetObject("pictureBox3.Image");
			pictureBox3.Location = new Point(10, 43);
			pictureBox3.Name = "pictureBox3";
			pictureBox3.Size = new Size(25, 25);
			pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
			pictureBox3.TabIndex = 5;
			pictureBox3.TabStop = false;
			label17.AutoSize = true;
			label17.Cursor = Cursors.Hand;
			label17.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label17.Location = new Point(37, 47);
			label17.Name = "label17";
			label17.Size = new Size(79, 20);
			label17.TabIndex = 4;
			label17.Text = "记账并打印";
			label17.Click += new EventHandler(label17_Click);
			pictureBox2.Cursor = Cursors.Hand;
			pictureBox2.ErrorImage = (Image)resources.GetObject("pictureBox2.ErrorImage");
			pictureBox2.Image = (Image)resources.GetObject("pictureBox2.Image");
			pictureBox2.Location = new Point(10, 12);
			pictureBox2.Name = "pictureBox2";
			pictureBox2.Size = new Size(25, 25);
			pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
			pictureBox2.TabIndex = 3;
			pictureBox2.TabStop = false;
			label_mark.AutoSize = true;
			label_mark.Cursor = Cursors.Hand;
			label_mark.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label_mark.Location = new Point(37, 16);
			label_mark.Name = "label_mark";
			label_mark.Size = new Size(37, 20);
			label_mark.TabIndex = 2;
			label_mark.Text = "记账";
			label_mark.Click += new EventHandler(label_mark_Click);
			panel1.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			panel1.BackColor = Color.White;
			panel1.Controls.Add(dateTimePicker1);
			panel1.Controls.Add(hLabel11);
			panel1.Controls.Add(hLabel10);
			panel1.Controls.Add(hLabel9);
			panel1.Controls.Add(hLabel8);
			panel1.Controls.Add(hLabel7);
			panel1.Controls.Add(hLabel6);
			panel1.Controls.Add(sTextBox_reason);
			panel1.Controls.Add(sTextBox_cardno);
			panel1.Controls.Add(sTextBox_mobile);
			panel1.Controls.Add(sTextBox_contact);
			panel1.Controls.Add(sTextBox_money);
			panel1.Controls.Add(label12);
			panel1.Location = new Point(709, 299);
			panel1.Name = "panel1";
			panel1.Size = new Size(325, 387);
			panel1.TabIndex = 38;
			panel1.Paint += new PaintEventHandler(panel1_Paint);
			dateTimePicker1.CalendarTrailingForeColor = Color.Gray;
			dateTimePicker1.Location = new Point(122, 252);
			dateTimePicker1.Name = "dateTimePicker1";
			dateTimePicker1.Size = new Size(165, 21);
			dateTimePicker1.TabIndex = 83;
			dateTimePicker1.ValueChanged += new EventHandler(dateTimePicker1_ValueChanged);
			hLabel11.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			hLabel11.HColor = Color.FromArgb(96, 98, 102);
			hLabel11.HSpace = -3f;
			hLabel11.Location = new Point(23, 251);
			hLabel11.Margin = new Padding(4, 5, 4, 5);
			hLabel11.Name = "hLabel11";
			hLabel11.Size = new Size(92, 24);
			hLabel11.TabIndex = 82;
			hLabel11.Txt = "还款时间";
			hLabel10.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			hLabel10.HColor = Color.FromArgb(96, 98, 102);
			hLabel10.HSpace = -3f;
			hLabel10.Location = new Point(23, 210);
			hLabel10.Margin = new Padding(4, 5, 4, 5);
			hLabel10.Name = "hLabel10";
			hLabel10.Size = new Size(92, 24);
			hLabel10.TabIndex = 81;
			hLabel10.Txt = "借款事由";
			hLabel9.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			hLabel9.HColor = Color.FromArgb(96, 98, 102);
			hLabel9.HSpace = -3f;
			hLabel9.Location = new Point(23, 169);
			hLabel9.Margin = new Padding(4, 5, 4, 5);
			hLabel9.Name = "hLabel9";
			hLabel9.Size = new Size(92, 24);
			hLabel9.TabIndex = 80;
			hLabel9.Txt = "身份证号";
			hLabel8.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			hLabel8.HColor = Color.FromArgb(96, 98, 102);
			hLabel8.HSpace = -3f;
			hLabel8.Location = new Point(23, 128);
			hLabel8.Margin = new Padding(4, 5, 4, 5);
			hLabel8.Name = "hLabel8";
			hLabel8.Size = new Size(92, 24);
			hLabel8.TabIndex = 79;
			hLabel8.Txt = "联系方式";
			hLabel7.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			hLabel7.HColor = Color.FromArgb(96, 98, 102);
			hLabel7.HSpace = -3f;
			hLabel7.Location = new Point(23, 87);
			hLabel7.Margin = new Padding(4, 5, 4, 5);
			hLabel7.Name = "hLabel7";
			hLabel7.Size = new Size(92, 24);
			hLabel7.TabIndex = 78;
			hLabel7.Txt = "借款人";
			hLabel6.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			hLabel6.HColor = Color.FromArgb(96, 98, 102);
			hLabel6.HSpace = -3f;
			hLabel6.Location = new Point(23, 46);
			hLabel6.Margin = new Padding(4, 5, 4, 5);
			hLabel6.Name = "hLabel6";
			hLabel6.Size = new Size(92, 24);
			hLabel6.TabIndex = 77;
			hLabel6.Txt = "借款金额";
			sTextBox_reason.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			sTextBox_reason.HBackColor = Color.White;
			sTextBox_reason.HBorderColor = Color.FromArgb(200, 200, 200);
			sTextBox_reason.HTxt = "";
			sTextBox_reason.IsNumber = 0;
			sTextBox_reason.IsPassword = 0;
			sTextBox_reason.Location = new Point(121, 211);
			sTextBox_reason.Margin = new Padding(3, 4, 3, 4);
			sTextBox_reason.Name = "sTextBox_reason";
			sTextBox_reason.Size = new Size(166, 34);
			sTextBox_reason.TabIndex = 7;
			sTextBox_reason.OnNext += new STextBox.NextInvoke(doNext);
			sTextBox_reason.doTextChanged += new STextBox.TextChangedInvoke(doChange);
			sTextBox_cardno.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			sTextBox_cardno.HBackColor = Color.White;
			sTextBox_cardno.HBorderColor = Color.FromArgb(200, 200, 200);
			sTextBox_cardno.HTxt = "";
			sTextBox_cardno.IsNumber = 0;
			sTextBox_cardno.IsPassword = 0;
			sTextBox_cardno.Location = new Point(121, 170);
			sTextBox_cardno.Margin = new Padding(3, 4, 3, 4);
			sTextBox_cardno.Name = "sTextBox_cardno";
			sTextBox_cardno.Size = new Size(166, 34);
			sTextBox_cardno.TabIndex = 6;
			sTextBox_cardno.OnNext += new STextBox.NextInvoke(doNext);
			sTextBox_cardno.doTextChanged += new STextBox.TextChangedInvoke(doChange);
			sTextBox_mobile.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			sTextBox_mobile.HBackColor = Color.White;
			sTextBox_mobile.HBorderColor = Color.FromArgb(200, 200, 200);
			sTextBox_mobile.HTxt = "";
			sTextBox_mobile.IsNumber = 0;
			sTextBox_mobile.IsPassword = 0;
			sTextBox_mobile.Location = new Point(121, 129);
			sTextBox_mobile.Margin = new Padding(3, 4, 3, 4);
			sTextBox_mobile.Name = "sTextBox_mobile";
			sTextBox_mobile.Size = new Size(166, 34);
			sTextBox_mobile.TabIndex = 5;
			sTextBox_mobile.OnNext += new STextBox.NextInvoke(doNext);
			sTextBox_mobile.doTextChanged += new STextBox.TextChangedInvoke(doChange);
			sTextBox_contact.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			sTextBox_contact.HBackColor = Color.White;
			sTextBox_contact.HBorderColor = Color.FromArgb(200, 200, 200);
			sTextBox_contact.HTxt = "";
			sTextBox_contact.IsNumber = 0;
			sTextBox_contact.IsPassword = 0;
			sTextBox_contact.Location = new Point(121, 88);
			sTextBox_contact.Margin = new Padding(3, 4, 3, 4);
			sTextBox_contact.Name = "sTextBox_contact";
			sTextBox_contact.Size = new Size(166, 34);
			sTextBox_contact.TabIndex = 4;
			sTextBox_contact.OnNext += new STextBox.NextInvoke(doNext);
			sTextBox_contact.doTextChanged += new STextBox.TextChangedInvoke(doChange);
			sTextBox_money.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			sTextBox_money.HBackColor = Color.White;
			sTextBox_money.HBorderColor = Color.FromArgb(200, 200, 200);
			sTextBox_money.HTxt = "";
			sTextBox_money.IsNumber = 0;
			sTextBox_money.IsPassword = 0;
			sTextBox_money.Location = new Point(121, 47);
			sTextBox_money.Margin = new Padding(3, 4, 3, 4);
			sTextBox_money.Name = "sTextBox_money";
			sTextBox_money.Size = new Size(166, 34);
			sTextBox_money.TabIndex = 3;
			sTextBox_money.OnNext += new STextBox.NextInvoke(doNext);
			sTextBox_money.doTextChanged += new STextBox.TextChangedInvoke(doChange);
			label12.AutoSize = true;
			label12.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label12.ForeColor = Color.FromArgb(144, 147, 153);
			label12.Location = new Point(23, 14);
			label12.Name = "label12";
			label12.Size = new Size(65, 20);
			label12.TabIndex = 19;
			label12.Text = "借款信息";
			panel2.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			panel2.BackColor = Color.White;
			panel2.Controls.Add(hLabel5);
			panel2.Controls.Add(sTextBox_able);
			panel2.Controls.Add(hLabel4);
			panel2.Controls.Add(sTextBox_all_owe);
			panel2.Controls.Add(hLabel3);
			panel2.Controls.Add(sTextBox_pre_owe);
			panel2.Controls.Add(hLabel2);
			panel2.Controls.Add(hLabel1);
			panel2.Controls.Add(sTextBox_customername);
			panel2.Controls.Add(sTextBox_customercode);
			panel2.Controls.Add(label1);
			panel2.Location = new Point(709, 0);
			panel2.Name = "panel2";
			panel2.Size = new Size(325, 268);
			panel2.TabIndex = 37;
			hLabel5.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			hLabel5.HColor = Color.FromArgb(96, 98, 102);
			hLabel5.HSpace = -3f;
			hLabel5.Location = new Point(21, 205);
			hLabel5.Margin = new Padding(4, 5, 4, 5);
			hLabel5.Name = "hLabel5";
			hLabel5.Size = new Size(83, 24);
			hLabel5.TabIndex = 76;
			hLabel5.Txt = "可用额度";
			sTextBox_able.Enabled = false;
			sTextBox_able.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			sTextBox_able.HBackColor = Color.White;
			sTextBox_able.HBorderColor = Color.FromArgb(200, 200, 200);
			sTextBox_able.HTxt = "";
			sTextBox_able.IsNumber = 0;
			sTextBox_able.IsPassword = 0;
			sTextBox_able.Location = new Point(121, 205);
			sTextBox_able.Margin = new Padding(3, 4, 3, 4);
			sTextBox_able.Name = "sTextBox_able";
			sTextBox_able.Size = new Size(166, 34);
			sTextBox_able.TabIndex = 75;
			hLabel4.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			hLabel4.HColor = Color.FromArgb(96, 98, 102);
			hLabel4.HSpace = -3f;
			hLabel4.Location = new Point(21, 165);
			hLabel4.Margin = new Padding(4, 5, 4, 5);
			hLabel4.Name = "hLabel4";
			hLabel4.Size = new Size(83, 24);
			hLabel4.TabIndex = 74;
			hLabel4.Txt = "总欠金额";
			sTextBox_all_owe.Enabled = false;
			sTextBox_all_owe.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			sTextBox_all_owe.HBackColor = Color.White;
			sTextBox_all_owe.HBorderColor = Color.FromArgb(200, 200, 200);
			sTextBox_all_owe.HTxt = "";
			sTextBox_all_owe.IsNumber = 0;
			sTextBox_all_owe.IsPassword = 0;
			sTextBox_all_owe.Location = new Point(121, 165);
			sTextBox_all_owe.Margin = new Padding(3, 4, 3, 4);
			sTextBox_all_owe.Name = "sTextBox_all_owe";
			sTextBox_all_owe.Size = new Size(166, 34);
			sTextBox_all_owe.TabIndex = 74;
			hLabel3.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			hLabel3.HColor = Color.FromArgb(96, 98, 102);
			hLabel3.HSpace = -3f;
			hLabel3.Location = new Point(21, 125);
			hLabel3.Margin = new Padding(4, 5, 4, 5);
			hLabel3.Name = "hLabel3";
			hLabel3.Size = new Size(83, 24);
			hLabel3.TabIndex = 72;
			hLabel3.Txt = "前欠金额";
			sTextBox_pre_owe.Enabled = false;
			sTextBox_pre_owe.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			sTextBox_pre_owe.HBackColor = Color.White;
			sTextBox_pre_owe.HBorderColor = Color.FromArgb(200, 200, 200);
			sTextBox_pre_owe.HTxt = "";
			sTextBox_pre_owe.IsNumber = 0;
			sTextBox_pre_owe.IsPassword = 0;
			sTextBox_pre_owe.Location = new Point(121, 125);
			sTextBox_pre_owe.Margin = new Padding(3, 4, 3, 4);
			sTextBox_pre_owe.Name = "sTextBox_pre_owe";
			sTextBox_pre_owe.Size = new Size(166, 34);
			sTextBox_pre_owe.TabIndex = 73;
			sTextBox_pre_owe.OnNext += new STextBox.NextInvoke(doNext);
			sTextBox_pre_owe.doTextChanged += new STextBox.TextChangedInvoke(sTextBox_contact_doTextChanged);
			hLabel2.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			hLabel2.HColor = Color.FromArgb(96, 98, 102);
			hLabel2.HSpace = -3f;
			hLabel2.Location = new Point(21, 85);
			hLabel2.Margin = new Padding(4, 5, 4, 5);
			hLabel2.Name = "hLabel2";
			hLabel2.Size = new Size(83, 24);
			hLabel2.TabIndex = 70;
			hLabel2.Txt = "客户名称";
			hLabel1.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			hLabel1.HColor = Color.FromArgb(96, 98, 102);
			hLabel1.HSpace = -3f;
			hLabel1.Location = new Point(21, 45);
			hLabel1.Margin = new Padding(4, 5, 4, 5);
			hLabel1.Name = "hLabel1";
			hLabel1.Size = new Size(85, 24);
			hLabel1.TabIndex = 69;
			hLabel1.Txt = "客户编号";
			sTextBox_customername.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			sTextBox_customername.HBackColor = Color.White;
			sTextBox_customername.HBorderColor = Color.FromArgb(200, 200, 200);
			sTextBox_customername.HTxt = "";
			sTextBox_customername.IsNumber = 0;
			sTextBox_customername.IsPassword = 0;
			sTextBox_customername.Location = new Point(121, 85);
			sTextBox_customername.Margin = new Padding(3, 4, 3, 4);
			sTextBox_customername.Name = "sTextBox_customername";
			sTextBox_customername.Size = new Size(166, 34);
			sTextBox_customername.TabIndex = 2;
			sTextBox_customername.OnNext += new STextBox.NextInvoke(doCustomerNext);
			sTextBox_customername.doTextChanged += new STextBox.TextChangedInvoke(sTextBox_contact_doTextChanged);
			sTextBox_customername.doKeyUp += new STextBox.KeyUpInvoke(sTextBox_customername_doKeyUp);
			sTextBox_customercode.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			sTextBox_customercode.HBackColor = Color.White;
			sTextBox_customercode.HBorderColor = Color.FromArgb(200, 200, 200);
			sTextBox_customercode.HTxt = "";
			sTextBox_customercode.IsNumber = 0;
			sTextBox_customercode.IsPassword = 0;
			sTextBox_customercode.Location = new Point(121, 45);
			sTextBox_customercode.Margin = new Padding(3, 4, 3, 4);
			sTextBox_customercode.Name = "sTextBox_customercode";
			sTextBox_customercode.Size = new Size(166, 34);
			sTextBox_customercode.TabIndex = 1;
			sTextBox_customercode.OnNext += new STextBox.NextInvoke(doCustomerNext);
			sTextBox_customercode.doTextChanged += new STextBox.TextChangedInvoke(sTextBox_customercode_doTextChanged);
			sTextBox_customercode.doKeyUp += new STextBox.KeyUpInvoke(sTextBox_customercode_doKeyUp);
			label1.AutoSize = true;
			label1.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			label1.ForeColor = Color.FromArgb(144, 147, 153);
			label1.Location = new Point(27, 10);
			label1.Name = "label1";
			label1.Size = new Size(65, 20);
			label1.TabIndex = 19;
			label1.Text = "借款资料";
			print_outbill.PrintPage += new PrintPageEventHandler(print_outbill_PrintPage);
			customerTips1.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			customerTips1.BackColor = Color.White;
			customerTips1.borderColor = Color.FromArgb(200, 200, 200);
			customerTips1.Location = new Point(411, 0);
			customerTips1.Name = "customerTips1";
			customerTips1.Size = new Size(295, 532);
			customerTips1.TabIndex = 39;
			customerTips1.Visible = false;
			customerTips1.OnItemSelect += new QCustomers.selectInvoke(customerTips1_OnItemSelect);
			customerTips1.PreviewKeyDown += new PreviewKeyDownEventHandler(customerTips1_PreviewKeyDown);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1037, 698);
			Controls.Add(panel_bill);
			Controls.Add(panel1);
			Controls.Add(panel2);
			Controls.Add(panel_menu);
			Controls.Add(customerTips1);
			Name = "OutBillForm";
			Text = "OutBill";
			Load += new EventHandler(OutBill_Load);
			base.Resize += new EventHandler(OutBill_Resize);
			panel_bill.ResumeLayout(false);
			panel_bill.PerformLayout();
			((ISupportInitialize)pictureBox5).EndInit();
			((ISupportInitialize)pictureBox4).EndInit();
			panel_menu.ResumeLayout(false);
			panel_menu.PerformLayout();
			((ISupportInitialize)pictureBox3).EndInit();
			((ISupportInitialize)pictureBox2).EndInit();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			ResumeLayout(false);
		}
	}
}

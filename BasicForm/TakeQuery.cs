/*
 * Windows Forms window that lists records from the listShopShift endpoint for the current shop
 * over a date range, and exports a report file for that range. On load it fills dTextBox1 with
 * userName/userId pairs from listAdmin. The query button turns both date pickers into request
 * items, maps each returned element to a WebTurnInfo and passes the list to showList, which builds
 * a DataTable for takeList1. The export link sends the shop, the dates and the typed user, if any,
 * and saves the response to a file chosen by the user. Every request carries userId, sessionId and
 * sessionType from TorvaniaData in HT.
 */
using TorvaniaDB;
using ValnoVia;
using SelriLio;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BasicForm
{
    public class TakeQuery : Form
    {
        private Panel panel3;
        private Panel panel2;
        private Label label4;
        private PButton pButton1;
        private Label label3;
        private DateTimePicker dateTimePickerenddate;
        private DateTimePicker dateTimePickerbegindate;
        private Label label2;
        private Panel panel1;
        private DTextBox dTextBox1;
        private TakeTitle takeTitle1;
        private TakeList takeList1;
        private Label label15;
        /// <summary>
        /// Stays null unless something assigns it, so Dispose checks it before disposing.
        /// </summary>
        private IContainer components = null;

        public TakeQuery()
        {
            InitializeComponent();
        }

        private void pButton1_Click(object sender, EventArgs e)
        {
            // In any other login mode the button does nothing at all, with no message.
            if (TorvaniaData.LoginMode == 1)
            {
                // The two Values are compared with their time of day, not only the date the
                // pickers display.
                if (dateTimePickerbegindate.Value > dateTimePickerenddate.Value)
                {
                    TorvaniaData.ShowBox("时间间距错误");
                    return;
                }
                List<WebTurnInfo> shifts = new List<WebTurnInfo>();
                {
                    shifts = getBuyOrderList("");
                    showList(shifts);
                }
            }
        }

        private List<WebTurnInfo> getBuyOrderList(string txt)
        {
            Hashtable HT = new Hashtable();
            HT.Add("userId", TorvaniaData.LoginID);
            HT.Add("sessionId", TorvaniaData.SessionId);
            HT.Add("sessionType", "1");
            List<FormItemModel> entity = new List<FormItemModel>();
            FormItemModel shopItem = new FormItemModel();
            shopItem.Key = "shopId";
            shopItem.Value = TorvaniaData.ShopId.ToString();
            entity.Add(shopItem);

            // Formatting to a date-only string and parsing it back drops the picker's time of day,
            // so the range starts at 00:00 of the begin day.
            string strbegin = dateTimePickerbegindate.Value.ToString("yyyy-MM-dd");
            DateTime beginTime = DateTime.Parse(strbegin);
            string beginStamp = TorvaniaData.GetTimeStamp(beginTime);

            double tbegin = double.Parse(beginStamp);

            FormItemModel beginItem = new FormItemModel();
            beginItem.Key = "timeBegin";
            // The stamp is divided by 1000 and sent as a decimal string, so "12345000" becomes
            // "12345"; a stamp that is not a multiple of 1000 keeps its fraction.
            beginItem.Value = (tbegin / 1000).ToString();
            entity.Add(beginItem);

            // The end is pinned to 23:59:59 of the end day, so the range covers that whole day.
            // Picking the same day for both gives 00:00 to 23:59:59.
            string strend = dateTimePickerenddate.Value.ToString("yyyy-MM-dd 23:59:59");
            DateTime endTime = DateTime.Parse(strend);
            string endStamp = TorvaniaData.GetTimeStamp(endTime);
            double tend = double.Parse(endStamp);
            FormItemModel endItem = new FormItemModel();
            endItem.Key = "timeEnd";
            endItem.Value = (tend / 1000).ToString();
            entity.Add(endItem);

            FormItemModel startItem = new FormItemModel();
            startItem.Key = "start";
            // Always asks from offset 0; no later page is requested.
            startItem.Value = "0";
            entity.Add(startItem);

            string response = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shop/listShopShift", entity, "GET", HT);
            dynamic result = JsonConvert.DeserializeObject(response);

            int code = result.code;
            List<WebTurnInfo> shifts = new List<WebTurnInfo>();
            // On any code other than 10000 a message is shown and an empty list is returned, so
            // showList clears the previously shown rows.
            if (code != 10000)
            {
                TorvaniaData.ShowBox("查询失败");
                return shifts;
            }
            int count = result.data.Count;
            for (int i = 0; i < count; i++)
            {
                WebTurnInfo model = new WebTurnInfo();
                // Numbers rows 1, 2, 3… in response order, before showList filters them, so the
                // displayed ids can have gaps.
                model.id = i + 1;
                model.cash = result.data[i].cash;
                model.saleNumber = result.data[i].saleNumber;
                model.loanNumber = result.data[i].loanNumber;
                model.repayNumber = result.data[i].repayNumber;
                model.nextWorkerName = result.data[i].nextWorkerName;
                model.remark = result.data[i].remark;
                model.workerName = result.data[i].workerName;
                model.workEndTime = result.data[i].workEndTime;
                model.isDiff = result.data[i].isDiff;
                // Multiplies the returned value by 1000 before conversion, reversing the division
                // applied to the request times. long.Parse throws if workEndTime is not an
                // integer.
                long ts = long.Parse(result.data[i].workEndTime.ToString()) * 1000;
                model.TimeStr = TorvaniaData.TimeStampToDateTime(ts).ToString("yyyy-MM-dd HH:mm");
                shifts.Add(model);
            }
            return shifts;
        }

        private void showList(List<WebTurnInfo> _list)
        {
            // A null list leaves the grid as it was. An empty list still replaces it with an empty
            // table.
            if (_list == null)
            {
                return;
            }
            DataTable dt = QTool.MakeTable(new WebTurnInfo());
            for (int i = 0; i < _list.Count; i++)
            {
                // Rows without a nextWorkerName are left out. If the second of three rows has
                // none, the grid shows ids 1 and 3.
                if (string.IsNullOrEmpty(_list[i].nextWorkerName))
                {
                    continue;
                }
                dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
            }
            takeList1.setData(dt);
        }

        private void TakeQuery_Load(object sender, EventArgs e)
        {
            // panel1 sits at (0,0), so moving the box from panel1 to the form keeps its position.
            // It is no longer clipped to panel1's 64-pixel height, and BringToFront draws it above
            // panel3.
            dTextBox1.Parent = this;
            dTextBox1.BringToFront();

            // Runs only once, at load, so the list is not refreshed later in the form's life.
            getlistAdmin();
        }

        private void getlistAdmin()
        {
            Hashtable HT = new Hashtable();
            HT.Add("userId", TorvaniaData.LoginID);
            HT.Add("sessionId", TorvaniaData.SessionId);
            HT.Add("sessionType", "1");
            List<FormItemModel> entity = new List<FormItemModel>();

            FormItemModel shopItem = new FormItemModel();
            shopItem.Key = "shopId";
            shopItem.Value = TorvaniaData.ShopId.ToString();
            entity.Add(shopItem);
            string response = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shop/listAdmin", entity, "GET", HT);
            dynamic result = JsonConvert.DeserializeObject(response);

            int code = result.code;
            // On failure it returns with no message, leaving dTextBox1 without items.
            if (code != 10000)
            {
                return;
            }

            int count = result.data.Count;

            for (int i = 0; i < count; i++)
            {
                // int.Parse throws if a userId is not an integer string.
                dTextBox1.AddItem(result.data[i].userName.ToString(), int.Parse(result.data[i].userId.ToString()));
            }
        }

        private void label15_Click(object sender, EventArgs e)
        {
            if (TorvaniaData.LoginMode == 1)
            {
                Hashtable HT = new Hashtable();
                HT.Add("userId", TorvaniaData.LoginID);
                HT.Add("sessionId", TorvaniaData.SessionId);
                HT.Add("sessionType", "1");
                List<FormItemModel> entity = new List<FormItemModel>();
                FormItemModel shopItem = new FormItemModel();
                shopItem.Key = "shopId";
                shopItem.Value = TorvaniaData.ShopId.ToString();
                entity.Add(shopItem);

                FormItemModel beginItem = new FormItemModel();
                beginItem.Key = "timeBegin";
                // Unlike the query, export sends dates as yyyyMMdd text rather than stamps. It
                // also skips the begin-after-end check.
                beginItem.Value = dateTimePickerbegindate.Value.ToString("yyyyMMdd");
                entity.Add(beginItem);

                FormItemModel endItem = new FormItemModel();
                endItem.Key = "timeEnd";
                endItem.Value = dateTimePickerenddate.Value.ToString("yyyyMMdd");
                entity.Add(endItem);
                // The operator filter is only sent when text has been entered. An empty box
                // exports for all operators.
                if (!string.IsNullOrEmpty(dTextBox1.HTxt))
                {
                    FormItemModel operatorItem = new FormItemModel();
                    operatorItem.Key = "operatorName";
                    operatorItem.Value = dTextBox1.HTxt;
                    entity.Add(operatorItem);
                }

                string filePath = "";
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "Excel文件(*.xls)|*.xls";
                sfd.FileName = "实收金额统计";
                sfd.AddExtension = true;
                // Cancelling the dialog sends no request and shows nothing.
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    filePath = sfd.FileName;
                    bool saved = TorvaniaData.HttpDownload(TorvaniaData.RootURL + "/api/shopReport/getReceiptMoneyExcel", entity, filePath, "GET", HT);
                    // The message reflects only the bool returned by HttpDownload.
                    TorvaniaData.ShowBox(saved ? "完成" : "导出失败");
                }
            }
            else
            {
                TorvaniaData.ShowBox("仅支持在线导出");
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not on a finalizer call.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and nests the pickers, button, labels and dTextBox1 in panel1, and
        /// the list and its title in panel2 inside panel3. It wires the Click and Load handlers.
        /// Layout is suspended on each panel until all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            panel3 = new Panel();
            panel2 = new Panel();
            takeList1 = new TakeList();
            takeTitle1 = new TakeTitle();
            label4 = new Label();
            pButton1 = new PButton();
            label3 = new Label();
            dateTimePickerenddate = new DateTimePicker();
            dateTimePickerbegindate = new DateTimePicker();
            label2 = new Label();
            panel1 = new Panel();
            dTextBox1 = new DTextBox();
            label15 = new Label();
            panel3.SuspendLayout();
            panel2.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel3
            // 
            panel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel3.BackColor = Color.White;
            panel3.Controls.Add(panel2);
            panel3.Location = new Point(1, 83);
            panel3.Name = "panel3";
            panel3.Size = new Size(1216, 471);
            panel3.TabIndex = 10;
            // 
            // panel2
            // 
            panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel2.BackColor = Color.White;
            panel2.Controls.Add(takeList1);
            panel2.Controls.Add(takeTitle1);
            panel2.Location = new Point(17, 18);
            panel2.Name = "panel2";
            panel2.Size = new Size(1176, 437);
            panel2.TabIndex = 1;
            // 
            // takeList1
            // 
            takeList1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            takeList1.BackColor = Color.White;
            takeList1.Location = new Point(3, 37);
            takeList1.Name = "takeList1";
            takeList1.Size = new Size(1170, 34);
            takeList1.TabIndex = 5;
            // 
            // takeTitle1
            // 
            takeTitle1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            takeTitle1.BackColor = Color.FromArgb(237, 243, 255);
            takeTitle1.Location = new Point(3, 3);
            takeTitle1.Name = "takeTitle1";
            takeTitle1.Size = new Size(1170, 34);
            takeTitle1.TabIndex = 4;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label4.ForeColor = Color.FromArgb(96, 98, 102);
            label4.Location = new Point(311, 24);
            label4.Name = "label4";
            label4.Size = new Size(37, 20);
            label4.TabIndex = 67;
            label4.Text = "用户";
            // 
            // pButton1
            // 
            pButton1.Back = Color.FromArgb(24, 144, 255);
            pButton1.Cursor = Cursors.Hand;
            pButton1.HText = "查询";
            pButton1.isCheck = true;
            pButton1.Location = new Point(485, 18);
            pButton1.MatrixRound = 25;
            pButton1.Name = "pButton1";
            pButton1.Size = new Size(92, 31);
            pButton1.TabIndex = 65;
            pButton1.Click += new EventHandler(pButton1_Click);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label3.ForeColor = Color.FromArgb(96, 98, 102);
            label3.Location = new Point(158, 24);
            label3.Name = "label3";
            label3.Size = new Size(23, 20);
            label3.TabIndex = 63;
            label3.Text = "至";
            // 
            // dateTimePickerenddate
            // 
            dateTimePickerenddate.CalendarFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dateTimePickerenddate.CustomFormat = "yyyy-MM-dd";
            dateTimePickerenddate.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dateTimePickerenddate.Format = DateTimePickerFormat.Custom;
            dateTimePickerenddate.Location = new Point(186, 23);
            dateTimePickerenddate.Name = "dateTimePickerenddate";
            dateTimePickerenddate.Size = new Size(95, 23);
            dateTimePickerenddate.TabIndex = 62;
            // 
            // dateTimePickerbegindate
            // 
            dateTimePickerbegindate.CalendarFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dateTimePickerbegindate.CustomFormat = "yyyy-MM-dd";
            dateTimePickerbegindate.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dateTimePickerbegindate.Format = DateTimePickerFormat.Custom;
            dateTimePickerbegindate.Location = new Point(58, 23);
            dateTimePickerbegindate.Name = "dateTimePickerbegindate";
            dateTimePickerbegindate.Size = new Size(95, 23);
            dateTimePickerbegindate.TabIndex = 61;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label2.ForeColor = Color.FromArgb(96, 98, 102);
            label2.Location = new Point(15, 23);
            label2.Name = "label2";
            label2.Size = new Size(37, 20);
            label2.TabIndex = 21;
            label2.Text = "时间";
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel1.BackColor = Color.White;
            panel1.Controls.Add(dTextBox1);
            panel1.Controls.Add(label15);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(pButton1);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(dateTimePickerenddate);
            panel1.Controls.Add(dateTimePickerbegindate);
            panel1.Controls.Add(label2);
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(1216, 64);
            panel1.TabIndex = 9;
            panel1.Paint += new PaintEventHandler(panel1_Paint);
            // 
            // label15
            // 
            label15.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label15.AutoSize = true;
            label15.Cursor = Cursors.Hand;
            label15.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label15.ForeColor = Color.FromArgb(24, 144, 255);
            label15.Location = new Point(1150, 24);
            label15.Name = "label15";
            label15.Size = new Size(37, 20);
            label15.TabIndex = 77;
            label15.Text = "导出";
            label15.Click += new EventHandler(label15_Click);
            // 
            // dTextBox1
            // 
            dTextBox1.DHeight = 23;
            dTextBox1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dTextBox1.HBackColor = Color.White;
            dTextBox1.HBorderColor = Color.FromArgb(200, 200, 200);
            dTextBox1.HTxt = "";
            dTextBox1.IsUp = false;
            dTextBox1.Location = new Point(363, 23);
            dTextBox1.Margin = new Padding(3, 4, 3, 4);
            dTextBox1.Name = "dTextBox1";
            dTextBox1.Size = new Size(103, 23);
            dTextBox1.TabIndex = 76;
            // 
            // TakeQuery
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1221, 567);
            Controls.Add(panel3);
            Controls.Add(panel1);
            Name = "TakeQuery";
            Text = "TakeQuery";
            Load += new EventHandler(TakeQuery_Load);
            panel3.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}

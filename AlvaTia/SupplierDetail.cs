/*
 * Shows one supplier's details in a borderless window. setId sends a GET request with the
 * logged-in session headers and fills a column of value labels from the JSON reply. The caption
 * and value labels are built in a loop from Names, one pair per entry. setId writes each value by
 * index, so the order of Names has to match the order used there. If the reply code is not 10000,
 * the server message is shown and the values stay blank.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using HongDB;
using Newtonsoft.Json;
using SelriLio;

namespace AlvaTia
{
    /// <summary>
    /// 供应商详情：setId 按编号读取供应商（/api/supplier/getSupplier）并显示其资料。
    /// </summary>
    public class SupplierDetail : Form
    {
        private Panel panel_top;
        private Label label_title;
        private Button bt_close;
        private Label[] captions;
        /// <summary>
        /// Parallel to captions and Names: values[i] sits beside the caption Names[i], 36 pixels
        /// lower for each index.
        /// </summary>
        private Label[] values;
        private static readonly string[] Names = { "供应商编号", "供应商名称", "联系人", "联系电话", "结算周期", "状态", "创建时间" };

        public SupplierDetail()
        {
            InitializeComponent();
        }

        public void setId(int supplierId)
        {
            Hashtable headers = new Hashtable();
            headers.Add("userId", HongData.LoginID);
            headers.Add("sessionId", HongData.SessionId);
            headers.Add("sessionType", "1");
            List<FormItemModel> formList = new List<FormItemModel>();
            formList.Add(new FormItemModel { Key = "supplierId", Value = supplierId.ToString() });
            dynamic json = JsonConvert.DeserializeObject(HongData.Http(HongData.RootURL + "/api/supplier/getSupplier", formList, "GET", headers));
            if ((int)json.code != 10000)
            {
                HongData.ShowBox(json.msg);
                return;
            }
            dynamic s = json.data;
            // These two values together decide the settlement text. Type 0 is weekly and type 1 is
            // monthly; any other type leaves the text empty.
            int paymentType = s.paymentType;
            int paymentTime = s.paymentTime;
            string pay = "";
            if (paymentType == 0)
            {
                // A day number from 1 to 7 picks one character from the weekday string; for
                // example, 3 picks the third character. Numbers outside 1 to 7 leave only the
                // weekly prefix.
                pay = "每周" + (paymentTime >= 1 && paymentTime <= 7 ? "一二三四五六日".Substring(paymentTime - 1, 1) : "");
            }
            else if (paymentType == 1)
            {
                pay = "每月" + paymentTime + "号";
            }
            values[0].Text = (string)s.supplierSn;
            values[1].Text = (string)s.supplierName;
            values[2].Text = (string)s.contactsName;
            values[3].Text = (string)s.contactsTel;
            values[4].Text = pay;
            values[5].Text = HongData.IntToStatus(s.supplierStatus);
            // createTime is multiplied by 1000 before conversion and is shown as a date only.
            values[6].Text = HongData.TimeStampToDateTime((long)s.createTime * 1000).ToString("yyyy-MM-dd");
            label_title.Text = "供应商详情 - " + values[1].Text;
        }

        private void bt_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            panel_top = new Panel();
            label_title = new Label();
            bt_close = new Button();
            SuspendLayout();
            panel_top.BackColor = Color.FromArgb(24, 144, 255);
            panel_top.Controls.Add(label_title);
            panel_top.Controls.Add(bt_close);
            panel_top.Dock = DockStyle.Top;
            panel_top.Size = new Size(460, 37);
            label_title.AutoSize = true;
            label_title.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            label_title.ForeColor = Color.White;
            label_title.Location = new Point(12, 9);
            label_title.Text = "供应商详情";
            bt_close.FlatStyle = FlatStyle.Flat;
            bt_close.FlatAppearance.BorderSize = 0;
            bt_close.ForeColor = Color.White;
            bt_close.Location = new Point(426, 4);
            bt_close.Size = new Size(28, 28);
            bt_close.TabStop = false;
            bt_close.Text = "×";
            bt_close.Click += new EventHandler(bt_close_Click);
            Font font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            captions = new Label[Names.Length];
            values = new Label[Names.Length];
            for (int i = 0; i < Names.Length; i++)
            {
                captions[i] = new Label { AutoSize = true, Font = font, ForeColor = Color.FromArgb(96, 98, 102), Location = new Point(30, 60 + 36 * i), Text = Names[i] };
                values[i] = new Label { AutoSize = true, Font = font, Location = new Point(150, 60 + 36 * i), Text = "" };
                Controls.Add(captions[i]);
                Controls.Add(values[i]);
            }
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(460, 330);
            Controls.Add(panel_top);
            FormBorderStyle = FormBorderStyle.None;
            Name = "SupplierDetail";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "供应商详情";
            Paint += (s, e) => e.Graphics.DrawRectangle(Pens.Silver, 0, 0, Width - 1, Height - 1);
            ResumeLayout(false);
        }
    }
}

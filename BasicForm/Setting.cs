/*
 * Shows the shop profile (name, address, contact, phone, start date, billing time) in disabled
 * text boxes and, outside login mode 1, writes edits back to row id=1 of the shop_info table. The
 * constructor chooses the source: HongData's cached shop info in mode 1, otherwise LoadSetting
 * reads the table. getActionCommand lets another component push a ShopInfo in. The updatesign flag
 * stops the change handler from saving while LoadSetting fills the boxes, and setLocation
 * recentres the rows on load and resize.
 */
using HongDB;
using ValnoVia;
using SelriLio;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BasicForm
{
    public partial class Setting : Form,SelriLio.IgetActoionCommand
    {
        public Setting()
        {
            InitializeComponent();
            // Mode 1 uses the shop info already held in HongData; any other mode reads the local
            // database.
            if (HongData.LoginMode== 1)
            {
                showShopInfo(HongData._SHOPINFO_);
            }
            else
            {
                LoadSetting();
            }
           
        }

        /// <summary>
        /// The argument must be a ShopInfo; any other type makes the cast throw.
        /// </summary>
        public void getActionCommand(object _hobject)
        {
            ShopInfo _info = (ShopInfo)_hobject;
            showShopInfo(_info);
        }
        private void showShopInfo(SelriLio.ShopInfo _info)
        {
            pTextBox_name.HTxt = _info.Shop_name;
            pTextBox_tel.HTxt = _info.Tel;
            pTextBox_address.HTxt = _info.Address;
            pTextBox_contact.HTxt = _info.Contact;
            // Start_time holds seconds as text; multiplying by 1000 turns "1500000000" into
            // 1500000000000 for TimeStampToDateTime.
            long curSeconds = long.Parse(_info.Start_time) * 1000;
            string date1 = HongData.TimeStampToDateTime(curSeconds).ToString("yyyy-MM-dd HH:mm:ss");
            pTextBox_start.HTxt = date1;

            string time1="";
            // Bill_time counts seconds into the day; 28800 becomes "08:00:00", shown as the span
            // from that time today to the same time tomorrow.
            time1 = getTimeByMinutes(int.Parse(_info.Bill_time));
            pTextBox_billtime.HTxt = time1 +" 至  明天"+ time1;
        }
        private void textBoxH1_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Is 1 only while LoadSetting fills the boxes, so the change handler does not save values
        /// that came from the database.
        /// </summary>
        int updatesign=0;
        /// <summary>
        /// Shared by the name, address, contact, phone and start boxes; each change reloads row
        /// id=1, overwrites those five fields with the current box texts and updates the row, while
        /// Bill_time is never taken from a box.
        /// </summary>
        private void pTextBox_name_OnHTextChanged(string txt)
        {
            if (updatesign == 1) return;
            // In mode 1 the boxes show HongData's cached info, so edits are not written to the
            // table.
            if (HongData.LoginMode == 1)
            {
                return;
            }
            PosDB pdb = new PosDB();
            SelriLio.ShopInfo shopinfo = pdb.getData<SelriLio.ShopInfo>(new ShopInfo() ,"shop_info", " id=1");
            shopinfo.Shop_name = pTextBox_name.HTxt;
            shopinfo.Contact=pTextBox_contact.HTxt;
            shopinfo.Address = pTextBox_address.HTxt;
            shopinfo.Tel = pTextBox_tel.HTxt;
            // The box shows the date; the row keeps the seconds that LoadSetting parses back.
            shopinfo.Start_time = (long.Parse(HongData.GetTimeStamp(DateTime.Parse(pTextBox_start.HTxt))) / 1000).ToString();
            pdb.UpdateData("shop_info", shopinfo);
        }
        private void LoadSetting()
        {
            // Unlike showShopInfo, this fills no billing-time box.
            updatesign = 1;
            PosDB pdb = new PosDB();
            SelriLio.ShopInfo shopinfo = pdb.getData<SelriLio.ShopInfo>(new ShopInfo(), "shop_info", " id=1");
            pTextBox_name.HTxt = shopinfo.Shop_name;
            pTextBox_tel.HTxt = shopinfo.Tel;
            pTextBox_address.HTxt = shopinfo.Address;
            pTextBox_contact.HTxt = shopinfo.Contact;
            long curSeconds = long.Parse(shopinfo.Start_time)*1000;
            string date1 = HongData.TimeStampToDateTime(curSeconds).ToString("yyyy-MM-dd HH:mm:ss");
            pTextBox_start.HTxt = date1;
            updatesign = 0;
        }

        private void Setting_Load(object sender, EventArgs e)
        {
            setLocation();
        }

        /// <summary>
        /// Builds command code 201 and hands it to HongData.BDActionCommands.Command for dispatch.
        /// </summary>
        private void pButton1_Click(object sender, EventArgs e)
        {
            SelriLio.HongCommand _hcommand = new HongCommand();
            _hcommand.Code = 201;
            _hcommand.Msg = "打开";
            _hcommand.Title = "档口资料";
            _hcommand.Name = "单据设置";
            HongData.BDActionCommands.Command(_hcommand);
        }

        /// <summary>
        /// Takes seconds despite its name and returns hh:mm:ss; 3725 gives hour 1, remainder 125,
        /// minute 2, second 5, so "01:02:05".
        /// </summary>
        public string getTimeByMinutes(int seconds)
        {
            int hour = seconds / 3600;
            string hour1 = "";
            if (hour >= 0 && hour < 10)
            {
                hour1 = "0" + hour.ToString();
            }
            else if (hour >= 10 && hour < 24)
            {
                hour1 = hour.ToString() + "";
            }
            else if (hour >= 24)
            {
                // Hours of 24 or more have 24 subtracted, so 90000 seconds (hour 25) prints hour
                // "01".
                hour1 = "0" + (hour - 24).ToString();
            }
            int temp1 = seconds % 3600;
            //计算小时数后，取余。  
            int minitle = temp1 / 60;
            string minitle1 = "";
            if (minitle >= 0 && minitle < 10)
            {

                minitle1 = "0" + minitle.ToString();
            }
            else
            {

                minitle1 = minitle.ToString() + "";
            }
            string second1 = "";
            int second = temp1 % 60;
            if (second >= 0 && second < 10)
            {
                second1 = "0" + second.ToString();
            }
            else
            {
                second1 = second.ToString() + "";
            }


            return hour1 + ":" + minitle1 + ":" + second1;

        }

        private void setLocation()
        {
            // 429 is the 111-pixel label-to-box offset plus the 318-pixel box width, so (Width -
            // 429) / 2 centres each row; a Width of 865 puts labels at X 218 and boxes at 329.
            label1.Location = new Point((this.Width - 429) / 2, label1.Location.Y);
            label2.Location = new Point((this.Width - 429) / 2, label2.Location.Y);
            label3.Location = new Point((this.Width - 429) / 2, label3.Location.Y);
            label4.Location = new Point((this.Width - 429) / 2, label4.Location.Y);
            label5.Location = new Point((this.Width - 429) / 2, label5.Location.Y);
            label6.Location = new Point((this.Width - 429) / 2, label6.Location.Y);
            pTextBox_name.Location = new Point(label1.Location.X + 111, pTextBox_name.Location.Y);
            pTextBox_address.Location = new Point(label1.Location.X + 111, pTextBox_address.Location.Y);
            pTextBox_contact.Location = new Point(label1.Location.X + 111, pTextBox_contact.Location.Y);
            pTextBox_tel.Location = new Point(label1.Location.X + 111, pTextBox_tel.Location.Y);
            pTextBox_start.Location = new Point(label1.Location.X + 111, pTextBox_start.Location.Y);
            pTextBox_billtime.Location = new Point(label1.Location.X + 111, pTextBox_billtime.Location.Y);
        }

        private void Setting_Resize(object sender, EventArgs e)
        {
            setLocation();
        }
    }
}

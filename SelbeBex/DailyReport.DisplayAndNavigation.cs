/*
 * Fills the daily report form's lists and money boxes and handles its navigation and scrolling
 * events. Each entity list becomes DataTable rows through QTool and goes to daysList1, baseList1
 * or one of five DaysBoxcs boxes. Each InitBox variant pairs fixed labels with amount strings in
 * argument order. Choosing the title or a supplier row switches between a shop-wide view and a
 * supplier view: it shows or hides the second bar and its panel and renames two xBar1 tabs. Three
 * list and scrollbar pairs share one pattern, where Resize decides whether a bar is needed and
 * OnSetY moves the list.
 */
using TorvaniaDB;
using ValnoVia;
using SelriLio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SelbeBex
{
    public partial class DailyReport : Form
    {
        #region 数据初始化
        /// <summary>
        /// 列表填充
        /// </summary>
        /// <param name="_list"></param>
        void showList( List<WebSupplierDayInfo> _list )
        {
            // A null list returns early and leaves whatever daysList1 already shows; an empty list
            // still reaches setData, with a table that has no rows.
            if ( _list == null )
                return;
         
            // The columns come from a blank WebSupplierDayInfo, so every row added below must be
            // built from the same type.
            DataTable _table = QTool.MakeTable ( new WebSupplierDayInfo ( ) ) ;

            for ( int i = 0 ; i < _list.Count ; i++ )
            {
                // Entries with no supplier name are dropped, so the table can hold fewer rows than
                // _list.Count.
                if ( string.IsNullOrEmpty ( _list [ i ].supplierName ) )
                    continue;
                _table.Rows.Add ( QTool.EntityTable ( _table , _list [ i ] ) ) ;
            }
            daysList1 .setData ( _table ) ;
        }
        /// <summary>
        /// 列表填充
        /// </summary>
        /// <param name="_list"></param>
        void showBaseList( List<WebShopSaleInfo> _list )
        {
            // Same pattern as showList, for goods rows shown in baseList1; a null list leaves
            // baseList1 untouched.
            if ( _list == null )
                return;

            DataTable _table = QTool.MakeTable ( new WebShopSaleInfo ( ) ) ;

            for ( int i = 0 ; i < _list.Count ; i++ )
            {
                // Unnamed goods are skipped, so they never reach baseList1.
                if ( string.IsNullOrEmpty ( _list [ i ].goodsName ) )
                    continue;
                _table.Rows.Add ( QTool.EntityTable ( _table , _list [ i ] ) ) ;
            }
            baseList1.setData ( _table ) ;
        }
        //========================================
        /// <summary>
        /// 框数据填充
        /// </summary>
        void InitBox( string _txt1,string _txt2,string _txt3,string _txt4,string _txt5)
        {
            // The argument order is the display order: _txt1 is shown against 投入资金 and _txt5
            // against 总欠金额, top to bottom.
            List<CustomerMoneyInfo> _list = new List<CustomerMoneyInfo> ( ) ;
            CustomerMoneyInfo _1 = new CustomerMoneyInfo ( ) ;
            _1.name = "投入资金" ;
            _1.money = _txt1 ;
            _list.Add ( _1 ) ;
            CustomerMoneyInfo _2 = new CustomerMoneyInfo ( ) ;
            _2.name = "授信额度" ;
            _2.money = _txt2 ;
            _list.Add ( _2 ) ;
            CustomerMoneyInfo _3 = new CustomerMoneyInfo ( ) ;
            _3.name = "前欠金额" ;
            _3.money = _txt3 ;
            _list.Add ( _3 ) ;
            CustomerMoneyInfo _4 = new CustomerMoneyInfo ( ) ;
            _4.name = "本欠金额" ;
            _4.money = _txt4 ;
            _list.Add ( _4 ) ;
            CustomerMoneyInfo _5 = new CustomerMoneyInfo ( ) ;
            _5.name = "总欠金额" ;
            _5.money = _txt5 ;
            _list.Add ( _5 ) ;

            // All five labels are non-empty, so showBoxList keeps every pair.
            showBoxList ( _list , daysBoxcs1 ) ;
        }
        /// <summary>
        /// Same five-row build as InitBox, with its own labels, sent to daysBoxcs2.
        /// </summary>
        void InitBox_2( string _txt1 , string _txt2 , string _txt3 , string _txt4 , string _txt5 )
        {
            List<CustomerMoneyInfo> _list = new List<CustomerMoneyInfo> ( ) ;
            CustomerMoneyInfo _1 = new CustomerMoneyInfo ( ) ;
            _1.name = "销售金额" ;
            _1.money = _txt1 ;
            _list.Add ( _1 ) ;
            CustomerMoneyInfo _2 = new CustomerMoneyInfo ( ) ;
            _2.name = "费用" ;
            _2.money = _txt2 ;
            _list.Add ( _2 ) ;
            CustomerMoneyInfo _3 = new CustomerMoneyInfo ( ) ;
            _3.name = "尾数" ;
            _3.money = _txt3 ;
            _list.Add ( _3 ) ;
            CustomerMoneyInfo _4 = new CustomerMoneyInfo ( ) ;
            _4.name = "服务费" ;
            _4.money = _txt4 ;
            _list.Add ( _4 ) ;
            CustomerMoneyInfo _5 = new CustomerMoneyInfo ( ) ;
            _5.name = "供应商实存" ;
            _5.money = _txt5 ;
            _list.Add ( _5 ) ;

            showBoxList ( _list, daysBoxcs2 ) ;
        }
        /// <summary>
        /// Same build again, sent to daysBoxcs3.
        /// </summary>
        void InitBox_3( string _txt1 , string _txt2 , string _txt3 , string _txt4 , string _txt5 )
        {
            List<CustomerMoneyInfo> _list = new List<CustomerMoneyInfo> ( ) ;
            CustomerMoneyInfo _1 = new CustomerMoneyInfo ( ) ;
            _1.name = "实收金额" ;
            _1.money = _txt1 ;
            _list.Add ( _1 ) ;
            CustomerMoneyInfo _2 = new CustomerMoneyInfo ( ) ;
            _2.name = "借款金额" ;
            _2.money = _txt2 ;
            _list.Add ( _2 ) ;
            CustomerMoneyInfo _3 = new CustomerMoneyInfo ( ) ;
            _3.name = "费用" ;
            _3.money = _txt3 ;
            _list.Add ( _3 ) ;
            CustomerMoneyInfo _4 = new CustomerMoneyInfo ( ) ;
            _4.name = "三轮+出场" ;
            _4.money = _txt4 ;
            _list.Add ( _4 ) ;
            CustomerMoneyInfo _5 = new CustomerMoneyInfo ( ) ;
            _5.name = "当日金额" ;
            _5.money = _txt5 ;
            _list.Add ( _5 ) ;

            showBoxList ( _list, daysBoxcs3 ) ;
        }
        /// <summary>
        /// Same build again, sent to daysBoxcs4.
        /// </summary>
        void InitBox_4( string _txt1 , string _txt2 , string _txt3 , string _txt4 , string _txt5 )
        {
            List<CustomerMoneyInfo> _list = new List<CustomerMoneyInfo> ( ) ;
            CustomerMoneyInfo _1 = new CustomerMoneyInfo ( ) ;
            _1.name = "档口收入" ;
            _1.money = _txt1 ;
            _list.Add ( _1 ) ;
            CustomerMoneyInfo _2 = new CustomerMoneyInfo ( ) ;
            _2.name = "档口支出" ;
            _2.money = _txt2 ;
            _list.Add ( _2 ) ;
            CustomerMoneyInfo _3 = new CustomerMoneyInfo ( ) ;
            _3.name = "档口尾数" ;
            _3.money = _txt3 ;
            _list.Add ( _3 ) ;
            CustomerMoneyInfo _4 = new CustomerMoneyInfo ( ) ;
            _4.name = "当日结余" ;
            _4.money = _txt4 ;
            _list.Add ( _4 ) ;
            CustomerMoneyInfo _5 = new CustomerMoneyInfo ( ) ;
            _5.name = "累计结余" ;
            _5.money = _txt5 ;
            _list.Add ( _5 ) ;

            showBoxList ( _list, daysBoxcs4 ) ;
        }
        /// <summary>
        /// Takes only four amounts, so daysBoxcs5 gets four rows.
        /// </summary>
        void InitBox_5( string _txt1 , string _txt2 , string _txt3 , string _txt4 )
        {
            List<CustomerMoneyInfo> _list = new List<CustomerMoneyInfo> ( ) ;
            CustomerMoneyInfo _1 = new CustomerMoneyInfo ( ) ;
            _1.name = "供应商累计" ;
            _1.money = _txt1 ;
            _list.Add ( _1 ) ;
            CustomerMoneyInfo _2 = new CustomerMoneyInfo ( ) ;
            _2.name = "供应商转账" ;
            _2.money = _txt2 ;
            _list.Add ( _2 ) ;
            CustomerMoneyInfo _3 = new CustomerMoneyInfo ( ) ;
            _3.name = "供应商结余" ;
            _3.money = _txt3 ;
            _list.Add ( _3 ) ;
            CustomerMoneyInfo _4 = new CustomerMoneyInfo ( ) ;
            _4.name = "资金结余" ;
            _4.money = _txt4 ;
            _list.Add ( _4 ) ;

            showBoxList ( _list, daysBoxcs5 ) ;
        }
        /// <summary>
        /// Shared by every InitBox variant. _list is read without a null check, so callers must
        /// pass a list. Rows with an empty name are skipped before the table is handed to _box.
        /// </summary>
        void showBoxList( List<CustomerMoneyInfo> _list ,DaysBoxcs _box)
        {
            DataTable _table = QTool.MakeTable ( new CustomerMoneyInfo ( ) ) ;
            for ( int i = 0 ; i < _list.Count ; i++ )
            {
                if ( string.IsNullOrEmpty ( _list [ i ].name ) )
                    continue;
                _table.Rows.Add ( QTool.EntityTable ( _table , _list [ i ] ) ) ;
            }
            _box.setData ( _table ) ;
        }
        //==
        #endregion

  

        private void dateTimePickerbegindate_ValueChanged(object sender, EventArgs e)
        {
            // Any change of the begin date reloads the web data at once.
            LoadWebData();
        }

        /// <summary>
        /// Switches to the shop-wide view; this handler and daysList1_OnItemSelect each reset the
        /// other control before loading.
        /// </summary>
        private void daysTitle1_OnItemSelect()
        {
            daysList1.Reset();
            LoadWebData();

            // The second bar, its title and pPanel4 are shown only in this view and hidden in the
            // supplier view.
            xBar2.Show();
            baseBoxTitle2.Show();
            pPanel4.Show();

            // Only the captions change between views. xBar1_OnItemSelect still sends indexes 1 and
            // 2 to sanlist and weilist.
            xBar1.Bar2 = "三轮";
            xBar1.Bar3 = "尾数";
        }

        /// <summary>
        /// Switches to the view for one supplier and loads that supplier's detail by supplier_id.
        /// </summary>
        private void daysList1_OnItemSelect(string supplier_id)
        {
            daysTitle1.ReSet();
            LoadSupplierDetail(supplier_id);

            xBar2.Hide();
            baseBoxTitle2.Hide();
            pPanel4.Hide();

            // In this view the same two tabs read 尾数 and 实存.
            xBar1.Bar2 = "尾数";
            xBar1.Bar3 = "实存";
        }

        private void xBar2_OnItemSelect(int type)
        {
            // Index 0 shows incomelist and index 1 shows explist; any other index does nothing.
            if (type == 0){
                showFeeList(incomelist);
            }
            else if (type == 1){
                showFeeList(explist);
            }
        }

        private void pButton1_Click(object sender, EventArgs e)
        {
            // Manual refresh through the same loader that the date picker uses.
            LoadWebData();
        }

        private void torvaniaBar4_OnSetY(int y)
        {
            // Moves the list to y, which is zero or negative while the list is scrolled down; x
            // stays at 1.
            baseBoxList2.Location = new Point(1, y);
            // The bar is synced again only near the bottom. With a parent height of 400 and a list
            // height of 600, y = -250 gives 650 > 550, so it syncs; y = -100 gives 500, so it does
            // not.
            if (baseBoxList2.Parent.Height - baseBoxList2.Location.Y > (baseBoxList2.Height - 50))
            {
                torvaniaBar4.setData(pPanel4.Height, baseBoxList2.Height);
            }
        }

        private void baseBoxList2_Resize(object sender, EventArgs e)
        {
            // A bar is needed only when the list is taller than its panel; the bar then takes the
            // panel's height.
            if (baseBoxList2.Height > pPanel4.Height)
            {
                torvaniaBar4.setData(pPanel4.Height, baseBoxList2.Height);
                torvaniaBar4.Height = pPanel4.Height;
                torvaniaBar4.Show();
            }
            else
            {
                // When everything fits, the list snaps back to the top so no offset from an
                // earlier scroll is left. For example, a 280-high list in a 300-high panel returns
                // to (1, 0).
                baseBoxList2.Location = new Point(1, 0);
                torvaniaBar4.Hide();
            }
        }

        /// <summary>
        /// Same rule as baseBoxList2_Resize, for daysList1 in pPanel1 with torvaniaBar1.
        /// </summary>
        private void daysList1_Resize(object sender, EventArgs e)
        {
            if (daysList1.Height > pPanel1.Height)
            {
                torvaniaBar1.setData(pPanel1.Height, daysList1.Height);
                torvaniaBar1.Height = pPanel1.Height;
                torvaniaBar1.Show();
            }
            else
            {
                daysList1.Location = new Point(1, 0);
                torvaniaBar1.Hide();
            }
        }

        /// <summary>
        /// Same scroll rule as torvaniaBar4_OnSetY, for daysList1.
        /// </summary>
        private void torvaniaBar1_OnSetY(int y)
        {
            daysList1.Location = new Point(1, y);
            if (daysList1.Parent.Height - daysList1.Location.Y > (daysList1.Height - 50))
            {
                torvaniaBar1.setData(pPanel1.Height, daysList1.Height);
            }
        }

        /// <summary>
        /// Same scroll rule, for baseBoxList1 in pPanel3.
        /// </summary>
        private void torvaniaBar3_OnSetY(int y)
        {
            baseBoxList1.Location = new Point(1, y);
            if (baseBoxList1.Parent.Height - baseBoxList1.Location.Y > (baseBoxList1.Height - 50))
            {
                torvaniaBar3.setData(pPanel3.Height, baseBoxList1.Height);
            }
        }

        /// <summary>
        /// Same resize rule, for baseBoxList1 with torvaniaBar3.
        /// </summary>
        private void baseBoxList1_Resize(object sender, EventArgs e)
        {
            if (baseBoxList1.Height > pPanel3.Height)
            {
                torvaniaBar3.setData(pPanel3.Height, baseBoxList1.Height);
                torvaniaBar3.Height = pPanel3.Height;
                torvaniaBar3.Show();
            }
            else
            {
                baseBoxList1.Location = new Point(1, 0);
                torvaniaBar3.Hide();
            }
        }

        private void xBar1_OnItemSelect(int type)
        {
            // Tabs 0, 1 and 2 map to feelist, sanlist and weilist in both views; other values are
            // ignored.
            if (type == 0){
                showFeeList_0(feelist);
            }
            else if (type == 1){
                showFeeList_0(sanlist);
            }
            else if (type == 2){
                showFeeList_0(weilist);
            }
        }
        
        private void pButton_daily_Click(object sender, EventArgs e)
        {
            // getDayPrint runs before the dialog is built. The dialog then takes _day_list, the
            // four arrays and the five totals fields exactly as they stand after that call.
            getDayPrint();
            NewDayDialog ss = new NewDayDialog();
            ss.Width = 1800;
            ss.Height = 900;
            // The title is the shop name followed by 日报表, and the begin time, end time and time
            // text go with it.
            ss.setList(_day_list,
                       TorvaniaData._SHOPBILL_.coName,
                       TorvaniaData.ShopName + "日报表",
                       timebegin, timeend, timestr);
            ss.setFeeList(_income_array,
                          _expan_array,
                          _supplier_array,
                          _wei_array);
            ss.setTotalData(_shopstatics,
                            _supplierstatics,
                            _shopcash,
                            _incomeinfo,
                            _shopmanage);
            // doShowBox runs after all three setters and before ShowDialog. ShowDialog is modal,
            // so this handler blocks until the report window closes.
            ss.doShowBox();
            ss.ShowDialog();
        }
    }
}

/*
 * Lays out one printable daily report page as a user control: a header block, a goods sheet, four
 * fee boxes, and a footer with the page number, shop address and service line. Callers push data
 * in through setList, setFeeList, setTotalData and setPage, and each forwards its part to the
 * child controls. setList flattens the per-supplier goods groups into one row list, putting a
 * supplier row and a header marker before each group, and hands that list and the page index to
 * the sheet. setFeeList passes each fee list unchanged to one fee box, which pages and draws it
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TorvaniaDB;
using JallaVia;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using SelriLio;
using ValnoVia;

namespace SelbeBex
{
    public partial class DayBigBox : UserControl
    {
        public DayBigBox()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Goods rows grouped per supplier, as last passed to setList; doTurnList reads it to build
        /// _mlist.
        /// </summary>
        private List<List<WebJieGoodsInfo>> _day_list = new List<List<WebJieGoodsInfo>>();

        /// <summary>
        /// Flat row list given to the sheet; each setList call clears and refills this same
        /// instance instead of replacing it.
        /// </summary>
        private List<WebJieGoodsInfo> _mlist = new List<WebJieGoodsInfo>();
        private string timebegin = "", timeend = "";//时间
        private string mtitle = "";//标题
        private string msubtitle = "";//副标题
        private string mtimetitle = "";

        public void setPage(int pageindex, int pagesize)
        {
            // Shows the two numbers as given, so (3, 7) gives "3/7"; nothing checks that the first
            // is within the second.
            label1.Text = pageindex.ToString() + "/" + pagesize.ToString();
        }

        public void setList(List<List<WebJieGoodsInfo>> _list, string title, string subtitle, string _timebegin, string _timeend, string _timetxt, int pageindex)
        {
            this.timeend = _timeend;
            this.timebegin = _timebegin;
            this.mtitle = title;
            this.msubtitle = subtitle;
            this.mtimetitle = _timetxt;

            this._day_list = _list;
            // doTurnList must run before the sheet is fed, because it rebuilds _mlist from the
            // _day_list just assigned.
            doTurnList();
            this.dayDialogSheet1.setData(_mlist, pageindex);

            dayHead1.setTitle(title, subtitle, _timetxt);
            // The footer text comes from the static shop bill data, not from the arguments.
            label2.Text = TorvaniaData._SHOPBILL_.shopAddress;
            label3.Text = "服务热线：" + TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaData._SHOPBILL_.complaintTel;
        }


        private List<List<WebFeeDetail>> incomelist = new List<List<WebFeeDetail>>();//收入
        private List<List<WebFeeDetail>> expan_list = new List<List<WebFeeDetail>>();//支出
        private List<List<WebFeeDetail>> supplier_list = new List<List<WebFeeDetail>>();//供应商
        private List<List<WebFeeDetail>> wei_list = new List<List<WebFeeDetail>>();
        /// <summary>
        /// 费用
        /// </summary>
        /// <param name="_incomelist"></param>
        /// <param name="_expan_list"></param>
        /// <param name="_supplier_list"></param>
        public void setFeeList(List<List<WebFeeDetail>> _incomelist, List<List<WebFeeDetail>> _expan_list, List<List<WebFeeDetail>> _supplier_list, List<List<WebFeeDetail>> _wei_list, int _pageindex)
        {
            this.incomelist = _incomelist;
            this.expan_list = _expan_list;
            this.supplier_list = _supplier_list;
            this.wei_list = _wei_list;

            // Per the designer, box4 has DSign 2 and boxes 1 to 3 have DSign 1, which picks their
            // header captions; all four get the same page index.
            dayDialogBox4.setData(wei_list, _pageindex);

            dayDialogBox1.setData(supplier_list, _pageindex);
            dayDialogBox2.setData(incomelist, _pageindex);
            dayDialogBox3.setData(expan_list, _pageindex);
        }

        /// <summary>
        /// Counts the flat rows a fee list expands to: two extra per group plus its items. Groups
        /// of 3 and 1 items give 2+3 + 2+1 = 8.
        /// </summary>
        private int getFeeListCount(List<List<WebFeeDetail>> _list)
        {
            int rowCount = 0;
            for (int i = 0; i < _list.Count; i++)
            {
                rowCount += 2;
                for (int j = 0; j < _list[i].Count; j++)
                {
                    rowCount += 1;
                }
            }
            return rowCount;
        }



        private WebshopStatistics info1 = new WebshopStatistics();
        private WebsupplierStatistics info2 = new WebsupplierStatistics();
        private WebshopCash info3 = new WebshopCash();
        private WebincomeAndExpenses info4 = new WebincomeAndExpenses();
        private WebshopManage info5 = new WebshopManage();


        /// <summary>
        /// 当日统计
        /// </summary>
        /// <param name="_info1"></param>
        /// <param name="_info2"></param>
        /// <param name="_info3"></param>
        /// <param name="_info4"></param>
        public void setTotalData(WebshopStatistics _info1,
            WebsupplierStatistics _info2,
            WebshopCash _info3,
            WebincomeAndExpenses _info4,
            WebshopManage _info5)
        {
            // The last argument picks which of the five header sections gets the values, 0 to 4.
            // Section 4 has only four values, so an empty string fills the fifth slot.
            this.dayHead1.setContent(_info1.investMoney, _info1.creditLimit, _info1.preArrears, _info1.currentArrears, _info1.totalArrears, 0);
            this.dayHead1.setContent(_info2.saleMoney, _info2.outlayMoney, _info2.mantissaMoney, _info2.commission, _info2.supplierMoney, 1);
            this.dayHead1.setContent(_info3.receiptMoney, _info3.loanMoney, _info3.outlayMoney, _info3.fareMoney, _info3.dayMoney, 2);
            this.dayHead1.setContent(_info4.incomeMoney, _info4.payMoney, _info4.mantissaMoney, _info4.balanceMoney, _info4.totalBalanceMoney, 3);
            this.dayHead1.setContent(_info5.preSupplierMoney, _info5.dayTransferMoney, _info5.currentSupplierMoney, _info5.currentShopMoney, "", 4);


            this.info1 = _info1;
            this.info2 = _info2;
            this.info3 = _info3;
            this.info4 = _info4;
            this.info5 = _info5;
        }

        private void showFeeList(List<List<WebFeeDetail>> _list, DaySheetBox _box, int _pageindex)
        {
            if (_list == null)
            {
                return;
            }
            // Pages by groups, not rows, at 15 groups per page. With 20 groups and page 1, groups
            // 15 to 19 are built, because pageend is clamped to the group count.
            int groupsPerPage = 15;//15行页数
            int pagebegin = _pageindex * groupsPerPage;
            int pageend = (_pageindex + 1) * groupsPerPage;
            if (pageend > _list.Count)
            {
                pageend = _list.Count;
            }

            // The array is sized to all groups, so slots outside the current page stay null when
            // it is passed to the box.
            DataTable[] tabls = new DataTable[_list.Count];
            for (int i = pagebegin; i < pageend; i++)
            {
                DataTable groupTable = QTool.MakeTable(new WebFeeDetail());
                for (int j = 0; j < _list[i].Count; j++)
                {
                    // Entries without a name add no table row.
                    if (String.IsNullOrEmpty(_list[i][j].name))
                    {
                        continue;
                    }
                    groupTable.Rows.Add(QTool.EntityTable(groupTable, _list[i][j]));
                }
                tabls[i] = groupTable;
            }
            _box.setData(tabls);
        }

        private void doTurnList()
        {
            this._mlist.Clear();
            // Each group must hold at least one item, since the supplier name is read from its
            // first element. A group of 3 items becomes 5 rows: the supplier row, the header
            // marker, then the items.
            for (int i = 0; i < this._day_list.Count; i++)
            {
                WebJieGoodsInfo supplierRow = new WebJieGoodsInfo();
                supplierRow.supplierName = this._day_list[i][0].supplierName;
                // A supplierId of "-1" marks this as a supplier caption row rather than a goods
                // row.
                supplierRow.supplierId = "-1";
                this._mlist.Add(supplierRow);

                WebJieGoodsInfo headerRow = new WebJieGoodsInfo();
                // "_标题_" is a marker for a header row, not a real supplier name.
                headerRow.supplierName = "_标题_";
                this._mlist.Add(headerRow);

                for (int j = 0; j < this._day_list[i].Count; j++)
                {
                    this._mlist.Add(this._day_list[i][j]);
                }
            }
        }

        private void showList(List<List<WebJieGoodsInfo>> _list)
        {
            if (_list == null)
            {
                return;
            }
            DataTable[] tabls = new DataTable[_list.Count];
            for (int i = 0; i < _list.Count; i++)
            {
                DataTable groupTable = QTool.MakeTable(new WebJieGoodsInfo());
                for (int j = 0; j < _list[i].Count; j++)
                {
                    // Goods without a name are left out of the group's table.
                    if (String.IsNullOrEmpty(_list[i][j].goodsName))
                    {
                        continue;
                    }
                    groupTable.Rows.Add(QTool.EntityTable(groupTable, _list[i][j]));
                }
                tabls[i] = groupTable;
            }
        }

    }
}

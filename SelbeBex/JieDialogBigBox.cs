using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TorvaniaDB;
using SelriLio;
using ValnoVia;

namespace SelbeBex
{
    /// <summary>
    /// One page of the supplier settlement bill on screen, the sibling of DayBigBox: head with the
    /// totals, the page's goods rows, the fee column and the footer.
    /// </summary>
    public partial class JieDialogBigBox : UserControl
    {
        public JieDialogBigBox()
        {
            InitializeComponent();
        }

        private int pagesize = 18;

        public void setPage(int pageindex, int pagesize)
        {
            label1.Text = pageindex.ToString() + "/" + pagesize.ToString();
        }

        /// <summary>
        /// Shows rows pageindex*18 up to (pageindex+1)*18 of the list (0-based page, as the print
        /// slices them); the head takes its amounts from the total row.
        /// </summary>
        public void setList(List<WebJieGoodsInfo> _list, WebJieGoodsInfo _info, string title, string subtitle, string _timebegin, string _timeend, string _timetxt, int pageindex)
        {
            int pagebegin = pageindex * pagesize;
            int pageend = (pageindex + 1) * pagesize;
            if (pageend > _list.Count)
            {
                pageend = _list.Count;
            }
            DataTable table = QTool.MakeTable(new WebJieGoodsInfo());
            for (int i = pagebegin; i < pageend; i++)
            {
                table.Rows.Add(QTool.EntityTable(table, _list[i]));
            }
            jieSheet1.setData(table);

            jieHead1.setNumber(_info.totalMoney, _info.outlayMoney, _info.mantissaMoney, _info.commission, _info.supplierMoney);
            jieHead1.setTitle(title, subtitle, _timetxt);
            label2.Text = TorvaniaData._SHOPBILL_.shopAddress;
            label3.Text = "服务热线：" + TorvaniaData._SHOPBILL_.complaintName + " " + TorvaniaData._SHOPBILL_.complaintTel;
        }

        /// <summary>
        /// The fee groups; the box pages them itself, 18 flattened rows a page.
        /// </summary>
        public void setFeeList(List<List<WebFeeDetail>> _incomelist, int _pageindex)
        {
            dayDialogBox1.setData(_incomelist, _pageindex);
        }
    }
}

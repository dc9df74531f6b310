/*
 * Loads purchase orders into the form's list and totals bar from one of two sources, chosen by
 * TorvaniaData.LoginMode. In mode 1, loadWebData fetches batches with getBuyOrderList and appends
 * them to weblist, using listindex as the running offset. In other modes, queryString builds the
 * filter in querystring, and getSQLpage reads one page from the buy_orders table. Both paths end
 * in showList, which fills buyList1 and sums the rows into buyBar1.
 */
using TorvaniaDB;
using ValnoVia;
using SelriLio;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
namespace AlvaTia
{
    public partial class BuyQueryForm : System.Windows.Forms.Form
    {
        void loadWebData()
        {
            if (TorvaniaData.LoginMode == 1)
            {
                // The batch starts at listindex, so each call continues where the previous one
                // stopped.
                List<BuyOrderInfo> batch = getBuyOrderList(this.sTextBox_keyword.HTxt.Trim(), this.listindex);
                if (batch == null)
                {
                    // A null batch adds nothing and only redraws the rows already held.
                    showList(this.weblist);
                }
                else
                {
                    int loadedCount = 0;
                    if (this.weblist != null)
                    {
                        loadedCount = this.weblist.Count;
                    }
                    else
                    {
                        this.weblist = new List<BuyOrderInfo>();
                    }
                    this.weblist.InsertRange(loadedCount, batch);
                    // The offset advances by the rows received, so an empty batch leaves it
                    // unchanged.
                    this.listindex += batch.Count;
                    showList(this.weblist);
                }
            }
            else
            {
                String seleecwords = this.sTextBox_keyword.HTxt;
                queryString(seleecwords);
                getSQLpage(this.pageindex, this.pagesize);
            }
        }
        void getSQLpage(int _pageindex, int _pagesize)
        {
            PosDB sqldb = new PosDB();

            count = sqldb.getCount("buy_orders", querystring);

            // A page is skipped only if it starts past the last row: with count 45 and page size
            // 20, page 3 (rows 41 to 60) loads, but page 4 clears the list.
            if (count < _pageindex * _pagesize)
            {
                if (count <= ((_pageindex - 1) * _pagesize))
                {
                    this.buyList1.setData(null);
                    return;
                }
            }
            int maxindex = count / pagesize;
            if ((count % pagesize) > 0)
            {
                maxindex++;
            }

            List<BuyOrderInfo> blankRows = new List<BuyOrderInfo>();
            for (int i = 0; i < _pagesize; i++)
            {
                blankRows.Add(new BuyOrderInfo());
            }

            List<BuyOrderInfo> pageRows = sqldb.GetPageList(blankRows, "buy_orders", querystring, _pagesize, _pageindex);

            showList(pageRows);
        }

        void queryString(string _keyword)
        {
            if (string.IsNullOrEmpty(_keyword))
            {
                querystring = "rowid>0 order by id desc";
            }
            else
            {
                // Single quotes in the keyword are doubled before it goes inside the LIKE string
                // literal.
                querystring = " supplier_name like '%" + _keyword.Replace("'", "''") + "%'  order by id desc ";
            }
        }

        void showList(List<BuyOrderInfo> _list)
        {
            if (_list == null)
            {
                return;
            }
            int countSum = 0;
            int weightSum = 0;
            int moneySum = 0;
            DataTable dataTable = QTool.MakeTable(new BuyOrderInfo());
            for (int i = 0; i < _list.Count; i++)
            {
                // Rows with no Order_number are skipped, so the blank BuyOrderInfo entries passed
                // to GetPageList are neither shown nor counted.
                if (!string.IsNullOrEmpty(_list[i].Order_number))
                {
                    countSum += _list[i].All_count;
                    weightSum += _list[i].All_weight;
                    // Money is cast to int row by row, so fractions are dropped before summing.
                    moneySum += (int)_list[i].All_money;
                    dataTable.Rows.Add(QTool.EntityTable(dataTable, _list[i]));
                }
            }
            this.buyBar1.setNumber(moneySum, weightSum, countSum);
            this.buyList1.setData(dataTable);
        }
        private void BuyQueryForm_Load(object sender, EventArgs e)
        {
            this.panel2.MouseWheel += doMouseWheel_2;

            if (TorvaniaData.LoginMode == 1)
            {
                doEvent();
            }
            else
            {
                PosDB sqldb = new PosDB();

                List<BuyOrderInfo> blankRows = new List<BuyOrderInfo>();
                for (int i = 0; i < 30; i++)
                {
                    blankRows.Add(new BuyOrderInfo());
                }

                // This first load uses its own filter and a fixed size of 30 rather than
                // querystring and pagesize.
                string newquerystring = "id>0 order by id desc ";

                List<BuyOrderInfo> pageRows = sqldb.GetPageList(blankRows, "buy_orders", newquerystring, 30, 1);

                showList(pageRows);

            }


        }
        void doMouseWheel_2(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.hongBar2.setDelta(e.Delta);
        }

    }
}

/*
 * Counts and lists the shop's orders for the chosen date range, customer, order type and status,
 * reading the same filter controls twice: getOrderNumber sends them to a remote API and shows the
 * returned total, while loadData turns them into a SQL condition and pages rows out of the local
 * orders table. queryString writes the shared querystring field, and getSQLpage reads it, so it
 * must run first, as loadData does. getSQLpage stores the row total in count and passes the page
 * to showList, which builds a DataTable for saleReportList1. The form's load event fills both
 * combo boxes, with status defaulting to 启用.
 */
using HongDB;
using ValnoVia;
using SelriLio;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace MileDor
{
     /// <summary>
     /// 销售单 借款单
     /// </summary>
    public partial class SaleReport : Form
    {
        #region 方法
        /// <summary>
        /// 单据数量 字符串
        /// </summary>
        void getOrderNumber()
        {
            // Passed to HongData.Http separately from the form items, carrying the login and
            // session values.
            Hashtable hashtable = new Hashtable();
            hashtable.Add("userId", HongData.LoginID);
            hashtable.Add("sessionId", HongData.SessionId);
            hashtable.Add("sessionType", "1");

            List<FormItemModel> p = new List<FormItemModel>();
            FormItemModel f1 = new FormItemModel();
            f1.Key = "shopId";
            f1.Value = HongData.ShopId.ToString();
            p.Add(f1);

            FormItemModel f2 = new FormItemModel();
            f2.Key = "timeBegin";
            f2.Value = dateTimePickerbegindate.Value.ToString("yyyyMMdd");
            p.Add(f2);

            FormItemModel f3 = new FormItemModel();
            f3.Key = "timeEnd";
            f3.Value = dateTimePickerenddate.Value.ToString("yyyyMMdd");
            p.Add(f3);

            // The customer filter is sent only when the name box has text, and then sends the
            // customerid field rather than the typed name.
            if (!string.IsNullOrEmpty(sTextBox_customername.HTxt))
            {
                FormItemModel f4 = new FormItemModel();
                f4.Key = "customerId";
                f4.Value = customerid.ToString();
                p.Add(f4);
            }

            FormItemModel f5 = new FormItemModel();
            f5.Key = "orderStatus";
            // Status mapping for the API: the default 1 covers 启用, 全部 gives -1 and 作废 gives 0.
            int status = 1;
            string stxt = pcoComBox_status.getValue();
            if (stxt == "全部") status = -1;
            if (stxt == "作废") status = 0;
            f5.Value = status.ToString();
            p.Add(f5);

            FormItemModel f6 = new FormItemModel();
            f6.Key = "orderType";
            // Type mapping for the API: 全部 gives -2, the three bill kinds give 0, 1 and 2, and any
            // other text leaves -3.
            int type = -3;
            string ctxt = pcoComBox_class.getValue();
            if (ctxt == "全部") type = -2;
            if (ctxt == "销售单") type = 0;
            if (ctxt == "借款单") type = 1;
            if (ctxt == "还款单") type = 2;
            f6.Value = type.ToString();
            p.Add(f6);

            //采用get方式，请求数据
            string result = HongData.Http(HongData.RootURL + "/api/shop/getOrderNumberAndPreSaleOrder", p, "GET", hashtable);
            dynamic json = Newtonsoft.Json.JsonConvert.DeserializeObject(result);
            int code = json.code;
            List<OrderInfo> orderlist = new List<OrderInfo>();

            // Only code 10000 reads data.orderNumber; any other code shows zero orders.
            if (code == 10000)
            {

                int number = json.data.orderNumber;
                label_number.Text = "共" + number.ToString() + "张单";
            }
            else
            {
                label_number.Text = "共0张单";
            }

        }

        void loadData()
        {

            string begin = dateTimePickerbegindate.Value.ToString("yyyyMMdd");
            string end = dateTimePickerenddate.Value.ToString("yyyyMMdd");
            queryString(begin, end);

            // Uses the pageindex and pagesize fields.
            getSQLpage(pageindex, pagesize);
        }
        //分页
        void getSQLpage(int _pageindex, int _pagesize)
        {

            PosDB db = new PosDB();
            //数据集总条数
            count = db.getCount("orders", querystring);
            //到达最后一页，但当前页没有多余项
            if (count < _pageindex * _pagesize && count <= (_pageindex - 1) * _pagesize)
            {
                saleReportList1.setData(null);
                return;
            }
            //总页码数
            int allpage = count / pagesize;
            if (count % pagesize > 0) allpage++;
            List<OrderInfo> list_model = new List<OrderInfo>();
            // _pagesize blank OrderInfo objects are passed to GetPageList along with the table,
            // condition and paging values.
            for (int i = 0; i < _pagesize; i++)
            {
                list_model.Add(new OrderInfo());
            }

            List<OrderInfo> list = db.GetPageList<OrderInfo>(list_model, "orders", querystring, _pagesize, _pageindex);
            showList(list);
        }



        void queryString(string _begin, string _end)
        {
            //这里查询语句
            querystring = "saletime>='" + _begin + "' and saletime<='" + _end + "'";
            if (!string.IsNullOrEmpty(sTextBox_customername.HTxt))
            {
                // Single quotes are doubled so a name such as O'Neil stays inside the literal; the
                // name matches anywhere in customer_name.
                querystring += " and   customer_name like '%" + sTextBox_customername.HTxt.Replace("'", "''") + "%' ";
            }


            #region 销售类型
            string typeTxt = pcoComBox_class.getValue();
            // Local bill_type values are 1, 2 and 3; 全部 or any other text adds no type condition.
            if (typeTxt == "销售单")
            {
                querystring += " and bill_type=1";
            }
            else if (typeTxt == "借款单")
            {
                querystring += " and bill_type=2";
            }
            else if (typeTxt == "还款单")
            {
                querystring += " and bill_type=3";
            }
            #endregion
            #region 单据状态
            string statetxt = pcoComBox_status.getValue();
            // 全部 adds no status condition.
            if (statetxt == "启用")
            {
                querystring += " and status =1";
            }
            else if (statetxt == "作废")
            {
                querystring += " and status =0";
            }             
            #endregion

            // The ordering is part of querystring, so getCount receives it as well.
            querystring += " order by id desc";
        }


        void showList(List<OrderInfo> _list)
        {
            // A null list clears the grid instead of building an empty table.
            if (_list == null)
            {
                saleReportList1.setData(null);
                return;
            }
            DataTable dt = SelriLio.QTool.MakeTable(new OrderInfo());
            for (int i = 0; i < _list.Count; i++)
            {
                // Entries with an empty or null Order_number are left out of the table.
                if(!string.IsNullOrEmpty(_list[i].Order_number))
                dt.Rows.Add(SelriLio.QTool.EntityTable(dt, _list[i]));
            }
            saleReportList1.setData(dt);
        }

        #endregion

        #region 事件
        private void dateTimePickerbegindate_ValueChanged(Object sender, EventArgs e)
        {
            // Keeps the range valid by moving the end date up to the begin date before refreshing
            // through doEvent.
            if (dateTimePickerenddate.Value < dateTimePickerbegindate.Value)
            {
                dateTimePickerenddate.Value = dateTimePickerbegindate.Value;
            }
            doEvent();

        }

        private void saleReportTitle1_Load(object sender, EventArgs e)
        {

        }

        private void saleReportList1_Load(object sender, EventArgs e)
        {

        }

        private void SaleReport_Load(object sender, EventArgs e)
        {

            pcoComBox_class.ClearItems();
            pcoComBox_class.AddItem("全部");
            pcoComBox_class.AddItem("销售单");
            pcoComBox_class.AddItem("借款单");
            pcoComBox_class.AddItem("还款单");
            pcoComBox_class.setDo();

            pcoComBox_status.ClearItems();
            pcoComBox_status.AddItem("全部");
            pcoComBox_status.AddItem("启用");
            pcoComBox_status.AddItem("作废");
            // Selects 启用 by default, so the first query limits results to status 1.
            pcoComBox_status.setTxt("启用");
            // The wheel delta on panel2 is forwarded to hongBar2.
            panel2.MouseWheel += new MouseEventHandler(doMouseWheel_2);
            doEvent();
        }

        private void doMouseWheel_2(object sender, MouseEventArgs e)
        {
            hongBar2.setDelta(e.Delta);
        }
        #endregion
    }
}

/*
 * Fetches the current company's goods from the web API, optionally filtered by goods name and
 * serial, and turns the JSON reply into a list of GoodsInfo objects using the LoginID, SessionId
 * and CompanyId values in scope.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Printing;

using TorvaniaDB;
using JallaVia;
using SelriLio;
using ValnoVia;

using GoodsTable = System.Data.DataTable;
using Newtonsoft.Json;

using static TorvaniaDB.TorvaniaData;

namespace MileDor
{
    /// <summary>
    /// 订单表单
    /// </summary>
    public partial class PanBill : Form
    {
        /// <summary>
        /// Returns null when the reply code is not 10000, and an empty list when it holds no items;
        /// a null or empty name or sn is left out of the request rather than sent blank.
        /// </summary>
        private List<GoodsInfo> getWebGoods(String name, String sn)
        {
            // Session credentials travel as request headers, separate from the form items built
            // below.
            Hashtable headers = new Hashtable();
            headers.Add("userId", LoginID);
            headers.Add("sessionId", SessionId);
            headers.Add("sessionType", "1");

            List<FormItemModel> formParams = new List<FormItemModel>();
            // -------- 文本 --------
            // 需要拿公司产品
            FormItemModel pairCompId = new FormItemModel();
            // The company ID is always sent, so results stay within that company's goods.
            pairCompId.Key = "coId";
            pairCompId.Value = CompanyId.ToString();
            formParams.Add(pairCompId);
            // 文本值
            if(!String.IsNullOrEmpty(name)) {
                FormItemModel pairName = new FormItemModel();
                pairName.Key = "goodsName";
                pairName.Value = name;
                formParams.Add(pairName);
            }

            if (!String.IsNullOrEmpty(sn)) {
                FormItemModel pairSn = new FormItemModel();
                pairSn.Key = "goodsSn";
                pairSn.Value = sn;
                formParams.Add(pairSn);
            }
            // -------- 文本 --------

            // 值
            FormItemModel pairStatus = new FormItemModel();
            pairStatus.Key = "goodsStatus";
            pairStatus.Value = "-1";
            formParams.Add(pairStatus);

            // The JSON is parsed as a dynamic object, so field names and types are only checked
            // when each one is read below.
            String jsonStr = TorvaniaData.Http(TorvaniaData.RootURL + "/api/goods/listGoods", formParams, "GET", headers);
            // 解析业务
            dynamic obj = JsonConvert.DeserializeObject<object>(jsonStr);
            // 是否成功
            List<GoodsInfo> infos = new List<GoodsInfo>();
            if ((int)obj.code != 10000)
                return null;
            // 读取数据
            int len = (int)obj.data.Count;
            for(int i=0; i<len; i++)
            {
                GoodsInfo info = new GoodsInfo();
                info.Id = (int)obj.data[i].goodsId;
                info.Goods_code = (string)obj.data[i].goodsSn;
                info.Name = (string)obj.data[i].goodsName;
                // The unit is turned into text before int.Parse, so both a number and a numeric
                // string such as "3" give 3, which IntToUnit then maps to a unit name.
                info.Unit = (string)TorvaniaData.IntToUnit(int.Parse(obj.data[i].unit.ToString()));
                info.Spec = (string)obj.data[i].spec;
                infos.Add(info);
            }
            // 响应结果
            return infos;
        }
    }
}

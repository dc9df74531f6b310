/*
 * Searches goods through the web API with the logged-in session headers, the company id and the
 * given keywords, and turns each returned item into a GoodsInfo. Any response code other than
 * 10000 gives null rather than an empty list, so callers must check for null.
 */
using HongDB;
using JallaVia;
using SelriLio;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MileDor
{
    public partial class SaleGoodsReport : Form
    {
        private List<GoodsInfo> getWebGoods(string name)
        {
            Hashtable headers = new Hashtable();
            headers.Add("userId", HongData.LoginID);
            headers.Add("sessionId", HongData.SessionId);
            headers.Add("sessionType", "1");
            List<FormItemModel> paramList = new List<FormItemModel>();
            FormItemModel paramItem = new FormItemModel();
            paramItem.Key = "coId";
            paramItem.Value = HongData.CompanyId.ToString();
            paramList.Add(paramItem);
            FormItemModel paramItem1 = new FormItemModel();
            paramItem1.Key = "keywords";
            paramItem1.Value = name;
            paramList.Add(paramItem1);
            // The company id and keywords go as a GET request to the search path under the shared
            // root URL.
            string result = HongData.Http(HongData.RootURL + "/api/goods/searchGoods", paramList, "GET", headers);
            dynamic json = JsonConvert.DeserializeObject<dynamic>(result);

            int code = json.code;
            List<GoodsInfo> list = new List<GoodsInfo>();
            if (code != 10000)
            {
                // Returns null here, so a failed search differs from a search with no matches,
                // which returns an empty list.
                return null;
            }
            int count = json.data.Count;
            for (int i = 0; i < count; i++)
            {
                GoodsInfo g = new GoodsInfo();
                g.Id = json.data[i].goodsId;
                g.Name = json.data[i].goodsName;
                g.Goods_code = json.data[i].goodsSn;
                //单位
                int type = int.Parse(json.data[i].unit.ToString());
                g.Unit = HongData.IntToUnit(type);
                // Unit values below 2 are sold by weight and all others by piece; for example,
                // unit 0 gives 按重量 and unit 3 gives 按件.
                if (type < 2)
                {
                    g.Sale_type = "按重量";
                }
                else
                {
                    g.Sale_type = "按件";
                }
                g.Spec = json.data[i].spec;
                g.Status = json.data[i].goodsStatus;
                list.Add(g);
            }
            return list;
        }
    }
}

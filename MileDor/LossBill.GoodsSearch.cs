/*
 * Asks the server for the goods on sale for the current shop and turns the JSON reply into a list
 * of GoodsInfo objects. getGoods sends the session headers and shop id as a GET request, adding
 * filters only when they are given. It then reads the reply's code and data array.
 */
using HongDB;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing; using ValnoVia;
using Newtonsoft.Json;
using System.Drawing.Printing;
using System.Drawing.Imaging;







using SelriLio;





namespace MileDor
{
    /// <summary>
    /// 品种报损主界面
    /// </summary>
    public partial class LossBill : Form
    {
        #region 从服务器获取商品
        /// <summary>
        /// 从服务器获取商品
        /// </summary>
        /// <returns></returns>
        public List<GoodsInfo> getGoods(string name,string shopcode)
        {
            // The user id, session id and session type "1" are sent as headers, not as form items.
            Hashtable header = new Hashtable();
            header.Add("userId", HongData.LoginID);
            header.Add("sessionId", HongData.SessionId);
            header.Add("sessionType", "1");
            List<FormItemModel> models = new List<FormItemModel>();
         
            // The shop id comes from HongData.ShopId and is always sent. The shopcode parameter
            // does not supply it.
            FormItemModel shopItem = new FormItemModel();
            shopItem.Key = "shopId";
            shopItem.Value = HongData.ShopId.ToString();
            models.Add(shopItem); if (!string.IsNullOrEmpty(name))
            {
                FormItemModel nameItem = new FormItemModel();
                nameItem.Key = "goodsName";
                nameItem.Value = name;
                models.Add(nameItem);
            }
          
            // The shopcode argument is sent as goodsSn. A null or empty name or shopcode is left
            // out of the request.
            if (!string.IsNullOrEmpty(shopcode))
            {
                FormItemModel snItem = new FormItemModel();
                snItem.Key = "goodsSn";
                snItem.Value = shopcode;
                models.Add(snItem);
            }
            string strJson = HongData.Http(HongData.RootURL + "/api/goods/listSaleGoods", models, "GET", header);
            dynamic resultObject = JsonConvert.DeserializeObject<dynamic>(strJson);
            int code = resultObject.code;
            List<GoodsInfo> goodsList = new List<GoodsInfo>();
            // Any code other than 10000 returns null rather than an empty list, so callers must
            // check for null.
            if (code != 10000)
            {
                return null;
            }
            int goodscount = resultObject.data.Count;
            for (int i = 0; i < goodscount; i++)
            {
                GoodsInfo gd = new GoodsInfo();
                // Each reply field is converted through dynamic into the matching property, for
                // example weightReduce to Cut_off and packRate to Pack_fee.
                gd.Id = resultObject.data[i].goodsId;
                gd.Name = resultObject.data[i].goodsName;
                gd.Goods_code = resultObject.data[i].goodsSn;
                gd.Unit = resultObject.data[i].unit;
                gd.Cut_off = resultObject.data[i].weightReduce;
                gd.Pack_fee = resultObject.data[i].packRate;
                gd.Guo_fee = resultObject.data[i].weightRate;
                gd.Cityid = resultObject.data[i].cityId;
                gd.CityName = resultObject.data[i].cityName;
                gd.Supplierid = resultObject.data[i].supplierId;
                gd.SupplierName = resultObject.data[i].supplierName;
                goodsList.Add(gd);
            }
            // With code 10000 and an empty data array, this returns an empty list.
            return goodsList;
        }
        #endregion
    }
}

/*
 * Asks the remote goods API for the current shop's sale goods, optionally filtered by name and
 * goods code, and turns each returned JSON record into a GoodsInfo. The login and session values
 * are sent in a separate hashtable from the query fields.
 */
using TorvaniaDB;
using JallaVia;
using ValnoVia;
using SelriLio;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MileDor
{
    public partial class NSaleForm : Form
    {
        /// <summary>
        /// The caller must check for null: it comes back whenever the response code is not 10000,
        /// while success always gives a list.
        /// </summary>
        public List<GoodsInfo> getGoods(string name, string shopcode)
        {
            var ht = new Hashtable();
            ht.Add("userId", TorvaniaData.LoginID);
            ht.Add("sessionId", TorvaniaData.SessionId);
            ht.Add("sessionType", "1");
            var prms = new List<FormItemModel>();
            prms.Add(new FormItemModel() { Key = "shopId", Value = TorvaniaData.ShopId.ToString() });
            // A null or empty filter is left out of the request, so passing both empty asks for
            // every sale good of the shop.
            if (!string.IsNullOrEmpty(name))
            {
                prms.Add(new FormItemModel() { Key = "goodsName", Value = name });
            }
            if (!string.IsNullOrEmpty(shopcode))
            {
                prms.Add(new FormItemModel() { Key = "goodsSn", Value = shopcode });
            }
            string res = TorvaniaData.Http(TorvaniaData.RootURL + "/api/goods/listSaleGoods", prms, "GET", ht);
            // Fields are read by exact JSON member name through dynamic binding.
            dynamic retobj = JsonConvert.DeserializeObject<object>(res);
            int code = retobj.code;
            List<GoodsInfo> gis = new List<GoodsInfo>();
            // Only code 10000 counts as success.
            if (code == 10000)
            {
                int cnt = retobj.data.Count;
                for (int i=0;i<cnt;i++)
                {
                    GoodsInfo gi = new GoodsInfo() { Id = retobj.data[i].goodsId, Name = retobj.data[i].goodsName };
                    gi.Goods_code = retobj.data[i].goodsSn;
                    gi.Unit = retobj.data[i].unit;
                    gi.Cut_off = retobj.data[i].weightReduce;
                    gi.Pack_fee = retobj.data[i].packRate;
                    gi.Guo_fee = retobj.data[i].weightRate;
                    gi.Cityid = retobj.data[i].cityId;
                    gi.CityName = retobj.data[i].cityName;
                    gi.Supplierid = retobj.data[i].supplierId;
                    gi.SupplierName = retobj.data[i].supplierName;
                    gis.Add(gi);
                }
                return gis;
            }
            return null;
        }
    }
}

namespace MileDor
{
    partial class SaleForm
    {
        public System.Collections.Generic.List<SelriLio.GoodsInfo> getGoods(string name, string shopcode)
        {
            System.Collections.Hashtable parameters2 = new System.Collections.Hashtable();
            parameters2.Add("userId", HongDB.HongData.LoginID);
            parameters2.Add("sessionId", HongDB.HongData.SessionId);
            parameters2.Add("sessionType", "1");
            System.Collections.Generic.List<SelriLio.FormItemModel> list = new System.Collections.Generic.List<SelriLio.FormItemModel>();
            SelriLio.FormItemModel dd = new SelriLio.FormItemModel();
            dd.Key = "shopId";
            dd.Value = HongDB.HongData.ShopId.ToString();
            list.Add(dd);

            if (!string.IsNullOrEmpty(name))
            {
                SelriLio.FormItemModel goodsname = new SelriLio.FormItemModel();
                goodsname.Key = "goodsName";
                goodsname.Value = name;
                list.Add(goodsname);
            }
            if (!string.IsNullOrEmpty(shopcode))
            {
                SelriLio.FormItemModel goodsno = new SelriLio.FormItemModel();
                goodsno.Key = "goodsSn";
                goodsno.Value = shopcode;
                list.Add(goodsno);
            }
            string result = HongDB.HongData.Http(HongDB.HongData.RootURL + "/api/goods/listSaleGoods", list, "GET", parameters2);
            dynamic obj = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(result);
            int issuccess = obj.code;
            System.Collections.Generic.List<SelriLio.GoodsInfo> List = new System.Collections.Generic.List<SelriLio.GoodsInfo>();
            if (issuccess != 10000)
            {
                return null;
            }
            int _goodscount = obj.data.Count;
            for (int i = 0; i < _goodscount; i++)
            {
                SelriLio.GoodsInfo item = new SelriLio.GoodsInfo();

                item.Id = obj.data[i].goodsId;
                item.Name = obj.data[i].goodsName;
                item.Goods_code = obj.data[i].goodsSn;
                item.Unit = obj.data[i].unit;
                item.Cut_off = obj.data[i].weightReduce;
                item.Pack_fee = obj.data[i].packRate;
                item.Guo_fee = obj.data[i].weightRate;
                item.Cityid = obj.data[i].cityId;
                item.CityName = obj.data[i].cityName;
                item.Supplierid = obj.data[i].supplierId;
                item.SupplierName = obj.data[i].supplierName;
                List.Add(item);
            }
            return List;
        }
    }
}

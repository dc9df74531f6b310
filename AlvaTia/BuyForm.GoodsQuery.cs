/*
 * Fetches goods records for the purchase form. It builds session headers and form fields from the
 * shared login data in TorvaniaData and sends a GET to the goods list endpoint. It then parses the
 * JSON reply dynamically and maps each entry into a GoodsInfo list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO; //文件类
using System.Collections;
using Newtonsoft.Json;
using ValnoVia;
using SelriLio;
using TorvaniaDB;
using JallaVia;

namespace AlvaTia
{
    #region 物料录入
    public partial class BuyForm :  Form, IgetActoionCommand
    {
        #region 从服务器获取物料信息
        /// <summary>
        /// Name and sn are optional filters, each sent only when non-empty, so passing both empty
        /// lists every goods record of the company.
        /// </summary>
        private List<GoodsInfo> getWebGoods(string name, string sn)
        {
            // Header values are read from TorvaniaData, so login must already have set LoginID and
            // SessionId.
            System.Collections.Hashtable heads = new System.Collections.Hashtable();
            heads.Add("userId", TorvaniaData.LoginID);
            heads.Add("sessionId", TorvaniaData.SessionId);
            heads.Add("sessionType", "1");
            List<FormItemModel> postData = new List<FormItemModel>();
            FormItemModel FormItemCoid = new FormItemModel();
            FormItemCoid.Key = "coId";
            FormItemCoid.Value = TorvaniaData.CompanyId.ToString();
            postData.Add(FormItemCoid);
            if (!string.IsNullOrEmpty(name))
            {
                FormItemModel FormItemName = new FormItemModel();
                FormItemName.Key = "goodsName";
                FormItemName.Value = name;
                postData.Add(FormItemName);
            }
            if (!string.IsNullOrEmpty(sn))
            {
                FormItemModel FormItemSn = new FormItemModel();
                FormItemSn.Key = "goodsSn";
                FormItemSn.Value = sn;
                postData.Add(FormItemSn);
            }
            FormItemModel FormItemStatus = new FormItemModel();
            FormItemStatus.Key = "goodsStatus";
            FormItemStatus.Value = "-1";
            // The status field is always sent as -1, whatever filters are given.
            postData.Add(FormItemStatus);
            string goodsStr = TorvaniaData.Http(TorvaniaData.RootURL + "/api/goods/listGoods", postData, "GET", heads);
            dynamic goodsdata = JsonConvert.DeserializeObject(goodsStr);
            int retCode = goodsdata.code;//错误返回码
            List<GoodsInfo> lst=new List<GoodsInfo>();
            // Any code other than 10000 returns null, while success with no matches returns an
            // empty list, so callers must check for null.
            if (retCode != 10000)//失败
            {
                return null;
            }
            int count = goodsdata.data.Count;
            for(int i=0;i<count;i++)
            {
                GoodsInfo m=new GoodsInfo();
                m.Id = goodsdata.data[i].goodsId;
                m.Goods_code = goodsdata.data[i].goodsSn;
                m.Name = goodsdata.data[i].goodsName;
                // The unit is parsed from its string form before IntToUnit maps it, so a
                // non-numeric unit throws FormatException.
                m.Unit = TorvaniaData.IntToUnit(int.Parse(goodsdata.data[i].unit.ToString()));
                m.Spec= goodsdata.data[i].spec;
                lst.Add(m);
            }
            return lst;
        }
        #endregion
    }
    #endregion
}

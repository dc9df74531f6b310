/*
 * Looks up a consignment by its serial number through the shop API and shows its images in a modal
 * PicDialog, or shows a message box when the list is empty or the call returns another code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

using SelriLio;
using TorvaniaDB;

namespace AlvaTia
{
    public partial class BuyQueryForm : Form
    {
        private void showBuyImg(string sn)
        {
            // The headers carry the user id and session id from TorvaniaData, so this call depends
            // on those values having been set at login.
            Hashtable head = new Hashtable();
            head.Add("userId", TorvaniaData.LoginID);
            head.Add("sessionId", TorvaniaData.SessionId);
            head.Add("sessionType", "1");
            List<FormItemModel> paramList = new List<FormItemModel>();
            FormItemModel fim = new FormItemModel();
            fim.Key = "consignSn"; fim.Value = sn;
            paramList.Add(fim);
            string resStr = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shop/getConsign", paramList, "GET", head);
            dynamic res = JsonConvert.DeserializeObject<dynamic>(resStr);
            // Only code 10000 leads to the images; any other code shows the response's msg text.
            if (res.code == 10000)
            {
                if (res.data.imgList.Count < 1)
                {
                    TorvaniaData.ShowBox("没有原始单");
                }
                else
                {
                    List<string> imgList = new List<string>();
                    // Each dynamic element is converted to string so that SetImg gets a typed
                    // List<string>.
                    for (int i = 0; i < res.data.imgList.Count; i++)
                    {
                        string tmpStr = res.data.imgList[i];
                        imgList.Add(tmpStr);
                    }
                    PicDialog pd = new PicDialog();
                    pd.SetImg(imgList);
                    // The dialog is modal, so this method returns only after the user closes it.
                    pd.ShowDialog();
                }
                
            }
            else
            {
                TorvaniaDB.TorvaniaData.ShowBox(res.msg.ToString());
            }
        }
    }
}

/*
 * Posts the entered mobile number and SMS code to the phone-code login endpoint and parses the
 * JSON reply. On success it fills the shared HongData session fields and shop list. On a
 * non-success code or any exception it clears the login flag and shows a tip. loginAction then
 * runs in every path.
 */
using System;
using System.Windows.Forms;
using HongDB;
using System.Collections.Generic;
using Newtonsoft.Json;
using SelriLio;
using System.Drawing.Imaging;
using Newtonsoft.Json.Linq;

namespace SelroNia
{
    public partial class LoginForm : Form
    {
        private void ThreadMessageLogin()
        {
            //验证手机验证码登录
            List<FormItemModel> paramList = new List<FormItemModel>();
            FormItemModel itemUsername = new FormItemModel();
            itemUsername.Key = "userAccount";
            itemUsername.Value = this.rTextBox_mobile.HTxt;
            paramList.Add(itemUsername);
            FormItemModel itemNeedFinance = new FormItemModel();
            itemNeedFinance.Key = "phoneCode";
            itemNeedFinance.Value = this.yTextBox_ma.HTxt;
            paramList.Add(itemNeedFinance);
            FormItemModel itemCoIdList = new FormItemModel();
            itemCoIdList.Key = "loginType";
            itemCoIdList.Value = "1";
            paramList.Add(itemCoIdList);
            



            // The reply is only parsed inside the try below, so malformed or empty JSON ends up in
            // the catch as a failed login.
            string retJson = QTool.PostForm(HongData.RootURL + "/api/userAccount/phoneCodeLogin", paramList);

            // 解析JSON
            try
            {
                dynamic jsonObj = JsonConvert.DeserializeObject<dynamic>(retJson);
                int code = jsonObj.code;
                // Only code 10000 counts as success; every other code shows the server's msg text.
                if (code == 10000)
                {
                    HongData.isLogin = 1;
                    HongData.LoginID = jsonObj.data.userId.Value.ToString();
                    HongData.LoginName = jsonObj.data.userName;
                    HongData.SessionId = jsonObj.data.sessionId;
                    HongData.LoginMode = 1;
                    // If shopList is empty, this index throws, and the catch turns the whole
                    // attempt into a failed login.
                    HongData.CompanyName = jsonObj.data.shopList[0].coName;
                    HongData.CompanyId = jsonObj.data.shopList[0].coId.ToString();
                    int cnt = jsonObj.data.shopList.Count;
                    // Clearing first means a repeated login replaces the previous shop list
                    // instead of appending to it.
                    HongData.Shoplist.Clear();
                    for (int i = 0; i < cnt; i++)
                    {
                        var m = new SelriLio.CompanyShopInfo();
                        m.Shopid = jsonObj.data.shopList[i].shopId;
                        m.Shopname = jsonObj.data.shopList[i].shopName;
                        m.Companyid = jsonObj.data.shopList[i].coId;
                        m.Companyname = jsonObj.data.shopList[i].coName;
                        HongData.Shoplist.Add(m);
                    }

                    if (cnt > 0)
                    {
                        // The first shop becomes the current shop, and its documents are loaded.
                        HongData.ShopId = jsonObj.data.shopList[0].shopId;
                        HongData.ShopName = jsonObj.data.shopList[0].shopName;
                        HongData.CompanyName = jsonObj.data.shopList[0].coName;
                        HongData.CompanyId = jsonObj.data.shopList[0].coId;
                        Formmain.loadShopDocs(jsonObj.data.shopList[0]);
                    }
                }
                else
                {
                    HongData.isLogin = 0;
                    this.showTips("通信异常:" + jsonObj.msg);
                }
            }
            catch (Exception)
            {
                // Parse errors, missing fields and an empty shop list all end here.
                HongData.isLogin = 0;
                HongData.LoginID = string.Empty;
                showTips("通信异常");
            }

            // This runs after success, failure and exception alike, once HongData.isLogin has been
            // set.
            this.loginAction();
        }
    }
}

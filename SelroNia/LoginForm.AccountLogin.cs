/*
 * Logs a user in through the web service and records the result in the shared TorvaniaData state.
 * ThreadWebLogin builds a form with the account, the MD5-hashed password and a login type, then
 * posts it to the account-login endpoint and reads the JSON reply dynamically. On success code
 * 10000 it stores the user, session and shop list, selects the first shop and passes it to
 * Formmain.loadShopDocs. Any other code, or any exception, resets isLogin to 0 and shows a tip.
 * loginAction runs afterwards on every path except the early return for an empty shop list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ValnoVia;

using SelriLio;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using BasicForm;


using AlvaTia;
using ZenleDor;
using SelbeBex;
using MileDor;

using System.Data.Odbc;
using System.Data.OleDb;
using System.Net.Sockets;
using TorvaniaDB;

namespace SelroNia
{
    public partial class LoginForm : Form
    {
        private void ThreadWebLogin()
        {
            // The form carries three fields, and the password is sent as its MD5 hash rather than
            // as the typed text.
            List<FormItemModel> list = new List<FormItemModel>();
            FormItemModel fim = new FormItemModel();
            fim.Key = "userAccount";
            fim.Value = rTextBox_account.HTxt;
            list.Add(fim);
            FormItemModel fin = new FormItemModel();
            fin.Key = "password";
            fin.Value = QTool.GenerateMD5(rTextBox_pass.HTxt);
            list.Add(fin);
            FormItemModel fin2 = new FormItemModel();
            fin2.Key = "loginType";
            fin2.Value = "1";
            list.Add(fin2);
            try
            {
                string sDarea = QTool.PostForm(TorvaniaData.RootURL+"/api/userAccount/accountLogin", list);
                dynamic J_data = JsonConvert.DeserializeObject(sDarea);
                // code decides the branch: 10000 is success, 10018 means a wrong account or
                // password, and any other value is shown to the user with its number.
                int code = J_data.code;
                if (code == 10000)
                {
                    TorvaniaData.isLogin = 1;
                    TorvaniaData.LoginID = J_data.data.userId.Value.ToString();
                    TorvaniaData.LoginName = J_data.data.userName;
                    TorvaniaData.SessionId = J_data.data.sessionId;
                    TorvaniaData.LoginMode = 1;
                    TorvaniaData.CompanyName = J_data.data.shopList[0].coName;
                    TorvaniaData.CompanyId = J_data.data.shopList[0].coId.ToString();
                    int count = J_data.data.shopList.Count;
                    // Clearing first keeps shops from a previous login out of the new list.
                    TorvaniaData.Shoplist.Clear();
                    for (int i = 0; i < count; i++)
                    {
                        CompanyShopInfo csi = new CompanyShopInfo();
                        csi.Shopid = J_data.data.shopList[i].shopId;
                        csi.Shopname = J_data.data.shopList[i].shopName;
                        csi.Companyid = J_data.data.shopList[i].coId;
                        csi.Companyname = J_data.data.shopList[i].coName;
                        TorvaniaData.Shoplist.Add(csi);
                    }
                    if (count > 0)
                    {
                        TorvaniaData.ShopId = J_data.data.shopList[0].shopId;
                        TorvaniaData.ShopName = J_data.data.shopList[0].shopName;
                        TorvaniaData.CompanyName = J_data.data.shopList[0].coName;
                        TorvaniaData.CompanyId = J_data.data.shopList[0].coId.ToString();
                        // The first shop becomes the current one by default, while the full list
                        // stays available in Shoplist.
                        Formmain.loadShopDocs(J_data.data.shopList[0]);
                    }
                    else
                    {
                        TorvaniaData.isLogin = 0;
                        showTips("该账号没有档口权限！");
                        // Returning here skips loginAction, unlike the other failure paths.
                        return;
                    }
                }
                else
                {
                    TorvaniaData.isLogin = 0;
                    if (code == 10018)
                    {
                        showTips("账号或者密码错误！");
                    }
                    else
                    {
                        showTips("通信异常" + code.ToString());
                    }
                }
            }
            catch (Exception)
            {
                // Network, parsing or missing-field errors all land here. LoginID is cleared and
                // the no-permission tip is shown, then loginAction still runs.
                TorvaniaData.LoginID = null;
                TorvaniaData.isLogin = 0;
                showTips("该账号没有档口权限！");
            }
            // Reached after success and after most failures, so loginAction is called with isLogin
            // set to either 1 or 0.
            loginAction();
        }
    }
}

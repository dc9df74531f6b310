/*
 * Asks the server for the current shop's admin users, passing the login session, and loads each
 * returned user name and id into dTextBox2 as a selectable item.
 */
using TorvaniaDB;
using JallaVia;
using ValnoVia;
using SelriLio;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MileDor
{
    public partial class SaleForm : Form
    {
        void getlistAdmin()
        {
            Hashtable query = new Hashtable();

            query.Add("userId", TorvaniaData.LoginID);
            query.Add("sessionId", TorvaniaData.SessionId);
            query.Add("sessionType", "1");

            List<FormItemModel> formdata = new List<FormItemModel>();
            FormItemModel formItem = new FormItemModel();
            formItem.Key = "shopId";
            formItem.Value = TorvaniaData.ShopId.ToString();
            formdata.Add(formItem);

            // The session values travel as query parameters, while the shop id goes as form data.
            string listAdmin = TorvaniaData.Http(TorvaniaData.RootURL + "/api/shop/listAdmin", formdata, "GET", query);


            dynamic model = JsonConvert.DeserializeObject<dynamic>(listAdmin);
            // Any other response code adds nothing and reports nothing.
            if (model.code == 10000)
            {
                for (int i = 0; i < model.data.Count; i++)
                {
                    // userId must parse as an integer, or Int32.Parse throws.
                    dTextBox2.AddItem(model.data[i].userName.ToString(), Int32.Parse((model.data[i].userId).ToString()));
                }
            }
        }
    }
}

/*
 * Handles the supplier-transfer form's supplier search, image upload and transfer-list actions.
 * Choosing a supplier in the qSupplier1 popup sets searchid and the name box, then calls doEvent;
 * showSearchSupplier fills that popup. The picture box clears the image on right-click, or uploads
 * a chosen jpg/png of at most 2 MB and keeps the returned URL in tpicurl. A list selection either
 * deletes a transfer by its serial number after confirmation or passes it to loadOrder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelriLio;
using HongDB;
using ValnoVia;
using System.IO;
using Newtonsoft.Json;
using System.Collections;

namespace ZenleDor
{
    public partial class SupplierTransfer : Form
    {
        private void qSupplier1_OnItemSelect(string id, string name, string sn)
        {
            // int.Parse throws if the popup passes an id that is not an integer.
            searchid = int.Parse(id);
            sTextBox_customername.HTxt = name;
            qSupplier1.Hide();
            doEvent();

        }
        private void showSearchSupplier(List<SupplierInfo> _list)
        {
            // A null list leaves the popup's existing data untouched.
            if (_list == null)
            {
                return;
            }

            DataTable dt = QTool.MakeTable(new SupplierInfo());
            for (int i = 0; i < _list.Count; i++)
            {
                // Suppliers with a null or empty name are left out of the popup table.
                if (string.IsNullOrEmpty(_list[i].Supplier_name)) continue;
                dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
            }
            qSupplier1.setData(dt);

        }
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // The cast assumes Click is raised with MouseEventArgs; a right-click restores
            // pictureBox3's image and empties tpicurl without opening a dialog.
            MouseEventArgs _e = (MouseEventArgs)e;
            if (_e.Button == MouseButtons.Right)
            {
                tpicurl = "";
                pictureBox1.Image = pictureBox3.Image;
                return;
            }

            OpenFileDialog dialogGoods = new OpenFileDialog();
            dialogGoods.Filter = "图像文件| *.jpg;*.png";
            DialogResult result = dialogGoods.ShowDialog();
            if (result == DialogResult.OK)
            {
                string url = HongData.UploadURL;
                var postResult = "";
                // Any exception while reading the file or uploading shows a failure message and
                // returns before the response is parsed.
                try
                {
                    FileInfo fileinfo = null;
                    fileinfo = new FileInfo(dialogGoods.FileName);
                    double imageFilelength = fileinfo.Length;
                    // Size is in KB against a 2048 KB limit, e.g. a 3,000,000-byte file gives
                    // about 2929.7 KB and is rejected.
                    double size = imageFilelength / 1024d;
                    if (size > 1024 * 2)
                    {
                        MessageBox.Show("图片不要超过2M");
                        return;
                    }
                    postResult = SelriLio.QTool.UploadImage(url, dialogGoods.FileName);//上传二进制文件

                }
                catch
                {
                    MessageBox.Show("上传图片失败");
                    return;
                }

                dynamic obj = JsonConvert.DeserializeObject<object>(postResult);
                string tpic = "";
                // Only a code of 10000 takes data.url into both tpicurl and the picture box; any
                // other code shows an error.
                if (obj.code == 10000)
                {
                    tpic = obj.data.url;
                    tpicurl = tpic;
                    pictureBox1.ImageLocation = tpic ?? "";
                }
                else
                {
                    MessageBox.Show("网络不畅或者图片太大，图片上传失败");
                }

            }

        }
        private void supplierTranList1_OnItemSelect(string id, int type)
        {
            // Type 1 asks for confirmation before deleting; every other type loads the transfer
            // instead.
            if (type == 1)
            {
                if (System.Windows.Forms.MessageBox.Show("确定删除?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    unCheckOrder(id);
                }

            }
            else
            {
                loadOrder(id);
            }
        }

        private void unCheckOrder(string sn)
        {
            // Session credentials travel in this table, separate from the form field holding the
            // serial number.
            Hashtable parameters = new Hashtable();
            parameters.Add("userId", HongData.LoginID);
            parameters.Add("sessionId", HongData.SessionId);
            parameters.Add("sessionType", "1");
            List<FormItemModel> hGdata = new List<FormItemModel>();
            FormItemModel m1 = new FormItemModel();
            m1.Key = "transferSn";
            m1.Value = sn;
            hGdata.Add(m1);

            string result = QTool.PostForm(HongData.RootURL + "/api/shopFinance/deleteSupplierTransfer", hGdata, parameters);


            dynamic tObj = JsonConvert.DeserializeObject<object>(result);
            int code = tObj.code;
            // On 10000 the success box is shown and doEvent runs again; otherwise the server's msg
            // text is shown.
            if (code == 10000)
            {
                HongDB.HongData.ShowBox("删除操作成功");
                doEvent();
            }
            else
            {
                HongData.ShowBox(tObj.msg.ToString());
            }

        }
    }
}

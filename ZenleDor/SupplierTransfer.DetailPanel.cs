/*
 * Handles the supplier transfer form's detail-panel events and its disposal. The second picture
 * box opens a dialog loaded with piclist, a button copies pictureBox3's image into pictureBox1 and
 * hides panel6, and the money box's next event moves focus on with a Tab keystroke.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JallaVia;
using Newtonsoft.Json;
using System.Data.SqlClient;
using HongDB;
namespace ZenleDor   //包名(相当与java中的package)
{/// <summary>   /// 供应商转账界面  /// </summary>   
    public partial class SupplierTransfer : System.Windows.Forms.Form    //类名   类的继承
    {
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            PicDialog frm = new PicDialog();
            // The dialog receives the whole piclist, not only the picture currently shown.
            frm.SetImg(piclist);
            frm.ShowDialog();
        }
        private void pButton3_Click(object sender, EventArgs e)
        {
            // Image is a reference type, so both boxes now show the same Image object.
            pictureBox1.Image = pictureBox3.Image;
            panel6.Hide();
        }
        private void sTextBox_money_OnNext()
        {
            // SendKeys targets the active control, so focus follows the form's tab order.
            SendKeys.Send("{TAB}");	//光标跳转到下一个文本框
        }//----------------------------------------------------------------------------------------------
        private void panel4_Paint(object sender, PaintEventArgs e)	//图片添加框绘制
        {
        }
        private void pictureBox3_DoubleClick(object sender, EventArgs e)	//Eventargs这个是用来捕捉当前的事件，
        {	// 同时sender是一个触发事件的model
        }
        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {/*没有代码*/ }
        private void pictureBox3_Click(object sender, EventArgs e)
        { }
        /// <summary>
        /// 释放使用的所有资源
        /// </summary>   
        protected override void Dispose(bool disposing)
        {
            // components is released only during explicit disposal and when it exists;
            // base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

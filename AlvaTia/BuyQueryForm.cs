/*
 * A Windows Forms window with date-range pickers, a keyword box, a button and a list, whose button
 * click and doEvent both lead to loadWebData. When HongData.LoginMode is 1, both first reset
 * listindex, empty weblist and move buyList1 to (1, 0) before loading. In any other mode the click
 * loads without that reset, and doEvent does nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValnoVia;
using Newtonsoft.Json;
using SelriLio;
using HongDB;

namespace AlvaTia
{
    public partial class BuyQueryForm : Form
    {
        private Panel panel1;
        private Panel panel2;
        private Label label1;
        private Label label2;
        private BuyTitle buyTitle1;
        private Label label3;
        private DateTimePicker dateTimePickerenddate;
        private DateTimePicker dateTimePickerbegindate;
        private STextBox sTextBox_keyword;
        private PButton pButton1;
        private BuyList buyList1;
        private Panel panel3;
        private TorvaniaBar hongBar2;
        private BuyBar buyBar1;
        private QSupplier supplierTips1;
        private PictureBox pictureBox3;
        private Label label17;
        private PictureBox pictureBox1;
        private Label label15;
        private System.ComponentModel.IContainer components = null;

        public BuyQueryForm()
        {
            InitializeComponent();
        }
        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// listindex and weblist form the list state that is reset together before each fresh load
        /// in mode 1.
        /// </summary>
        private int listindex = 0;
        List<BuyOrderInfo> weblist = new List<BuyOrderInfo>();
        private int pageindex = 1;
        private int pagesize = 100;
        private int count = 0;
        private string querystring = "";
        private int checking = 0;
        private int supplier_id = 0;
        
        private void pButton1_Click(object sender, EventArgs e)
        {
            if (HongData.LoginMode == 1)
            {
                listindex = 0;
                weblist.Clear();
                buyList1.Location = new Point(1, 0);
                loadWebData();

            }
            else
                loadWebData();
        }
        private void doEvent()
        {
            if (HongData.LoginMode == 1)
            {
                listindex = 0;
                weblist.Clear();
                buyList1.Location = new Point(1, 0);
                loadWebData();
                // If the list is still shorter than panel2 after the first load, one more load
                // runs; this check is not repeated after that second load.
                if (buyList1.Height < panel2.Height)
                {
                    loadWebData();
                }
            }
        }
    }
}

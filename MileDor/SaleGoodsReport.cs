using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValnoVia;
using TorvaniaDB;
using SelriLio;
using System.Drawing.Printing;
using JallaVia;
using Newtonsoft.Json;
namespace MileDor
{
    public partial class SaleGoodsReport : Form
    {
        private Panel panel1;
        private PButton pButton1;
        private STextBox sTextBox_goods;
        private Label label4;
        private Label label3;
        private DateTimePicker dateTimePickerenddate;
        private DateTimePicker dateTimePickerbegindate;
        private Label label1;
        private Label label2;
        private STextBox sTextBox_keyword;
        private Panel panel3;
        private TorvaniaBar hongBar2;
        private Panel panel2;
        private Panel panel4;
        private TorvaniaBar hongBar1;
        private Panel panel5;
        private QSupplier supplierTips1;
        private QGoods goodTips;
        private SaleGoodsTitle saleGoodsTitle1;
        private SaleOrderTitle saleOrderTitle1;
        private SaleGoodsList saleGoodsList1;
        private SaleOrderList saleOrderList1;
        private PictureBox pictureBox3;
        private Label label17;
        private Label label15;
        private PrintDocument print_rebill;
        private STextBox sTextBox_keywords;
        private Label label5;
        private PictureBox pictureBox1;
        private PrintPreviewDialog printPreviewDialog1;
        int checking = 0;
        int supplier_id = 0;
        int goods_id = 0;
        List<SaleGoodsInfo> clist = new List<SaleGoodsInfo>();
        List<SaleOrderInfo> orderlist = new List<SaleOrderInfo>();
        int marginLeft = 10;
        int pagecount = 0;
        int printpagesize = 29;
        int printpageindex = 0;
        string mtitle = "";
        string msubtitle = "";
        List<WebCustomerGoodsList> customerlist = new List<WebCustomerGoodsList>();
        WebBilShopInfo billshopinfo = new WebBilShopInfo();
        List<WebCustomerGoodsInfo> print_list = new List<WebCustomerGoodsInfo>();
        WebCustomerGoodsInfo total_info = new WebCustomerGoodsInfo();
        int printmode = 1;
        List<SaleGoodsInfo> print_orderlist = new List<SaleGoodsInfo>();
        float x_begin = 0f;
        private System.ComponentModel.IContainer components = null;
        public SaleGoodsReport()
        {
            InitializeComponent();
        }

#if LEFT_OUT // Left out of the build (README): the supplier box's search runs on another program's local
        // store (Login.mydbname/setmap, PosDB.getvSupplier, SupplierInfo.Code/Spell) and keys (QSupplier.getSelectedIndex,
        // activeNext, insertSelect; STextBox.SelectionStart), none of which this program has.
        void sTextBox_keyword_doKeyUp(KeyEventArgs e)
        {
            // Acts only while checking is 1. Down moves focus into the suggestion list. Any other
            // key commits the current suggestion and returns the caret to the end of the box.
            if (checking == 1)
            {
                if (e.KeyCode == Keys.Down)
                {
                    supplierTips1.Focus();
                    // When the list is on its first entry, Down also advances the selection by
                    // one.
                    if (supplierTips1.getSelectedIndex() == 0)
                    {
                        supplierTips1.activeNext();
                    }
                }
                else
                {
                    supplierTips1.insertSelect();
                    sTextBox_keyword.SelectionStart = sTextBox_keyword.Text.Length;
                    sTextBox_keyword.Focus();
                }
            }
        }

        /// <summary>
        /// Rebuilds the supplier suggestion list on every text change. Empty text yields an empty
        /// list, which still goes to showSupplier, so the suggestions are cleared.
        /// </summary>
        void sTextBox_keyword_doTextChanged(string txt)
        {
            List<SupplierInfo> list = new List<SupplierInfo>();
            if (!txt.Equals(""))
            {
                PosDB pdb = new PosDB();
                List<SupplierInfo> tlist = pdb.getvSupplier(Login.mydbname);
                // Cap on suggestions; defaults to 50 unless the "suggestsize" setting is present.
                // int.Parse throws on a non-numeric setting value.
                int maxsize = 50;
                if (Login.setmap.ContainsKey("suppliersize"))
                {
                    maxsize = int.Parse(Login.setmap["suppliersize"].Value);
                }
                int j = 0;
                // A supplier is added at most once: name is tested first, then code, then spell,
                // and each later test runs only when the earlier ones fail. Matches keep database
                // order, and the loop stops once the cap is reached.
                for (int i = 0; i < tlist.Count; i++)
                {
                    // The name matches anywhere in the string, while code and spell must start
                    // with the typed text. All three tests ignore case.
                    if (tlist[i].Supplier_name.IndexOf(txt, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        list.Add(tlist[i]);
                        j = j + 1;
                        if (j >= maxsize)
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (tlist[i].Code.StartsWith(txt, StringComparison.OrdinalIgnoreCase))
                        {
                            list.Add(tlist[i]);
                            j = j + 1;
                            if (j >= maxsize)
                            {
                                break;
                            }
                        }
                        else
                        {
                            if (tlist[i].Spell.StartsWith(txt, StringComparison.OrdinalIgnoreCase))
                            {
                                list.Add(tlist[i]);
                                j = j + 1;
                                if (j >= maxsize)
                                {
                                    break;
                                }
                            }
                        }

                    }

                }

            }

            showSupplier(list);

        }
#endif

        /// <summary>
        /// Fills the suggestion control from a table built on the SupplierInfo shape. A null list
        /// leaves the control unchanged. An empty list gives it a table with no rows.
        /// </summary>
        private void showSupplier(List<SupplierInfo> _list)
        {
            if (_list == null)
            {
                return;
            }
            System.Data.DataTable dt = QTool.MakeTable(new SupplierInfo());
            for (int i = 0; i < _list.Count; i++)
            {
                // Suppliers with a null or empty name are never shown, even if their code or spell
                // matched.
                if (string.IsNullOrEmpty(_list[i].Supplier_name))
                {
                    continue;
                }
                dt.Rows.Add(QTool.EntityTable(dt, _list[i]));
            }
            supplierTips1.setData(dt);
        }



    }
}

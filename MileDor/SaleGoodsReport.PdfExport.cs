/*
 * Exports the report list as PDF by sending the shared print document, in mode 2, to the first
 * installed printer named with "PDF".
 */
using ValnoVia;
using SelriLio;
using HongDB;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using JallaVia;

namespace MileDor
{
    public partial class SaleGoodsReport : Form
    {
        private void label15_Click(object sender, EventArgs e)
        {
            // Float division lets Ceiling count a partial last page, e.g. 25 rows at 10 per page
            // gives 3 pages.
            pagecount = (int)Math.Ceiling(clist.Count / (float)printpagesize);
            printpageindex = 1;
            print_orderlist = clist;
            printmode = 2;
            printpageindex = 1;
            PrinterSettings.StringCollection installedPrinters = PrinterSettings.InstalledPrinters;
            foreach (object item in installedPrinters)
            {
                // The match is case-sensitive, and the first matching printer wins.
                if (item.ToString().IndexOf("PDF") > -1)
                {
                    string printerName = print_rebill.PrinterSettings.PrinterName;
                    print_rebill.PrinterSettings.PrinterName = item.ToString();
                    try
                    {
                        print_rebill.Print();
                    }
                    catch
                    {
                    }
                    // Also runs when Print throws, so the document keeps its earlier printer.
                    print_rebill.PrinterSettings.PrinterName = printerName;
                    return;
                }
            }
            // Reached only when no printer name contains "PDF".
            HongData.ShowBox("请安装Microsoft print to pdf");
        }
    }
}

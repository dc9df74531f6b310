/*
 * Carries the header data of a shop bill report: company name and logo, shop address, complaint
 * contact, and a QR link with its description.
 */
using System;

namespace SelriLio
{
    public class WebShopBillReportInfo {
        public int documentId {
            get;
            set;
        }
        public int shopId {
            get;
            set;
        }
        public String coName { get; set; }
        public String coLogo { get; set; }
        public String shopAddress { get; set; }
        public String complaintName { get; set; }
        public String complaintTel { get; set; }
        /// <summary>
        /// qrUrl and qrDesc are plain strings and read as null until they are set.
        /// </summary>
        public String qrUrl { get; set; }
        public String qrDesc { get; set; }
    }

}

/*
 * Carries the header of a shop sale report: title and its supplement, company name and logo,
 * address, salesman details, complaint contact, and a QR link with its description.
 */
using System;

namespace SelriLio {
    /// <summary>
    /// This class has all the fields of WebShopBillReportInfo plus title and salesman data, but the
    /// two share no base type, so neither can stand in for the other.
    /// </summary>
    public class WebShopSaleReportInfo {
        
        public int documentId {
            get;
            set;
        }

        public int shopId {
            get;
            set;
        }

        public String documentTitle {
            get;
            set;
        }

        public String titleSupplement {
            get;
            set;
        }

        public String coName {
            get;
            set;
        }

        public String coLogo {
            get;
            set;
        }

        public String shopAddress {
            get;
            set;
        }
        
        public int salesmanId {
            get;
            set;
        }
        
        public String salesmanName {
            get;
            set;
        }
        
        public String salesmanTel {
            get;
            set;
        }

        public String complaintName {
            get;
            set;
        }

        public String complaintTel {
            get;
            set;
        }

        public String qrUrl {
            get;
            set;
        }

        public String qrDesc {
            get;
            set;
        }
    }
}

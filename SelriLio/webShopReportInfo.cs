/*
 * Holds the header of a shop report: document and shop ids, company name, address, complaint
 * contact, operator, and creation and update times.
 */
using System;

namespace SelriLio {
    /// <summary>
    /// This class shares documentId, shopId and the complaint fields with WebShopBillReportInfo,
    /// but it has operator and time fields instead of logo and QR fields.
    /// </summary>
    public class WebShopReportInfo {
        
        public int documentId {
            get;
            set;
        }

        public int shopId {
            get;
            set;
        }

        public String coName {
            get;
            set;
        }

        public String shopAddress {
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

        public int operatorId {
            get;
            set;
        }

        public int createTime {
            get;
            set;
        }

        public int updateTime {
            get;
            set;
        }
    }
}

/*
 * Collects one sale order: its identifiers, its fees, mantissaMoney with its supplier, and the
 * payment split across cash, wx and zfb.
 */
using System;

namespace SelriLio {
    public class WebOrderInfo {
        
        public int type {
            get;
            set;
        }
        public String saleSn {
            get;
            set;
        }
        public int shopId {
            get;
            set;
        }
        public int customerId {
            get;
            set;
        }
        public int salesmanId {
            get;
            set;
        }
        public int admissionFee {
            get;
            set;
        }
        public int fareFee {
            get;
            set;
        }
        public int mantissaMoney {
            get;
            set;
        }
        public int mantissaSupplierId {
            get;
            set;
        }
        public int extraType {
            get;
            set;
        }
        /// <summary>
        /// cash, wx and zfb are independent ints, and nothing here checks that they add up to any
        /// total.
        /// </summary>
        public int cash {
            get;
            set;
        }
        public int wx {
            get;
            set;
        }
        public int zfb {
            get;
            set;
        }
        /// <summary>
        /// goodsList is one string rather than a collection, so its entries are packed in a format
        /// that this class does not define.
        /// </summary>
        public String goodsList {
            get;
            set;
        }
    }
}

/*
 * Holds one customer's unpaid balance in a shop: previous, current and total arrears,
 * mantissaMoney, receipts, a count, and a date range.
 */
using System;

namespace SelriLio {
    public class WebUnpayInfo {
        
        public int coId {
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

        public String customerName {
            get;
            set;
        }
        
        public int  preArrears {
            get;
            set;
        }
        
        public int  currentArrears {
            get;
            set;
        }

        /// <summary>
        /// totalArrears is set directly and is not summed from preArrears and currentArrears.
        /// </summary>
        public int  totalArrears {
            get;
            set;
        }

        public int mantissaMoney {
            get;
            set;
        }

        public int receiptMoney {
            get;
            set;
        }
        
        public int arrearsNumber {
            get;
            set;
        }
        
        /// <summary>
        /// The range ends are strings, and nothing checks that the begin time comes before the end
        /// time.
        /// </summary>
        public String arrearsBeginTime {
            get;
            set;
        }
        
        public String arrearsEndTime {
            get;
            set;
        }
    }
}

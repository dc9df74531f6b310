/*
 * Holds a shop's daily cash figures for receipts, loans, outlay, fares and the day as strings,
 * which callers must parse before any arithmetic.
 */
using System;

namespace SelriLio {
    public class WebshopCash {
        
        public String receiptMoney {
            get;
            set;
        }
        
        public String loanMoney {
            get;
            set;
        }
        
        public String outlayMoney {
            get;
            set;
        }
        
        public String fareMoney {
            get;
            set;
        }
        
        public String dayMoney {
            get;
            set;
        }
    }
}

/*
 * Holds a supplier's sale, outlay, mantissa, commission and supplier money figures as strings, and
 * this class computes none of them from the others.
 */
using System;

namespace SelriLio {
    public class WebsupplierStatistics {
        
        public String saleMoney {
            get;
            set;
        }
        
        public String outlayMoney {
            get;
            set;
        }
        
        public String mantissaMoney {
            get;
            set;
        }
        
        public String commission {
            get;
            set;
        }
        
        public String supplierMoney {
            get;
            set;
        }
    }
}

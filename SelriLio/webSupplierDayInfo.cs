/*
 * Holds one supplier's daily totals: a count as an int and the money figures as strings.
 */
using System;

namespace SelriLio {
    public class WebSupplierDayInfo {
        
         public int supplierId {
            get;
            set;
        }

         public String supplierName {
            get;
            set;
        }

         public int totalNumber {
            get;
            set;
        }

        
        /// <summary>
        /// The money fields are strings while totalNumber is an int, so any sum needs parsing
        /// first, and an unset string reads as null.
        /// </summary>
        public String totalMoney {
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

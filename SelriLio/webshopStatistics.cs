/*
 * Holds a shop's investment, credit limit and arrears figures as strings, and totalArrears is
 * stored rather than derived from the other two arrears figures.
 */
using System;

namespace SelriLio {
    public class WebshopStatistics {
        
        public String investMoney {
            get;
            set;
        }
        
        public String creditLimit {
            get;
            set;
        }
        
        public String preArrears {
            get;
            set;
        }
        
        public String currentArrears {
            get;
            set;
        }
        
        public String totalArrears {
            get;
            set;
        }
    }

}

/*
 * Holds the previous and current supplier money, the day's transfer, the current shop money and
 * the extra money as strings, and computes no balance from them.
 */
using System;

namespace SelriLio {
    public class WebshopManage {
        
        public String preSupplierMoney {
            get;
            set;
        }
        
        public String dayTransferMoney {
            get;
            set;
        }
        
        public String currentSupplierMoney {
            get;
            set;
        }
        
        public String currentShopMoney {
            get;
            set;
        }
        
        public String extraMoney {
            get;
            set;
        }
    }
}

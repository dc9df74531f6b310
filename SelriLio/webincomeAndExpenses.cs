/*
 * Holds the income, pay, mantissa, balance and total balance figures as strings, so any arithmetic
 * needs parsing first, and an unset figure reads as null.
 */
using System;

namespace SelriLio {
    public class WebincomeAndExpenses {
        
        public String incomeMoney {
            get;
            set;
        }
        
        public String payMoney {
            get;
            set;
        }
        
        public String mantissaMoney {
            get;
            set;
        }
        
        public String balanceMoney {
            get;
            set;
        }
        
        public String totalBalanceMoney {
            get;
            set;
        }
    }
}

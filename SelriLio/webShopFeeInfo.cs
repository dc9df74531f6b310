/*
 * Describes one expense item of a shop within a company: its ids, type code, serial, name and
 * status.
 */
using System;

namespace SelriLio {
    public class WebShopFeeInfo {
        
        public int expenseId {
            get;
            set;
        }

        public int coId {
            get;
            set;
        }

        public int shopId {
            get;
            set;
        }

        public int expenseType {
            get;
            set;
        }

        public String expenseSn {
            get;
            set;
        }

        public String expenseName {
            get;
            set;
        }

        /// <summary>
        /// expenseStatus is an int code that reads as 0 until it is set.
        /// </summary>
        public int expenseStatus {
            get;
            set;
        }
    }
}

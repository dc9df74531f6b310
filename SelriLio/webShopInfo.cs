/*
 * Holds a shop's master data: contacts, address, investment and credit figures, arrears, statement
 * time, status and timestamps.
 */
using System;

namespace SelriLio {
    public class WebShopInfo {

        public int shopId {
            get;
            set;
        }

        public int coId {
            get;
            set;
        }

        public String shopName {
            get;
            set;
        }

        public String shopContacts {
            get;
            set;
        }

        public String shopTel {
            get;
            set;
        }

        public String shopAddress {
            get;
            set;
        }

        public int shopInvestMoney {
            get;
            set;
        }

        /// <summary>
        /// shopCreditLimit and totalArrears are stored side by side, and no limit check happens
        /// here.
        /// </summary>
        public int shopCreditLimit {
            get;
            set;
        }

        public int totalArrears {
            get;
            set;
        }

        /// <summary>
        /// statementTime, createTime and updateTime are ints, not DateTime values, so callers
        /// convert them when they need dates.
        /// </summary>
        public int statementTime {
            get;
            set;
        }

        public int shopStatus {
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

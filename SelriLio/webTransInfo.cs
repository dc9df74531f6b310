/*
 * Holds one supplier money transfer: its ids, payment type and time, transfer serial, money
 * figures, type, status, and dates as text.
 */
using System;

namespace SelriLio {
    public class WebTransInfo {
        
        public int coId {
            get;
            set;
        }

        public int shopId {
            get;
            set;
        }

        public int supplierId {
            get;
            set;
        }
        
        public String supplierName {
            get;
            set;
        }

        public int paymentType {
            get;
            set;
        }

        public int paymentTime {
            get;
            set;
        }

        public String transferSn {
            get;
            set;
        }

        /// <summary>
        /// supplierMoney, applyMoney, supplierBalance and transferMoney are floats, and nothing
        /// here relates the balance to the other amounts.
        /// </summary>
        public float supplierMoney {
            get;
            set;
        }
        
        public float applyMoney {
            get;
            set;
        }
        
        public float supplierBalance {
            get;
            set;
        }

        public int transferType {
            get;
            set;
        }

        public float transferMoney {
            get;
            set;
        }

        public int transferStatus {
            get;
            set;
        }
        
        /// <summary>
        /// statementDate and transferDate are strings while paymentTime is an int, so the two kinds
        /// of time need different handling.
        /// </summary>
        public String statementDate {
            get;
            set;
        }
        
        public String transferDate {
            get;
            set;
        }
    }
}

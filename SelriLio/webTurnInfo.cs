/*
 * Records one shift handover in a shop: the shift, both workers, the work times, the cash handed
 * over, the sale, loan and repay counts, and any difference noted.
 */
using System;

namespace SelriLio {
    public class WebTurnInfo {
        
        public int id {
            get;
            set;
        }

        public int shiftId {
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
        //发起人
        public int workerId {
            get;
            set;
        }
        
        public String workerName {
            get;
            set;
        }
        
        public int workBeginTime {
            get;
            set;
        }
        
        public int workEndTime {
            get;
            set;
        }
        
        /// <summary>
        /// TimeStr is text kept beside the int begin and end times, and nothing here computes it
        /// from them.
        /// </summary>
        public String TimeStr {
            get;
            set;
        }

        //交接钱数
        public int cash {
            get;
            set;
        }

        public int saleNumber {
            get;
            set;
        }
        
        public int loanNumber {
            get;
            set;
        }
        
        public int repayNumber {
            get;
            set;
        }

        public String remark {
            get;
            set;
        }
        //接受人
        public int nextWorkerId {
            get;
            set;
        }
        
        public String nextWorkerName {
            get;
            set;
        }
        
        /// <summary>
        /// isDiff is an int, so it can hold values other than 0 and 1, and diffDesc is separate
        /// text.
        /// </summary>
        public int isDiff {
            get;
            set;
        }

        public String diffDesc {
            get;
            set;
        }
    }
}

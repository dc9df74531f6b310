/*
 * Holds a set of integer ids and amounts plus one string remark as settable properties, with no
 * logic of its own.
 */
using System;

namespace ValnoVia
{
    public class RepayOrderInfo
    {

        public int shopId { set; get; }

        public int customerId { set; get; }

        public int mantissaMoney { set; get; }

        public int mantissaSupplierId { set; get; }

        public String remark { set; get; }

        public int wx { set; get; }

        public int zfb { set; get; }

        public int cash { set; get; }
    }
}

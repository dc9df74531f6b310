/*
 * Holds one goods entry for a shop and supplier, with its weighing and packing figures and its
 * price, as auto-properties.
 */
using System;

namespace SelriLio {
    public class WebGoodsInfo {
        
        public int shopId {
            get;
            set;
        }

        public int supplierId {
            get;
            set;
        }

        public int goodsId {
            get;
            set;
        }

        public String goodsName {
            get;
            set;
        }

        public int cityId {
            get;
            set;
        }

        /// <summary>
        /// unit is an int code rather than text, and this class does not define what its values
        /// mean.
        /// </summary>
        public int unit {
            get;
            set;
        }

        public int weightReduce {
            get;
            set;
        }

        public int packRate {
            get;
            set;
        }

        public int weightRate {
            get;
            set;
        }

        /// <summary>
        /// weight and vehicleWeight are separate ints, and no net weight is derived from them here.
        /// </summary>
        public int weight {
            get;
            set;
        }

        public int vehicleWeight {
            get;
            set;
        }

        public int goodsNumber {
            get;
            set;
        }

        /// <summary>
        /// goodsPrice is the only float in this class, so it alone can hold fractional values.
        /// </summary>
        public float goodsPrice {
            get;
            set;
        }
    }

}

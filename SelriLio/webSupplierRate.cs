/*
 * Describes the rate setup for one goods item: five tiers, each with a minimum and a rate, plus
 * amount and weight rates, unit and type, and text labels.
 */
using System;

namespace SelriLio {
    /// <summary>
    /// Every numeric field is a float, the ids included, so whole-number ids are held as float
    /// values.
    /// </summary>
    public class WebSupplierRate {

         public float amountRate
        {
            get;
            set;
        }

         /// <summary>
         /// The tier pairs run first to fifth by name, and nothing here checks that the minimums
         /// rise from one tier to the next.
         /// </summary>
         public float fifthMin
        {
            get;
            set;
        }

         public float fifthRate
        {
            get;
            set;
        }

         public float firstMin
        {
            get;
            set;
        }

         public float firstRate
        {
            get;
            set;
        }

         public float fourthMin
        {
            get;
            set;
        }

         public float fourthRate
        {
            get;
            set;
        }

         public float goodsId
        {
            get;
            set;
        }

         public String goodsName
        {
            get;
            set;
        }

         public float rateId
        {
            get;
            set;
        }

         public float rateType
        {
            get;
            set;
        }

         public float secondMin
        {
            get;
            set;
        }

         public float secondRate
        {
            get;
            set;
        }

         public String spec
        {
            get;
            set;
        }

         public float thirdMin
        {
            get;
            set;
        }

        
         public float thirdRate
        {
            get;
            set;
        }
        
         public float unit
        {
            get;
            set;
        }
        
         public float weightRate
        {
            get;
            set;
        }


        /// <summary>
        /// unitstr, rateTypestr and remarkstr are text kept beside the float unit and rateType, and
        /// nothing keeps the text and the numbers in step.
        /// </summary>
        public String unitstr
        {
            get;
            set;
        }
        
        public String rateTypestr
        {
            get;
            set;
        }
        
        public String remarkstr
        {
            get;
            set;
        }
    }
}

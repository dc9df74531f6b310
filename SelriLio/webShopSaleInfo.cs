/*
 * Holds one goods line of a shop sales summary: quantities, money split into pack and weight
 * parts, consignment, stock counts, commission and supplier share.
 */
using System;

namespace SelriLio {
    public class WebShopSaleInfo {
        
         public int goodsId
        {
            get;
            set;
        }

         public int supplierId
        {
            get;
            set;
        }

         public String goodsName
        {
            get;
            set;
        }

        public String supplierName {
            get;
            set;
        }

        public int saleNumber
        {
            get;
            set;
        }

         public int saleWeight
        {
            get;
            set;
        }

        
        /// <summary>
        /// goodsPrice is text here but a float in WebGoodsInfo, so a price moving between the two
        /// classes needs parsing or formatting.
        /// </summary>
        public String goodsPrice
        {
            get;
            set;
        }
        
        public int packMoney {
            get;
            set;
        }
        
        public int weightMoney {
            get;
            set;
        }
        
        /// <summary>
        /// totalMoney is stored as given and is not computed from packMoney and weightMoney.
        /// </summary>
        public int totalMoney {
            get;
            set;
        }
        
        public int consignNumber {
            get;
            set;
        }
        
        public int consignMoney {
            get;
            set;
        }
        
        public int stockNumber {
            get;
            set;
        }
        
        public int preStockNumber {
            get;
            set;
        }
        
        /// <summary>
        /// numberDiff is set directly, and the class does not derive it from stockNumber and
        /// preStockNumber.
        /// </summary>
        public int numberDiff {
            get;
            set;
        }
        
        public int commission {
            get;
            set;
        }
        
        public int supplierMoney {
            get;
            set;
        }
    }
}

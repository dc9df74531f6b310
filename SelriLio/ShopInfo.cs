/*
 * Holds one shop's settings as plain properties, each backed by a private field and passed through
 * unchanged with no checks.
 */
using System;

namespace SelriLio
{
    /**
	 * 店铺信息实体类
	 */

    public class ShopInfo
    {
        ///id 店铺ID
        private int id;
        /// <summary>
        /// Id reads as 0 until it is set, and the setter accepts any int, including negatives.
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        ///shop_name 店铺名称
        private String shop_name;
        /// <summary>
        /// The string setters accept null and empty strings, and any string property left unset
        /// reads as null.
        /// </summary>
        public String Shop_name
        {
            get { return shop_name; }
            set { shop_name = value; }
        }
        ///address 店铺地址
        private String address;
        public String Address
        {
            get { return address; }
            set { address = value; }
        }
        ///contact 联系人
        private String contact;
        public String Contact
        {
            get { return contact; }
            set { contact = value; }
        }
        ///tel 联系电话
        private String tel;
        public String Tel
        {
            get { return tel; }
            set { tel = value; }
        }
        ///start_time 营业开始时间
        private String start_time;
        /// <summary>
        /// The opening time is kept as text, so a caller must parse it before comparing it or doing
        /// arithmetic with it.
        /// </summary>
        public String Start_time
        {
            get { return start_time;}
            set { start_time = value; }
        }
        //bill_time 截止时间
        private String bill_time;
        /// <summary>
        /// This is also text, and nothing here orders it against Start_time.
        /// </summary>
        public String Bill_time
        {
            get { return bill_time; }
            set { bill_time = value; }
        }
    }
}

/*
 * Holds one goods line of a purchase as plain auto-properties: identity, name, city, count, weight
 * and price. The class has no logic and does no checks between these values.
 */
namespace SelriLio
{
    /// <summary>
    /// 采购货物类型
    /// </summary>
    public class BuyGoodsInfo
    {
        /// <summary>
        /// 货物id
        /// </summary>
        public int goodsId
        {
            get;
            set;
        }

        public string goodsName
        {
            get;
            set;
        }

        public int cityId
        {
            get;
            set;
        }

        public int goodsNumber
        {
            get;
            set;
        }

        public int goodsWeight
        {
            get;
            set;
        }

        /// <summary>
        /// Price is a float, while the count and weight fields are ints.
        /// </summary>
        public float goodsPrice
        {
            get;
            set;
        }
    }
}

namespace SelriLio
{
    /// <summary>
    /// 产地（本地表 hs_city_list）：P_id 为 0 的是省，其它为该省下的市。
    /// </summary>
    public class CityInfo
    {
        public int City_id { get; set; }
        public string City_name { get; set; }
        public int P_id { get; set; }
    }
}

/*
 * Carries one shop's bill document details, such as company name and logo, address, complaint
 * contact and QR code data, as plain settable properties with no logic.
 */
namespace SelriLio
{
    public class WebShopBillDoc
    {
        public string shopBillDocument { get; set; }
        public int shopId { get; set; }
        public string coName { get; set; }
        public string coLogo { get; set; }
        public string shopAddress { get; set; }
        public string complaintName { get; set; }
        public string complaintTel { get; set; }
        public string qrUrl { get; set; }
        public string qrDesc { get; set; }
    }
}

// Stand-in for the shop's web backend: the in-memory records, loaded from seed.json.
// Property names are the JSON names the client reads, so records can be replied as they are.
using System.Collections.Generic;
using System.Linq;

namespace ShopServer
{
    public class Company
    {
        public int coId { get; set; }
        public string coName { get; set; }
    }

    public class Shop
    {
        public int shopId { get; set; }
        public int coId { get; set; }
        public string shopName { get; set; }
        public string shopAddress { get; set; }
        public string contact { get; set; }
        public string tel { get; set; }
        public string complaintName { get; set; }
        public string complaintTel { get; set; }
        /// <summary>Image names served under /file/img/; login turns them into full URLs.</summary>
        public string coLogo { get; set; }
        public string qrUrl { get; set; }
        public string qrDesc { get; set; }
        public string documentId { get; set; }
        public string documentTitle { get; set; }
        public string titleSupplement { get; set; }
        public int salesmanId { get; set; }
        /// <summary>Unix seconds.</summary>
        public long startTime { get; set; }
        /// <summary>Seconds of the day at which the business day ends.</summary>
        public int billTime { get; set; }
    }

    public class Account
    {
        public int userId { get; set; }
        public string userName { get; set; }
        public string userAccount { get; set; }
        public string password { get; set; }
        public string phoneCode { get; set; }
    }

    /// <summary>An admin or operator of a shop (userType 1 admin, 2 operator).</summary>
    public class Admin
    {
        public int userId { get; set; }
        public int shopId { get; set; }
        public string userName { get; set; }
        public string userTel { get; set; }
        public int userType { get; set; }
    }

    public class Supplier
    {
        public int supplierId { get; set; }
        public int coId { get; set; }
        public string supplierSn { get; set; }
        public string supplierName { get; set; }
        public string contactsName { get; set; }
        public string contactsTel { get; set; }
        /// <summary>0 weekly (paymentTime = weekday 1..7), 1 monthly (paymentTime = day).</summary>
        public int paymentType { get; set; }
        public int paymentTime { get; set; }
        public long createTime { get; set; }
        public int supplierStatus { get; set; }
    }

    public class Customer
    {
        public int customerId { get; set; }
        public int coId { get; set; }
        public int shopId { get; set; }
        public string customerSn { get; set; }
        public string customerName { get; set; }
        public string contactsName { get; set; }
        public string contactsTel { get; set; }
        public float creditLimit { get; set; }
        /// <summary>Money owed; seeded for now, to be computed from stored documents.</summary>
        public float totalArrears { get; set; }
        public int customerStatus { get; set; }
        public long createTime { get; set; }
    }

    public class Goods
    {
        public int goodsId { get; set; }
        public int coId { get; set; }
        public string goodsSn { get; set; }
        public string goodsName { get; set; }
        /// <summary>0 斤, 1 公斤, 2 件, 3 袋.</summary>
        public int unit { get; set; }
        public string spec { get; set; }
        public float weightReduce { get; set; }
        public float packRate { get; set; }
        public float weightRate { get; set; }
        /// <summary>Origin city.</summary>
        public int cityId { get; set; }
        public int supplierId { get; set; }
        public int goodsStatus { get; set; }
    }

    /// <summary>Fee category; expenseType 0 income, 1 shop fee, 2 supplier fee.</summary>
    public class Expense
    {
        public int expenseId { get; set; }
        public int shopId { get; set; }
        public string expenseSn { get; set; }
        public string expenseName { get; set; }
        public int expenseType { get; set; }
        public int expenseStatus { get; set; }
    }

    /// <summary>A province (parentId 0) or a city.</summary>
    public class City
    {
        public int cityId { get; set; }
        public string cityName { get; set; }
        public int parentId { get; set; }
    }

    public partial class Store
    {
        public List<Company> companies = new List<Company>();
        public List<Shop> shops = new List<Shop>();
        public List<Account> accounts = new List<Account>();
        public List<Admin> admins = new List<Admin>();
        public List<Supplier> suppliers = new List<Supplier>();
        public List<Customer> customers = new List<Customer>();
        public List<Goods> goods = new List<Goods>();
        public List<Expense> expenses = new List<Expense>();
        public List<City> cities = new List<City>();
        /// <summary>Seeded images, file name to base64 bytes.</summary>
        public Dictionary<string, string> images = new Dictionary<string, string>();

        public Company Company(int coId) { return companies.FirstOrDefault(c => c.coId == coId); }
        public Shop Shop(int shopId) { return shops.FirstOrDefault(s => s.shopId == shopId); }
        public Supplier Supplier(int id) { return suppliers.FirstOrDefault(s => s.supplierId == id); }
        public Customer Customer(int id) { return customers.FirstOrDefault(c => c.customerId == id); }
        public City City(int id) { return cities.FirstOrDefault(c => c.cityId == id); }
        public Admin Admin(int userId) { return admins.FirstOrDefault(a => a.userId == userId); }

        /// <summary>The next free id: one more than the largest in use.</summary>
        public static int NextId(IEnumerable<int> ids)
        {
            return ids.DefaultIfEmpty(0).Max() + 1;
        }
    }
}

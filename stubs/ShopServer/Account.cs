// Stand-in for the shop's web backend: account and phone-code login.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace ShopServer
{
    public partial class Server
    {
        void AddAccount()
        {
            Add("/api/userAccount/accountLogin", AccountLogin, true);
            Add("/api/userAccount/phoneCodeLogin", PhoneCodeLogin, true);
        }

        /// <summary>userAccount, password (lowercase hex MD5 of the text), loginType.</summary>
        Reply AccountLogin(Request r)
        {
            string account = r.Str("userAccount");
            string md5 = r.Str("password");
            Account a = Data.accounts.FirstOrDefault(x => x.userAccount == account
                && string.Equals(Md5(x.password), md5, StringComparison.OrdinalIgnoreCase));
            if (a == null)
            {
                return Fail(10018, "账号或密码错误");
            }
            return Login(a);
        }

        /// <summary>userAccount (the phone), phoneCode, loginType. The code is the seeded one.</summary>
        Reply PhoneCodeLogin(Request r)
        {
            string phone = r.Str("userAccount");
            string code = r.Str("phoneCode");
            Account a = Data.accounts.FirstOrDefault(x => x.userAccount == phone && x.phoneCode == code && code != "");
            if (a == null)
            {
                return Fail(10018, "手机号或验证码错误");
            }
            return Login(a);
        }

        Reply Login(Account a)
        {
            JArray shopList = new JArray();
            foreach (Admin ad in Data.admins.Where(x => x.userId == a.userId))
            {
                Shop s = Data.Shop(ad.shopId);
                if (s != null)
                {
                    shopList.Add(ShopEntry(s));
                }
            }
            if (shopList.Count == 0)
            {
                return Fail(10001, "该账号没有档口权限");
            }
            JObject d = new JObject();
            d["userId"] = a.userId;
            d["userName"] = a.userName;
            d["sessionId"] = NewSession(a.userId);
            d["shopList"] = shopList;
            return Ok(d);
        }

        /// <summary>One shopList entry. The client fills CompanyShopInfo, WebShopBillDoc, the sale-slip
        /// settings and ShopInfo from it (ToObject, case-insensitive), so it carries all their fields.</summary>
        JObject ShopEntry(Shop s)
        {
            Company c = Data.Company(s.coId);
            Admin man = Data.Admin(s.salesmanId);
            JObject e = new JObject();
            e["coId"] = s.coId;
            e["coName"] = c == null ? "" : c.coName;
            e["shopId"] = s.shopId;
            e["shopName"] = s.shopName;
            // bill header
            e["coLogo"] = ImageUrl(s.coLogo);
            e["shopAddress"] = s.shopAddress;
            e["complaintName"] = s.complaintName;
            e["complaintTel"] = s.complaintTel;
            e["qrUrl"] = ImageUrl(s.qrUrl);
            e["qrDesc"] = s.qrDesc;
            // sale slip
            e["documentId"] = s.documentId;
            e["documentTitle"] = s.documentTitle;
            e["titleSupplement"] = s.titleSupplement;
            e["salesmanId"] = s.salesmanId;
            e["salesmanName"] = man == null ? "" : man.userName;
            e["salesmanTel"] = man == null ? "" : man.userTel;
            // shop profile (ShopInfo)
            e["id"] = s.shopId;
            e["shop_name"] = s.shopName;
            e["address"] = s.shopAddress;
            e["contact"] = s.contact;
            e["tel"] = s.tel;
            e["start_time"] = s.startTime.ToString();
            e["bill_time"] = s.billTime.ToString();
            return e;
        }

        public static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""));
                return string.Concat(hash.Select(b => b.ToString("x2")));
            }
        }
    }
}

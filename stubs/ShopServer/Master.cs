// Stand-in for the shop's web backend: master data (suppliers, customers, goods, shop admins).
// Lists filter by what the client sends; a status of -1 (or -2) or none means all; "start" is an offset.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ShopServer
{
    public partial class Server
    {
        void AddMaster()
        {
            Add("/api/supplier/listSupplier", r => Ok(Page(r, Data.suppliers.Where(s => IdOk(r, "coId", s.coId)
                && Like(s.supplierName, r.Str("supplierName")) && Like(s.supplierSn, r.Str("supplierSn"))
                && StatusOk(r, "supplierStatus", s.supplierStatus)))));
            Add("/api/supplier/searchSupplier", r => Ok(Page(r, Data.suppliers.Where(s => IdOk(r, "coId", s.coId)
                && (Like(s.supplierName, r.Str("keywords")) || Like(s.supplierSn, r.Str("keywords")) || Like(s.contactsName, r.Str("keywords")))
                && Like(s.supplierSn, r.Str("supplierSn")) && StatusOk(r, "supplierStatus", s.supplierStatus)))));
            Add("/api/supplier/getSupplier", GetSupplier);

            Add("/api/customer/listShopCustomer", r => Ok(Page(r, Data.customers.Where(c => IdOk(r, "shopId", c.shopId)
                && Like(c.customerName, r.Str("customerName")) && Like(c.customerSn, r.Str("customerSn"))
                && StatusOk(r, "customerStatus", c.customerStatus)))));
            Add("/api/customer/searchCustomer", r => Ok(Page(r, Data.customers.Where(c => IdOk(r, "coId", c.coId)
                && (Like(c.customerName, r.Str("keywords")) || Like(c.customerSn, r.Str("keywords"))
                    || Like(c.contactsName, r.Str("keywords")) || Like(c.contactsTel, r.Str("keywords")))
                && StatusOk(r, "customerStatus", c.customerStatus)))));
            Add("/api/customer/getShopCustomer", GetCustomer);
            Add("/api/customer/getCoCustomer", GetCustomer);
            Add("/api/customer/saveCoCustomer", SaveCustomer);
            Add("/api/customer/updateCustomerCreditLimit", UpdateCreditLimit);

            Add("/api/goods/listGoods", r => Ok(Page(r, Data.goods.Where(g => IdOk(r, "coId", g.coId)
                && Like(g.goodsName, r.Str("goodsName")) && Like(g.goodsSn, r.Str("goodsSn"))
                && StatusOk(r, "goodsStatus", g.goodsStatus)).Select(GoodsRow))));
            Add("/api/goods/searchGoods", r => Ok(Page(r, Data.goods.Where(g => IdOk(r, "coId", g.coId)
                && (Like(g.goodsName, r.Str("keywords")) || Like(g.goodsSn, r.Str("keywords")))
                && StatusOk(r, "goodsStatus", g.goodsStatus)).Select(GoodsRow))));
            Add("/api/goods/listSaleGoods", ListSaleGoods);

            Add("/api/shop/listAdmin", r => Ok(Data.admins.Where(a => IdOk(r, "shopId", a.shopId))
                .Select(a => new { a.userId, a.userName, a.userTel, a.userType }).ToList()));
        }

        Reply GetSupplier(Request r)
        {
            Supplier s = Data.Supplier(r.Int("supplierId"));
            return s == null ? Fail("供应商不存在") : Ok(s);
        }

        /// <summary>By customerId, or by exact customerName when no id is sent.</summary>
        Reply GetCustomer(Request r)
        {
            Customer c = r.Has("customerId") ? Data.Customer(r.Int("customerId"))
                : Data.customers.FirstOrDefault(x => x.customerName == r.Str("customerName") && IdOk(r, "shopId", x.shopId));
            return c == null ? Fail("客户不存在") : Ok(c);
        }

        /// <summary>shopId, customerName, contactsName, contactsTel, creditLimit (text).</summary>
        Reply SaveCustomer(Request r)
        {
            Shop shop = Data.Shop(r.Int("shopId"));
            string name = r.Str("customerName");
            float limit;
            if (shop == null)
            {
                return Fail("档口不存在");
            }
            if (name == "")
            {
                return Fail("请输入客户名称");
            }
            if (Data.customers.Any(x => x.coId == shop.coId && x.customerName == name))
            {
                return Fail("客户名称已存在");
            }
            if (!ParseMoney(r, "creditLimit", out limit))
            {
                return Fail("授信额度格式不正确");
            }
            Customer c = new Customer();
            c.customerId = Store.NextId(Data.customers.Select(x => x.customerId));
            c.coId = shop.coId;
            c.shopId = shop.shopId;
            c.customerSn = "C" + c.customerId.ToString("000");
            c.customerName = name;
            c.contactsName = r.Str("contactsName");
            c.contactsTel = r.Str("contactsTel");
            c.creditLimit = limit;
            c.customerStatus = 1;
            c.createTime = Now();
            Data.customers.Add(c);
            return Ok(c);
        }

        /// <summary>shopId, customerId, creditLimit (text).</summary>
        Reply UpdateCreditLimit(Request r)
        {
            Customer c = Data.Customer(r.Int("customerId"));
            float limit;
            if (c == null)
            {
                return Fail("客户不存在");
            }
            if (!ParseMoney(r, "creditLimit", out limit))
            {
                return Fail("授信额度格式不正确");
            }
            c.creditLimit = limit;
            return Ok();
        }

        /// <summary>shopId, goodsName?, goodsSn?: the shop's company goods that are on sale.</summary>
        Reply ListSaleGoods(Request r)
        {
            Shop shop = Data.Shop(r.Int("shopId"));
            if (shop == null)
            {
                return Fail("档口不存在");
            }
            return Ok(Page(r, Data.goods.Where(g => g.coId == shop.coId && g.goodsStatus == 1
                && Like(g.goodsName, r.Str("goodsName")) && Like(g.goodsSn, r.Str("goodsSn"))).Select(GoodsRow)));
        }

        /// <summary>A goods record plus the names of its supplier and origin city.</summary>
        JObject GoodsRow(Goods g)
        {
            JObject o = JObject.FromObject(g);
            Supplier s = Data.Supplier(g.supplierId);
            City c = Data.City(g.cityId);
            o["supplierName"] = s == null ? "" : s.supplierName;
            o["cityName"] = c == null ? "" : c.cityName;
            return o;
        }

        /// <summary>A non-negative amount; blank is 0.</summary>
        static bool ParseMoney(Request r, string key, out float value)
        {
            value = 0;
            if (!r.Has(key))
            {
                return true;
            }
            value = r.Float(key, -1);
            return value >= 0;
        }
    }
}

// Stand-in for the shop's web backend: what the stall reports (StallReports.cs) read from the stored
// documents, one small record per fact: goods sold, stock moved, fees, 尾数, cash, customer
// documents, supplier transfers. Each list is built afresh from the stores on every request.
using System.Collections.Generic;
using System.Linq;

namespace ShopServer
{
    public partial class Server
    {
        /// <summary>A goods line of a sale.</summary>
        class SoldLine
        {
            public long time;
            public int customerId;
            public int supplierId;
            public int goodsId;
            public string goodsName;
            public float number;
            public float weight;
            public float money;
            public float packMoney;
            public float weightMoney;
        }

        /// <summary>Goods in (consigned) or out (lost), or a stock-take count.</summary>
        class StockMove
        {
            public long time;
            public int supplierId;
            public int goodsId;
            public string goodsName;
            public float consignNumber;
            public float consignMoney;
            public float lossNumber;
            public bool counted;
            public float countNumber;
        }

        /// <summary>An income (type 0), a stall fee (1) or a fee charged to a supplier (2).</summary>
        class FeeEntry
        {
            public long time;
            public int type;
            public int supplierId;
            public string name;
            public float money;
        }

        /// <summary>A 尾数 written off a customer's bill, borne by a supplier (or the stall, 0).</summary>
        class MantissaEntry
        {
            public long time;
            public int supplierId;
            public int customerId;
            public float money;
        }

        /// <summary>Money taken in (receipts) or lent out, and the sale's fare and admission fees.</summary>
        class CashEntry
        {
            public long time;
            public float receiptMoney;
            public float loanMoney;
            public float fareMoney;
            public float admissionFee;
        }

        /// <summary>A sale (0), loan (1) or repayment (2) as the customer's account sees it: change is
        /// what it adds to the arrears, preArrears what the customer owed before it.</summary>
        class CustomerOrder
        {
            public string orderSn;
            public int orderType;
            public long time;
            public int customerId;
            public string customerName;
            public float preArrears;
            public float change;
            public float receiptMoney;
            public string operatorName;
        }

        class TransferEntry
        {
            public long time;
            public int supplierId;
            public float money;
        }

        /// <summary>The sales' goods lines; a line's goods money is its amount less its pack and weigh fees.</summary>
        IEnumerable<SoldLine> SoldLines(Shop shop)
        {
            return Data.sales.Where(s => s.type == 0 && s.shopId == shop.shopId).SelectMany(s => s.goodsList.Select(g => new SoldLine
            {
                time = s.createTime,
                customerId = s.customerId,
                supplierId = g.supplierId,
                goodsId = g.goodsId,
                goodsName = g.goodsName,
                number = g.goodsNumber,
                weight = g.goodsWeight,
                money = g.totalAmount - g.packRate - g.weightRate,
                packMoney = g.packRate,
                weightMoney = g.weightRate
            }));
        }

        /// <summary>Valid consignment notes bring goods in; losses take them out; stock-takes count them.
        /// A loss line without a supplier is the goods' own supplier's.</summary>
        IEnumerable<StockMove> StockMoves(Shop shop)
        {
            IEnumerable<StockMove> consigned = Data.consigns.Where(c => c.consignStatus == 1 && c.shopId == shop.shopId)
                .SelectMany(c => c.goodsList.Select(g => new StockMove
                {
                    time = c.createTime, supplierId = c.supplierId, goodsId = g.goodsId, goodsName = g.goodsName,
                    consignNumber = g.goodsNumber, consignMoney = g.goodsMoney
                }));
            IEnumerable<StockMove> lost = Data.losses.Where(l => l.shopId == shop.shopId)
                .SelectMany(l => l.goodsList.Select(g => new StockMove
                {
                    time = l.createTime, supplierId = g.supplierId != 0 ? g.supplierId : GoodsSupplier(g.goodsId),
                    goodsId = g.goodsId, goodsName = g.goodsName, lossNumber = g.goodsNumber
                }));
            IEnumerable<StockMove> counted = Data.inventories.Where(v => v.shopId == shop.shopId)
                .SelectMany(v => v.goodsList.Select(g => new StockMove
                {
                    time = v.createTime, supplierId = v.supplierId, goodsId = g.goodsId, goodsName = g.goodsName,
                    counted = true, countNumber = g.goodsNumber
                }));
            return consigned.Concat(lost).Concat(counted);
        }

        int GoodsSupplier(int goodsId)
        {
            Goods g = Data.goods.FirstOrDefault(x => x.goodsId == goodsId);
            return g == null ? 0 : g.supplierId;
        }

        IEnumerable<FeeEntry> Fees(Shop shop)
        {
            return Enumerable.Empty<FeeEntry>();
        }

        /// <summary>The 尾数 of sales and of valid repayments.</summary>
        IEnumerable<MantissaEntry> Mantissas(Shop shop)
        {
            return Data.sales.Where(s => s.type == 0 && s.shopId == shop.shopId && s.mantissaMoney != 0)
                .Select(s => new MantissaEntry { time = s.createTime, supplierId = s.mantissaSupplierId, customerId = s.customerId, money = s.mantissaMoney })
                .Concat(Data.repays.Where(p => p.repayStatus == 1 && p.shopId == shop.shopId && p.mantissaMoney != 0)
                .Select(p => new MantissaEntry { time = p.createTime, supplierId = int.Parse(p.mantissaSupplierId), customerId = p.customerId, money = p.mantissaMoney }));
        }

        /// <summary>What sales and valid repayments took in, valid loans paid out.</summary>
        IEnumerable<CashEntry> Cash(Shop shop)
        {
            return Data.sales.Where(s => s.type == 0 && s.shopId == shop.shopId)
                .Select(s => new CashEntry { time = s.createTime, receiptMoney = s.cash + s.wx + s.zfb, fareMoney = s.fareFee, admissionFee = s.admissionFee })
                .Concat(Data.repays.Where(p => p.repayStatus == 1 && p.shopId == shop.shopId)
                .Select(p => new CashEntry { time = p.createTime, receiptMoney = p.receiptMoney }))
                .Concat(Data.loans.Where(l => l.loanStatus == 1 && l.shopId == shop.shopId)
                .Select(l => new CashEntry { time = l.createTime, loanMoney = l.loanAmount }));
        }

        /// <summary>The shop's valid sales, loans and repayments, each with the arrears the customer had
        /// before it (as the document recorded it) and what it added.</summary>
        List<CustomerOrder> CustomerOrdersOf(Shop shop)
        {
            return Data.sales.Where(s => s.type == 0 && s.shopId == shop.shopId).Select(s => new CustomerOrder
            {
                orderSn = s.saleSn, orderType = 0, time = s.createTime, customerId = s.customerId, customerName = s.customerName,
                preArrears = s.preArrears, change = s.totalArrears - s.preArrears, receiptMoney = s.cash + s.wx + s.zfb, operatorName = s.operatorName
            }).Concat(Data.loans.Where(l => l.loanStatus == 1 && l.shopId == shop.shopId).Select(l => new CustomerOrder
            {
                orderSn = l.loanSn, orderType = 1, time = l.createTime, customerId = l.customerId, customerName = l.customerName,
                preArrears = l.shopPreArrears, change = l.shopTotalArrears - l.shopPreArrears, operatorName = l.operatorName
            })).Concat(Data.repays.Where(p => p.repayStatus == 1 && p.shopId == shop.shopId).Select(p => new CustomerOrder
            {
                orderSn = p.repaySn, orderType = 2, time = p.createTime, customerId = p.customerId, customerName = p.customerName,
                preArrears = p.shopPreArrears, change = p.shopArrears - p.shopPreArrears, receiptMoney = p.receiptMoney, operatorName = p.operatorName
            })).OrderBy(o => o.time).ToList();
        }

        IEnumerable<TransferEntry> SupplierTransfers(Shop shop)
        {
            return Enumerable.Empty<TransferEntry>();
        }
    }
}

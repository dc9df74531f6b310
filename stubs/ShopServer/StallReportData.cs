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
        class StallSold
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
        class StallStock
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
        class StallFee
        {
            public long time;
            public int type;
            public int supplierId;
            public string name;
            public float money;
        }

        /// <summary>A 尾数 written off a customer's bill, borne by a supplier (or the stall, 0).</summary>
        class StallMantissa
        {
            public long time;
            public int supplierId;
            public int customerId;
            public float money;
        }

        /// <summary>Money taken in (receipts) or lent out, and the sale's fare and admission fees.</summary>
        class StallCash
        {
            public long time;
            public float receiptMoney;
            public float loanMoney;
            public float fareMoney;
            public float admissionFee;
        }

        /// <summary>A sale (0), loan (1) or repayment (2) as the customer's account sees it: change is
        /// what it adds to the arrears, preArrears what the customer owed before it.</summary>
        class StallOrder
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

        class StallTransfer
        {
            public long time;
            public int supplierId;
            public float money;
        }

        /// <summary>The valid sales' goods lines; a line's goods money is its amount less its pack and weigh fees.</summary>
        IEnumerable<StallSold> SoldLines(Shop shop)
        {
            return Data.sales.Where(s => s.type == 0 && !SaleVoided(s) && s.shopId == shop.shopId).SelectMany(s => s.goodsList.Select(g => new StallSold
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
        IEnumerable<StallStock> StockMoves(Shop shop)
        {
            IEnumerable<StallStock> consigned = Data.consigns.Where(c => c.consignStatus == 1 && c.shopId == shop.shopId)
                .SelectMany(c => c.goodsList.Select(g => new StallStock
                {
                    time = c.createTime, supplierId = c.supplierId, goodsId = g.goodsId, goodsName = g.goodsName,
                    consignNumber = g.goodsNumber, consignMoney = g.goodsMoney
                }));
            IEnumerable<StallStock> lost = Data.losses.Where(l => l.shopId == shop.shopId)
                .SelectMany(l => l.goodsList.Select(g => new StallStock
                {
                    time = l.createTime, supplierId = g.supplierId != 0 ? g.supplierId : GoodsSupplier(g.goodsId),
                    goodsId = g.goodsId, goodsName = g.goodsName, lossNumber = g.goodsNumber
                }));
            IEnumerable<StallStock> counted = Data.inventories.Where(v => v.shopId == shop.shopId)
                .SelectMany(v => v.goodsList.Select(g => new StallStock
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

        /// <summary>The valid income and fee entries.</summary>
        IEnumerable<StallFee> Fees(Shop shop)
        {
            return Data.outlays.Where(o => o.outlayStatus == 1 && o.shopId == shop.shopId).Select(o => new StallFee
            {
                time = o.createTime, type = o.expenseType, supplierId = o.supplierId, name = o.expenseName, money = o.outlayMoney
            });
        }

        /// <summary>The 尾数 of valid sales and repayments.</summary>
        IEnumerable<StallMantissa> Mantissas(Shop shop)
        {
            return Data.sales.Where(s => s.type == 0 && !SaleVoided(s) && s.shopId == shop.shopId && s.mantissaMoney != 0)
                .Select(s => new StallMantissa { time = s.createTime, supplierId = s.mantissaSupplierId, customerId = s.customerId, money = s.mantissaMoney })
                .Concat(Data.repays.Where(p => p.repayStatus == 1 && p.shopId == shop.shopId && p.mantissaMoney != 0)
                .Select(p => new StallMantissa { time = p.createTime, supplierId = int.Parse(p.mantissaSupplierId), customerId = p.customerId, money = p.mantissaMoney }));
        }

        /// <summary>What valid sales and repayments took in, valid loans paid out.</summary>
        IEnumerable<StallCash> Cash(Shop shop)
        {
            return Data.sales.Where(s => s.type == 0 && !SaleVoided(s) && s.shopId == shop.shopId)
                .Select(s => new StallCash { time = s.createTime, receiptMoney = s.cash + s.wx + s.zfb, fareMoney = s.fareFee, admissionFee = s.admissionFee })
                .Concat(Data.repays.Where(p => p.repayStatus == 1 && p.shopId == shop.shopId)
                .Select(p => new StallCash { time = p.createTime, receiptMoney = p.receiptMoney }))
                .Concat(Data.loans.Where(l => l.loanStatus == 1 && l.shopId == shop.shopId)
                .Select(l => new StallCash { time = l.createTime, loanMoney = l.loanAmount }));
        }

        /// <summary>The shop's valid sales, loans and repayments, each with the arrears the customer had
        /// before it (as the document recorded it) and what it added.</summary>
        List<StallOrder> CustomerOrdersOf(Shop shop)
        {
            return Data.sales.Where(s => s.type == 0 && !SaleVoided(s) && s.shopId == shop.shopId).Select(s => new StallOrder
            {
                orderSn = s.saleSn, orderType = 0, time = s.createTime, customerId = s.customerId, customerName = s.customerName,
                preArrears = s.preArrears, change = s.totalArrears - s.preArrears, receiptMoney = s.cash + s.wx + s.zfb, operatorName = s.operatorName
            }).Concat(Data.loans.Where(l => l.loanStatus == 1 && l.shopId == shop.shopId).Select(l => new StallOrder
            {
                orderSn = l.loanSn, orderType = 1, time = l.createTime, customerId = l.customerId, customerName = l.customerName,
                preArrears = l.shopPreArrears, change = l.shopTotalArrears - l.shopPreArrears, operatorName = l.operatorName
            })).Concat(Data.repays.Where(p => p.repayStatus == 1 && p.shopId == shop.shopId).Select(p => new StallOrder
            {
                orderSn = p.repaySn, orderType = 2, time = p.createTime, customerId = p.customerId, customerName = p.customerName,
                preArrears = p.shopPreArrears, change = p.shopArrears - p.shopPreArrears, receiptMoney = p.receiptMoney, operatorName = p.operatorName
            })).OrderBy(o => o.time).ToList();
        }

        /// <summary>The transfers paid out (approved applications).</summary>
        IEnumerable<StallTransfer> SupplierTransfers(Shop shop)
        {
            return Data.transfers.Where(t => t.transferStatus == 1 && t.shopId == shop.shopId)
                .Select(t => new StallTransfer { time = t.createTime, supplierId = t.supplierId, money = t.transferMoney });
        }
    }
}

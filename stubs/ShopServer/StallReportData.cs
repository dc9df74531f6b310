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

        IEnumerable<SoldLine> SoldLines(Shop shop)
        {
            return Enumerable.Empty<SoldLine>();
        }

        IEnumerable<StockMove> StockMoves(Shop shop)
        {
            return Enumerable.Empty<StockMove>();
        }

        IEnumerable<FeeEntry> Fees(Shop shop)
        {
            return Enumerable.Empty<FeeEntry>();
        }

        IEnumerable<MantissaEntry> Mantissas(Shop shop)
        {
            return Enumerable.Empty<MantissaEntry>();
        }

        IEnumerable<CashEntry> Cash(Shop shop)
        {
            return Enumerable.Empty<CashEntry>();
        }

        /// <summary>The shop's customer documents in time order, each with the arrears before it.</summary>
        List<CustomerOrder> CustomerOrdersOf(Shop shop)
        {
            return new List<CustomerOrder>();
        }

        IEnumerable<TransferEntry> SupplierTransfers(Shop shop)
        {
            return Enumerable.Empty<TransferEntry>();
        }
    }
}

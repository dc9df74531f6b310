// Stand-in for the shop's web backend: shift handovers (交班) of a shop, seeded in seed.json, and the
// receipts report built from them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace ShopServer
{
    /// <summary>A shift handover: worker hands over to nextWorker at workEndTime (client seconds).
    /// A shift with no next worker has not been handed over yet.</summary>
    public class Shift
    {
        public int shiftId { get; set; }
        public int shopId { get; set; }
        public int workerId { get; set; }
        public int nextWorkerId { get; set; }
        public long workBeginTime { get; set; }
        public long workEndTime { get; set; }
        public int cash { get; set; }
        public int saleNumber { get; set; }
        public int loanNumber { get; set; }
        public int repayNumber { get; set; }
        public string remark { get; set; }
        /// <summary>1 when the cash counted differs from the cash taken.</summary>
        public int isDiff { get; set; }
    }

    public partial class Store
    {
        public List<Shift> shifts = new List<Shift>();
    }

    public partial class Server
    {
        void AddShift()
        {
            Add("/api/shop/listShopShift", r => Ok(Page(r, Shifts(r, r.Int("timeBegin", int.MinValue), r.Int("timeEnd", int.MaxValue)).Select(ShiftRow), 20)));
            Add("/api/shopReport/getReceiptMoneyExcel", ReceiptMoneyExcel);
        }

        /// <summary>shopId, timeBegin, timeEnd (yyyyMMdd), operatorName?: the handed-over cash per shift of each day.</summary>
        Reply ReceiptMoneyExcel(Request r)
        {
            DateTime? begin = r.Day("timeBegin");
            DateTime? end = r.Day("timeEnd");
            StringBuilder csv = new StringBuilder("日期,交班时间,交班人,接班人,现金金额,销售单数,借款单数,还款单数,备注\r\n");
            int total = 0;
            foreach (JObject s in Shifts(r, begin == null ? long.MinValue : ToUnix(begin.Value), end == null ? long.MaxValue : ToUnix(end.Value.AddDays(1)) - 1)
                .Select(ShiftRow).Where(s => (string)s["nextWorkerName"] != "" && Like((string)s["workerName"], r.Str("operatorName"))).Reverse())
            {
                DateTime t = new DateTime(1970, 1, 1, 8, 0, 0).AddSeconds((long)s["workEndTime"]);
                csv.Append(string.Join(",", t.ToString("yyyy-MM-dd"), t.ToString("HH:mm"), s["workerName"], s["nextWorkerName"], s["cash"],
                    s["saleNumber"], s["loanNumber"], s["repayNumber"], s["remark"])).Append("\r\n");
                total += (int)s["cash"];
            }
            csv.Append("合计,,,," + total + ",,,,\r\n");
            return FileReply(Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes(csv.ToString())).ToArray(), "text/csv; charset=utf-8", "实收金额统计.csv");
        }

        /// <summary>The shop's shifts that ended from begin to end (client seconds), newest first.</summary>
        IEnumerable<Shift> Shifts(Request r, long begin, long end)
        {
            return Data.shifts.Where(s => IdOk(r, "shopId", s.shopId) && s.workEndTime >= begin && s.workEndTime <= end)
                .OrderByDescending(s => s.workEndTime);
        }

        /// <summary>A shift with the names of both workers.</summary>
        JObject ShiftRow(Shift s)
        {
            Admin w = Data.Admin(s.workerId);
            Admin n = Data.Admin(s.nextWorkerId);
            JObject o = JObject.FromObject(s);
            o["workerName"] = w == null ? "" : w.userName;
            o["nextWorkerName"] = n == null ? "" : n.userName;
            return o;
        }
    }
}

// Stand-in for the shop's web backend: HttpListener core, routing, request parsing, JSON replies.
// Each area (Account.cs, Master.cs, Upload.cs, ...) is a part of the partial class Server with an
// Add...() method that registers its paths; the constructor calls them.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ShopServer
{
    /// <summary>A parsed request: parameters from the query string and the body together.</summary>
    public class Request
    {
        public string Method;
        public string Path;
        public NameValueCollection Params = new NameValueCollection();
        public List<UploadFile> Files = new List<UploadFile>();
        /// <summary>The logged-in user, set after the session check (0 on open paths).</summary>
        public int UserId;

        /// <summary>The trimmed parameter, or "" when absent.</summary>
        public string Str(string key)
        {
            string v = Params[key];
            return v == null ? "" : v.Trim();
        }

        public bool Has(string key)
        {
            return Str(key) != "";
        }

        public int Int(string key, int def = 0)
        {
            int v;
            return int.TryParse(Str(key), out v) ? v : def;
        }

        public float Float(string key, float def = 0)
        {
            float v;
            return float.TryParse(Str(key), System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out v) ? v : def;
        }

        /// <summary>A yyyyMMdd parameter as a local date, or null when absent or malformed.</summary>
        public DateTime? Day(string key)
        {
            DateTime d;
            if (DateTime.TryParseExact(Str(key), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out d))
            {
                return d;
            }
            return null;
        }
    }

    public class UploadFile
    {
        public string Field;
        public string FileName;
        public string ContentType;
        public byte[] Bytes;
    }

    /// <summary>What a handler returns: a JSON {code, msg, data}, or raw bytes when Body is set.</summary>
    public class Reply
    {
        public int Code = 10000;
        public string Msg = "成功";
        public object Data;
        public int Status = 200;
        public byte[] Body;
        public string ContentType;
        public string FileName;
    }

    public partial class Server
    {
        class Route
        {
            public Func<Request, Reply> Handler;
            public bool Open;
        }

        public Store Data;
        public bool Log;
        readonly Dictionary<string, Route> routes = new Dictionary<string, Route>();
        /// <summary>sessionId to userId.</summary>
        readonly Dictionary<string, int> sessions = new Dictionary<string, int>();
        /// <summary>Every handler runs under this lock, so handlers need no locking of their own.</summary>
        readonly object sync = new object();
        HttpListener listener;
        Thread loop;

        public int Port { get; private set; }

        public Server(string seedFile)
        {
            Data = JsonConvert.DeserializeObject<Store>(File.ReadAllText(seedFile, Encoding.UTF8));
            AddAccount();
            AddUpload();
            AddMaster();
            AddConsign();
            AddShift();
            AddBills();
            AddSale();
            AddReports();
            AddFinance();
            AddStallReports();
        }

        /// <summary>Registers a handler for an exact path, or for every path below it when the path
        /// ends with '/'. Open paths skip the userId/sessionId check.</summary>
        public void Add(string path, Func<Request, Reply> handler, bool open = false)
        {
            Route r = new Route();
            r.Handler = handler;
            r.Open = open;
            routes[path] = r;
        }

        /// <summary>Starts listening on 127.0.0.1 (port 0 picks a free one) and returns at once.</summary>
        public void Start(int port)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            loop = new Thread(Listen);
            loop.IsBackground = true;
            loop.Start();
        }

        public void Stop()
        {
            if (listener != null)
            {
                listener.Close();
                listener = null;
            }
        }

        /// <summary>The base URL the server answers on.</summary>
        public string BaseUrl
        {
            get { return "http://127.0.0.1:" + Port; }
        }

        void Listen()
        {
            HttpListener l = listener;
            while (l != null && l.IsListening)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = l.GetContext();
                }
                catch (Exception)
                {
                    break;
                }
                ThreadPool.QueueUserWorkItem(o => Handle(ctx));
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            Reply reply;
            Request req = new Request();
            try
            {
                req.Method = ctx.Request.HttpMethod;
                req.Path = ctx.Request.Url.AbsolutePath;
                string raw = ctx.Request.RawUrl;
                int q = raw.IndexOf('?');
                if (q >= 0)
                {
                    ReadForm(raw.Substring(q + 1), req.Params);
                }
                ReadBody(ctx.Request, req);
                Route route = FindRoute(req.Path);
                if (route == null)
                {
                    reply = Fail(10404, "接口不存在：" + req.Path);
                    reply.Status = 404;
                }
                else
                {
                    lock (sync)
                    {
                        if (!route.Open && !CheckSession(ctx.Request, req))
                        {
                            reply = Fail(10002, "登录已失效，请重新登录");
                        }
                        else
                        {
                            reply = route.Handler(req);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                reply = Fail(10001, "服务器错误：" + ex.Message);
            }
            if (Log)
            {
                Console.WriteLine(req.Method + " " + req.Path + " -> " + (reply.Body != null ? "file" : reply.Code.ToString()));
            }
            Write(ctx.Response, reply);
        }

        Route FindRoute(string path)
        {
            Route r;
            if (routes.TryGetValue(path, out r))
            {
                return r;
            }
            string best = routes.Keys.Where(k => k.EndsWith("/") && path.StartsWith(k))
                .OrderByDescending(k => k.Length).FirstOrDefault();
            return best == null ? null : routes[best];
        }

        bool CheckSession(HttpListenerRequest http, Request req)
        {
            string sid = http.Headers["sessionId"];
            int uid;
            if (sid == null || !sessions.TryGetValue(sid, out uid) || http.Headers["userId"] != uid.ToString())
            {
                return false;
            }
            req.UserId = uid;
            return true;
        }

        /// <summary>Makes a new session for a user and returns its id.</summary>
        public string NewSession(int userId)
        {
            string sid = Guid.NewGuid().ToString("N");
            sessions[sid] = userId;
            return sid;
        }

        static void Write(HttpListenerResponse resp, Reply reply)
        {
            try
            {
                byte[] bytes = reply.Body;
                if (bytes != null)
                {
                    resp.ContentType = reply.ContentType ?? "application/octet-stream";
                    if (reply.FileName != null)
                    {
                        resp.AddHeader("Content-Disposition", "attachment; filename=" + Uri.EscapeDataString(reply.FileName));
                    }
                }
                else
                {
                    JObject o = new JObject();
                    o["code"] = reply.Code;
                    o["msg"] = reply.Msg;
                    o["data"] = reply.Data == null ? JValue.CreateNull() : JToken.FromObject(reply.Data);
                    bytes = Encoding.UTF8.GetBytes(o.ToString(Formatting.None));
                    resp.ContentType = "application/json; charset=utf-8";
                }
                resp.StatusCode = reply.Status;
                resp.ContentLength64 = bytes.Length;
                resp.OutputStream.Write(bytes, 0, bytes.Length);
                resp.OutputStream.Close();
            }
            catch (Exception)
            {
                // The client went away; nothing to do.
            }
        }

        // ---- replies ----

        public static Reply Ok(object data = null)
        {
            Reply r = new Reply();
            r.Data = data;
            return r;
        }

        public static Reply Fail(string msg)
        {
            return Fail(10001, msg);
        }

        public static Reply Fail(int code, string msg)
        {
            Reply r = new Reply();
            r.Code = code;
            r.Msg = msg;
            return r;
        }

        /// <summary>A raw file reply (an image, or a CSV standing in for an Excel export).</summary>
        public static Reply FileReply(byte[] body, string contentType, string fileName = null)
        {
            Reply r = new Reply();
            r.Body = body;
            r.ContentType = contentType;
            r.FileName = fileName;
            return r;
        }

        // ---- small helpers for handlers ----

        /// <summary>True when the filter is empty or the value contains it (case-insensitive).</summary>
        public static bool Like(string value, string filter)
        {
            return filter == "" || (value != null && value.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>True when the status parameter is absent or negative (all), or equals status.</summary>
        public static bool StatusOk(Request r, string key, int status)
        {
            int want = r.Int(key, -1);
            return want < 0 || want == status;
        }

        /// <summary>True when the id parameter is absent or 0, or equals id.</summary>
        public static bool IdOk(Request r, string key, int id)
        {
            int want = r.Int(key, 0);
            return want == 0 || want == id;
        }

        /// <summary>Rows from offset "start"; size 0 means all the rest.</summary>
        public static List<T> Page<T>(Request r, IEnumerable<T> rows, int size = 0)
        {
            IEnumerable<T> rest = rows.Skip(Math.Max(0, r.Int("start", 0)));
            return (size > 0 ? rest.Take(size) : rest).ToList();
        }

        public static long Now()
        {
            return ToUnix(DateTime.Now);
        }

        /// <summary>
        /// Wall-clock time to the client's seconds: the client counts from 1970-01-01 08:00
        /// (TorvaniaData.GetTimeStamp / TimeStampToDateTime), so the same convention here makes
        /// dates shown and date filters agree with the machine's clock.
        /// </summary>
        public static long ToUnix(DateTime t)
        {
            return (long)(t - new DateTime(1970, 1, 1, 8, 0, 0)).TotalSeconds;
        }

        // ---- request parsing ----

        static void ReadForm(string text, NameValueCollection into)
        {
            foreach (string pair in text.Split('&'))
            {
                if (pair == "")
                {
                    continue;
                }
                int eq = pair.IndexOf('=');
                string k = eq < 0 ? pair : pair.Substring(0, eq);
                string v = eq < 0 ? "" : pair.Substring(eq + 1);
                into.Add(Unescape(k), Unescape(v));
            }
        }

        static string Unescape(string s)
        {
            return Uri.UnescapeDataString(s.Replace('+', ' '));
        }

        static void ReadBody(HttpListenerRequest http, Request req)
        {
            if (!http.HasEntityBody)
            {
                return;
            }
            byte[] body;
            using (MemoryStream ms = new MemoryStream())
            {
                http.InputStream.CopyTo(ms);
                body = ms.ToArray();
            }
            string type = http.ContentType ?? "";
            if (type.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase))
            {
                ReadMultipart(body, type, req);
            }
            else if (type == "" || type.StartsWith("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase))
            {
                ReadForm(Encoding.UTF8.GetString(body), req.Params);
            }
        }

        static void ReadMultipart(byte[] body, string contentType, Request req)
        {
            int b = contentType.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
            if (b < 0)
            {
                return;
            }
            string boundary = contentType.Substring(b + 9).Split(';')[0].Trim().Trim('"');
            byte[] sep = Encoding.ASCII.GetBytes("--" + boundary);
            byte[] headEnd = Encoding.ASCII.GetBytes("\r\n\r\n");
            int pos = IndexOf(body, sep, 0);
            while (pos >= 0)
            {
                int start = pos + sep.Length;
                if (start + 1 >= body.Length || (body[start] == '-' && body[start + 1] == '-'))
                {
                    break;
                }
                start += 2;
                int next = IndexOf(body, sep, start);
                int he = IndexOf(body, headEnd, start);
                if (next < 0 || he < 0 || he > next)
                {
                    break;
                }
                string head = Encoding.UTF8.GetString(body, start, he - start);
                int dataStart = he + 4;
                int dataLen = Math.Max(0, next - 2 - dataStart);
                string name = HeadValue(head, "name");
                string fileName = HeadValue(head, "filename");
                if (fileName != null)
                {
                    UploadFile f = new UploadFile();
                    f.Field = name;
                    f.FileName = fileName;
                    f.Bytes = new byte[dataLen];
                    Array.Copy(body, dataStart, f.Bytes, 0, dataLen);
                    foreach (string line in head.Split('\n'))
                    {
                        if (line.StartsWith("Content-Type:", StringComparison.OrdinalIgnoreCase))
                        {
                            f.ContentType = line.Substring(13).Trim();
                        }
                    }
                    req.Files.Add(f);
                }
                else if (name != null)
                {
                    req.Params.Add(name, Encoding.UTF8.GetString(body, dataStart, dataLen));
                }
                pos = next;
            }
        }

        /// <summary>The value of name="..." in a part's Content-Disposition, or null.</summary>
        static string HeadValue(string head, string key)
        {
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(
                head, "[; ]" + key + "=\"([^\"]*)\"", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value : null;
        }

        static int IndexOf(byte[] data, byte[] find, int from)
        {
            for (int i = from; i <= data.Length - find.Length; i++)
            {
                int j = 0;
                while (j < find.Length && data[i + j] == find[j])
                {
                    j++;
                }
                if (j == find.Length)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}

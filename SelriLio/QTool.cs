/*
 * Sends HTTP form posts, builds DataTables from objects by reflection, and offers small helpers
 * for MD5 hex, two-decimal rounding and amount-to-uppercase through DuiFormBar. PostForm chooses
 * urlencoded or multipart depending on whether any item carries a file, builds the whole body in
 * memory, writes it, and returns the response text, while UploadImage wraps one file item around
 * it. MakeTable and EntityTable both go through Members, so rows filled from an instance line up
 * by name with the columns built for its type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using TorvaniaDB;
using ValnoVia;

namespace SelriLio
{
    /// <summary>
    /// 表单提交、图片上传、MD5、金额大写和实体转 DataTable 的工具方法。
    /// </summary>
    public static class QTool
    {
        /// <summary>
        /// 提交表单并返回响应内容。普通项按 application/x-www-form-urlencoded 发送，有文件项时按 multipart/form-data 发送。
        /// </summary>
        public static string PostForm(string url, List<FormItemModel> form, Hashtable headers = null, string method = "POST", CookieContainer cookies = null, string referer = null, Encoding encoding = null, int timeout = 20000)
        {
            // A null encoding falls back to UTF-8, and this one encoding encodes the body, names
            // the charset in the urlencoded header, and decodes the response.
            encoding = encoding ?? Encoding.UTF8;
            try
            {
                // Failures from here on, including a timeout or the WebException that GetResponse
                // throws for an error status, are caught below, so callers get a string back
                // instead of an exception.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = method;
                request.Timeout = timeout;
                request.CookieContainer = cookies;
                request.Referer = referer;
                TorvaniaData.AddHeaders(request, headers);
                byte[] body;
                // A null form counts as empty, which in the urlencoded branch sends an empty body.
                form = form ?? new List<FormItemModel>();
                // One file item switches the whole form to multipart; without one, every item is
                // urlencoded and FileName and FileContent are not read.
                if (form.Any(f => f.IsFile))
                {
                    // The boundary is four dashes plus a random GUID in 32 hex digits, so it is
                    // unlikely to appear inside the file bytes.
                    string boundary = "----" + Guid.NewGuid().ToString("N");
                    request.ContentType = "multipart/form-data; boundary=" + boundary;
                    MemoryStream ms = new MemoryStream();
                    foreach (FormItemModel f in form)
                    {
                        string head = "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"";
                        // File parts get a filename and a generic octet-stream type, while value
                        // parts get only the blank line that ends the part headers; keys and file
                        // names are quoted as given, without escaping.
                        head += f.IsFile ? "; filename=\"" + f.FileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n" : "\r\n\r\n";
                        Write(ms, encoding.GetBytes(head));
                        if (f.IsFile)
                        {
                            // Rewinding sends the whole stream even if it was already read, so
                            // FileContent must be seekable.
                            f.FileContent.Position = 0;
                            f.FileContent.CopyTo(ms);
                        }
                        else
                        {
                            Write(ms, encoding.GetBytes(f.Value ?? ""));
                        }
                        // Each part ends with CRLF before the next boundary line.
                        Write(ms, encoding.GetBytes("\r\n"));
                    }
                    // The closing delimiter is the boundary followed by two dashes.
                    Write(ms, encoding.GetBytes("--" + boundary + "--\r\n"));
                    body = ms.ToArray();
                }
                else
                {
                    request.ContentType = "application/x-www-form-urlencoded; charset=" + encoding.WebName;
                    // Keys and values are percent-escaped and joined as key=value pairs with &;
                    // for example, key "a b" with value "1&2" becomes a%20b=1%262, and a null
                    // value becomes empty.
                    body = encoding.GetBytes(string.Join("&", form.Select(f => Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value ?? ""))));
                }
                // The body is complete before the request stream opens, so the whole payload,
                // files included, is held in memory.
                using (Stream s = request.GetRequestStream())
                {
                    Write(s, body);
                }
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                // The exception becomes whatever TorvaniaData.Failure returns for it.
                return TorvaniaData.Failure(ex);
            }
        }

        /// <summary>
        /// Writes the entire array in one call, both into the in-memory multipart body and onto the
        /// request stream.
        /// </summary>
        static void Write(Stream s, byte[] bytes)
        {
            s.Write(bytes, 0, bytes.Length);
        }

        /// <summary>上传本地图片文件，返回接口的响应内容（data.url 为图片地址）。</summary>
        public static string UploadImage(string url, string file)
        {
            // The file stays open until PostForm returns, because PostForm copies FileContent
            // while it builds the body.
            using (FileStream content = File.OpenRead(file))
            {
                // The part name is "file", and the filename sent is the bare name without its
                // directory.
                return PostForm(url, new List<FormItemModel> { new FormItemModel { Key = "file", FileName = Path.GetFileName(file), FileContent = content } });
            }
        }

        public static string GenerateMD5(string txt)
        {
            using (MD5 md5 = MD5.Create())
            {
                // Hashes the UTF-8 bytes, treating null as empty, and returns 32 lowercase hex
                // characters, two per byte.
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(txt ?? "")).Select(b => b.ToString("x2")));
            }
        }

        /// <summary>金额转中文大写，用 DuiFormBar 的转换。</summary>
        public static string MoneyToUpper(string money)
        {
            // A new DuiFormBar is created and disposed on every call.
            using (DuiFormBar bar = new DuiFormBar())
            {
                return bar.MoneyToUpper(money);
            }
        }

        /// <summary>保留两位小数；不是数字时为 0。</summary>
        public static float toFixFloat(string s)
        {
            double d;
            // Parsing uses the current culture, and Math.Round's default to-even rounding applies;
            // for example "3.14159" gives 3.14, while null or non-numeric text gives 0.
            return double.TryParse(s, out d) ? (float)Math.Round(d, 2) : 0;
        }

        /// <summary>以实体的公开属性和字段为列建表。</summary>
        public static DataTable MakeTable(object entity)
        {
            DataTable table = new DataTable();
            // Throws if entity is null. A Nullable<T> member gives a T column, primitives, string
            // and decimal keep their type, and anything else, such as DateTime or an enum, becomes
            // an object column.
            foreach (MemberInfo m in Members(entity.GetType()))
            {
                Type t = MemberType(m);
                table.Columns.Add(m.Name, Nullable.GetUnderlyingType(t) ?? (t.IsPrimitive || t == typeof(string) || t == typeof(decimal) ? t : typeof(object)));
            }
            return table;
        }

        /// <summary>按表的列取实体的值，返回新行（由调用方加入表）。</summary>
        public static DataRow EntityTable(DataTable table, object entity)
        {
            DataRow row = table.NewRow();
            foreach (MemberInfo m in Members(entity.GetType()))
            {
                // Members with no matching column are skipped, and null member values are stored
                // as DBNull.
                if (table.Columns.Contains(m.Name))
                    row[m.Name] = GetValue(m, entity) ?? DBNull.Value;
            }
            return row;
        }

        public static DataRow EntityTable<T>(DataTable table, T entity)
        {
            // The cast binds to the object overload, so the runtime type of entity, not T, decides
            // which members are read.
            return EntityTable(table, (object)entity);
        }

        internal static IEnumerable<MemberInfo> Members(Type t)
        {
            // Properties come first, then fields; indexers are dropped because reading them would
            // need arguments.
            return t.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0).Cast<MemberInfo>()
                .Concat(t.GetFields(BindingFlags.Public | BindingFlags.Instance));
        }

        internal static Type MemberType(MemberInfo m)
        {
            // Anything that is not a property is cast as a field, which holds for every member
            // that Members returns.
            return m is PropertyInfo ? ((PropertyInfo)m).PropertyType : ((FieldInfo)m).FieldType;
        }

        internal static object GetValue(MemberInfo m, object entity)
        {
            return m is PropertyInfo ? ((PropertyInfo)m).GetValue(entity, null) : ((FieldInfo)m).GetValue(entity);
        }

        internal static void SetValue(MemberInfo m, object entity, object value)
        {
            if (m is PropertyInfo)
            {
                // Read-only properties are skipped without error, while fields are always
                // assigned.
                if (((PropertyInfo)m).CanWrite)
                    ((PropertyInfo)m).SetValue(entity, value, null);
            }
            else
                ((FieldInfo)m).SetValue(entity, value);
        }
    }
}

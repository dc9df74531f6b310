// Stand-in for the shop's web backend: image upload, and serving the stored images back.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;

namespace ShopServer
{
    public partial class Server
    {
        /// <summary>Stored images by file name (seeded ones and uploads).</summary>
        readonly Dictionary<string, byte[]> images = new Dictionary<string, byte[]>();

        void AddUpload()
        {
            foreach (KeyValuePair<string, string> kv in Data.images)
            {
                images[kv.Key] = Convert.FromBase64String(kv.Value);
            }
            Add("/file/upload/imgUpload", ImgUpload, true);
            Add("/file/img/", ImgGet, true);
        }

        /// <summary>The full URL of a stored image ("" for none).</summary>
        public string ImageUrl(string name)
        {
            return string.IsNullOrEmpty(name) ? "" : BaseUrl + "/file/img/" + name;
        }

        /// <summary>multipart/form-data with one file part (any field name).</summary>
        Reply ImgUpload(Request r)
        {
            if (r.Files.Count == 0 || r.Files[0].Bytes.Length == 0)
            {
                return Fail("没有收到图片");
            }
            string ext = Path.GetExtension(r.Files[0].FileName ?? "").ToLowerInvariant();
            if (Array.IndexOf(new[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp" }, ext) < 0)
            {
                ext = ".jpg";
            }
            string name = Guid.NewGuid().ToString("N") + ext;
            images[name] = r.Files[0].Bytes;
            JObject d = new JObject();
            d["url"] = ImageUrl(name);
            return Ok(d);
        }

        Reply ImgGet(Request r)
        {
            string name = r.Path.Substring("/file/img/".Length);
            byte[] bytes;
            if (!images.TryGetValue(name, out bytes))
            {
                Reply nf = Fail(10404, "图片不存在");
                nf.Status = 404;
                return nf;
            }
            string ext = Path.GetExtension(name).ToLowerInvariant();
            string type = ext == ".png" ? "image/png" : ext == ".gif" ? "image/gif" : ext == ".bmp" ? "image/bmp" : "image/jpeg";
            return FileReply(bytes, type);
        }
    }
}

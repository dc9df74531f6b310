/*
 * Models one field of a form submission, which is either a key/value text pair or a file with a
 * name and a stream. IsFile decides which by whether the stream holds any bytes.
 */
using System;
using System.IO;

namespace SelriLio
{
    public class FormItemModel
    {
        /// <summary>
        /// 键名
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 键值
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// 是文件
        /// </summary>
        public bool IsFile
        {
            get
            {
                // A null stream, or one whose Length is 0, counts as a text field and returns
                // false.
                if (this.FileContent == null || this.FileContent.Length == 0) return false;
                else
                {
                    // A non-empty stream with a null, empty or whitespace FileName throws instead
                    // of returning true, so reading IsFile also acts as a check.
                    if (this.FileContent != null && this.FileContent.Length > 0 && string.IsNullOrWhiteSpace(this.FileName)) throw new Exception("上传文件时 FileName 属性值不能为空");
                    return true;
                }
            }
        }
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 文件内容
        /// </summary>
        public Stream FileContent { get; set; }
    }
}

/*
 * Writes name/value pairs as child elements of a Hongs root in an XML file, first creating the
 * folder, and a file with an empty root, when either is missing. The list alternates names and
 * values, and each save replaces every existing child of the root.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;

namespace BasicForm
{
    public class SettingFile
    {
        /// <summary>
        /// 将设置保存在XML文件中
        /// </summary>
        /// <param name="_floderstring">文件夹路径</param>
        /// <param name="_filestring">文件名称</param>
        /// <param name="_parmNameandValue">参数对List string ,string, string ,string....</param>
        /// <returns>返回是否保存成功</returns>
        public bool saveXMLconfig(string _floderstring,string _filestring,List<string> _parmNameandValue)
        {
            if (Directory.Exists(_floderstring))
            {

            }
            else {
                Directory.CreateDirectory(_floderstring);
            }
            string file = _floderstring + @"\" + _filestring;
            if(File.Exists(file))
            {

            }
            else
            {
                XmlDocument doc = new XmlDocument();
                XmlNode node=doc.CreateXmlDeclaration("1.0","UTF-8","yes");
                doc.AppendChild(node);
                XmlElement root = doc.CreateElement("Hongs");

                doc.AppendChild(root);
               
                doc.Save(file);
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(file);
                XmlNode node = doc.SelectSingleNode("Hongs");
                // A file without a Hongs root is saved back unchanged and reported as failure.
                if (node == null)
                {
                    doc.Save(file); return false;
                }
                else {
                    node.RemoveAll();
                }
                // j advances by two per pass, once in the header and once in the body, so a,1,b,2
                // yields <a>1</a><b>2</b>. An odd count makes the last value lookup throw, which
                // the catch turns into false before anything is saved.
                for(int i=_parmNameandValue.Count,j=0;j<i;j++)
                {
                    XmlElement parm = doc.CreateElement(_parmNameandValue[j]);
                    parm.InnerText = _parmNameandValue[j + 1];
                    node.AppendChild(parm);
                    j++;
                }
               
                doc.Save(file); return true;
            }
            catch
            {
                return false;
            }

        }

    }
}

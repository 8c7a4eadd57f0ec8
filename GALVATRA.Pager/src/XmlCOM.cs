/*
 * Reads and writes XML settings files: a whole file into a DataSet, single elements of a named
 * .config file, XPath-selected nodes of GALVATRA.config, and connection strings in Web.config.
 * Each call loads the file afresh with XmlResolver cleared, so it sees the current contents and
 * fetches no external resources. Writes change one node and save the whole document back. The
 * appSettings helpers work differently: GetWebConfigString keeps values in SiteCache, and the
 * Bool, Decimal and Int variants parse its result, falling back to false or zero.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;
using System.Configuration;
using GALVATRA.Caches;
using System.Text;
using RALDENO.Common;

namespace GALVATRA.Pager
{
    public static class XmlCOM
    {
        /// <summary>
        /// Loads an XML file read as UTF-8 into a new DataSet, which takes its tables from an
        /// inline schema or infers them from the elements.
        /// </summary>
        public static DataSet ReadXml(string path)
        {

            DataSet dt = new DataSet();

            FileStream f1 = null;
            StreamReader f2 = null;
            try
            {
                // Create an instance of File stream class
                f1 = new FileStream(path, FileMode.Open, FileAccess.Read);
                f2 = new StreamReader(f1, Encoding.UTF8);

                XmlReaderSettings settings = new XmlReaderSettings();
                // A DTD in the file is parsed instead of being rejected as the default settings
                // would; with no resolver, external DTDs and entities aren't loaded.
                settings.DtdProcessing = DtdProcessing.Parse;
                settings.XmlResolver = null;
                dt.ReadXml(XmlReader.Create(f2, settings));

                return dt;
            }
            finally
            {
                // The finally block closes the streams even when reading throws; closing the
                // reader closes the stream again, which does no harm.
                if (f1 != null)
                    f1.Close();
                if (f2 != null)
                    f2.Close();
            }
        }

        /// <summary>
        /// Loads the .config file built from name and returns the text of the first element called
        /// key. An element that is missing and one that is empty both give "".
        /// </summary>
        public static string ReadConfig(string name, string key)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load(RALDENO.Common.UrlOper.GetMapPath(name + ".config"));
            // GetElementsByTagName matches at any depth, so with name "site" and key "title" the
            // first title element anywhere in site.config is read.
            XmlNodeList nodeList = xmldoc.GetElementsByTagName(key);
            if (nodeList.Count == 0)
            {
                return "";
            }

            XmlNode xnods = nodeList[0];
            return xnods.InnerText;

        }

        public static void UpdateConfig(string name, string nKey, string nValue)
        {
            // A key whose element is missing or empty reads as "", so nothing is changed or
            // written and the caller gets no sign of it.
            if (ReadConfig(name, nKey) != "")
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(RALDENO.Common.UrlOper.GetMapPath(name + ".config"));
                XmlNodeList nodeList = xmldoc.GetElementsByTagName(nKey);
                XmlNode xnods = nodeList[0];
                xnods.InnerText = nValue;
                // The StreamWriter replaces the whole file, and the document is written back with
                // indentation.
                XmlTextWriter writers = new XmlTextWriter(new StreamWriter(RALDENO.Common.UrlOper.GetMapPath(name + ".config")));
                writers.Formatting = System.Xml.Formatting.Indented;
                xmldoc.WriteTo(writers);
                writers.Close();
            }
        }
        /// <summary>
        /// Reads from ~/GALVATRA.config and returns InnerXml.
        /// </summary>
        public static string GetConfigValue(string Target)
        {
            return GetConfigValue(Target, RALDENO.Common.UrlOper.GetMapPath("~/GALVATRA.config"), false);
        }

        /// <summary>
        /// Target is an XPath relative to the root element; a missing node gives an empty string.
        /// With cdata[0] true the node's InnerText comes back, otherwise its InnerXml: for "x
        /// &amp;amp; y" that is "x &amp; y" or "x &amp;amp; y".
        /// </summary>
        public static string GetConfigValue(string Target, string XmlPath, params bool[] cdata)
        {
            XmlDocument Doc = new XmlDocument();
            Doc.XmlResolver = null;
            Doc.Load(XmlPath);
            XmlElement EleRoot = Doc.DocumentElement;
            XmlNode xmlnode = EleRoot.SelectSingleNode(Target);
            return (xmlnode == null) ? string.Empty : ((cdata != null && cdata.Length > 0 && cdata[0] == true) ? xmlnode.InnerText : xmlnode.InnerXml);
        }

        public static bool SetConfigValue(string Target, string TargetValue)
        {
            return SetConfigValue(Target, RALDENO.Common.UrlOper.GetMapPath("~/GALVATRA.config"), TargetValue, false);
        }
        /// <summary>
        /// Finds the node the same way as GetConfigValue and saves the whole file only when it
        /// exists, returning false without writing otherwise.
        /// </summary>
        public static bool SetConfigValue(string Target, string XmlPath, string TargetValue, params bool[] cdata)
        {
            XmlDocument Doc = new XmlDocument();
            Doc.XmlResolver = null;
            Doc.Load(XmlPath);
            XmlElement EleRoot = Doc.DocumentElement;
            XmlNode xmlnode = EleRoot.SelectSingleNode(Target);
            if (xmlnode != null)
            {
                // InnerText escapes the value, while InnerXml parses it as markup, so a bare "<"
                // or "&" there throws XmlException.
                if (cdata != null && cdata.Length > 0 && cdata[0] == true)
                    xmlnode.InnerText = TargetValue;
                else
                    xmlnode.InnerXml = TargetValue;
                Doc.Save(XmlPath);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 读取web.config的值
        /// </summary>
        public static string ReadWebConfig(string key, string defaultValue)
        {
            try
            {
                // A missing key, or any exception while reading, gives defaultValue.
                object value = ConfigurationManager.AppSettings[key];
                return value == null ? defaultValue : (string)value;
            }
            catch { return defaultValue; }
        }
        /// <summary>
        /// 初始化选定的Web.config
        /// </summary>
        /// <param name="key">选项</param>
        /// <param name="defaultValue">初始化值</param>
        public static string GetWebConfigString(string key, string defaultValue)
        {
            // Checks SiteCache first, so a cached value is returned without reading the
            // configuration.
            object value = SiteCache.Get(key);

            if (value==null)
            {
                try
                {
                    value = ReadWebConfig(key, defaultValue);

                    if (value != null)
                    {
                        // Stored with an absolute time 180 minutes ahead and a zero TimeSpan. A
                        // defaultValue used on a miss is cached under the key as well, so later
                        // callers get the first caller's default while it stays cached, whatever
                        // default they pass.
                        SiteCache.SetCache(key, value, DateTime.Now.AddMinutes(180), System.TimeSpan.Zero);
                    }
                }
                catch { }
            }

            return value == null ? null : value.ToString();
        }
        /// <summary>
        /// 初始化指定的web.config的值
        /// </summary>
        public static bool GetWebConfigBool(string key, string defaultValue)
        {
            bool result = false;
            string value = GetWebConfigString(key, defaultValue);
            if (value != null && string.Empty != value)
            {
                try
                {
                    // bool.Parse accepts "true" or "false" in any letter case, with surrounding
                    // spaces; anything else, such as "yes", throws FormatException and leaves
                    // false.
                    result = bool.Parse(value);
                }
                catch (FormatException) { }
            }
            return result;
        }
        /// <summary>
        /// 初始化指定的web.config的值为Decimal
        /// </summary>
        public static decimal GetWebConfigDecimal(string key, string defaultValue)
        {
            decimal result = 0m;
            string value = GetWebConfigString(key, defaultValue);
            if (value != null && string.Empty != value)
            {
                try
                {
                    // Parsing follows the current culture. A malformed value leaves 0, but only
                    // FormatException is caught, so an OverflowException reaches the caller.
                    result = decimal.Parse(value);
                }
                catch (FormatException) { }
            }
            return result;
        }
        /// <summary>
        /// 初始化指定的web.config的值为Int
        /// </summary>
        public static int GetWebConfigInt(string key, string defaultValue)
        {
            int result = 0;
            string value = GetWebConfigString(key, defaultValue);
            if (value != null && string.Empty != value)
            {
                try
                {
                    // "42" gives 42 and "abc" gives 0. An out-of-range value such as "99999999999"
                    // throws OverflowException, which isn't caught here.
                    result = int.Parse(value);
                }
                catch (FormatException) { }
            }
            return result;
        }
        /// <summary>
        /// 动态更新web.config中指定名称的连接字符串
        /// </summary>
        /// <returns>成功返回True 否则返回false</returns>
        public static bool SetConn(string ConnName,string ConnValue)
        {
            string wenPath = RALDENO.Common.UrlOper.GetMapPath("~/Web.config");
            XmlDocument xnod = new XmlDocument();
            xnod.XmlResolver = null;

            xnod.Load(wenPath);
            bool uPdate = false;
            // Only add elements are examined; other children of connectionStrings, such as
            // comments, are skipped.
            foreach (XmlNode xn in xnod["configuration"]["connectionStrings"]) {
                if (xn.Name == "add") {
                    // Names are matched exactly and case-sensitively, and every matching entry is
                    // updated.
                    if (xn.Attributes.GetNamedItem("name").Value == ConnName) {
                        xn.Attributes.GetNamedItem("connectionString").Value =ConnValue;
                        uPdate = true;
                    }
                }
            }
            // The file is saved even when nothing matched. Changing Web.config makes ASP.NET
            // restart the application.
            xnod.Save(wenPath);
            return uPdate;
        }
        /// <summary>
        /// Returns the connectionString of the first add entry whose name matches ConnName ignoring
        /// case, or an empty string when none matches.
        /// </summary>
        public static string GetConn(string ConnName) {
            string wenPath = RALDENO.Common.UrlOper.GetMapPath("~/Web.config");
            XmlDocument xnod = new XmlDocument();
            xnod.XmlResolver = null;
            xnod.Load(wenPath);
           
            foreach (XmlNode xn in xnod["configuration"]["connectionStrings"])
            {
                if (xn.Name == "add")
                {
                    if (xn.Attributes.GetNamedItem("name").Value.ToLower() == ConnName.ToLower())
                    {   
                        return xn.Attributes.GetNamedItem("connectionString").Value;
                    }
                }
            }
            return string.Empty ;
        }
    }

}

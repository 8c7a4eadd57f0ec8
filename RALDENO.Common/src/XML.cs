/*
 * Reads and updates key/value entries in an application configuration file, and round-trips an
 * object's public properties through flat XML. The settings methods look for the file under the
 * web root, and GetConfig falls back to the executable's folder. ModelToXML writes one element per
 * property, and XMLToModel reads that layout back, with both using a "[Null]" marker for null
 * values.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;

namespace RALDENO.Common
{
    public class XML
    {
        public static void SaveSetting(string strKeyName, string strKeyValue, string strWhich)
        {
            System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
            xDoc.Load(System.Web.HttpRuntime.AppDomainAppPath + "/" + strWhich);
            // Only direct children of the first appSettings element are scanned. The file is saved
            // right after the first key match, so later duplicates stay unchanged.
            System.Xml.XmlNodeList xNodeList = xDoc.SelectSingleNode("//appSettings").ChildNodes;
            foreach (XmlNode xN in xNodeList)
            {
                // Comment nodes, and elements that lack key or value attributes, throw here and
                // are skipped by the catch.
                bool saving = false;
                try
                {
                    if (xN.Attributes["key"].InnerText == strKeyName)
                    {
                        xN.Attributes["value"].InnerText = strKeyValue;
                        saving = true;
                        xDoc.Save(System.Web.HttpContext.Current.Server.MapPath("~/" + strWhich));
                        break;
                    }
                }
                catch
                {
                    if (saving)
                        throw;
                }
            }
        }

        public static string GetConfig(string strKeyName)
        {
            return GetConfig(strKeyName, "Web.config");
        }

        public static string GetConfig(string strKeyName, string strWhich)
        {
            string strPath = "";

            try
            {
                if (System.Web.HttpRuntime.AppDomainAppPath == null)
                    throw new InvalidOperationException();
                strPath = System.Web.HttpRuntime.AppDomainAppPath + "\\" + strWhich;
            }
            catch
            {
                // If building the web path throws, the executable's folder is used instead, with a
                // trailing bin removed; for example C:\App\bin gives C:\App\Web.config.
                strPath = Application.StartupPath;
                if (strPath.EndsWith(@"\bin"))
                {
                    strPath = strPath.Substring(0, strPath.Length - 4);
                }

                strPath += "\\" + strWhich;
            }

            // Every add element in the file is checked, not only those under appSettings; the
            // first one with a matching key wins, and null is returned when none matches.
            using (XmlTextReader xmlReader = new XmlTextReader(strPath))
            {
                while (xmlReader.Read())
                {
                    if (xmlReader.NodeType == XmlNodeType.Element)
                    {
                        if (xmlReader.Name == "add" && xmlReader.GetAttribute("key") == strKeyName)
                        {
                            return xmlReader.GetAttribute("value");
                        }
                    }

                }
            }

            return null;
        }

        /// <summary>
        /// 将Model转换成Xml格式
        /// </summary>
        public static string ModelToXML(object model)
        {
            XmlDocument xml = new XmlDocument();
            XmlElement xmlModel = xml.CreateElement("Model");
            xml.AppendChild(xmlModel);
            if (model != null)
            {
                PropertyInfo[] pis=model.GetType().GetProperties();
                foreach (PropertyInfo pi in pis)
                {
                    XmlElement xmlProp = xml.CreateElement(pi.Name);
                    // Null values are written as the [Null] marker so XMLToModel can restore them
                    // as null; for example Age=5 and Name=null give
                    // <Model><Age>5</Age><Name>[Null]</Name></Model>.
                    if (pi.GetValue(model,null) != null)
                        xmlProp.InnerText = pi.GetValue(model,null).ToString();
                    else
                        xmlProp.InnerText = "[Null]";
                    xmlModel.AppendChild(xmlProp);
                }
            }
            return xml.OuterXml;
        }

        /// <summary>
        /// 将Xml格式转换成数据实体
        /// </summary>
        public static object XMLToModel(string xml, object SampleModel)
        {
            if (string.IsNullOrEmpty(xml))
                return SampleModel;
            XmlDocument doc = new XmlDocument();
            // With no resolver set, external resources referenced by the document are not fetched
            // while it loads.
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            XmlNodeList xmlNode = doc.SelectSingleNode("Model").ChildNodes;
            foreach (System.Xml.XmlNode node in xmlNode)
            {
                foreach (PropertyInfo pi in SampleModel.GetType().GetProperties())
                {
                    if (node.Name == pi.Name)
                    {
                        if (node.InnerText != "[Null]")
                        {

                            // Nullable types are converted through their underlying type. Guid and
                            // enums are handled separately because Convert.ChangeType cannot turn a
                            // string into them; other types go through ChangeType, which throws
                            // on text it cannot parse.
                            Type propType = Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType;
                            if (propType == typeof(Guid))
                                pi.SetValue(SampleModel, new Guid(node.InnerText), null);
                            else if (propType.IsEnum)
                                pi.SetValue(SampleModel, Enum.Parse(propType, node.InnerText), null);
                            else
                                pi.SetValue(SampleModel, Convert.ChangeType(node.InnerText, propType), null);
                        }
                        else
                            pi.SetValue(SampleModel, null, null);
                    }
                }
            }
            // The passed instance itself is changed and returned; elements with no matching
            // property are ignored.
            return SampleModel;
        }

    }
}

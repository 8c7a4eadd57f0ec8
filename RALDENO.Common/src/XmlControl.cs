/*
 * Reads values from an XML document given as text (e.g. a cached language file), or loaded from
 * its file when no text is given.
 */
using System;
using System.Xml;

namespace RALDENO.Common
{
    public class XmlControl
    {
        protected XmlDocument objXmlDoc = new XmlDocument();

        public XmlControl(object xmlText, string xmlFile)
        {
            objXmlDoc.XmlResolver = null;
            if (xmlText != null && xmlText.ToString().Length > 0)
            {
                objXmlDoc.LoadXml(xmlText.ToString());
            }
            else
            {
                objXmlDoc.Load(xmlFile);
            }
        }

        /// <summary>
        /// XPath 所指节点的文字; 节点不存在时为空串
        /// </summary>
        public string GetText(string xpath)
        {
            XmlNode node = objXmlDoc.SelectSingleNode(xpath);
            return node == null ? string.Empty : node.InnerText;
        }
    }
}

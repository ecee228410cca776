/*
 * Reads and writes single text values in the XML file ./inf.config, a path resolved against the
 * current working directory, looking elements up by tag name.
 */
using System;
using System.Xml;
namespace Meter_View
{
    class ReadInf
    {
        public ReadInf() { }
        public static string GetXML_XmlNodeReader(string keyName)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading.
            xmlDoc.XmlResolver = null;
            // A missing or unreadable file is ignored and leaves an empty document, so the method
            // then returns an empty string.
            try { xmlDoc.Load("./inf.config"); }
            catch { }
            XmlNodeReader xnr = new XmlNodeReader(xmlDoc);
            while (xnr.Read())
            {
                if (xnr.NodeType == XmlNodeType.Element && xnr.LocalName.ToString().Equals(keyName))
                {
                    // Steps to the element's first child; if that is not text, as with an empty
                    // element, the scan continues to later elements.
                    xnr.Read();
                    if (xnr.NodeType == XmlNodeType.Text) return xnr.Value;

                }
            }
            return "";

        }
        public static string SetXmlNode(string keyName, string keyValue)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            try { xmldoc.Load("./inf.config"); }
            catch { }
            // Only the first element with this tag is changed; when there is none, one is added
            // at the end of the root element.
            XmlNodeList nodelist = xmldoc.GetElementsByTagName(keyName);
            if (nodelist.Count > 0) nodelist[0].InnerText = keyValue;
            else xmldoc.DocumentElement.AppendChild(xmldoc.CreateElement(keyName)).InnerText = keyValue;
            xmldoc.Save("./inf.config");
            return "";
        }
    }
}

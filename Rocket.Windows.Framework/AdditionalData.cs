/*
 * Holds named extra values and turns them into a flat XML string, one element per key under one
 * root, which Resolve reads back. An empty dictionary becomes an empty string, and Resolve maps
 * that to null.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Rocket.Windows.Framework
{
    [Serializable]
    public class AdditionalData : Dictionary<string, object>
    {
        public static AdditionalData Resolve(string from)
        {
            if (string.IsNullOrEmpty(from))
            {
                return null;
            }
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.LoadXml(from);
            AdditionalData data = new AdditionalData();
            // Values come back as strings from the element text, so non-string values lose their
            // type. A repeated element name makes Add throw.
            foreach (XmlNode xmlNode in xmlDocument.ChildNodes[0].ChildNodes)
            {
                data.Add(XmlConvert.DecodeName(xmlNode.Name), xmlNode.InnerText);
            }
            return data;
        }
        public override string ToString()
        {
            if (Count == 0)
            {
                return string.Empty;
            }
            string xml = "<AdditionalData>";
            foreach (KeyValuePair<string, object> pair in this)
            {
                // EncodeName turns a key into a valid element name, for example "my key" becomes
                // "my_x0020_key", and DecodeName in Resolve restores it.
                xml += "<" + XmlConvert.EncodeName(pair.Key) + ">";
                xml += System.Security.SecurityElement.Escape(Convert.ToString(pair.Value));
                xml += "</" + XmlConvert.EncodeName(pair.Key) + ">";
            }
            xml += "</AdditionalData>";
            return xml;
        }
    }
}

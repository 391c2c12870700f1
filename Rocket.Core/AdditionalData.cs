/*
 * Keeps extra named values for a BaseObject and turns them to and from a small XML string:
 * ToString writes each entry as a child of an AdditionalData element, and Resolve reads the root's
 * children back.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Rocket.Core
{
    [Serializable]
    public class AdditionalData : Dictionary<string, object>
    {
        public static AdditionalData Resolve(String from)
        {
            if (String.IsNullOrEmpty(from)) return null;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(from);
            var _this = new AdditionalData();
            // Every value comes back as a string taken from its element text, and a repeated
            // element name makes Add throw.
            foreach (XmlNode node in doc.ChildNodes[0].ChildNodes)
                _this.Add(XmlConvert.DecodeName(node.Name), node.InnerText);
            return _this;


        }

        public override string ToString()
        {
            if (Count == 0) return String.Empty;
            String s = "<AdditionalData>";
            foreach (var item in this)
            {
                s += "<" + XmlConvert.EncodeName(item.Key) + ">";
                s += System.Security.SecurityElement.Escape(Convert.ToString(item.Value));
                s += "</" + XmlConvert.EncodeName(item.Key) + ">";
            }
            s += "</AdditionalData>";
            return s;
        }
    }
}

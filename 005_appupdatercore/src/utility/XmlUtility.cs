using System.Xml;

namespace appupdatercore.utility
{
    public class XmlUtility
    {
        public static string GetXmlChildNodeText(XmlNode node, string path, XmlNamespaceManager ns)
        {
            XmlNode child = node.SelectSingleNode(path, ns);
            if (child == null)
                return null;

            // If there's no firstchild  there's no text.
            if (!child.HasChildNodes)
                return null;

            // The first node might not be text, IE if this has a <CDATA> inside.
            if (child.FirstChild.NodeType != XmlNodeType.Text)
                return null;

            // Return the text.
            return child.FirstChild.Value;
        }

        public static int GetXmlChildNodeInt32(XmlNode node, string path, XmlNamespaceManager ns, int otherwise)
        {
            return (int)GetXmlChildNodeInt64(node, path, ns, otherwise);
        }

        public static long GetXmlChildNodeInt64(XmlNode node, string path, XmlNamespaceManager ns, long otherwise)
        {
            string text = GetXmlChildNodeText(node, path, ns);
            if (text == "" || text == null)
                return otherwise;

            long size;
            if (!long.TryParse(text, out size))
                return otherwise;

            return size;
        }

        /// <summary>
        /// Create a namespace manager for our PelviMex namespace.
        /// </summary>
        public static XmlNamespaceManager CreateXmlNamespaceManager(XmlDocument xml)
        {
            // Create a namespace manager for our schema.
            XmlNamespaceManager ns = new XmlNamespaceManager(xml.NameTable);
            ns.AddNamespace("meldanix", "http://www.pelvimex.com");

            // Return it
            return ns;
        }

        /// <summary>
        /// Safely get an attribute value.
        /// </summary>
        public static string GetXmlAttributeText(XmlNode node, string name, string otherwise)
        {
            if (node == null)
                return otherwise;

            if (node.Attributes == null)
                return otherwise;

            XmlAttribute att = node.Attributes[name];
            if (att == null)
                return otherwise;

            if (string.IsNullOrEmpty(att.Value))
                return otherwise;

            return att.Value;
        }

        public static int GetXmlAttributeInt32(XmlNode node, string name, int otherwise)
        {
            string val = GetXmlAttributeText(node, name, null);
            if (string.IsNullOrEmpty(val))
                return otherwise;

            int ret;
            if (!int.TryParse(val, out ret))
                return otherwise;
            
            return ret;
        }
    }
}

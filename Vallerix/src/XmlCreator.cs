/*
 * Builds an XML string in memory, without a declaration. The constructor opens the root element,
 * CreateNodes adds child groups inside it, and Xmlclose ends the root and closes the writer. Only
 * then does it fill MyXml, which is null before.
 */
using System.IO;
using System.Xml;

namespace Vallerix
{
    public class XmlCreator
    {
        private StringWriter text = new StringWriter();
        private XmlWriter writer;
        public string MyXml;

        public XmlCreator(string rootName)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            writer = XmlWriter.Create(text, settings);
            writer.WriteStartElement(rootName);
        }

        /// Adds the element nodeName with one child element a "key|value" pair
        public void CreateNodes(string nodeName, string[] pairs)
        {
            writer.WriteStartElement(nodeName);
            foreach (string pair in pairs)
            {
                // Splits at the first '|' only, so "date|a|b" gives the key date and the value
                // "a|b". A pair without '|' has no kv[1] and throws IndexOutOfRangeException.
                string[] kv = pair.Split(new char[] { '|' }, 2);
                writer.WriteElementString(kv[0], kv[1]);
            }
            writer.WriteEndElement();
        }

        public void Xmlclose()
        {
            writer.WriteEndElement();
            writer.Close();
            MyXml = text.ToString();
        }
    }
}

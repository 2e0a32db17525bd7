/*
 * Stores string pairs as a flat XML fragment and reads them back. Serialize writes each pair as an
 * item element, with the key in the name attribute and the value as escaped text. Parse loads the
 * text and collects each item element's name attribute and inner text.
 */
using System.IO;
using System.Xml;

namespace TorbeVik.Voice.Base.Helper
{
    /// <summary>
    /// Name/value text as a flat XML document: &lt;meta&gt;&lt;item name="..."&gt;value&lt;/item&gt;...&lt;/meta&gt;.
    /// </summary>
    public static class SimpleXml
    {
        public static string Serialize(SerializableDictionary<string, string> Values)
        {
            StringWriter text = new StringWriter();
            // OmitXmlDeclaration keeps the XML declaration off the start of the text. The writer
            // is disposed before ToString, so its buffered output has reached the StringWriter.
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement("meta");
                foreach (var p in Values)
                {
                    writer.WriteStartElement("item");
                    writer.WriteAttributeString("name", p.Key);
                    writer.WriteString(p.Value);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            return text.ToString();
        }

        /// <summary>
        /// Reads what Serialize writes; null when the text is not such a document.
        /// </summary>
        public static SerializableDictionary<string, string> Parse(string Xml)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(Xml);
            }
            catch (XmlException)
            {
                return null;
            }
            SerializableDictionary<string, string> values = new SerializableDictionary<string, string>();
            // GetElementsByTagName finds item elements at any depth, whatever the root is named.
            // The indexer lets a repeated name keep the text of the last one.
            foreach (XmlElement item in doc.DocumentElement.GetElementsByTagName("item"))
                values[item.GetAttribute("name")] = item.InnerText;
            return values;
        }
    }
}

/*
 * Gives a Dictionary an XML form through IXmlSerializable, so the XmlSerializer of an object that
 * holds one writes each pair as item, key and value elements and reads them back with Add.
 * WriteXml writes only the pair elements, because the caller's serializer writes the enclosing
 * element; ReadXml consumes that enclosing element, its end tag included. The constructor taking
 * SerializationInfo keeps the Dictionary's runtime serialization working as well.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace TorbeVik.Voice.Base.Helper
{
    /// <summary>
    /// Dictionary that the XmlSerializer can write and read: each pair is an "item" element
    /// holding a "key" and a "value" element, each serialized by the XmlSerializer of its type.
    /// </summary>
    [Serializable]
    [XmlRoot("dictionary")]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        public SerializableDictionary() : base() { }
        public SerializableDictionary(int Capacity) : base(Capacity) { }
        protected SerializableDictionary(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// The XmlSerializer does not use this schema, so null is the expected value.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));
            // IsEmptyElement has to be read before Read moves past the start tag. An empty element
            // such as <dictionary/> has no end tag, so returning after Read leaves the reader just
            // past it.
            bool empty = reader.IsEmptyElement;
            reader.Read();
            if (empty) return;
            reader.MoveToContent();
            // MoveToContent skips whitespace between items, so the loop sees either the next item
            // element or the dictionary's end tag.
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement("item");
                reader.ReadStartElement("key");
                TKey key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadStartElement("value");
                TValue value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadEndElement();
                // Add throws on a key that appears twice, so such a document fails instead of
                // keeping one of the values.
                Add(key, value);
                reader.MoveToContent();
            }
            // Consumes the dictionary's own end tag, so the caller's reader goes on with the next
            // sibling.
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            // Each call builds its serializers. For string keys and values, each one lands as a
            // <string> element inside its key or value element.
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));
            foreach (KeyValuePair<TKey, TValue> p in this)
            {
                writer.WriteStartElement("item");
                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, p.Key);
                writer.WriteEndElement();
                writer.WriteStartElement("value");
                valueSerializer.Serialize(writer, p.Value);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
    }
}

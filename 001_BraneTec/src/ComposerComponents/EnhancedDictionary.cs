/*
 * Makes a generic dictionary readable and writable by XmlSerializer. Each entry is stored as an
 * item element that wraps a key element and a value element. Keys and values are serialized with
 * XmlSerializer instances built for TKey and TValue on every read or write call.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace ComposerComponents
{
    [XmlRoot("dictionary")]
    public class EnhancedDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// The reader starts on the dictionary's wrapper element. An empty wrapper is consumed and
        /// leaves the dictionary unchanged.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            bool wasEmpty = reader.IsEmptyElement;
            reader.Read();

            if (wasEmpty)
                return;

            // Loops until the wrapper's end tag, so each pass must consume exactly one whole item
            // or the next check misreads the element.
            while (reader.NodeType != XmlNodeType.EndElement)
            {

                reader.ReadStartElement("item");

                reader.ReadStartElement("key");
                TKey key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();

                reader.ReadStartElement("value");
                TValue value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();

                // Add throws on a key that is already present, including one added before ReadXml
                // ran.
                this.Add(key, value);

                reader.ReadEndElement();
                // Skips whitespace between items so the NodeType check sees either the next item
                // or the end tag.
                reader.MoveToContent();
            }
            // Consumes the wrapper's closing tag, leaving the reader positioned after the
            // dictionary.
            reader.ReadEndElement();

        }

        /// <summary>
        /// Writes only the items, while the caller writes the wrapper element. Entries come out in
        /// the dictionary's enumeration order.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            foreach (TKey key in this.Keys)
            {
                writer.WriteStartElement("item");

                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, key);
                writer.WriteEndElement();

                writer.WriteStartElement("value");
                TValue value = this[key];
                valueSerializer.Serialize(writer, value);
                writer.WriteEndElement();

                writer.WriteEndElement();
            }
        }

        #endregion
    }
}

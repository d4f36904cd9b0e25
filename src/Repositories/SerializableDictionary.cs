namespace CarroDeLaCompra.Repositories
{
	using System;
	using System.Collections.Generic;
	using System.Xml;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	
    /// <summary>
    /// Represents a dictionary of keys and values
    /// </summary>
    /// <typeparam name="TKey">Key type</typeparam>
    /// <typeparam name="TValue">Value Type</typeparam>
    [XmlRoot("dictionary")]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        #region IXmlSerializable Members

        /// <summary>
        /// Returns no schema.
        /// </summary>
        /// <returns>Always null</returns>
        public XmlSchema GetSchema() { return null; }

        /// <summary>
        /// reads an object from Xml.
        /// </summary>
        /// <param name="reader">reader instance</param>
        public void ReadXml(XmlReader reader)
        {
            // New serializers
            XmlSerializer keySer = new XmlSerializer(typeof(TKey));
            // Serializers are created on every read and write call.
            XmlSerializer valueSer = new XmlSerializer(typeof(TValue));

            // If empty, there is nothing to read
            bool wasEmpty = reader.IsEmptyElement;
            // An empty element such as <dictionary/> has no end tag, so reading stops after moving
            // past it.
            reader.Read();
            if (wasEmpty)
                return;

            // A parse error or a duplicate key fails the whole read, so that part of a file is
            // never taken for all of it.
            // read each element
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                // Each entry is <item><key>…</key><value>…</value></item>, matching WriteXml.
                reader.ReadStartElement("item");

                // deserialize key
                reader.ReadStartElement("key");
                TKey key = (TKey)keySer.Deserialize(reader);
                reader.ReadEndElement();

                reader.ReadStartElement("value");
                TValue value = (TValue)valueSer.Deserialize(reader);
                reader.ReadEndElement();
                Add(key, value);
                // Closes the item element; MoveToContent skips whitespace so the loop test
                // sees the next element or the end tag.
                reader.ReadEndElement();
                reader.MoveToContent();
            }
            reader.ReadEndElement();
        }

        /// <summary>
        /// Writes each item to xml.
        /// </summary>
        /// <param name="writer">writer instance</param>
        public void WriteXml(XmlWriter writer)
        {
            XmlSerializer keySer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSer = new XmlSerializer(typeof(TValue));


            XmlSerializerNamespaces nmspace = new XmlSerializerNamespaces();
            // The empty prefix mapping keeps namespace declarations off every key and value.
            nmspace.Add("", "");

            // The root element is written by the caller; only the item elements are written here.
            foreach (TKey key in Keys)
            {
                writer.WriteStartElement("item");

                writer.WriteStartElement("key");
                keySer.Serialize(writer, key, nmspace);
                writer.WriteEndElement();

                writer.WriteStartElement("value");
                valueSer.Serialize(writer, this[key], nmspace);
                writer.WriteEndElement();

                writer.WriteEndElement();
            }
        }

        #endregion
    }
}

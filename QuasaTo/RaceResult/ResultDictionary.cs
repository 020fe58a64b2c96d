using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace QuasaTo.RaceResult
{
    /// <summary>
    /// Each driver's heats, keyed by Userid. XmlSerializer can't write a dictionary by itself, so the
    /// entries are written as "item" elements, each with its key and its list of results.
    /// </summary>
    public class ResultDictionary : Dictionary<string, List<RaceResultData>>, IXmlSerializable
    {
        private static readonly XmlSerializer listSerializer = new XmlSerializer(typeof(List<RaceResultData>));

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            bool empty = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (empty)
            {
                return;
            }
            while (reader.MoveToContent() == XmlNodeType.Element)
            {
                string key = reader.GetAttribute("key");
                reader.ReadStartElement("item");
                reader.MoveToContent();
                Add(key, (List<RaceResultData>)listSerializer.Deserialize(reader));
                reader.ReadEndElement();
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (KeyValuePair<string, List<RaceResultData>> pair in this)
            {
                writer.WriteStartElement("item");
                writer.WriteAttributeString("key", pair.Key);
                listSerializer.Serialize(writer, pair.Value);
                writer.WriteEndElement();
            }
        }
    }
}

using System.Xml;

namespace QuasaTo
{
    /// <summary>
    /// One car's free-run row as text, for the remote clients. Lap stays null until a lap is counted.
    /// </summary>
    public class FreeTableBean
    {
        public string No { get; set; }
        public string Tagid { get; set; }
        public string Name { get; set; }
        public string Lap { get; set; }
        public string Bast { get; set; }
        public string Bast2 { get; set; }
        public string Bast3 { get; set; }
        public string Laptime { get; set; }

        /// <summary>
        /// The row as an "entry" element, one attribute for each value that is set.
        /// </summary>
        public XmlElement getXmlElement(XmlDocument doc)
        {
            XmlElement en = doc.CreateElement("entry");
            SetAttribute(en, "no", No);
            SetAttribute(en, "tagid", Tagid);
            SetAttribute(en, "name", Name);
            SetAttribute(en, "lap", Lap);
            SetAttribute(en, "bast", Bast);
            SetAttribute(en, "bast2", Bast2);
            SetAttribute(en, "bast3", Bast3);
            SetAttribute(en, "laptime", Laptime);
            return en;
        }

        private static void SetAttribute(XmlElement en, string name, string value)
        {
            if (value != null)
            {
                en.SetAttribute(name, value);
            }
        }
    }
}

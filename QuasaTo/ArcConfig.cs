/*
 * Holds the settings for one timing decoder: the COM port name ("OFF" by default), the decoder
 * type as an int, ten limits that default to 40 each, and separate entry lists for ARC and AMB
 * modes. Every member is a plain field behind a get/set property. The nested ArcEntryData
 * describes one entry. ArcTagThred.initArc reads each entry's Id and Enable, in list order, when
 * it builds the ARC init frame.
 */
using System.Collections.Generic;

namespace QuasaTo
{
    //ARC設定情報
    public class ArcConfig
    {
        /// <summary>
        /// ARC is 0 and AMB is 1; ArcTagThred also handles a type value of 2 that has no member
        /// here.
        /// </summary>
        public enum ArcType
        {
            ARC,
            AMB
        }

        string comPort = "OFF";
        /// <summary>
        /// Kept as an int rather than ArcType, so a value outside the enum, such as 2, can be
        /// stored.
        /// </summary>
        int type = (int)ArcType.AMB;
        List<ArcEntryData> arcModeEntry = new List<ArcEntryData>();
        List<ArcEntryData> ambModeEntry = new List<ArcEntryData>();

        int[] limits = new int[] { 40, 40, 40, 40, 40, 40, 40, 40, 40, 40 };

        public string ComPort
        {
            get { return comPort; }
            set { comPort = value; }
        }
        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        public int[] Limits
        {
            get { return limits; }
            set { limits = value; }
        }

        public List<ArcEntryData> ArcModeEntry
        {
            get { return arcModeEntry; }
            set { arcModeEntry = value; }
        }

        public List<ArcEntryData> AmbModeEntry
        {
            get { return ambModeEntry; }
            set { ambModeEntry = value; }
        }

        //ARCのエントリー情報
        public class ArcEntryData
        {
            int id;
            string band;
            string name;
            string entryid;
            string deviceid;
            /// <summary>
            /// Entries are enabled unless the five-argument constructor or the Enable setter says
            /// otherwise.
            /// </summary>
            bool enable = true;

            public ArcEntryData()
            {
            }

            public ArcEntryData(int id, string band, string name, string entryid, bool arcenable)
            {
                this.id = id;
                this.band = band;
                this.name = name;
                this.entryid = entryid;
                this.enable = arcenable;
            }

            public bool Enable
            {
                get { return enable; }
                set { enable = value; }
            }
            /// <summary>
            /// initArc casts this to byte, so only values 0 to 255 reach the decoder unchanged;
            /// 300, for example, is sent as 44.
            /// </summary>
            public int Id
            {
                get { return id; }
                set { id = value; }
            }
            public string Band
            {
                get { return band; }
                set { band = value; }
            }
            public string Name
            {
                get { return name; }
                set { name = value; }
            }
            public string Entryid
            {
                get { return entryid; }
                set { entryid = value; }
            }
        }
    }
}

using System.Collections.Generic;

namespace QuasaTo
{
    /// <summary>
    /// Settings of the KLM900 UHF reader. Gain and AmpGain are positions in the setting dialog's lists;
    /// the defaults are the dialog's.
    /// </summary>
    public class Klm900Config
    {
        /// <summary>
        /// An RF channel. Two instances of the same channel are equal, so a loaded setting selects the
        /// dialog's list item.
        /// </summary>
        public class CRFch
        {
            public int Ch { get; set; }

            public override bool Equals(object obj)
            {
                CRFch other = obj as CRFch;
                return other != null && other.Ch == Ch;
            }

            public override int GetHashCode()
            {
                return Ch;
            }

            public override string ToString()
            {
                return "ch" + Ch;
            }
        }

        private static readonly List<CRFch> rfChs = new List<CRFch>();

        static Klm900Config()
        {
            for (int ch = 1; ch <= 32; ch++)
            {
                rfChs.Add(new CRFch { Ch = ch });
            }
        }

        /// <summary>The channels the reader can be set to.</summary>
        public static List<CRFch> RFChs
        {
            get { return rfChs; }
        }

        public string ComPort { get; set; }
        public CRFch RFch { get; set; } = new CRFch { Ch = 1 };
        public int Gain { get; set; }
        public int AmpGain { get; set; }
        public int Rssi { get; set; } = 150;
        public int Power { get; set; } = 20;
        public int Interval { get; set; } = 7;
    }
}

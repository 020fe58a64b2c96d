/*
 * Holds per-monitor display settings: a background image, margin, monitor number, entry removal
 * timing, a sort index, free-run list colors and font sizes, race font sizes, and flags that
 * choose which time columns appear. Each is a private field with an inline default behind a plain
 * get/set property. The race font fields are declared partway through the class, which does not
 * change when their initializers run.
 */
using System.Xml.Serialization;

namespace QuasaTo
{
    public class MonitorConfig
    {
        /// <summary>
        /// Image has no initializer and starts null; MonitorNo and SortIndex start at 0.
        /// </summary>
        string image;
        int margin = 10;
        int monitorNo;

        /// <summary>
        /// Entry removal is enabled by default with a time of 5, the same defaults as in BBSConfig.
        /// </summary>
        bool bEntryTimedel = true;
        int entryTimedel = 5;

        int sortIndex;

        /// <summary>
        /// Each monitor owns its own BBSListColorConfig, separate from the one in BBSColorConfig.
        /// Its free-list fonts default to 12 for the header and 14 for rows and title.
        /// </summary>
        BBSListColorConfig freeListColotConfig = new BBSListColorConfig();
        int freeHeaderFontSize = 12;
        int freeRowFontSize = 14;
        int freeTitleFontSize = 14;

        public int Margin
        {
            get { return margin; }
            set { margin = value; }
        }

        public string Image
        {
            get { return image; }
            set { image = value; }
        }

        public int MonitorNo
        {
            get { return monitorNo; }
            set { monitorNo = value; }
        }


        public bool BEntryTimedel
        {
            get { return bEntryTimedel; }
            set { bEntryTimedel = value; }
        }

        public int EntryTimedel
        {
            get { return entryTimedel; }
            set { entryTimedel = value; }
        }

        public int SortIndex
        {
            get { return sortIndex; }
            set { sortIndex = value; }
        }
        public int FreeHeaderFontSize
        {
            get { return freeHeaderFontSize; }
            set { freeHeaderFontSize = value; }
        }
        public int FreeRowFontSize
        {
            get { return freeRowFontSize; }
            set { freeRowFontSize = value; }
        }
        public int FreeTitleFontSize
        {
            get { return freeTitleFontSize; }
            set { freeTitleFontSize = value; }
        }
        public BBSListColorConfig FreeListColotConfig
        {
            get { return freeListColotConfig; }
            set { freeListColotConfig = value; }
        }

        /// <summary>
        /// Race fonts default to 14 for both header and rows, larger than BBSColorConfig's 8 and 9.
        /// </summary>
        int raceHeaderFontSize = 14;
        int raceRowFontSize = 14;
        public int RaceHeaderFontSize
        {
            get { return raceHeaderFontSize; }
            set { raceHeaderFontSize = value; }
        }
        public int RaceRowFontSize
        {
            get { return raceRowFontSize; }
            set { raceRowFontSize = value; }
        }

        /// <summary>
        /// Six column flags start true; best3, totaltime and topdiff have no initializer and start
        /// false.
        /// </summary>
        bool best1 = true;
        bool best2 = true;
        bool lastlap = true;
        bool bast = true;
        bool lastlap2 = true;
        bool timediff = true;
        bool best3;
        bool totaltime;
        bool topdiff;

        public bool Best1
        {
            get { return best1; }
            set { best1 = value; }
        }
        public bool Best2
        {
            get { return best2; }
            set { best2 = value; }
        }
        public bool Best3
        {
            get { return best3; }
            set { best3 = value; }
        }
        public bool Lastlap
        {
            get { return lastlap; }
            set { lastlap = value; }
        }
        /// <summary>
        /// The public name Best is backed by the field bast.
        /// </summary>
        public bool Best
        {
            get { return bast; }
            set { bast = value; }
        }
        public bool Totaltime
        {
            get { return totaltime; }
            set { totaltime = value; }
        }
        public bool Lastlap2
        {
            get { return lastlap2; }
            set { lastlap2 = value; }
        }
        public bool Timediff
        {
            get { return timediff; }
            set { timediff = value; }
        }
        public bool Topdiff
        {
            get { return topdiff; }
            set { topdiff = value; }
        }
    }
}

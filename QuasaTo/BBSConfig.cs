/*
 * Stores lap-board settings: sound file names and volumes for lap, best-lap and course-time
 * events; on/off flags for sounds and voice output; entry removal timing; the free-run average lap
 * count; two color pairs; announcement format strings; and a category list. Every setting is a
 * private field whose initializer gives the default, behind a get/set property that does no
 * checking. The empty constructor adds nothing to those defaults.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace QuasaTo
{
    public class BBSConfig
    {
        /// <summary>
        /// Unlike the other sound names, this one has no initializer, so it is null until set.
        /// </summary>
        private string bastLapSound2;
        #region 音声関係設定
        #region .wav
        string lapSound = "suiteki.wav";
        string bastLapSound = "pikoon2.wav";
        string courseTimeSound = "se_sod02.wav";
        /// <summary>
        /// All four volumes default to -20. If one is passed to ZonPlaySound, which multiplies by
        /// 40 and clamps to -10000..0, then -20 becomes -800, and any value at or below -250 hits
        /// the floor.
        /// </summary>
        int lapSoundVol = -20;
        int bastLapSoundVol = -20;
        int bastLapSound2Vol = -20;
        int courseTimeSoundVol = -20;
        bool onBastLapSound = true;
        bool onCourseTimeSound = true;
        #endregion

        #region VOICEROID
        /// <summary>
        /// The voice flags start off, while the matching sound flags above start on.
        /// </summary>
        private bool onBastLapVoice = false;
        private bool onCourseTimeVoice = false;
        #endregion
        #endregion

        /// <summary>
        /// Defaults: EntryDelTime is 5 with OnEntryDel enabled, and FreeAveLapCount is 3.
        /// </summary>
        int entryDelTime = 5;
        bool onEntryDel = true;
        int freeAvelapCount = 3;

        /// <summary>
        /// Two color pairs as HTML hex strings, both starting as a white background with black
        /// text.
        /// </summary>
        string bcolor = "#FFFFFF";
        string fontcolor = "#000000";
        string bcolor2 = "#FFFFFF";
        string fontcolor2 = "#000000";

        /// <summary>
        /// These are composite format strings in which {0} takes the caller's value. BbsBastCall
        /// alone yields just that value, while BbsCBastCall puts fixed text before it; unbalanced
        /// braces in a replacement would make string.Format throw if the strings are formatted with
        /// it.
        /// </summary>
        string bbsBastCall = "{0}";
        string bbsCBastCall = "コースレコード,{0}";

        double maxVoiceTime = 20.0;

        /// <summary>
        /// Starts as an empty list for each instance; the setter accepts any list, including null.
        /// </summary>
        private List<string> classCategory = new List<string>();

        public BBSConfig()
        {

        }

        public int LapSoundVol
        {
            get { return lapSoundVol; }
            set { lapSoundVol = value; }
        }

        public int BastLapSoundVol
        {
            get { return bastLapSoundVol; }
            set { bastLapSoundVol = value; }
        }

        public int BastLapSound2Vol
        {
            get { return bastLapSound2Vol; }
            set { bastLapSound2Vol = value; }
        }
        public int CourseTimeSoundVol
        {
            get { return courseTimeSoundVol; }
            set { courseTimeSoundVol = value; }
        }

        public List<string> ClassCategory
        {
            get { return classCategory; }
            set { classCategory = value; }
        }

        public string BastLapSound2
        {
            get { return bastLapSound2; }
            set { bastLapSound2 = value; }
        }
        public double MaxVoiceTime
        {
            get { return maxVoiceTime; }
            set { maxVoiceTime = value; }
        }
        public bool OnBastLapVoice
        {
            get { return onBastLapVoice; }
            set { onBastLapVoice = value; }
        }
        public bool OnCourseTimeVoice
        {
            get { return onCourseTimeVoice; }
            set { onCourseTimeVoice = value; }
        }
        public string BbsBastCall
        {
            get { return bbsBastCall; }
            set { bbsBastCall = value; }
        }
        public string BbsCBastCall
        {
            get { return bbsCBastCall; }
            set { bbsCBastCall = value; }
        }
        public int FreeAveLapCount
        {
            get { return freeAvelapCount; }
            set { freeAvelapCount = value; }
        }
        public bool OnEntryDel
        {
            get { return onEntryDel; }
            set { onEntryDel = value; }
        }
        public bool OnBastLapSound
        {
            get { return onBastLapSound; }
            set { onBastLapSound = value; }
        }
        public bool OnCourseTimeSound
        {
            get { return onCourseTimeSound; }
            set { onCourseTimeSound = value; }
        }
        public string LapSound
        {
            get { return lapSound; }
            set { lapSound = value; }
        }
        public string BastLapSound
        {
            get { return bastLapSound; }
            set { bastLapSound = value; }
        }
        public string CourseTimeSound
        {
            get { return courseTimeSound; }
            set { courseTimeSound = value; }
        }
        public int EntryDelTime
        {
            get { return entryDelTime; }
            set { entryDelTime = value; }
        }
        public String Bcolor
        {
            get { return bcolor; }
            set { bcolor = value; }
        }
        public String Fontcolor
        {
            get { return fontcolor; }
            set { fontcolor = value; }
        }
        public String Bcolor2
        {
            get { return bcolor2; }
            set { bcolor2 = value; }
        }
        public String Fontcolor2
        {
            get { return fontcolor2; }
            set { fontcolor2 = value; }
        }
    }
}

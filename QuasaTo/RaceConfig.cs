/*
 * Holds the race settings as read/write properties over private fields: timing values,
 * announcement switches and speeds, reader and display choices, and nested config objects for each
 * section. Save writes the whole object as XML to RaceConfig.config in the user's local
 * application data folder. load reads that file back through preLoad, which falls back to a new
 * default instance when the file is missing or unreadable. load then runs setArcConfig on
 * ArcConfig1 and ArcConfig2, so their entry lists get default rows when too few are stored. Every
 * public read/write property is part of the saved XML, so the property names are the file format.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace QuasaTo {
    /// <summary>
    /// XmlSerializer needs this class to be public with a parameterless constructor. None is
    /// declared, so the implicit one runs the field initializers below, and those values stay in
    /// place for any XML element missing from a read file.
    /// </summary>
    public class RaceConfig {
        /// <summary>
        /// These are the defaults for a new configuration and for any setting absent from a saved
        /// file. Renaming the matching property makes an existing file's value go unread, so it
        /// returns to this default on the next load.
        /// </summary>
        private int raceTime = 10;
        private double minLaptime = 5;
        private int raceCountDown = 10;
        private int signalCount = 3;
        private double startRoundTime = 1.5;
        private bool anTime = true;
        private bool anTimeLap = false;
        private bool anTimeLapAve = false;
        private bool anTimeRanking = false;
        private bool anTime24Nop = false;
        private bool an24Lap = true;
        private bool an24LapAve = false;
        private int anSpeed = 1;
        private int voiceBoostCount1 = 2;
        private int voiceBoostSpeed1 = 1;
        private int voiceBoostCount2 = 5;
        private int voiceBoostSpeed2 = 3;
        private int freeRunSort = 0;
        private int soundVol = 0;
        private bool printLapTime = false;
        private bool anTimeEntry = false;
        private bool an24LapEntry = false;

        /// <summary>
        /// Each nested section starts as its own instance, so a default RaceConfig hands out no
        /// null sections. RaceLapData.getLapCount reads RaceVoiceConfig.DobonEnable through this
        /// object.
        /// </summary>
        private RaceVoiceConfig raceVoiceConfig = new RaceVoiceConfig();
        public bool PrintLapTime {
            get { return printLapTime; }
            set { printLapTime = value; }
        }

        public int SoundVol {
            get { return soundVol; }
            set { soundVol = value; }
        }

        public int FreeRunSort {
            get { return freeRunSort; }
            set { freeRunSort = value; }
        }

        public RemoteConfig RemoteConfig {
            get { return remoteConfig; }
            set { remoteConfig = value; }
        }

        private BBSColorConfig bbsColorConfig = new BBSColorConfig();
        private BBSConfig bbsConfig = new BBSConfig();
        private ExtBBSConfig extBBSConfig = new ExtBBSConfig();
        private RemoteConfig remoteConfig = new RemoteConfig();
        private MonitorConfig monitorConfig = new MonitorConfig();
        private StakerCallConfig stakerCallConfig = new StakerCallConfig();
        private bool useICTag = true;
        private bool useArc1 = false;
        private bool useArc2 = false;
        private bool useArcType41 = false;
        private bool useArcType42 = false;
        private int arcType4Interval = 50;
        private bool useKLM900 = false;
        /// <summary>
        /// load fills default entry lists only for arcConfig1 and arcConfig2; the two type-4
        /// configs keep whatever entries were read.
        /// </summary>
        private ArcConfig arcConfig1 = new ArcConfig();
        private ArcConfig arcConfig2 = new ArcConfig();
        private ArcConfig arcType4Config1 = new ArcConfig();
        private ArcConfig arcType4Config2 = new ArcConfig();
        private Klm900Config klm900Config = new Klm900Config();
        private SignalConfig signalConfig = new SignalConfig();
        /// <summary>
        /// This is a public auto-property, so it is saved under the element name pn5180Config
        /// exactly as spelled; changing its casing changes the file format.
        /// </summary>
        public PN5180NfcConfig pn5180Config { get; set; } = new PN5180NfcConfig();
        public RaceVoiceConfig RaceVoiceConfig {
            get { return raceVoiceConfig; }

            set { raceVoiceConfig = value; }
        }

        public BBSColorConfig BbsColorConfig {
            get { return bbsColorConfig; }

            set { bbsColorConfig = value; }
        }

        public StakerCallConfig StakerCallConfig {
            get { return stakerCallConfig; }

            set { stakerCallConfig = value; }
        }

        public double StartRoundTime {
            get { return startRoundTime; }

            set { startRoundTime = value; }
        }

        public BBSConfig BbsConfig {
            get { return bbsConfig; }

            set { bbsConfig = value; }
        }

        public MonitorConfig MonitorConfig {
            get { return monitorConfig; }

            set { monitorConfig = value; }
        }

        public SignalConfig SignalConfig {
            get { return signalConfig; }

            set { signalConfig = value; }
        }    public bool UseICTag {
            get { return useICTag; }
            set { useICTag = value; }
        }
        public bool UseICTag2 { get; set; } = false;

        public bool UseArc1 {
            get { return useArc1; }
            set { useArc1 = value; }
        }
        public bool UseArc2 {
            get { return useArc2; }
            set { useArc2 = value; }
        }
        public bool UseArcType41 {
            get { return useArcType41; }
            set { useArcType41 = value; }
        }
        public bool UseArcType42 {
            get { return useArcType42; }
            set { useArcType42 = value; }
        }
        public bool UseKLM900 {
            get { return useKLM900; }
            set { useKLM900 = value; }
        }
        public bool UsePN5180 { get; set; }

        public int ArcType4Interval {
            get { return arcType4Interval; }
            set { arcType4Interval = value; }
        }

        public ArcConfig ArcConfig1
        {
            get { return arcConfig1; }
            set { arcConfig1 = value; }
        }
        public ArcConfig ArcConfig2
        {
            get { return arcConfig2; }
            set { arcConfig2 = value; }
        }
        public ArcConfig ArcType4Config1
        {
            get { return arcType4Config1; }
            set { arcType4Config1 = value; }
        }
        public ArcConfig ArcType4Config2
        {
            get { return arcType4Config2; }
            set { arcType4Config2 = value; }
        }
        public Klm900Config Klm900Config
        {
            get { return klm900Config; }
            set { klm900Config = value; }
        }

        public ExtBBSConfig ExtBBSConfig {
            get { return extBBSConfig; }
            set { extBBSConfig = value; }
        }

        public int RaceTime {
            get { return raceTime; }
            set { raceTime = value; }
        }

        public double MinLaptime {
            get { return minLaptime; }
            set { minLaptime = value; }
        }

        /// <summary>
        /// RaceLapData.getOverLapCount counts laps whose Time is strictly greater than this value,
        /// so with 20 a lap of exactly 20 is not counted.
        /// </summary>
        public double MaxLaptime { get; set; } = 20;

        public int RaceCountDown {
            get { return raceCountDown; }
            set { raceCountDown = value; }
        }

        public int SignalCount {
            get { return signalCount; }
            set { signalCount = value; }
        }

        public bool AnTime {
            get { return anTime; }
            set { anTime = value; }
        }

        public bool AnTimeLap {
            get { return anTimeLap; }
            set { anTimeLap = value; }
        }

        public bool AnTimeLapAve {
            get { return anTimeLapAve; }
            set { anTimeLapAve = value; }
        }

        public bool AnTimeRanking {
            get { return anTimeRanking; }
            set { anTimeRanking = value; }
        }

        public bool AnTime24Nop {
            get { return anTime24Nop; }
            set { anTime24Nop = value; }
        }

        public bool AnTimeEntry
        {
            get { return anTimeEntry; }
            set { anTimeEntry = value; }
        }

        public bool An24Lap {
            get { return an24Lap; }
            set { an24Lap = value; }
        }

        public bool An24LapAve {
            get { return an24LapAve; }
            set { an24LapAve = value; }
        }

        public bool An24LapEntry
        {
            get { return an24LapEntry; }
            set { an24LapEntry = value; }
        }

        public int AnSpeed {
            get { return anSpeed; }
            set { anSpeed = value; }
        }

        public int VoiceBoostCount1 {
            get { return voiceBoostCount1; }
            set { voiceBoostCount1 = value; }
        }

        public int VoiceBoostCount2 {
            get { return voiceBoostCount2; }
            set { voiceBoostCount2 = value; }
        }

        public int VoiceBoostSpeed1 {
            get { return voiceBoostSpeed1; }
            set { voiceBoostSpeed1 = value; }
        }

        public int VoiceBoostSpeed2 {
            get { return voiceBoostSpeed2; }
            set { voiceBoostSpeed2 = value; }
        }

        /// <summary>
        /// Writes this object as XML to the same path preLoad reads, replacing any earlier file.
        /// Failures go to the trace output and are not thrown, so callers get no sign that saving
        /// failed.
        /// </summary>
        public void Save() {
            StreamWriter sw = null;
            try {
                FileInfo fi = new FileInfo(System.Windows.Forms.Application.LocalUserAppDataPath + "\\RaceConfig.config");
                if (fi.Exists) {
                     fi.Delete();
                }

                XmlSerializer serializer = new XmlSerializer(typeof(RaceConfig));

                // append is false, so the writer truncates any file that still exists, and it
                // writes with StreamWriter's default UTF-8 encoding.
                sw = new StreamWriter(System.Windows.Forms.Application.LocalUserAppDataPath + "\\RaceConfig.config", false);

                // Only public properties are serialized, so the private backing fields reach the
                // file through them.
                serializer.Serialize(sw, this);
            } catch (Exception e) {
                System.Diagnostics.Trace.Write(e);
            } finally {
                // Closing in finally flushes and releases the file even when Serialize throws
                // partway.
                if (sw != null) {
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Ensures an ArcConfig has its default entry lists. ArcModeEntry is rebuilt with 25
        /// entries numbered 1 to 25 when it holds fewer than 22, and AmbModeEntry gets 10 entries
        /// numbered 1 to 10 only when it is empty. A list at or above those thresholds is kept
        /// exactly as stored. Both lists are changed in place through the getters, so the passed
        /// object sees the result.
        /// </summary>
        public static void setArcConfig(ArcConfig arcConfig)
        {
            List<ArcConfig.ArcEntryData> arcConfigs = arcConfig.ArcModeEntry;
            // Example: a stored list of 21 entries is cleared and replaced by all 25 defaults,
            // while one of 22, 23 or 24 entries stays as it is and gains nothing.
            if (arcConfigs.Count  < 22)
            {
                // Clearing first keeps the ids unique; without it the defaults would be appended
                // after the entries already present.
                arcConfigs.Clear();
                arcConfigs.Add(new ArcConfig.ArcEntryData(1, "01バンド", "AM01", "01", true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(2, "02バンド", "AM02", "02",true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(3, "03バンド", "AM03", "03", true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(4, "04バンド", "AM04", "04", true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(5, "05バンド", "AM05", "05", true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(6, "06バンド", "AM06", "06", true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(7, "07バンド", "AM07", "07", true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(8, "08バンド", "AM08", "08", true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(9, "09バンド", "AM09", "09", true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(10, "10バンド", "AM10", "10", true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(11, "11バンド", "AM11", "11", true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(12, "12バンド", "AM12", "12", true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(13, "61バンド", "AD01(61)", "13", true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(14, "63バンド", "AD02(63)", "14", true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(15, "65バンド", "AD03(65)", "15", true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(16, "67バンド", "AD04(67)", "16", true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(17, "69バンド", "AD05(69)", "17", true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(18, "71バンド", "AD06(71)", "18", true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(19, "73バンド", "AD07(73)", "19", true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(20, "75バンド", "AD08(75)", "20", true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(21, "77バンド", "AD09(77)", "21", true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(22, "79バンド", "AD10(79)", "22", true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(23, "81バンド", "AD11(81)", "23", true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(24, "83バンド", "AD12(83)", "24", true));
                arcConfigs.Add(new ArcConfig.ArcEntryData(25, "85バンド", "AD13(85)", "25", true));
            }
            List<ArcConfig.ArcEntryData> ambConfigs = arcConfig.AmbModeEntry;
            // Unlike the arc list, any existing entry here, even a single one, blocks the
            // defaults.
            if (ambConfigs.Count == 0)
            {
                ambConfigs.Add(new ArcConfig.ArcEntryData(1, "TP01", "AM01", "01", true));
                ambConfigs.Add(new ArcConfig.ArcEntryData(2, "TP02", "AM02", "02", true));
                ambConfigs.Add(new ArcConfig.ArcEntryData(3, "TP03", "AM03", "03", true));
                ambConfigs.Add(new ArcConfig.ArcEntryData(4, "TP04", "AM04", "04", true));
                ambConfigs.Add(new ArcConfig.ArcEntryData(5, "TP05", "AM05", "05", true));
                ambConfigs.Add(new ArcConfig.ArcEntryData(6, "TP06", "AM06", "06", true));
                ambConfigs.Add(new ArcConfig.ArcEntryData(7, "TP07", "AM07", "07", true));
                ambConfigs.Add(new ArcConfig.ArcEntryData(8, "TP08", "AM08", "08", true));
                ambConfigs.Add(new ArcConfig.ArcEntryData(9, "TP09", "AM09", "09", true));
                ambConfigs.Add(new ArcConfig.ArcEntryData(10, "TP10", "AM10", "10", true));
            }
        }


        /// <summary>
        /// Entry point for reading settings. preLoad supplies the object, then setArcConfig fills
        /// default entry lists on ArcConfig1 and ArcConfig2, while ArcType4Config1 and
        /// ArcType4Config2 are returned as read.
        /// </summary>
        public static RaceConfig load() {
            FileInfo fi = new FileInfo(System.Windows.Forms.Application.LocalUserAppDataPath + "\\RaceConfig.config");
            if (fi.Exists)
            {
                if (File.Exists(System.Windows.Forms.Application.LocalUserAppDataPath + "\\RaceConfig.config.1.7.1.0"))
                {

                }
            }

            // preLoad returns a new default instance on any failure, so a missing or corrupt file
            // still yields an object to fill.
            RaceConfig raceConfig = preLoad();
            setArcConfig(raceConfig.ArcConfig1);
            setArcConfig(raceConfig.ArcConfig2);
            return raceConfig;
        }

        /// <summary>
        /// Reads RaceConfig.config with XmlSerializer. A missing file, or any exception while
        /// building the serializer, opening the file or parsing it, yields a new RaceConfig with
        /// default values instead.
        /// </summary>
        private static RaceConfig preLoad()
        {
            XmlSerializer serializer = null;
            FileStream fs = null;
            try {

                serializer = new XmlSerializer(typeof(RaceConfig));
                FileInfo fi = new FileInfo(System.Windows.Forms.Application.LocalUserAppDataPath + "\\RaceConfig.config");
                if (fi.Exists) {
                    fs = fi.OpenRead();
                    // The return value is computed before the finally block closes the stream, so
                    // the object is fully built while the file is still open.
                    return (RaceConfig) serializer.Deserialize(fs);
                } else {
                    return new RaceConfig();
                }
            } catch (Exception) {
                // A file that fails to parse gives default values for every property, and that
                // file stays on disk until the next Save replaces it.
                return new RaceConfig();
            } finally {
                if (fs != null) {
                    fs.Close();
                }
            }
        }
    }
}

/*
 * Holds the race announcement settings as private fields with built-in defaults, and every field
 * has a public property that reads or writes it directly, with no checks or side effects. Sound
 * file names, spoken templates, timing thresholds, volumes and on/off switches are independent
 * values. No member of the class ties one value to another or runs any logic, so callers can set
 * properties in any order and read them later when choosing a sound or formatting speech.
 */
using log4net;
using System.Windows.Forms;
using System.Speech.Synthesis;

namespace QuasaTo
{
    /// <summary>
    /// Race announcement settings: sound files, spoken text templates, timing thresholds and
    /// volumes. Templates use composite formatting with numbered placeholders.
    /// </summary>
    public class RaceVoiceConfig
    {
        #region 音声設定
        /// <summary>
        /// Each sound is given as a bare file name, and nothing here checks that the file exists.
        /// </summary>
        string passSound = "Pass.wav";
        string dobonSound = "dobon.wav";
        string dobonSoundJust = "se_sod02.wav";
        string dobonSoundSafe1 = "se_sod01.wav";
        string dobonSplas = "Splash1.wav";

        /// <summary>
        /// Here {0} is replaced by a participant number in the spoken text.
        /// </summary>
        string dobonCall = "{0}ばん,アウト";
        /// <summary>
        /// Like dobonCall, this is filled through {0}. A template with no placeholder still
        /// formats, because string.Format ignores extra arguments. A template that uses {1} but is
        /// given only one argument throws FormatException.
        /// </summary>
        string dobonSplasCall = "{0}ばん,ジャスト";

        /// <summary>
        /// The default file here is the same as passSound's, but the two fields are separate, so
        /// changing one leaves the other alone.
        /// </summary>
        string entrySound = "Pass.wav";

        /// <summary>
        /// These two signal sounds have their own file fields and their own volume fields further
        /// down, so each can be changed on its own.
        /// </summary>
        string signal1Sound = "ready2.wav";
        string signal2Sound = "go.wav";

        /// <summary>
        /// Here {0} is a count of seconds, and in the two time calls below it is minutes and
        /// seconds respectively.
        /// </summary>
        string startCall = "スタート、{0}秒前";
        /// <summary>
        /// For example, string.Format(timeCall1, 3) gives "残り3分", and string.Format(timeCall2, 30)
        /// gives "残り30秒".
        /// </summary>
        string timeCall1 = "残り{0}分";
        string timeCall2 = "残り{0}秒";
        string timeUp = "タイムアップ";

        /// <summary>
        /// The first-place phrase has no placeholder, while raceCallRank2 takes {0}. Both end in a
        /// comma, as raceCallNo does. Joined in order, formatting RaceCallRank2 with 2, RaceCallNo
        /// with 5 and RaceCallLap with 12 reads "2位,5番,12周".
        /// </summary>
        string raceCallRank1 = "トップ,";
        string raceCallRank2 = "{0}位,";

        string raceCallNo = "{0}番,";
        string raceCallLap = "{0}周";

        /// <summary>
        /// The argument is formatted with its own ToString under the current culture, so a double
        /// average shows whatever digits it carries unless the caller rounds it first.
        /// </summary>
        string raceCallAve = "アベ{0}";

        string raceCallGoll = "{0}番、ゴール";

        string entryCall = "{0}番エントリー";

        /// <summary>
        /// This template takes three values in order: {0} number, {1} minutes and {2} laps. Format
        /// calls must therefore supply at least three arguments, or string.Format throws.
        /// </summary>
        string raceRsult1 = "{0}番,{1}分結果{2}周";
        /// <summary>
        /// The default text is the same as raceCallAve's, but it is a separate field, so the result
        /// phrase can differ from the in-race phrase.
        /// </summary>
        string raceRsult2 = "アベ{0}";

        /// <summary>
        /// For example, formatting with 3 gives "残り3周". The final-lap and all-finished calls below
        /// have no placeholder, so any arguments passed to them are ignored.
        /// </summary>
        string lapRaceCallLap = "残り{0}周";
        string lapRaceCallFinal = "ファイナルラップ";
        string raceCallAllGoll ="全車ゴール";

        /// <summary>
        /// An empty name means no particular synthesiser voice has been chosen.
        /// </summary>
        public string VoiceName { get; set; } = "";

        #endregion 音声設定

        #region コントロール関係設定
        /// <summary>
        /// These thresholds are fractions of a unit, with 0.050 below 0.100 below 0.200. Nothing
        /// here enforces that order, so any code comparing against them assumes it holds.
        /// </summary>
        double splashTimee = 0.050;
        double justTime1 = 0.100;
        double justTime2 = 0.200;
        /// <summary>
        /// This value sits on a different scale from the three thresholds above it: 10 against
        /// fractions. No code here relates it to them.
        /// </summary>
        double dobonTime = 10;

        /// <summary>
        /// These volumes use the same scale as ZonPlaySound: the value is multiplied by 40, so -20
        /// gives -8 dB.
        /// </summary>
        int dobonSoundVol = -20;
        int dobonSoundJustVol = -20;
        int dobonSoundSafe1Vol = -20;
        int dobonSplasVol = -20;
        int passSoundVol = -20;
        int entrySoundVol = -20;
        int signal1SoundVol = -20;
        int signal2SoundVol = -20;

        /// <summary>
        /// All four switches default to false, so a new instance has every one of them cleared
        /// until a caller sets it.
        /// </summary>
        bool dobonSoundFlg = false;
        bool dobonEnable = false;
        bool splashFlg = false;
        bool raceLapFlg = false;

        #endregion

        /// <summary>
        /// Template setters store whatever they are given, including null. A null template later
        /// passed to string.Format throws ArgumentNullException.
        /// </summary>
        public string LapRaceCallFinal
        {
            get { return lapRaceCallFinal;}
            set { lapRaceCallFinal = value;}
        }
        public string LapRaceCallLap
        {
            get { return lapRaceCallLap; }
            set { lapRaceCallLap = value; }
        }


        public string DobonCall
        {
            get { return dobonCall;}
            set { dobonCall = value;}
        }
        public string DobonSplasCall
        {
            get { return dobonSplasCall;}
            set { dobonSplasCall = value;}
        }
        /// <summary>
        /// The threshold setters do no validation, so a SplashTimee larger than JustTime1 is stored
        /// without complaint.
        /// </summary>
        public double SplashTimee
        {
            get { return splashTimee;}
            set { splashTimee = value;}
        }
        public double JustTime1
        {
            get { return justTime1;}
            set { justTime1 = value;}
        }
        public double JustTime2
        {
            get { return justTime2;}
            set { justTime2 = value;}
        }
        public double DobonTime
        {
            get { return dobonTime;}
            set { dobonTime = value;}
        }
        public bool DobonSoundFlg
        {
            get { return dobonSoundFlg;}
            set { dobonSoundFlg = value;}
        }
        public bool DobonEnable
        {
            get { return dobonEnable;}
            set { dobonEnable = value;}
        }
        public bool SplashFlg
        {
            get { return splashFlg;}
            set { splashFlg = value;}
        }
        public bool RaceLapFlg
        {
            get { return raceLapFlg;}
            set { raceLapFlg = value;}
        }
        /// <summary>
        /// Volume setters take any int without clamping, so a range limit has to be applied by
        /// whoever plays the sound.
        /// </summary>
        public int DobonSoundVol
        {
            get { return dobonSoundVol;}
            set { dobonSoundVol = value;}
        }
        public int DobonSoundJustVol
        {
            get { return dobonSoundJustVol;}
            set { dobonSoundJustVol = value;}
        }
        public int DobonSoundSafe1Vol
        {
            get { return dobonSoundSafe1Vol;}
            set { dobonSoundSafe1Vol = value;}
        }
        public int DobonSplasVol
        {
            get { return dobonSplasVol;}
            set { dobonSplasVol = value;}
        }
        public int PassSoundVol
        {
            get { return passSoundVol;}
            set { passSoundVol = value;}
        }
        public int EntrySoundVol
        {
            get { return entrySoundVol;}
            set { entrySoundVol = value;}
        }
        public int Signal1SoundVol
        {
            get { return signal1SoundVol;}
            set { signal1SoundVol = value;}
        }
        public int Signal2SoundVol
        {
            get { return signal2SoundVol;}
            set { signal2SoundVol = value;}
        }
        public string PassSound
        {
            get { return passSound;}
            set { passSound = value;}
        }
        public string DobonSound
        {
            get { return dobonSound;}
            set { dobonSound = value;}
        }
        public string DobonSoundJust
        {
            get { return dobonSoundJust;}
            set { dobonSoundJust = value;}
        }
        public string DobonSoundSafe1
        {
            get { return dobonSoundSafe1;}
            set { dobonSoundSafe1 = value;}
        }
        public string DobonSplas
        {
            get { return dobonSplas;}
            set { dobonSplas = value;}
        }
        public string EntrySound
        {
            get { return entrySound;}
            set { entrySound = value;}
        }
        public string Signal1Sound
        {
            get { return signal1Sound;}
            set { signal1Sound = value;}
        }
        public string Signal2Sound
        {
            get { return signal2Sound;}
            set { signal2Sound = value;}
        }
        public string StartCall
        {
            get { return startCall;}
            set { startCall = value;}
        }
        public string TimeCall1
        {
            get { return timeCall1;}
            set { timeCall1 = value;}
        }
        public string TimeCall2
        {
            get { return timeCall2;}
            set { timeCall2 = value;}
        }
        public string TimeUp
        {
            get { return timeUp;}
            set { timeUp = value;}
        }
        public string RaceCallRank1
        {
            get { return raceCallRank1;}
            set { raceCallRank1 = value;}
        }
        public string RaceCallRank2
        {
            get { return raceCallRank2;}
            set { raceCallRank2 = value;}
        }
        public string RaceCallNo
        {
            get { return raceCallNo;}
            set { raceCallNo = value;}
        }
        public string RaceCallLap
        {
            get { return raceCallLap;}
            set { raceCallLap = value;}
        }
        public string RaceCallAve
        {
            get { return raceCallAve;}
            set { raceCallAve = value;}
        }
        public string RaceCallAllGoll
        {
            get { return raceCallAllGoll; }
            set { raceCallAllGoll = value; }
        }

        public string RaceCallGoll
        {
            get { return raceCallGoll;}
            set { raceCallGoll = value;}
        }


        public string EntryCall
        {
            get { return entryCall;}
            set { entryCall = value;}
        }
        /// <summary>
        /// RaceRsult1 may be replaced with any template. One that uses {3} or beyond needs a fourth
        /// argument, or string.Format throws FormatException.
        /// </summary>
        public string RaceRsult1
        {
            get { return raceRsult1;}
            set { raceRsult1 = value;}
        }
        public string RaceRsult2
        {
            get { return raceRsult2;}
            set { raceRsult2 = value;}
        }
    }
}

using System.Xml.Serialization;

namespace QuasaTo
{
    /// <summary>
    /// Holds the start-call settings: a format string whose {0} placeholder takes the caller's
    /// value, a timing and a speed, and an optional sound file with its volume and an on/off flag
    /// that starts off.
    /// </summary>
    public class StakerCallConfig
    {
        string callText = "{0}番スタート";
        double callTiming = 1;
        int callSpeed = 0;
        bool callSountFlg = false;
        string callSound = "go.wav";
        /// <summary>
        /// CallSoundVol has no initializer, so it starts at 0, unlike the -20 volume defaults in
        /// BBSConfig.
        /// </summary>
        int callSoundVol;

        public string CallText
        {
            get { return callText; }
            set { callText = value; }
        }
        public double CallTiming
        {
            get { return callTiming; }
            set { callTiming = value; }
        }
        public int CallSpeed
        {
            get { return callSpeed; }
            set { callSpeed = value; }
        }
        public bool CallSountFlg
        {
            get { return callSountFlg; }
            set { callSountFlg = value; }
        }
        public string CallSound
        {
            get { return callSound; }
            set { callSound = value; }
        }
        public int CallSoundVol
        {
            get { return callSoundVol; }
            set { callSoundVol = value; }
        }

    }
}

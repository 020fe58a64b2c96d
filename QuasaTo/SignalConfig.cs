/*
 * Holds the image file names for one monitor's start-signal sequence, plus a mute flag. Signal1 to
 * Signal3, Signal10 and SignalStart default to PNG names, while Signal4 and Signal5 start as empty
 * strings. Names are stored as given, with no check that the files exist.
 */
using System.Xml.Serialization;

namespace QuasaTo
{
    public class SignalConfig
    {
        int monitorNo;
        string signal1 = "signal1.png";
        string signal2 = "signal2.png";
        string signal3 = "signal3.png";
        string signal4 = "";
        string signal5 = "";
        string signal10 = "signalBlue.png";
        string signalStart = "signal0.png";

        /// <summary>
        /// SignalMute has no initializer, so it starts false, and MonitorNo likewise starts at 0.
        /// </summary>
        bool signalMute;

        public int MonitorNo
        {
            get { return monitorNo; }
            set { monitorNo = value; }
        }
        public string Signal1
        {
            get { return signal1; }
            set { signal1 = value; }
        }
        public string Signal2
        {
            get { return signal2; }
            set { signal2 = value; }
        }
        public string Signal3
        {
            get { return signal3; }
            set { signal3 = value; }
        }
        public string Signal4
        {
            get { return signal4; }
            set { signal4 = value; }
        }
        public string Signal5
        {
            get { return signal5; }
            set { signal5 = value; }
        }
        public string Signal10
        {
            get { return signal10; }
            set { signal10 = value; }
        }
        public string SignalStart
        {
            get { return signalStart; }
            set { signalStart = value; }
        }
        public bool SignalMute
        {
            get { return signalMute; }
            set { signalMute = value; }
        }
    }
}

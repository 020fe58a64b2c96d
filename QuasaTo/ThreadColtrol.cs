using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;

namespace QuasaTo
{
    /// <summary>
    /// Owns the tag readers the settings turn on and the CommonData worker that turns their reads
    /// into passes. InitThread prepares the readers before a run, StartThread starts the flow of
    /// reads with time zero, StopThread stops it; EndThread ends everything at exit.
    /// </summary>
    public class ThreadColtrol
    {
        public enum EventType
        {
            Init
        }

        public delegate void ErrorEventDelegate(int ret, EventType eventType, String msg, Exception ex);

        private CommonData commonData;
        private RaceConfig raceConfig;
        private ICTagThred icTagThred;
        private ArcTagThred[] arcTagThreds = new ArcTagThred[2];
        private KLM900Thred klm900Thred;
        private ErrorEventDelegate errorEvent;

        public ThreadColtrol(CommonData commonData, RaceConfig raceConfig)
        {
            this.commonData = commonData;
            this.raceConfig = raceConfig;
            this.icTagThred = new ICTagThred();
            this.arcTagThreds[0] = new ArcTagThred(commonData);
            this.arcTagThreds[1] = new ArcTagThred(commonData);
            this.klm900Thred = new KLM900Thred(commonData);
            this.commonData.Start();
        }

        public CommonData CommonData
        {
            get { return commonData; }
        }

        public ICTagThred IcTagThred
        {
            get { return icTagThred; }
        }

        /// <summary>
        /// Initialisation is over once the object exists, so each handler hears its result
        /// (0, success) as soon as it is added.
        /// </summary>
        public event ErrorEventDelegate ErrorEvent
        {
            add
            {
                errorEvent += value;
                value(0, EventType.Init, null, null);
            }
            remove { errorEvent -= value; }
        }

        public bool InitFtdi(bool desk)
        {
            return icTagThred.initFtdi(desk);
        }

        public void CloseFtdi()
        {
            icTagThred.Close();
        }

        /// <summary>
        /// Opens and sets up the serial readers the settings turn on.
        /// </summary>
        public void InitThread(bool test)
        {
            ArcConfig[] arcConfigs = { raceConfig.ArcConfig1, raceConfig.ArcConfig2 };
            bool[] useArcs = { raceConfig.UseArc1, raceConfig.UseArc2 };
            for (int i = 0; i < 2; i++)
            {
                if (useArcs[i])
                {
                    ArcConfig config = arcConfigs[i];
                    List<ArcConfig.ArcEntryData> entries = config.Type == (int)ArcConfig.ArcType.ARC ? config.ArcModeEntry : config.AmbModeEntry;
                    arcTagThreds[i].initArc(config.ComPort, config.Type, i + 1, entries);
                }
            }
            if (raceConfig.UseKLM900)
            {
                try
                {
                    klm900Thred.initArc(raceConfig.Klm900Config.ComPort, raceConfig.Klm900Config);
                }
                catch (Exception e)
                {
                    LogManager.GetLogger(GetType()).Error(e.Message, e);
                    MessageBox.Show("KLM900の初期化に失敗しました。[" + e.Message + "]", "KLM900初期化Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Starts every reader that InitThread or InitFtdi opened. Passes from an earlier run are forgotten, so each car's
        /// first pass starts its laps again.
        /// </summary>
        public void StartThread(bool test)
        {
            commonData.Clear();
            icTagThred.Start();
            foreach (ArcTagThred arcTagThred in arcTagThreds)
            {
                arcTagThred.Start();
            }
            klm900Thred.Start();
        }

        public void StopThread()
        {
            icTagThred.Stop();
            foreach (ArcTagThred arcTagThred in arcTagThreds)
            {
                arcTagThred.Stop();
            }
            klm900Thred.Stop();
        }

        public void EndThread()
        {
            StopThread();
            icTagThred.Close();
            commonData.Stop();
        }
    }
}

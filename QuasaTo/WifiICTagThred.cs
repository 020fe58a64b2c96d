/*
 * Turns lap lines from a TcpLapClient into ICTagData records pushed to commonData, and drives that
 * client's connection and its init, start and stop commands. initArc connects and sends init;
 * Start sends the start command and raises StartEvent; Stop sends stop, tears the client down and
 * raises StopEvent; Close tears down without raising events. Start sends its command only if the
 * client thread is alive, so initArc must run first.
 */
using log4net;
using System;
using System.Windows.Forms;

namespace QuasaTo
{
    /// <summary>
    /// Four device addresses; only IP1 is read by the shown code.
    /// </summary>
    public class WifiICTagConfig
    {
        public string IP1 { get; set; }
        public string IP2 { get; set; }
        public string IP3 { get; set; }
        public string IP4 { get; set; }
    }
    #region WifiICTagThred
    public class WifiICTagThred
    {
        #region const
        #endregion
        #region Delegate
        public delegate void ICTagEventDelegate();
        #endregion
        #region member
        /// <summary>
        /// Receives every parsed tag record.
        /// </summary>
        private ICTagRecvInf commonData;

        public ICTagEventDelegate StartEvent;
        public ICTagEventDelegate StopEvent;
        #endregion
        private WifiICTagConfig wifiICTagConfig;

        private TcpLapClient tcpLapClient1 ;
        private TcpLapClient tcpLapClient2 ;
        private TcpLapClient tcpLapClient3 ;
        private TcpLapClient tcpLapClient4 ;

        private long startTime = 0;
        private System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
        public WifiICTagThred(ICTagRecvInf commonData)
        {
            this.commonData = commonData;
            tcpLapClient1 = new TcpLapClient();
            // Runs on the client's receive thread. A line such as "T01,12345,2" gives Id "T01",
            // Time 12345 and Hit 2, and Revtime is the Stopwatch timestamp at receipt. Fields past
            // the third are ignored; fewer fields or non-numeric values throw, and the line is
            // logged and dropped.
            tcpLapClient1.ReceiveLapEvent = (lap) => {
                try
                {
                    string[] laps = lap.Split(',');
                    ICTagData icTagData = new ICTagData();
                    icTagData.Id = laps[0];
                    icTagData.Name = "";
                    icTagData.Time = long.Parse(laps[1]);
                    icTagData.Hit = int.Parse(laps[2]);
                    icTagData.Revtime = System.Diagnostics.Stopwatch.GetTimestamp();
                    icTagData.TagType = 1;
                    commonData.SendICTagData(icTagData);
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger(GetType()).Error(ex.Message, ex);
                }
            };
        }
        #region function

        /// <summary>
        /// IC-Tag計測器　初期化
        /// </summary>
        public bool initArc(WifiICTagConfig config)
        {
            try
            {
                wifiICTagConfig = config;
                // An empty IP1 leaves the client unstarted.
                if (!string.IsNullOrEmpty(config.IP1))
                {
                    tcpLapClient1.IP = config.IP1;
                    tcpLapClient1.Start();
                    // Gives the background thread time to connect, since LapInit throws while
                    // cmdSocket is still null.
                    System.Threading.Thread.Sleep(500);
                    tcpLapClient1.LapInit();
                    System.Threading.Thread.Sleep(200);
                }
            }
            catch (System.Exception ex)
            {
                // The failure is only shown to the user; a started client thread keeps running and
                // retrying.
                MessageBox.Show("Wifi IC計測器の初期化に失敗しました。[" + ex.Message + "]",
                                    "初期化Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return true;
        }

        public void Close()
        {
            try
            {
                // A failing stop command is ignored so that the connection teardown still happens.
                try { tcpLapClient1.LapStop(); } catch (System.Exception ex) { }
                tcpLapClient1.Stop();
            }
            catch (System.Exception ex)
            {
                LogManager.GetLogger(GetType()).Error(ex.Message, ex);
            }
        }
        /// <summary>
        /// Returns 0, or -1 when LapStart throws, in which case StartEvent is not raised. If the
        /// client is not running, no command is sent but StartEvent still fires.
        /// </summary>
        public int Start()
        {
            try
            {
                if (tcpLapClient1.IsStarted) tcpLapClient1.LapStart();
                if (StartEvent!=null)StartEvent();
                return 0;
            }
            catch (System.Exception ex)
            {
                LogManager.GetLogger(GetType()).Error(ex.Message, ex);
                return -1;
            }
        }

        public void Stop()
        {
            try
            {
                tcpLapClient1.LapStop();
            }
            catch (System.Exception ex)
            {
                LogManager.GetLogger(GetType()).Error(ex.Message, ex);
            }
            finally
            {
                // In finally so that the teardown and StopEvent happen even when the stop command
                // fails.
                tcpLapClient1.Stop();
                if (StopEvent != null) StopEvent();
            }
        }
        #endregion
    }
    #endregion
}

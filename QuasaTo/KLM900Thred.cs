using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;
using log4net;

namespace QuasaTo
{
    /// <summary>
    /// The KLM900 UHF tag reader on a serial port. initArc opens the port and sends the radio
    /// settings as one line, "SET,channel,gain,ampgain,power"; the reader then sends one line per
    /// read, "id,time,rssi" (time in hundredths of a second). Reads weaker than Klm900Config.Rssi are
    /// dropped; the others go to the receiver as TagType 2 with the signal strength in Hit, so
    /// CommonData keeps the strongest read of a pass.
    /// </summary>
    public class KLM900Thred
    {
        private ICTagRecvInf recv;
        private SerialPort port = null;
        private Thread mainThread = null;
        private bool mainThreadFlg = false;
        private int rssiLevel;

        public KLM900Thred(ICTagRecvInf recv)
        {
            this.recv = recv;
        }

        public void initArc(string comPort, Klm900Config config)
        {
            Stop();
            rssiLevel = config.Rssi;
            port = new SerialPort(comPort, 9600, Parity.None, 8);
            port.ReadTimeout = 500;
            port.WriteTimeout = 1000;
            port.NewLine = "\r\n";
            port.Handshake = Handshake.None;
            port.Open();
            port.WriteLine("SET," + (config.RFch == null ? 0 : config.RFch.Ch) + "," + config.Gain + "," + config.AmpGain + "," + config.Power);
        }

        public void Start()
        {
            if (port == null || mainThread != null)
            {
                return;
            }
            mainThreadFlg = true;
            mainThread = new Thread(new ThreadStart(mainThreadFunc));
            mainThread.IsBackground = true;
            mainThread.Start();
        }

        /// <summary>
        /// Stops reading and closes the port; initArc opens it again.
        /// </summary>
        public void Stop()
        {
            mainThreadFlg = false;
            if (mainThread != null)
            {
                mainThread.Join(1000);
                mainThread = null;
            }
            if (port != null)
            {
                try
                {
                    port.Close();
                }
                catch (Exception e)
                {
                    LogManager.GetLogger(GetType()).Error(e.Message, e);
                }
                port = null;
            }
        }

        private void mainThreadFunc()
        {
            while (mainThreadFlg)
            {
                try
                {
                    string[] fields = port.ReadLine().Trim().Split(',');
                    int rssi = int.Parse(fields[2]);
                    if (rssi < rssiLevel)
                    {
                        continue;
                    }
                    ICTagData data = new ICTagData();
                    data.Id = fields[0];
                    data.Name = "";
                    data.Time = long.Parse(fields[1]);
                    data.Hit = rssi;
                    data.Revtime = Stopwatch.GetTimestamp();
                    data.TagType = 2;
                    recv.SendICTagData(data);
                }
                catch (TimeoutException)
                {
                }
                catch (Exception e)
                {
                    LogManager.GetLogger(GetType()).Error(e.Message, e);
                    Thread.Sleep(100);
                }
            }
        }
    }
}

/*
 * Drives one lap-timing decoder over its own serial port and turns each passing report into an
 * ICTagData handed to CommonData.SendICTagData. initArc must run first: it opens and configures
 * the port, drains stale input and does the type-specific handshake. For ARC that is an ID table
 * with a checksum answered by 0x06; for type 2 it is a decoder-ID query. Start sends the start
 * commands, launches the background reader mainThreadFunc and fires StartEvent. Stop closes the
 * port, clears mainThreadFlg, waits for the reader and fires StopEvent. The reader parses
 * tab-separated lines for type 2 and fixed-column "@" lines for the other types, sharing arcPort,
 * mainThreadFlg and startTimeInSecond with the caller's thread.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Diagnostics;
using log4net;
using System.Windows.Forms;
using System.Collections.Generic;

namespace QuasaTo
{
    //ARC受信スレッド
    public class ArcTagThred
    {
        /// <summary>
        /// Type value for the tab-separated protocol; every other type is read as fixed-column "@"
        /// lines, and only ARC (0) gets an init frame.
        /// </summary>
        private const int MyLapAmbType = 2;

        public delegate void ICTagEventDelegate();
        SerialPort arcPort = null;
        Thread mainThread = null;
        /// <summary>
        /// Loop condition of mainThreadFunc: Start sets it before launching the thread, and Stop or
        /// an interrupt clears it.
        /// </summary>
        bool mainThreadFlg = false;
        public bool MainThreadFlg
        {
            get { return mainThreadFlg; }
            set { mainThreadFlg = value; }
        }

        CommonData commonData;
        /// <summary>
        /// Optional callbacks run on the thread that calls Start or Stop, after the reader starts
        /// and when stopping finishes.
        /// </summary>
        public ICTagEventDelegate StartEvent = null;
        public ICTagEventDelegate StopEvent = null;
        int arcType;
        int arcNo;
        /// <summary>
        /// Decoder ID learned by initArc for type 2 and kept for later calls, since the query only
        /// runs while this is null; Start embeds it in its commands.
        /// </summary>
        string decoderID = null;
        /// <summary>
        /// Decoder time, in hundredths of a second, of the first "$" reply with code 10 after
        /// Start; type 2 passing times are reported relative to it. Start resets it to 0.
        /// </summary>
        long startTimeInSecond = 0;

        public ArcTagThred(CommonData commonData)
        {
            this.commonData = commonData;
        }

        /// <summary>
        /// Prefixes 0x01 to every command; WriteLine then appends the CR LF NewLine set in initArc.
        /// </summary>
        private void SerialWrite(string pStr)
        {
            arcPort.WriteLine((char)0x01 + pStr);
        }

        /// <summary>
        /// Reads one CR LF line within the 500 ms read timeout; any failure, a timeout included,
        /// becomes " *Comm Error", whose second character '*' makes both callers throw.
        /// </summary>
        private string SerialRead()
        {
            try
            {
                return arcPort.ReadLine();
            }
            catch (Exception )
            {
                return " *Comm Error";
            }
        }


        //ARC初期化
        public bool initArc(string comPort, int arcType, int arcNo, List<ArcConfig.ArcEntryData> arcEntryList)
        {
            // Always returns true, even on failure. A failure shows instead as arcPort being null
            // after the error box, which makes Start return -1. The read timeout set below also
            // bounds SerialRead and the single-byte ACK read.
            try
            {
                this.arcType = arcType;
                this.arcNo = arcNo;

                // 9600 baud, no parity, 8 data bits, with the SerialPort default of one stop bit.
                arcPort = new SerialPort(comPort,9600,Parity.None,8);
                arcPort.ReadTimeout = 500;
                arcPort.NewLine = "\r\n";
                arcPort.Handshake = Handshake.None;
                arcPort.Open();
                arcPort.DtrEnable = true;
                arcPort.RtsEnable = false;
                arcPort.WriteTimeout = 1000;

                byte[] buf = new byte[1024];

                try
                {
                    // Drains whatever is already queued so old bytes are not taken as a reply;
                    // read errors here are ignored.
                    while (true)
                    {
                        if (arcPort.BytesToRead <= 0)
                        {
                            break;
                        }
                        arcPort.Read(buf, 0, buf.Length);
                    }
                }
                catch (Exception) {}

                Thread.Sleep(100);

                if (arcType == (int)ArcConfig.ArcType.ARC)
                {
                    //initコマンド発行
                    string strInit = " 000003000000000000000000000000000000000000000000000000000000000003";
                    
                    // Table of 32 IDs indexed by list position, with 0 for disabled entries; a
                    // list longer than 32 throws, and the outer catch then closes the port.
                    byte[] ids = new byte[32];
                    for (int i = 0; i < ids.Length; i++)
                    {
                        ids[i] = 0;
                    }
                    for (int i = 0; i < arcEntryList.Count; i++ )
                    {
                        ArcConfig.ArcEntryData data =  arcEntryList[i];
                        if (data.Enable)
                        {
                            ids[i] = (byte)data.Id;
                        }
                    }

                    //チェックサム作る
                    byte check = 0;
                    // Byte arithmetic wraps, so the checksum is the sum modulo 256: IDs 200 and
                    // 100 give 300, sent as 44 (2C).
                    for (int i = 0; i < 32; i++)
                    {
                        check += ids[i];
                    }

                    strInit = " ";

                    // Each ID becomes two uppercase hex digits (10 becomes "0A"), giving a frame
                    // of one space, 64 digits and 2 checksum digits, 67 characters in all.
                    for (int i = 0; i < 32; i++)
                    {
                        if (ids[i] < 0x10)
                        {
                            strInit += "0";
                        }
                        strInit += ids[i].ToString("X");
                    }

                    if (check < 0x10)
                    {
                        strInit += "0";
                    }
                    strInit += check.ToString("X");

                    byte[] senddata = System.Text.Encoding.ASCII.GetBytes(strInit);

                    // RTS is raised only around writing the init frame.
                    arcPort.RtsEnable = true;
                    arcPort.Write(senddata, 0, senddata.Length);
                    arcPort.RtsEnable = false;

                    // Expects the single byte 0x06 (ASCII ACK) within the read timeout. A
                    // different byte shows error [001] and a timeout shows [002]; initialization
                    // carries on in both cases.
                    buf = new byte[1];
                    try
                    {
                        arcPort.Read(buf, 0, 1);
                        if (buf[0] != 0x06)
                        {
                            MessageBox.Show("ARC" + arcNo.ToString() + "の初期化に失敗しました。[001]", "ARC初期化Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (TimeoutException)
                    {
                        MessageBox.Show("ARC" + arcNo.ToString() + "の初期化に失敗しました。[002]", "ARC初期化Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    
                    //ゴミを読み飛ばす
                    Thread.Sleep(500);
                    // After a 500 ms pause, discards anything else the decoder sent.
                    try
                    {
                        buf = new byte[1024];
                        while (true)
                        {
                            if (arcPort.BytesToRead <= 0)
                            {
                                break;
                            }
                            arcPort.Read(buf, 0, buf.Length);
                        }
                    }
                    catch (Exception) { }

                }
                else if (arcType == MyLapAmbType)
                {
                    // Drops RTS and DTR while draining, then raises both again before the ID
                    // query.
                    arcPort.RtsEnable = false;
                    arcPort.DtrEnable = false;
                    
                    try
                    {
                        buf = new byte[1024];
                        while (true)
                        {
                            if (arcPort.BytesToRead <= 0)
                            {
                                break;
                            }
                            arcPort.Read(buf, 0, buf.Length);
                        }
                    }
                    catch (Exception) { }
                    arcPort.RtsEnable = true;
                    arcPort.DtrEnable = true;

                    //Decoder情報計測
                    if (decoderID == null)
                    {
                        // Reads up to six lines, retry 0 through 5. A line whose second character
                        // is '$' carries the ID in its second tab-separated field. A '*' there,
                        // including a SerialRead timeout, throws and lands in the outer catch.
                        SerialWrite("?00");
                        string retStr;
                        int retry = 0;
                        decoderID = null;
                        
                        do
                        {
                            retStr = SerialRead();
                            if (retStr.Substring(1, 1).Equals("*", StringComparison.CurrentCultureIgnoreCase))
                            {
                                throw new Exception("MyLapAMB SerialRead Error");
                            }
                            if (retStr.Substring(1, 1).Equals("$", StringComparison.CurrentCultureIgnoreCase))
                            {
                                decoderID = retStr.Split('\t')[1];
                                break;
                            }
                            retry++;
                        } while (retry <= 5);

                        if (decoderID == null)
                        {
                            // Six lines without a '$' line count as a failed initialization.
                            throw new Exception("MyLapAMB not found decoderID");
                        }
                    }
                }
                else
                {
                    //ダミー
                }

                // Every type ends with DTR low; mainThreadFunc raises DTR and RTS again when
                // reading starts.
                arcPort.DtrEnable = false;
            }
            catch (Exception e)
            {
                // Closing and clearing the port is how failure reaches Start, which then returns
                // -1.
                if (arcPort != null)
                {
                    arcPort.Close();
                    arcPort = null;
                }
                MessageBox.Show("ARC" + arcNo.ToString() + "の初期化に失敗しました。[" + e.Message + "]", "ARC初期化Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return true;
        }

        //シリアルポートクローズ
        public void Close()
        {
            // Releases the port with RTS low but leaves any reader thread alone; Stop is what ends
            // the thread. Errors are logged, not thrown.
            try
            {
                if (arcPort != null)
                {
                    arcPort.RtsEnable = false;
                    arcPort.Close();
                    arcPort = null;
                }
            }
            catch (Exception e)
            {
                ILog log = LogManager.GetLogger(GetType());
                log.Error(e.Message, e);
            }
        }

        //ARC受信スレッドを開始
        public int Start()
        {
            // Returns -1 when there is no port or on any error (logged), and 0 on success or when
            // a reader thread already exists. For type 2 the "37" command must be answered by a
            // '$' line within six reads.
            try
            {
                if (arcPort == null)
                {
                    return -1;
                }
                if (mainThread != null)
                {
                    return 0;
                }
                if (arcType == MyLapAmbType)
                {
                    SerialWrite("?;" + decoderID + ";0;37;" + "0;");

                    int cnt = 0;
                    do
                    {
                        string retStr = SerialRead();
                        if (retStr.Substring(1, 1).Equals("*", StringComparison.CurrentCultureIgnoreCase))
                        {
                            throw new Exception("MyLapAMB SerialRead Error");
                        }
                        if (retStr.Substring(1, 1).Equals("$", StringComparison.CurrentCultureIgnoreCase))
                        {
                            cnt = 0;
                            break;
                        }
                        cnt++;
                    } while (cnt <= 5);
                    // cnt is reset to 0 only when a '$' line arrives, so any other value here
                    // means six lines came without one.
                    if (cnt > 0)
                    {
                        //ダメなら次へいけない
                        throw new Exception("MyLapAMB start error");
                    }

                }
                startTimeInSecond = 0;
                // Sent for every type; with decoderID still null the field is left empty. The
                // decoder's '$' reply with code 10 is what mainThreadFunc uses to set
                // startTimeInSecond.
                SerialWrite("?;" + decoderID + ";0;10;");

                mainThreadFlg = true;
                mainThread = new Thread(new ThreadStart(mainThreadFunc));
                // A background thread does not keep the process alive on exit.
                mainThread.IsBackground = true;
                mainThread.Start();
                if (StartEvent != null)
                {
                    StartEvent();
                }
                return 0;
            }
            catch (Exception e)
            {
                ILog log = LogManager.GetLogger(GetType());
                log.Error(e.Message, e);
                return -1;
            }
        }

        //ARC受信スレッド停止
        public void Stop()
        {
            // The port is closed first, then the flag is cleared and the reader gets up to 1000 ms
            // to leave its loop before it is interrupted. StopEvent fires in the finally block
            // even if a step above threw.
            try
            {
                if (arcPort != null)
                {
                    arcPort.DtrEnable = false;
                    arcPort.RtsEnable = false;
                    arcPort.Close();
                    arcPort = null;
                }
                if (mainThread != null)
                {
                    if (mainThread.IsAlive)
                    {
                        mainThreadFlg = false;
                        try
                        {
                            mainThread.Join(1000);
                        }
                        finally
                        {
                            if (mainThread.IsAlive)
                            {
                                mainThread.Interrupt();
                            }
                        }
                    }
                    mainThread = null;
                }
            }
            catch (Exception e)
            {
                ILog log = LogManager.GetLogger(GetType());
                log.Error(e.Message, e);
            }
            finally
            {
                if (StopEvent != null)
                {
                    StopEvent();
                }
            }
        }


        /// <summary>
        /// Each pass of the reader loop reads one CR LF line. A ReadLine timeout only continues, so
        /// the flag is rechecked at least every 500 ms. An interrupt or abort clears the flag and
        /// ends the loop; other errors are logged, with a 100 ms pause before the next read.
        /// </summary>
        private void mainThreadFunc()
        {
            arcPort.DtrEnable = true;
            arcPort.RtsEnable = true;
            while (mainThreadFlg)
            {
                try
                {
                    string message = string.Empty;

                    if (arcPort != null)
                    {
                        message = arcPort.ReadLine();
                        if (arcType == MyLapAmbType)
                        {
                            //$（本体情報）&（RF情報)&
                            char[] datas = message.ToCharArray();
                            // A line whose second character is '@' is a passing: tab field 3 is
                            // the tag ID, field 4 the decoder time in seconds and field 5 the hit
                            // count.
                            if (datas.Length > 2 && datas[1] == '@')
                            {
                                //MyLap AMB
                                string[] datas2 = message.Split('\t');
                                ICTagData data = new ICTagData();

                                data.Id = datas2[3];
                                data.Name = "";

                                // Seconds times 100, truncated, minus the start point: field 4
                                // "125.437" gives 12543, and with startTimeInSecond at 12000 the
                                // passing is at 543 hundredths.
                                data.Time = ((long)(double.Parse(datas2[4]) * 100) - startTimeInSecond);
                                // Stopwatch ticks at receipt, independent of the decoder clock.
                                data.Revtime = Stopwatch.GetTimestamp();
                                data.TagType = 1;
                                try
                                {
                                    data.Hit = int.Parse(datas2[5]);
                                }
                                catch (TimeoutException)
                                {
                                }

                                commonData.SendICTagData(data);
                            }

                            //時間データがくるはず
                            if (datas.Length > 2 && datas[1] == '$')
                            {
                                string[] datas2 = message.Split('\t');

                                //時間調整
                                if (int.Parse(datas2[3]) == 10 && startTimeInSecond == 0)
                                {
                                    // Only the first code-10 reply after Start sets the zero
                                    // point; later ones are ignored while it is nonzero.
                                    startTimeInSecond = ((long)(double.Parse(datas2[4]) * 100));
                                }
                            }

                        }
                        else
                        {
                            // Fixed-column record: '@', a 2-digit number, 8 time digits and 2 hit
                            // digits; "@030001253407" is number 3 with hit count 7.
                            if (message.StartsWith("@") && message.Length > 10)
                            {
                                int no = int.Parse(message.Substring(1, 2));
                                string time = message.Substring(3, 8);
                                string rev = message.Substring(11, 2);

                                // Number 0 is skipped.
                                if (no > 0)
                                {
                                    ICTagData data = new ICTagData();

                                    if (arcType == (int)ArcConfig.ArcType.ARC)
                                    {
                                        // Id and Name share the form ARC<arcNo>-<two-digit
                                        // number>, e.g. ARC1-03; a type that is neither ARC nor
                                        // AMB leaves both null.
                                        data.Id = "ARC" + arcNo.ToString() + "-" + no.ToString("00");
                                        data.Name = "ARC" + arcNo.ToString() + "-" + no.ToString("00");
                                    }
                                    else if (arcType == (int)ArcConfig.ArcType.AMB)
                                    {
                                        data.Id = "AMB" + arcNo.ToString() + "-" + no.ToString("00");
                                        data.Name = "AMB" + arcNo.ToString() + "-" + no.ToString("00");
                                    }

                                    long min = long.Parse(time.Substring(0, 4));
                                    long sec = long.Parse(time.Substring(4, 2));
                                    long msec = long.Parse(time.Substring(6, 2));
                                    // The 8 time digits are 4 of minutes, 2 of seconds and 2 of
                                    // hundredths, so "00012534" is 1*6000 + 25*100 + 34 = 8534
                                    // hundredths.
                                    data.Time = (min * 60 * 100) + (sec * 100) + msec;
                                    data.Revtime = Stopwatch.GetTimestamp();
                                    data.TagType = 1;

                                    try
                                    {
                                        data.Hit = int.Parse(rev);
                                    }
                                    catch (TimeoutException)
                                    {
                                    }
                                    commonData.SendICTagData(data);
                                }
                            }
                        }
                    }
                }
                catch (ThreadAbortException)
                {
                    //スレッドの強制終了
                    mainThreadFlg = false;
                }
                catch (ThreadInterruptedException)
                {
                    //スレッドの強制終了
                    mainThreadFlg = false;
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception e)
                {
                    ILog log = LogManager.GetLogger(GetType());
                    log.Error(e.Message, e);
                    Thread.Sleep(100);
                }
            }
        }
    }
}

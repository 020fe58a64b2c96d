/*
 * Sends race standings to a UDP display board as ASCII text. Callers fill BBSDate rows, and
 * BBSPostFactory returns either the text sender here or the binary BBSPost2 behind the shared
 * BBSPostInf interface. Each SendPosLedBBS call takes a lock and sends one datagram per frame:
 * "START", an optional race-clock frame, one frame per row in list order, then "END". The
 * formatters build fixed-width two-character fields, blanking or space-padding leading zeros.
 */
using System;
using System.Collections.Generic;
using log4net;
using System.Text;
using System.Net;
using System.Net.Sockets;

namespace QuasaTo
{
    class BBSDate
    {
        private int pos;

        public int Pos
        {
            get { return pos; }
            set { pos = value; }
        }

        private string no;

        public string No
        {
            get { return no; }
            set { no = value; }
        }

        private int lap;

        public int Lap
        {
            get { return lap; }
            set { lap = value; }
        }

        private TimeSpan time;

        /// <summary>
        /// Kept to the nearest hundredth, as the grids show it: the modes hand over a lap of
        /// hundredths cut to whole milliseconds (16.06 s as 16059 ms), which the boards cut again.
        /// </summary>
        public TimeSpan Time
        {
            get { return time; }
            // 100000 ticks is 10 ms, and adding 50000 ticks before the integer division rounds
            // half up. For example, 12.345 s is 123450000 ticks; adding 50000 gives 123500000,
            // dividing by 100000 gives 1235, and 12.35 s is stored.
            set { time = new TimeSpan((value.Ticks + 50000) / 100000 * 100000); }
        }

        /// <summary>
        /// When set, both senders show the Lap count in place of the time digits.
        /// </summary>
        private bool timeflg;

        public bool Timeflg
        {
            get { return timeflg; }
            set { timeflg = value; }
        }
    }


    class BBSPostFactory
    {
        /// <summary>
        /// Type 0 gives BBSPost; every other value, negative ones included, gives BBSPost2.
        /// </summary>
        public static BBSPostInf getInstance(int type, string ipadress, int port)
        {
            if (type == 0) return new BBSPost(ipadress, port);
            else return new BBSPost2(ipadress, port);
        }

        /// <summary>
        /// Returns a fresh list on each call. getInstance only tells type 0 from the rest, so a
        /// third entry here would still get BBSPost2.
        /// </summary>
        public static List<string> getBBSTypes()
        {
            return new List<string> { "RPK電光掲示板", "16セグ6桁掲示板" };
        }

    }


    class BBSPost : BBSPostInf
    {
        /// <summary>
        /// 表示用データの種類
        /// </summary>
        public enum DispType
        {
            /// <summary>
            /// ベストラップ
            /// </summary>
            BastLapTime = 0,

            /// <summary>
            /// 最終ラップ
            /// </summary>
            LastLapTime = 1,

            /// <summary>
            /// トータルタイム
            /// </summary>
            TotalTime = 2,
        };

        private UdpClient udp;

        private IPEndPoint endPoint;

        private Encoding enc = System.Text.Encoding.ASCII;

        /// <summary>
        /// The constructor binds to this fixed port, so creating a second BBSPost while one still
        /// holds it fails, and the constructor logs and rethrows the error.
        /// </summary>
        private int localPort = 24848;

        private object lokObj = new object();

        public BBSPost(string ipadress, int port)
        {
            try
            {
                udp = new UdpClient(localPort);
                endPoint = new IPEndPoint(IPAddress.Parse(ipadress), port);
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(this.GetType());
                log.Error(ex.Message, ex);
                throw ex;
            }
        }

        /// <summary>
        /// Nulling udp makes a repeated Close or the finalizer a no-op. A send after Close fails on
        /// the null client, and the send methods only log it.
        /// </summary>
        public void Close()
        {
            if (udp != null)
            {
                udp.Close();
                udp = null;
            }
        }

        ~BBSPost()
        {
            if (udp != null)
            {
                udp.Close();
                udp = null;
            }
        }

        /// <summary>
        /// Rows carry positions 1–7 here, while the clock frame starts with 00. Because pos starts
        /// at 1 and the loop stops at 8, list entries after the seventh are not sent. Pos is
        /// written into the caller's BBSDate objects. After any exception the remaining frames, END
        /// included, are skipped; a SocketException is swallowed and other exceptions are logged.
        /// </summary>
        public void SendPosLedBBS(TimeSpan raceTime, List<BBSDate> bbsDatas)
        {
            lock (lokObj)
            {
                try
                {
                    //ヘッダー送信
                    byte[] sendBytes = enc.GetBytes("START");
                    udp.Send(sendBytes, sendBytes.Length, endPoint);

                    //計時器送信
                    BBSDate date = new BBSDate();
                    date.No = "  ";
                    date.Lap = 0;
                    date.Pos = 0;
                    date.Time = raceTime;
                    string senddata = makeSendDataTime(raceTime);

                    sendBytes = enc.GetBytes(senddata);
                    udp.Send(sendBytes, sendBytes.Length, endPoint);

                    //順位データ送信
                    int pos = 1;
                    for (int i = 0; i < bbsDatas.Count; i++)
                    {
                        if (pos >= 8) break;
                        BBSDate data = (BBSDate) bbsDatas[i];
                        data.Pos = pos;
                        senddata = makeSendData(data);
                        sendBytes = enc.GetBytes(senddata);
                        udp.Send(sendBytes, sendBytes.Length, endPoint);
                        pos++;
                    }

                    //フッター送信
                    sendBytes = enc.GetBytes("END");
                    udp.Send(sendBytes, sendBytes.Length, endPoint);

                }
                catch (SocketException)
                {
                    //無視
                }
                catch (Exception ex)
                {
                    ILog log = LogManager.GetLogger(this.GetType());
                    log.Error(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Without a clock frame, rows carry positions 00–07, so up to eight entries are sent. Pos
        /// is again overwritten on the caller's objects.
        /// </summary>
        public void SendPosLedBBS(List<BBSDate> bbsDatas)
        {
            lock (lokObj)
            {
                try
                {
                    //ヘッダー送信
                    byte[] sendBytes = enc.GetBytes("START");
                    udp.Send(sendBytes, sendBytes.Length, endPoint);

                    //順位データ送信
                    int pos = 0;
                    for (int i = 0; i < bbsDatas.Count; i++)
                    {
                        if (pos >= 8) break;
                        BBSDate data = (BBSDate)bbsDatas[i];
                        data.Pos = pos;
                        string senddata = makeSendData(data);
                        sendBytes = enc.GetBytes(senddata);
                        udp.Send(sendBytes, sendBytes.Length, endPoint);
                        pos++;
                    }

                    //フッター送信
                    sendBytes = enc.GetBytes("END");
                    udp.Send(sendBytes, sendBytes.Length, endPoint);

                }
                catch (SocketException)
                {
                    //無視
                }
                catch (Exception ex)
                {
                    ILog log = LogManager.GetLogger(this.GetType());
                    log.Error(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// A row is six two-character fields: position, number, lap, minutes, seconds and
        /// hundredths. For example, 1:05.32 gives minutes " 1", seconds "05" and hundredths "32",
        /// while 7.04 s gives "  ", " 7" and "04".
        /// </summary>
        private string makeSendData(BBSDate driver)
        {
            TimeSpan span = driver.Time;
            string drvNo = driver.No;
            // "7" becomes " 7", and "123" keeps only its last two characters, "23".
            if (driver.No.Length < 2)
            {
                drvNo = " " + driver.No;
            }
            else if (driver.No.Length > 2)
            {
                drvNo = driver.No.Substring(driver.No.Length - 2, 2);
            }

            String lap = "  ";
            if (!driver.Timeflg)
            {
                // A lap of 0 or less stays blank, 1–9 is space-padded, and 10 or more shows its
                // last two digits, so 123 shows as "23".
                if (driver.Lap > 0)
                {
                    if (driver.Lap < 10)
                    {
                        lap = " " + driver.Lap.ToString("0");
                    }
                    else
                    {
                        lap = (driver.Lap % 100).ToString("00");
                    }
                }
            }

            String min = "  ";
            String sec = "  ";
            String msc = "  ";
            if (!driver.Timeflg)
            {
                bool minflg = false;
                // Minutes is the 0–59 component, so whole hours never reach the row.
                if (span.Minutes >= 10)
                {
                    min = (span.Minutes % 100).ToString("00");
                    minflg = true;
                }
                else if (span.Minutes > 0)
                {
                    min = " " + span.Minutes.ToString("0");
                    minflg = true;
                }

                // Seconds are zero-padded only after a shown minutes field. Without one, 0 seconds
                // stays blank, so 0.50 s gives "  ", "  " and "50".
                if (span.Seconds >= 10)
                {
                    sec = span.Seconds.ToString("00");
                }
                else if (span.Seconds > 0)
                {
                    if (minflg)
                    {
                        sec = span.Seconds.ToString("00");
                    }
                    else
                    {
                        sec = " " + span.Seconds.ToString("0");
                    }
                }
                else if (minflg)
                {
                    sec = span.Seconds.ToString("00");
                }

                // BBSDate.Time has already made Time a multiple of 10 ms, so this gives the exact
                // hundredths, 0–99.
                int mscWL = span.Milliseconds / 10;
                msc = mscWL.ToString("00");
            }
            else
            {
                // The lap count fills the minutes and seconds fields as four right-aligned
                // characters, keeping only the last four digits. For example, 123 becomes " 123",
                // split into " 1" and "23", and 12345 becomes "2345".
                if (driver.Lap > 0)
                {
                    String tempLap = driver.Lap.ToString("0");
                    if (tempLap.Length > 4)
                    {
                        tempLap = tempLap.Substring(tempLap.Length - 4, 4);
                    }
                    for (int i = tempLap.Length; i < 4; i++)
                    {
                        tempLap = " " + tempLap;
                    }

                    min = tempLap.Substring(0, 2);
                    sec = tempLap.Substring(2, 2);
                }
            }
            StringBuilder sbData = new StringBuilder();
            sbData.Append(driver.Pos.ToString("00"));
            sbData.Append(drvNo);
            sbData.Append(lap);
            sbData.Append(min);
            sbData.Append(sec);
            sbData.Append(msc);

            return sbData.ToString();
        }

        /// <summary>
        /// The clock frame is status 00, two always-blank fields, then hours, minutes and seconds.
        /// Leading zero units are blanked and seconds are always two digits; only the hours
        /// component counts, so days are dropped. For example, 1:02:03 gives "00", "  ", "  ", "
        /// 1", "02", "03", and 45 s gives "00", eight spaces, then "45".
        /// </summary>
        private string makeSendDataTime(TimeSpan dTime)
        {
            String H = "  ";
            String M = "  ";
            String h = "  ";
            bool fugo = false;
            if (dTime.Hours >= 10)
            {
                h = (dTime.Hours % 100).ToString("00");
                fugo = true;
            }
            else if (dTime.Hours > 0)
            {
                h = " " + dTime.Hours.ToString("0");
                fugo = true;
            }

            String m = "  ";
            if (dTime.Minutes >= 10)
            {
                m = dTime.Minutes.ToString("00");
            }
            else if (dTime.Minutes > 0)
            {
                if (fugo)
                {
                    m = dTime.Minutes.ToString("00");
                }
                else
                {
                    m = " " + dTime.Minutes.ToString("0");
                }
            }
            else if (fugo)
            {
                m = dTime.Minutes.ToString("00");
            }

            int wSec = dTime.Seconds;
            String s = wSec.ToString("00");

            StringBuilder sbData = new StringBuilder();
            int status = 0;
            sbData.Append(status.ToString("00"));
            sbData.Append(H);
            sbData.Append(M);
            sbData.Append(h);
            sbData.Append(m);
            sbData.Append(s);

            return sbData.ToString();
        }
    }

}

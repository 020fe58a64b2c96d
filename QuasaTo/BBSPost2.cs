/*
 * Sends the same standings as BBSPost, but as binary UDP packets, one per board row, each holding
 * a row address, seven data bytes and a checksum. Every SendPosLedBBS call under the lock writes
 * all eight rows, using a blank pattern where the list runs out, so each row address gets a packet
 * on every call. Times and lap counts are sent as one digit value per byte. LapQueueBean and
 * ClientKeyMap are separate small holders in the same file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using log4net;

namespace QuasaTo
{
    class BBSPost2 : BBSPostInf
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

        private object lokObj = new object();

        public BBSPost2(string ipadress, int port)
        {
            try
            {
                // No local port is given, so the system picks one, and unlike BBSPost several
                // instances can be open at once.
                udp = new UdpClient();
                endPoint = new IPEndPoint(IPAddress.Parse(ipadress), port);
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(this.GetType());
                log.Error(ex.Message, ex);
                throw ex;
            }
        }

        public void Close()
        {
            if (udp != null)
            {
                udp.Close();
                udp = null;
            }
        }

        ~BBSPost2()
        {
            if (udp != null)
            {
                udp.Close();
                udp = null;
            }
        }

        /// <summary>
        /// The packet is the address byte, then the data bytes, then the low eight bits of the sum
        /// of address and data. For example, address 1 with data 0,5,0x7f,3,4,2,0 sums to 142, so
        /// the checksum is 0x8E and 9 bytes are sent. The 16-byte buffer fits at most 14 data
        /// bytes.
        /// </summary>
        private void sendUpd(int bbsidx, byte[] data)
        {
            byte[] sendBytes = new byte[16];

            sendBytes[0] = (byte)bbsidx;
            int chk_sum = bbsidx;
            int index = 1;
            for (int i = 0; i < data.Length; i++)
            {
                sendBytes[index] = data[i];
                index++;
                chk_sum += data[i];
            }
            sendBytes[index] = (byte)(chk_sum & 0xff);

            udp.Send(sendBytes, index + 1, endPoint);

            // This runs inside the caller's lock, so a nine-packet refresh with the clock holds
            // the lock for at least 180 ms.
            Thread.Sleep(20);

        }
 
        /// <summary>
        /// The clock goes to address 0 and the rows to addresses 1–8. Pos is neither read nor
        /// written here, so list order alone picks the row, and entries from the ninth on are not
        /// sent. Any exception stops the remaining packets; a SocketException is swallowed and
        /// other exceptions are logged.
        /// </summary>
        public void SendPosLedBBS(TimeSpan raceTime, List<BBSDate> bbsDatas)
        {
            lock (lokObj)
            {
                try
                {
                    //計時器送信
                    BBSDate date = new BBSDate();
                    date.No = "  ";
                    date.Lap = 0;
                    date.Pos = 0;
                    date.Time = raceTime;
                    byte[] data = makeSendDataTime(raceTime);

                    sendUpd(0, data);

                    int pos = 1;
                    for (int i = 0; i < 8; i++)
                    {
                        if (i < bbsDatas.Count)
                        {
                            BBSDate datum = (BBSDate)bbsDatas[i];
                            data = makeSendData(datum);
                        }
                        else
                        {
                            data = makeCleadSendData();
                        }
                        sendUpd(pos, data);
                        pos++;
                    }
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
        /// Without a clock, rows use addresses 0–7.
        /// </summary>
        public void SendPosLedBBS(List<BBSDate> bbsDatas)
        {
            lock (lokObj)
            {
                try
                {
                    for (int i = 0; i < 8; i++)
                    {
                        byte[] data = null;
                        if (i < bbsDatas.Count)
                        {
                            BBSDate datum = (BBSDate)bbsDatas[i];
                            data = makeSendData(datum);
                        }
                        else
                        {
                            data = makeCleadSendData();
                        }
                        sendUpd(i, data);
                    }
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

        private byte[] makeCleadSendData()
        {
            byte[] datum = new byte[7];
            datum[0] = 0x7f;
            datum[1] = 0x7f;
            datum[2] = 0x7f;
            datum[3] = 0x7f;
            datum[4] = 0x7f;
            datum[5] = 0x7f;
            datum[6] = 0x00;
            return datum;
        }

        /// <summary>
        /// Returns seven bytes: the number's tens and ones, four time or lap digits, and a last
        /// byte that is 1 for the minutes-and-seconds layout and 0 otherwise.
        /// </summary>
        private byte[] makeSendData(BBSDate driver)
        {
            byte[] datum = new byte[7];
            TimeSpan span = driver.Time;
            try
            {
                // Only the last two digits of a numeric No are kept, with no blanking, so "7"
                // gives 0,7 and "123" gives 2,3. If int.Parse throws, both bytes become 0x7e.
                int drvidx = int.Parse(driver.No) % 100;
                datum[0] = (byte)(drvidx / 10);
                datum[1] = (byte)(drvidx % 10);
            }
            catch (Exception)
            {
                datum[0] = 0x7e;
                datum[1] = 0x7e;
            }

            if (!driver.Timeflg)
            {
                // From one minute up, minutes and seconds are sent and the hundredths are dropped,
                // with a zero minutes tens digit sent as 0x7f. For example, 1:05.32 gives
                // 0x7f,1,0,5 and last byte 1.
                if (span.Minutes > 0)
                {
                    uint min = ((uint)span.Minutes) / 10;
                    if (min > 99) min = 99;
                    if (min == 0) min = 0x7f;
                    uint mins = ((uint)span.Minutes) % 10;
                    datum[2] = (byte)min;
                    datum[3] = (byte)mins;
                    uint sec = ((uint)span.Seconds) / 10;
                    uint secs = ((uint)span.Seconds) % 10;
                    datum[4] = (byte)sec;
                    datum[5] = (byte)secs;
                    datum[6] = 0x01;
                }
                else
                {
                    // Under a minute, seconds and hundredths are sent, with 0x80 set on the
                    // seconds ones digit. For example, 7.04 s gives 0x7f,0x87,0,4 and last byte 0.
                    uint sec = ((uint)span.Seconds) / 10;
                    if (sec == 0) sec = 0x7f;
                    uint secs = ((uint)span.Seconds) % 10;
                    datum[2] = (byte)sec;
                    datum[3] = (byte)(secs | 0x80);
                    uint msc = ((uint)span.Milliseconds) / 100;
                    uint mscs = ((uint)span.Milliseconds % 100) / 10;
                    datum[4] = (byte)msc;
                    datum[5] = (byte)mscs;
                    datum[6] = 0x00;
                }
            }
            else
            {
                // Lap digits keep their leading zeros, so 42 gives 0,0,4,2. The first byte holds
                // Lap/1000, which is above 9 from 10000 laps on. Zero or negative laps give four
                // 0x7f bytes.
                if (driver.Lap > 0)
                {
                    int thsnds = driver.Lap / 1000;

                    int lp = driver.Lap % 1000;
                    int hndrd = lp / 100;

                    lp = lp % 100;
                    int tens = lp / 10;
                    int ones = lp % 10;
                    datum[2] = (byte)thsnds;
                    datum[3] = (byte)hndrd ;
                    datum[4] = (byte)tens;
                    datum[5] = (byte)ones;
                    datum[6] = 0x00;
                }
                else
                {
                    datum[2] = 0x7f;
                    datum[3] = 0x7f;
                    datum[4] = 0x7f;
                    datum[5] = 0x7f;
                    datum[6] = 0x00;
                }
            }

            return datum;
        }


        /// <summary>
        /// Byte 0 is the same constant in every clock packet, 7*16+7 = 0x77. Total minutes include
        /// the hours, so only days are dropped.
        /// </summary>
        private byte[] makeSendDataTime(TimeSpan dTime)
        {
            byte[] datum = new byte[7];
            datum[0] = 07 * 16 + 07;
            int mnt = dTime.Hours * 60 + dTime.Minutes;

            // Sends three minute digits with leading zeros as 0x7f, then two second digits and
            // last byte 1. For example, 1:02:03 is 62 minutes and gives 0x7f,6,2,0,3, while 105
            // minutes keeps its inner zero as 1,0,5.
            if (mnt > 0)
            {
                uint hdrds = ((uint)mnt) / 100;
                uint mns = ((uint)mnt) % 100;
                uint tns = mns /10;
                uint mins = mns % 10;
                if (hdrds == 0 && tns == 0) {
                    hdrds = 0x7f;
                    tns = 0x7f;
                }
                else if (hdrds == 0)
                {
                   hdrds = 0x7f;
                }
                datum[1] = (byte)hdrds;
                datum[2] = (byte)tns;
                datum[3] = (byte)mins;

                uint sec = ((uint)dTime.Seconds) / 10;
                uint secs = ((uint)dTime.Seconds) % 10;
                datum[4] = (byte)sec;
                datum[5] = (byte)secs;
                datum[6] = 0x01;
            }
            else
            {
                // For example, 45 s gives 0x7f,0x7f,0x7f,4,5 and last byte 0. Unlike a row under a
                // minute, no 0x80 bit is set.
                datum[1] = 0x7f;
                datum[2] = 0x7f;
                datum[3] = 0x7f;
                uint sec = ((uint)dTime.Seconds) / 10;
                if (sec == 0) sec = 0x7f;
                uint secs = ((uint)dTime.Seconds) % 10;
                datum[4] = (byte)sec;
                datum[5] = (byte)secs;
                datum[6] = 0x00;
            }
            return datum;
        }
    }

    /// <summary>
    /// Holds a LapQueueType and a FreeTableBean, both set by the constructor and replaceable
    /// through the properties.
    /// </summary>
    class LapQueueBean
    {
        private LapQueueType lapQueueType;

        private FreeTableBean freeTableBean;

        public LapQueueBean(LapQueueType lapQueueType, FreeTableBean freeTableBean)
        {
            this.lapQueueType = lapQueueType;
            this.freeTableBean = freeTableBean;
        }

        public LapQueueType LapQueueType
        {
            set { lapQueueType = value; }
            get { return lapQueueType; }
        }


        public FreeTableBean FreeTableBean
        {
            set { freeTableBean = value; }
            get { return freeTableBean; }
        }


    }

    public class ClientKeyMap
    {
        /// <summary>
        /// This array runs parallel to MapVals: the key at each index goes with the string at the
        /// same index, so F1 goes with "f1". Both arrays hold ten entries and must be changed
        /// together.
        /// </summary>
        public static Keys[] MapKeys = { Keys.F1 , Keys.F2 , Keys.F3 , Keys.F4 , Keys.F5 ,
                         Keys.F6 , Keys.F7 , Keys.F8 , Keys.F9 , Keys.F10};
        public static string[] MapVals = { "f1","f2","f3", "f4", "f5","f6","f7", "f8", "f9", "f10"};
    }

}

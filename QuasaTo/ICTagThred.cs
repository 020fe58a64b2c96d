using System;
using System.Diagnostics;
using System.Text;
using System.Threading;
using FTD2XX_NET;
using log4net;

namespace QuasaTo
{
    /// <summary>
    /// The USB IC-tag reader, reached through the FTDI D2XX driver. The reader sends one line per
    /// read, "id,time,hit" (time in hundredths of a second since the run started); each read becomes a
    /// TagType 0 ICTagData for CommonData, which merges the reads of one pass. The first byte of the
    /// device's EEPROM user area tells what a reader is set up as: 0xFE a desk reader for entering
    /// tags, 0xFF (as erased) a timing reader.
    /// </summary>
    public class ICTagThred
    {
        private const byte DeskReader = 0xFE;
        private const byte TimingReader = 0xFF;

        public delegate void ICTagEventDelegate();
        public ICTagEventDelegate StartEvent = null;
        public ICTagEventDelegate StopEvent = null;

        private FTDI ftdi = null;
        private Thread mainThread = null;
        private bool mainThreadFlg = false;
        private bool debugMode = false;
        private readonly StringBuilder line = new StringBuilder();

        public bool DebugMode
        {
            get { return debugMode; }
            set { debugMode = value; }
        }

        public bool initFtdi()
        {
            return initFtdi(false);
        }

        /// <summary>
        /// Opens the first reader set up as a desk reader (desk true) or a timing reader (desk false).
        /// </summary>
        public bool initFtdi(bool desk)
        {
            Close();
            uint count = 0;
            new FTDI().GetNumberOfDevices(ref count);
            for (uint i = 0; i < count; i++)
            {
                FTDI device = new FTDI();
                if (device.OpenByIndex(i) != FTDI.FT_STATUS.FT_OK)
                {
                    continue;
                }
                byte[] area = new byte[1];
                uint read = 0;
                if (device.EEUserAreaRead(area, ref read) == FTDI.FT_STATUS.FT_OK
                    && read == 1 && area[0] == (desk ? DeskReader : TimingReader))
                {
                    ftdi = device;
                    line.Clear();
                    return true;
                }
                device.Close();
            }
            return false;
        }

        public void Close()
        {
            Stop();
            if (ftdi != null)
            {
                ftdi.Close();
                ftdi = null;
            }
        }

        /// <summary>
        /// Starts handing reads to CommonData on a thread of its own.
        /// </summary>
        public void Start()
        {
            if (ftdi == null || mainThread != null)
            {
                return;
            }
            mainThreadFlg = true;
            mainThread = new Thread(new ThreadStart(mainThreadFunc));
            mainThread.IsBackground = true;
            mainThread.Start();
            if (StartEvent != null)
            {
                StartEvent();
            }
        }

        public void Stop()
        {
            if (mainThread == null)
            {
                return;
            }
            mainThreadFlg = false;
            mainThread.Join(1000);
            mainThread = null;
            if (StopEvent != null)
            {
                StopEvent();
            }
        }

        /// <summary>
        /// Waits up to half a second for the next read of the open reader; null when none comes.
        /// </summary>
        public ICTagInfo GetTagInfo()
        {
            for (int wait = 0; wait < 10 && ftdi != null; wait++)
            {
                string record = ReadLine();
                if (record != null)
                {
                    string id = record.Split(',')[0];
                    ICTagInfo info = new ICTagInfo();
                    info.Id = id;
                    info.Tagid = id;
                    return info;
                }
                Thread.Sleep(50);
            }
            return null;
        }

        public bool UpdateEEPROM_FE()
        {
            return UpdateEEPROM(DeskReader);
        }

        public bool UpdateEEPROM_FF()
        {
            return UpdateEEPROM(TimingReader);
        }

        /// <summary>
        /// Sets up the first reader found; false when there is none.
        /// </summary>
        private bool UpdateEEPROM(byte value)
        {
            uint count = 0;
            FTDI device = new FTDI();
            device.GetNumberOfDevices(ref count);
            if (count == 0 || device.OpenByIndex(0) != FTDI.FT_STATUS.FT_OK)
            {
                return false;
            }
            try
            {
                if (device.EEUserAreaWrite(new byte[] { value }) != FTDI.FT_STATUS.FT_OK)
                {
                    throw new Exception("EEPROMの書き込みに失敗しました。");
                }
                byte[] area = new byte[1];
                uint read = 0;
                device.EEUserAreaRead(area, ref read);
                if (read != 1 || area[0] != value)
                {
                    throw new Exception("EEPROMの確認に失敗しました。");
                }
                return true;
            }
            finally
            {
                device.Close();
            }
        }

        /// <summary>
        /// The next whole line the reader has sent, or null when none is complete yet.
        /// </summary>
        private string ReadLine()
        {
            uint available = 0;
            if (ftdi.GetRxBytesAvailable(ref available) != FTDI.FT_STATUS.FT_OK)
            {
                throw new Exception("ICタグ計測器から読み込めません。");
            }
            if (available > 0)
            {
                byte[] buffer = new byte[available];
                uint read = 0;
                ftdi.Read(buffer, available, ref read);
                line.Append(Encoding.ASCII.GetString(buffer, 0, (int)read));
            }
            string text = line.ToString();
            int end = text.IndexOf('\n');
            if (end < 0)
            {
                return null;
            }
            line.Remove(0, end + 1);
            return text.Substring(0, end).Trim();
        }

        private void mainThreadFunc()
        {
            while (mainThreadFlg)
            {
                try
                {
                    string record = ReadLine();
                    if (record == null)
                    {
                        Thread.Sleep(10);
                        continue;
                    }
                    if (record.Length == 0)
                    {
                        continue;
                    }
                    string[] fields = record.Split(',');
                    ICTagData data = new ICTagData();
                    data.Id = fields[0];
                    data.Name = "";
                    data.Time = long.Parse(fields[1]);
                    data.Hit = int.Parse(fields[2]);
                    data.Revtime = Stopwatch.GetTimestamp();
                    data.TagType = 0;
                    if (debugMode)
                    {
                        Trace.WriteLine("ICTag " + record);
                    }
                    CommonData.GetInstance().SendICTagData(data);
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

// Stand-in for the FTDI D2XX driver's .NET wrapper (FTD2XX_NET) and the USB tag reader behind it,
// which this machine doesn't have. It holds just the members ICTagThred calls. There is one device
// when the environment variable QUASATO_FTDI names a file or FIFO, none otherwise. What the device
// sends is read from that file (what is appended after the device is first opened) or FIFO
// (reopened after each writer); bytes that arrive while no handle is open are lost, as on a real
// port. The EEPROM user area starts erased (0xFF) and keeps what is written to it for the life of
// the process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR
        }

        private static readonly object deviceLock = new object();
        private static readonly Queue<byte> received = new Queue<byte>();
        private static byte[] userArea = new byte[] { 0xFF };
        private static string source;
        private static bool handleOpen;

        private bool isOpen;

        private static string DevicePath
        {
            get { return Environment.GetEnvironmentVariable("QUASATO_FTDI"); }
        }

        public bool IsOpen
        {
            get { return isOpen; }
        }

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = string.IsNullOrEmpty(DevicePath) ? 0u : 1u;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByIndex(uint index)
        {
            string path = DevicePath;
            if (index != 0 || string.IsNullOrEmpty(path))
            {
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            }
            lock (deviceLock)
            {
                if (handleOpen)
                {
                    return FT_STATUS.FT_DEVICE_NOT_OPENED;
                }
                if (source != path)
                {
                    source = path;
                    long start = File.Exists(path) ? new FileInfo(path).Length : 0;
                    Thread reader = new Thread(() => Follow(path, start));
                    reader.IsBackground = true;
                    reader.Start();
                }
                received.Clear();
                handleOpen = true;
            }
            isOpen = true;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetRxBytesAvailable(ref uint count)
        {
            if (!isOpen)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            lock (deviceLock)
            {
                count = (uint)received.Count;
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
        {
            if (!isOpen)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            lock (deviceLock)
            {
                numBytesRead = 0;
                while (numBytesRead < numBytesToRead && received.Count > 0)
                {
                    dataBuffer[numBytesRead++] = received.Dequeue();
                }
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS EEUserAreaRead(byte[] userAreaDataBuffer, ref uint numBytesRead)
        {
            if (!isOpen)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            lock (deviceLock)
            {
                numBytesRead = (uint)Math.Min(userAreaDataBuffer.Length, userArea.Length);
                Array.Copy(userArea, userAreaDataBuffer, numBytesRead);
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS EEUserAreaWrite(byte[] userAreaDataBuffer)
        {
            if (!isOpen)
            {
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            lock (deviceLock)
            {
                userArea = (byte[])userAreaDataBuffer.Clone();
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            if (isOpen)
            {
                isOpen = false;
                lock (deviceLock)
                {
                    handleOpen = false;
                }
            }
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// Reads the device's source for as long as it is the configured one: a regular file is
        /// followed as it grows, a FIFO is opened again after each writer closes it.
        /// </summary>
        private static void Follow(string path, long start)
        {
            byte[] buffer = new byte[256];
            while (source == path)
            {
                try
                {
                    using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        bool regular = stream.CanSeek;
                        if (regular)
                        {
                            stream.Seek(Math.Min(start, stream.Length), SeekOrigin.Begin);
                        }
                        while (source == path)
                        {
                            int n = stream.Read(buffer, 0, buffer.Length);
                            start += n;
                            if (n == 0)
                            {
                                if (!regular)
                                {
                                    break;
                                }
                                Thread.Sleep(50);
                                continue;
                            }
                            lock (deviceLock)
                            {
                                if (handleOpen)
                                {
                                    for (int i = 0; i < n; i++)
                                    {
                                        received.Enqueue(buffer[i]);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (IOException)
                {
                    Thread.Sleep(200);
                }
            }
        }
    }
}

/*
 * Collects fixed-length frames from the decoder port held in CommonData, checks them and passes
 * twenty decoded values to CommonData.UpdateBand2Entry. The constructor hooks DataReceived and
 * PinChanged on that shared port. DataReceived joins incoming chunks in receivedBuff until 67
 * bytes are held. doMakeEntry then decodes the hex pairs, verifies the checksum and answers
 * through CommonData.WriteArc: ARC_NG on a mismatch, or an ASCII acknowledgement after the update.
 * PinChanged only traces the CTS, DSR and CD line states.
 */
using System;
using System.IO.Ports;
using System.Diagnostics;
using log4net;

namespace QuasaTo
{
    //ARC受信スレッド
    public class Arc2ICThred
    {
        /// <summary>
        /// Acknowledgement text; doMakeEntry sends the same three characters after encoding them as
        /// ASCII.
        /// </summary>
        public static string ARC_OK = "-\r\n";
        /// <summary>
        /// Single space byte written back when a frame's checksum does not match.
        /// </summary>
        public static byte[] ARC_NG = { 0x20, };
        public static byte[] ARC_NOPLAP = { 0x40, 0x30, 0x30 };

        private CommonData commonData = null;
        private SerialPort arcPort = null;
        /// <summary>
        /// Reassembly buffer shared between DataReceived events; receivedBuffSize counts the bytes
        /// it holds for the current frame.
        /// </summary>
        byte[] receivedBuff = new byte[1024];
        int receivedBuffSize = 0;

        public Arc2ICThred(CommonData commonData)
        {
            this.commonData = commonData;

            arcPort = commonData.ArcPort;
            // SerialPort raises these events on a secondary thread, so frame reassembly below runs
            // off the UI thread.
            arcPort.DataReceived += new SerialDataReceivedEventHandler(arcPort_DataReceived);
            arcPort.PinChanged += new SerialPinChangedEventHandler(arcPort_PinChanged);
            arcPort.Handshake = Handshake.None;
        }

        void arcPort_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
            if (e.EventType.Equals(SerialPinChange.CtsChanged))
            {
                Trace.WriteLine("CtsChanged " + arcPort.CtsHolding.ToString());
            }
            if (e.EventType.Equals(SerialPinChange.DsrChanged))
            {
                Trace.WriteLine("DsrChanged " + arcPort.DsrHolding.ToString());
            }
            if (e.EventType.Equals(SerialPinChange.CDChanged))
            {
                Trace.WriteLine("CDChanged " + arcPort.CDHolding.ToString());
            }
        }

        void arcPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                Trace.WriteLine("arcPort_DataReceived ");

                SerialPort port = (SerialPort)sender;
                byte[] data = new byte[80];
                // Read returns whatever is already buffered, up to 80 bytes, so one frame can
                // arrive over several events.
                int size = port.Read(data, 0, 80);

                // A leading 0x20 (space) marks a new frame and restarts the buffer, dropping any
                // partial frame; any other chunk is placed after the bytes already held.
                if (data[0] == 0x20)
                {
                    data.CopyTo(receivedBuff, 0);
                    receivedBuffSize = size;
                }
                else
                {
                    data.CopyTo(receivedBuff, receivedBuffSize);
                    receivedBuffSize += size;
                }
                // 67 bytes make a frame: the start byte at index 0, twenty two-digit hex values at
                // indices 1 to 40, and the two checksum digits at 65 and 66. The count is reset
                // after processing, so the next chunk starts over.
                if (receivedBuffSize >= 67)
                {
                    doMakeEntry();
                    receivedBuffSize = 0;
                }
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(GetType());
                log.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Converts one ASCII hex digit to its value: '0' to '9' minus 0x30 give 0 to 9, and
        /// uppercase 'A' to 'F' minus 0x30 give 17 to 22, which the extra 7 brings to 10 to 15.
        /// Example: 'B' (0x42) gives 18, then 11.
        /// </summary>
        private int convert16(byte value)
        {
            value = (byte)(value - 0x30);
            if (value < 10)
            {
                return value;
            }
            else
            {
                return value - 7;
            }
        }


        /// <summary>
        /// Decodes the buffered frame; it relies on receivedBuff holding at least 67 bytes, which
        /// the caller checks first.
        /// </summary>
        private void doMakeEntry()
        {

            int[] laps = new int[20];
            laps.Initialize();

            //チェックサム計算
            int sum = 0;
            for (int i = 0; i < 20; i++)
            {
                // Each value is the high digit times 16 plus the low digit, read from indices 2i+1
                // and 2i+2; for example "1F" gives 1*16+15 = 31.
                int sumValue = convert16(receivedBuff[i * 2 + 1]) * 16 + convert16(receivedBuff[i * 2 + 2]);
                laps[i] = sumValue;
                sum += sumValue;
            }
            int chkSum = convert16(receivedBuff[65]) * 16 + convert16(receivedBuff[66]);

            // The checksum is two hex digits, so it holds the sum of the 20 values modulo 256.
            if (sum % 256 != chkSum)
            {
                // On a mismatch the entry update is skipped entirely.
                commonData.WriteArc(ARC_NG, 0, ARC_NG.Length);
                return;
            }

            //hit数計算
            commonData.UpdateBand2Entry(laps);

            byte[] sendData = System.Text.Encoding.ASCII.GetBytes("-\r\n");
            commonData.WriteArc(sendData, 0, sendData.Length);
        }

    }
}

// Stand-in for the external LED board that BBSPost / BBSPost2 send to over UDP (ExtBBSConfig's address).
// It listens on 127.0.0.1:PORT and prints each datagram decoded, one line each:
// - BBSPost (text): "START", the clock record ("00" + 4 blanks + hours, minutes, seconds), 12-character
//   rows (position, number, lap, minutes, seconds, hundredths; 2 characters each), "END".
// - BBSPost2 (binary, first byte below 0x20): index byte, 7 data bytes, checksum (low byte of the sum of
//   the others), shown as "#index", the six digits (0x7f blank, 0x7e '-', bit 0x80 a point after the digit,
//   other codes '?') and ':' before the seconds when the last data byte is 0x01.
// BBSPost binds local port 24848 itself, so the listener takes another:
//   mono BoardListener.exe --port 24849
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Stubs
{
    public static class BoardDecoder
    {
        public static string Decode(byte[] datagram)
        {
            if (datagram.Length > 0 && datagram[0] < 0x20)
            {
                try
                {
                    return DecodePacket(datagram);
                }
                catch (InvalidDataException ex)
                {
                    return "bad packet (" + ex.Message + "): " + BitConverter.ToString(datagram);
                }
            }
            string text = Encoding.ASCII.GetString(datagram);
            if (text == "START" || text == "END")
            {
                return text;
            }
            if (text.Length == 12 && text.StartsWith("00    "))
            {
                return "clock h=" + text.Substring(6, 2) + " m=" + text.Substring(8, 2) + " s=" + text.Substring(10, 2);
            }
            if (text.Length == 12)
            {
                return "row pos=" + text.Substring(0, 2) + " no=" + text.Substring(2, 2) + " lap=" + text.Substring(4, 2)
                    + " min=" + text.Substring(6, 2) + " sec=" + text.Substring(8, 2) + " 1/100=" + text.Substring(10, 2);
            }
            return "text \"" + text + "\"";
        }

        /// <summary>Throws InvalidDataException for a packet of the wrong length or checksum.</summary>
        public static string DecodePacket(byte[] packet)
        {
            if (packet.Length != 9)
            {
                throw new InvalidDataException(packet.Length + " bytes, not 9");
            }
            int sum = 0;
            for (int i = 0; i < 8; i++)
            {
                sum += packet[i];
            }
            if ((sum & 0xff) != packet[8])
            {
                throw new InvalidDataException("checksum " + packet[8] + ", expected " + (sum & 0xff));
            }
            StringBuilder sb = new StringBuilder("#" + packet[0] + " ");
            for (int i = 1; i <= 6; i++)
            {
                if (i == 3) sb.Append(' ');
                if (i == 5 && packet[7] == 0x01) sb.Append(':');
                int v = packet[i] & 0x7f;
                sb.Append(v <= 9 ? (char)('0' + v) : v == 0x7f ? ' ' : v == 0x7e ? '-' : '?');
                if (v <= 9 && (packet[i] & 0x80) != 0) sb.Append('.');
            }
            return sb.ToString();
        }

        public static void Main(string[] args)
        {
            int port = 24849;
            if (args.Length == 2 && args[0] == "--port")
            {
                port = int.Parse(args[1]);
            }
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            Console.WriteLine("LED board listener on 127.0.0.1:" + port);
            IPEndPoint from = null;
            while (true)
            {
                Console.WriteLine(Decode(udp.Receive(ref from)));
            }
        }
    }
}

// Stand-in for Managed DirectX DirectSound (Microsoft.DirectX.DirectSound), which exists only on
// Windows. It holds just the members ZonPlaySound calls. There is no sound card here: a buffer reads
// the RIFF/WAVE header of its stream, prints one line for each play (the INFO title when the file has
// one, the length and the volume) and reports Playing for as long as the wave data would last.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectSound
{
    public enum CooperativeLevel { Normal, Priority, WritePrimary }

    public enum BufferPlayFlags { Default, Looping }

    public class Device : IDisposable
    {
        /// <summary>
        /// Does nothing here, whereas real DirectSound sets how this device shares the sound
        /// hardware with other windows.
        /// </summary>
        public void SetCooperativeLevel(Control owner, CooperativeLevel level)
        {
        }

        public void Dispose()
        {
        }
    }

    public class BufferDescription : IDisposable
    {
        public bool ControlPan { get; set; }
        public bool GlobalFocus { get; set; }
        public bool ControlVolume { get; set; }

        public void Dispose()
        {
        }
    }

    public struct BufferStatus
    {
        public bool Playing { get; internal set; }
    }

    public class SecondaryBuffer : IDisposable
    {
        private readonly string title;
        private readonly double seconds;
        private readonly Stopwatch clock = new Stopwatch();

        public SecondaryBuffer(Stream stream, BufferDescription desc, Device device)
        {
            BinaryReader reader = new BinaryReader(stream);
            if (Tag(reader) != "RIFF")
            {
                throw new ArgumentException("not a RIFF stream");
            }
            reader.ReadInt32();
            if (Tag(reader) != "WAVE")
            {
                throw new ArgumentException("not a WAVE stream");
            }
            int bytesPerSecond = 0;
            long data = -1;
            while (stream.Position + 8 <= stream.Length)
            {
                string id = Tag(reader);
                int size = reader.ReadInt32();
                long next = stream.Position + size + (size & 1);
                if (id == "fmt ")
                {
                    reader.ReadBytes(8);
                    bytesPerSecond = reader.ReadInt32();
                }
                else if (id == "data")
                {
                    data = size;
                }
                else if (id == "LIST" && Tag(reader) == "INFO")
                {
                    while (stream.Position + 8 <= next)
                    {
                        string sub = Tag(reader);
                        int len = reader.ReadInt32();
                        string text = Encoding.UTF8.GetString(reader.ReadBytes(len)).TrimEnd('\0');
                        if (sub == "INAM")
                        {
                            title = text;
                        }
                        stream.Position += len & 1;
                    }
                }
                stream.Position = next;
            }
            if (bytesPerSecond <= 0 || data < 0)
            {
                throw new ArgumentException("WAVE stream without fmt or data chunk");
            }
            seconds = (double)data / bytesPerSecond;
        }

        private static string Tag(BinaryReader reader)
        {
            return Encoding.ASCII.GetString(reader.ReadBytes(4));
        }

        /// <summary>Hundredths of a decibel, -10000 (silent) to 0.</summary>
        public int Volume { get; set; }

        /// <summary>
        /// Plays nothing and ignores priority and flags. With BufferPlayFlags.Looping,
        /// Status.Playing still turns false once the data's length has passed, whereas a real
        /// looping DirectSound buffer keeps playing until it is stopped.
        /// </summary>
        public void Play(int priority, BufferPlayFlags flags)
        {
            Console.WriteLine("DirectSound: play {0} {1:0.00} s, volume {2}", title ?? "(untitled)", seconds, Volume);
            clock.Restart();
        }

        public BufferStatus Status
        {
            get { return new BufferStatus { Playing = clock.IsRunning && clock.Elapsed.TotalSeconds < seconds }; }
        }

        public void Dispose()
        {
            clock.Stop();
        }
    }
}

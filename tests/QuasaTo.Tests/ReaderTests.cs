/*
 * Tests that passes fed through each kind of reader reach CommonData's ICTagRecive event as laps.
 * A temporary file named in QUASATO_FTDI stands in for the USB reader, and Python emulators stand
 * in for the serial-port readers. In each test, ThreadColtrol is built over a CommonData and a
 * RaceConfig, then InitThread and StartThread are called in that order. The test writes passes to
 * the emulated device and waits until the expected number of laps has arrived. EndThread always
 * runs in a finally block before the device file or emulator is cleaned up.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace QuasaTo.Tests
{
    /// <summary>
    /// The tests share the QUASATO_FTDI process environment variable, and xUnit does not run tests
    /// in the same collection in parallel, so one test's setting can't leak into another.
    /// </summary>
    [Collection("user files")]
    public class ReaderTests
    {
        [Fact]
        public void PassesFedToTheUsbReaderBecomeLaps()
        {
            string device = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("QUASATO_FTDI", device);
            CommonData commonData = new CommonData();
            List<ICTagData> laps = new List<ICTagData>();
            // The handler locks the list because it can be called from the reader thread while
            // Wait.Until reads Count on the test thread.
            commonData.ICTagRecive += d => { lock (laps) laps.Add(d); };
            ThreadColtrol threadColtrol = new ThreadColtrol(commonData, new RaceConfig());
            try
            {
                // InitFtdi must succeed against the file named in QUASATO_FTDI before the threads
                // are set up.
                Assert.True(threadColtrol.InitFtdi(false));
                threadColtrol.InitThread(false);
                threadColtrol.StartThread(false);
                File.AppendAllText(device, "T1,100,1\n");
                // Each write is followed by a wait, so the second pass is seen only after the
                // first has become a lap.
                Wait.Until(() => laps.Count == 1);
                File.AppendAllText(device, "T1,1100,1\n");
                Wait.Until(() => laps.Count == 2);
            }
            finally
            {
                threadColtrol.EndThread();
                Environment.SetEnvironmentVariable("QUASATO_FTDI", null);
                File.Delete(device);
            }

            // The first pass of a tag gives lap time -1; the second, at 1100 against 100, gives
            // 10.
            Assert.Equal(new[] { "T1:-1", "T1:10" }, laps.ConvertAll(d => d.Id + ":" + d.LapTime));
        }

        [Fact]
        public void PassesFromAnArcDecoderOnASerialPortBecomeLaps()
        {
            // Without the shim SerialPort can't open the emulator's pseudo-terminal.
            Assert.Contains("libptymodem.so", Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "");
            Process emulator = Process.Start(new ProcessStartInfo("python3", Path.Combine(Path.GetDirectoryName(typeof(ReaderTests).Assembly.Location), "../../../../../stubs/arc_emulator.py"))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            RaceConfig config = new RaceConfig();
            config.UseArc1 = true;
            config.ArcConfig1.Type = (int)ArcConfig.ArcType.ARC;
            // The emulator's first output line is the pseudo-terminal path that the ARC reader
            // opens.
            config.ArcConfig1.ComPort = emulator.StandardOutput.ReadLine();
            Assert.StartsWith("/dev/", config.ArcConfig1.ComPort);
            // The ARC settings are also handed to the static RaceConfig.setArcConfig, separately
            // from the config given to ThreadColtrol.
            RaceConfig.setArcConfig(config.ArcConfig1);
            CommonData commonData = new CommonData();
            List<ICTagData> laps = new List<ICTagData>();
            commonData.ICTagRecive += d => { lock (laps) laps.Add(d); };
            ThreadColtrol threadColtrol = new ThreadColtrol(commonData, config);
            try
            {
                threadColtrol.InitThread(false);
                threadColtrol.StartThread(false);
                emulator.StandardInput.WriteLine("1 10.00 3");
                emulator.StandardInput.Flush();
                Wait.Until(() => laps.Count == 1);
                emulator.StandardInput.WriteLine("1 21.11 2");
                emulator.StandardInput.Flush();
                Wait.Until(() => laps.Count == 2);
            }
            finally
            {
                threadColtrol.EndThread();
                emulator.Kill();
            }

            // Ids take the form ARC1-01 for decoder 1 on ARC slot 1; 21.11 minus 10.00 gives the
            // 11.11 lap, and Hit carries the third field.
            Assert.Equal(new[] { "ARC1-01:-1:3", "ARC1-01:11.11:2" },
                laps.ConvertAll(d => d.Id + ":" + d.LapTime + ":" + d.Hit));
        }

        [Fact]
        public void ReadsFromAKlm900OnASerialPortBecomePassesAboveTheRssiLevel()
        {
            Process emulator = Process.Start(new ProcessStartInfo("python3", Path.Combine(Path.GetDirectoryName(typeof(ReaderTests).Assembly.Location), "../../../../../stubs/klm900_emulator.py"))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            RaceConfig config = new RaceConfig();
            config.UseKLM900 = true;
            config.Klm900Config.ComPort = emulator.StandardOutput.ReadLine();
            // Channel, gain, amp gain and power are expected back verbatim in the emulator's
            // settings line.
            config.Klm900Config.RFch = new Klm900Config.CRFch { Ch = 5 };
            config.Klm900Config.Gain = 2;
            config.Klm900Config.AmpGain = 1;
            config.Klm900Config.Power = 15;
            config.Klm900Config.Rssi = 150;
            CommonData commonData = new CommonData();
            List<ICTagData> laps = new List<ICTagData>();
            commonData.ICTagRecive += d => { lock (laps) laps.Add(d); };
            ThreadColtrol threadColtrol = new ThreadColtrol(commonData, config);
            string settings;
            try
            {
                threadColtrol.InitThread(false);
                threadColtrol.StartThread(false);
                // This second stdout line is read only after InitThread and StartThread, once the
                // reader has sent its settings to the emulator.
                settings = emulator.StandardOutput.ReadLine();
                // K2's read is under the RSSI level; K1's is at it.
                emulator.StandardInput.WriteLine("K2 100 149\nK1 100 150");
                emulator.StandardInput.Flush();
                Wait.Until(() => laps.Count == 1);
                emulator.StandardInput.WriteLine("K1 1100 200");
                emulator.StandardInput.Flush();
                Wait.Until(() => laps.Count == 2);
            }
            finally
            {
                threadColtrol.EndThread();
                emulator.Kill();
            }

            Assert.Equal("settings channel 5 gain 2 ampgain 1 power 15", settings);
            // Hit holds the read's RSSI: K2 at 149 is dropped, while K1 at 150 counts because the
            // level is inclusive.
            Assert.Equal(new[] { "K1:-1:150", "K1:10:200" }, laps.ConvertAll(d => d.Id + ":" + d.LapTime + ":" + d.Hit));
        }

        [Fact]
        public void ADeskReaderIsNotOpenedForTiming()
        {
            string device = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("QUASATO_FTDI", device);
            try
            {
                ICTagThred reader = new ICTagThred();
                // After UpdateEEPROM_FE, the reader opens only when initFtdi is asked for the desk
                // mode (true) and refuses timing mode (false).
                Assert.True(reader.UpdateEEPROM_FE());
                Assert.False(reader.initFtdi(false));
                Assert.True(reader.initFtdi(true));
                File.AppendAllText(device, "E004A1,0,1\n");
                // The tag id is the first comma-separated field of the line written to the device.
                Assert.Equal("E004A1", reader.GetTagInfo().Tagid);
                reader.Close();
                // UpdateEEPROM_FF switches the reader back, so the parameterless initFtdi succeeds
                // again.
                Assert.True(reader.UpdateEEPROM_FF());
                Assert.True(reader.initFtdi());
                reader.Close();
            }
            finally
            {
                Environment.SetEnvironmentVariable("QUASATO_FTDI", null);
                File.Delete(device);
            }
            // With QUASATO_FTDI cleared, a new reader finds no device and initFtdi fails.
            Assert.False(new ICTagThred().initFtdi(false));
        }
    }
}

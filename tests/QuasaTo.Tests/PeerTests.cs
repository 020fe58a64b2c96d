/*
 * Checks the main window's links to other programs: best-lap uploads to an HTTP server, lap rows
 * sent over UDP to a text board, the board packet format, and the program's own request server on
 * TCP port 16402. Each test opens the window through FrmMainTests.Open, feeds passes by appending
 * to the reader file and then waits on the grid or the peer. It finally stops and closes the
 * window and cleans up in finally. Laps adds up the lap column so tests can wait for a given
 * number of new laps. All of these run in the non-parallel Peers collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Newtonsoft.Json.Linq;
using Stubs;
using Xunit;
using static QuasaTo.Tests.Ui;

namespace QuasaTo.Tests
{
    // Run after the other tests: the first HTTP calls load a lot under Mono and upset the timing of
    // CommonDataTests when run beside it.
    [CollectionDefinition("Peers", DisableParallelization = true)]
    public class PeersCollection
    {
    }

    [Collection("Peers")]
    public class PeerTests
    {
        /// <summary>
        /// Binding to port 0 lets the system pick an unused port. The listener is stopped at once
        /// and only the number is kept for the upload server.
        /// </summary>
        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>The program's own server on its fixed port answers one request line a connection.</summary>
        private static XmlDocument Ask(string request)
        {
            XmlDocument answer = new XmlDocument();
            // Each request uses a new connection because the server answers one line a connection.
            using (TcpClient client = new TcpClient("127.0.0.1", 16402))
            {
                // A ten-second read timeout makes a missing answer throw instead of hanging the
                // test.
                client.ReceiveTimeout = 10000;
                NetworkStream stream = client.GetStream();
                byte[] line = System.Text.Encoding.UTF8.GetBytes(request + "\r\n");
                stream.Write(line, 0, line.Length);
                // Loads the XML from the stream until the document is complete.
                answer.Load(new StreamReader(stream));
            }
            return answer;
        }

        private static int Laps(DataGridView grid)
        {
            // Cells without an int lap count as 0, so rows that have only made their first pass
            // add nothing.
            return grid.Rows.Cast<DataGridViewRow>().Sum(r => r.Cells["lapDataGridViewTextBoxColumn1"].Value as int? ?? 0);
        }

        [Fact]
        public void BestLapsAreUploadedWithTheConfiguredLogin()
        {
            string url = "http://127.0.0.1:" + FreePort() + "/lapmoni";
            // The upload server is started with the login the settings below carry, club1 and
            // secret.
            UploadServer server = new UploadServer(new Uri(url).Port, "club1", "secret");
            server.Start();
            string device = Path.GetTempFileName();
            RaceConfig config = new RaceConfig();
            config.RemoteConfig.UploadBestLap = true;
            config.RemoteConfig.UploadURL = url;
            config.RemoteConfig.UploadId = "club1";
            config.RemoteConfig.UploadAuthcode = "secret";
            config.RemoteConfig.UploadCourseid = "c1";
            // Only cars with a name are uploaded: U1 has one, U2 none.
            new CommonData().UpdateCarName("U1", "Blue", null, null, null, null);
            FrmMain form = FrmMainTests.Open(device, config);
            try
            {
                Find<Button>(form, "btnStart").PerformClick();
                DataGridView grid = Find<DataGridView>(form, "freeRunDataGridView");
                // Both cars make their first pass at 0, so they are listed but have no lap yet.
                File.AppendAllText(device, "U1,0,1\nU2,0,1\n");
                Wait.Until(() => grid.Rows.Count == 2);
                // Gives U1 a 12.34 s lap and U2 a 15.00 s lap, 2 laps in all.
                File.AppendAllText(device, "U1,1234,1\nU2,1500,1\n");
                Wait.Until(() => Laps(grid) == 2);
                // These passes give U1 laps of 10.00, 11.00 and 12.00 s. Each pass waits for its
                // lap, so every one is read as a separate pass.
                foreach (int time in new[] { 2234, 3334, 4534 })
                {
                    int laps = Laps(grid);
                    File.AppendAllText(device, "U1," + time + ",1\n");
                    Wait.Until(() => Laps(grid) == laps + 1);
                }
                // The run's stop sends the laps since the last upload.
                Find<Button>(form, "btnStop").PerformClick();
                // Waits until at least one upload has arrived before the window is closed.
                Wait.Until(() => server.Uploads.Count > 0);
            }
            finally
            {
                form.Close();
                server.Stop();
                new CommonData().DeleteCarName("U1");
                Environment.SetEnvironmentVariable("QUASATO_FTDI", null);
                File.Delete(device);
            }

            JObject upload = server.Uploads[0];
            Assert.Equal("c1", (string)upload["courseid"]);
            // U2 has no name, so U1 is the only entry. Of its laps 12.34, 10, 11 and 12, the three
            // best are sent.
            JToken entry = Assert.Single(upload["entrys"]);
            Assert.Equal("Blue", (string)entry["name"]);
            // The three best of the car's four laps, fastest first.
            Assert.Equal(new[] { 10.0, 11.0, 12.0 }, entry["laps"].Select(l => (double)l["time"]));
        }

        [Fact]
        public void TheTextBoardShowsACarsLap()
        {
            string device = Path.GetTempFileName();
            string row = null;
            // The board listens on a port the system picks on loopback, and the settings point the
            // program at that port.
            using (UdpClient board = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                // A five-second timeout makes Receive throw if no datagram comes.
                board.Client.ReceiveTimeout = 5000;
                RaceConfig config = new RaceConfig();
                config.ExtBBSConfig.ExtBbsOn = true;
                config.ExtBBSConfig.ExtBbsType = 0;
                config.ExtBBSConfig.ExtBbsIPAdress = "127.0.0.1";
                config.ExtBBSConfig.ExtBbsPort = ((IPEndPoint)board.Client.LocalEndPoint).Port;
                FrmMain form = FrmMainTests.Open(device, config);
                try
                {
                    Find<Button>(form, "btnStart").PerformClick();
                    File.AppendAllText(device, "B1,1000,1\n");
                    DataGridView grid = Find<DataGridView>(form, "freeRunDataGridView");
                    Wait.Until(() => grid.Rows.Count == 1);
                    // The lap is 2606 − 1000 = 1606, that is 16.06 s.
                    File.AppendAllText(device, "B1,2606,1\n");
                    Wait.Until(() => Laps(grid) == 1);
                    // The board is sent the standings every second, a row a datagram.
                    IPEndPoint from = null;
                    // Reads at most 30 datagrams, stopping at the first row that shows lap 1.
                    for (int i = 0; i < 30 && (row == null || !row.Contains("lap= 1")); i++)
                    {
                        // BoardDecoder turns the datagram into the text checked below.
                        row = BoardDecoder.Decode(board.Receive(ref from));
                    }
                    Find<Button>(form, "btnStop").PerformClick();
                }
                finally
                {
                    form.Close();
                    Environment.SetEnvironmentVariable("QUASATO_FTDI", null);
                    File.Delete(device);
                }
            }

            // The car has no entry number, so the free run gives it 22; 16.06 s shows as seconds and hundredths.
            Assert.Equal("row pos=00 no=22 lap= 1 min=   sec=16 1/100=06", row);
        }

        [Fact]
        public void TheLapRaceShowsTheLapsLeftAndSendsTheBoardItsStandings()
        {
            string row = null;
            string left = null;
            using (UdpClient board = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                board.Client.ReceiveTimeout = 5000;
                // The board settings are the same as in TheTextBoardShowsACarsLap, added to the
                // race settings from RaceModeTests.ShortRace.
                RaceConfig config = RaceModeTests.ShortRace(75);
                config.ExtBBSConfig.ExtBbsOn = true;
                config.ExtBBSConfig.ExtBbsType = 0;
                config.ExtBBSConfig.ExtBbsIPAdress = "127.0.0.1";
                config.ExtBBSConfig.ExtBbsPort = ((IPEndPoint)board.Client.LocalEndPoint).Port;
                // The first crossing is lap 1, so A's second pass leaves 73 laps.
                RaceModeTests.Race(config, 3, "trainingMode2", new[] { "A", "B" }, new[] { "A,500 B,600", "A,1700" },
                    r => r.Any(x => 2.Equals(x["lap"])),
                    form =>
                    {
                        TextBox time = Find<TextBox>(form, "textBox1");
                        Wait.Until(() => time.Text == "残り73周");
                        left = time.Text;
                        // Read while the window answers: the race's timer waits on it each tick.
                        IPEndPoint from = null;
                        // Reads only datagrams already waiting, so each check returns at once and
                        // Wait.Until keeps polling until a row with lap 2 has come.
                        Wait.Until(() =>
                        {
                            while (board.Available > 0 && (row == null || !row.Contains("lap= 2")))
                            {
                                row = BoardDecoder.Decode(board.Receive(ref from));
                            }
                            return row != null && row.Contains("lap= 2");
                        });
                    });
            }

            Assert.Equal("残り73周", left);
            // A has passed twice, so it leads at position 01 with entry number 1 and two laps.
            Assert.StartsWith("row pos=01 no= 1 lap= 2", row);
        }

        [Fact]
        public void BoardPacketsCarryTheRowsAndTheirChecksum()
        {
            using (UdpClient board = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                board.Client.ReceiveTimeout = 5000;
                int port = ((IPEndPoint)board.Client.LocalEndPoint).Port;
                // Builds the board sender of type 1 for the loopback port and sends it two rows
                // directly, with no window involved.
                BBSPostInf post = BBSPostFactory.getInstance(1, "127.0.0.1", port);
                post.SendPosLedBBS(new List<BBSDate> {
                    new BBSDate { No = "7", Time = TimeSpan.FromMilliseconds(12340) },
                    new BBSDate { No = "12", Time = new TimeSpan(0, 0, 1, 5, 500) } });
                post.Close();

                IPEndPoint from = null;
                // The number is padded to two digits and 12340 ms shows as 12.34.
                Assert.Equal("#0 07 12.34", BoardDecoder.DecodePacket(board.Receive(ref from)));
                // A time of a minute or more, here 65.5 s, shows as minutes and seconds, 1:05.
                Assert.Equal("#1 12  1:05", BoardDecoder.DecodePacket(board.Receive(ref from)));
                // The unused rows are sent blank.
                Assert.Equal("#2", BoardDecoder.DecodePacket(board.Receive(ref from)).TrimEnd());
            }
        }

        /// <summary>Asks the program's server once free run, with the server on, has the laps of the rounds fed.</summary>
        private static XmlDocument AskAfterFreeRun(string request, int laps, params string[] rounds)
        {
            string device = Path.GetTempFileName();
            RaceConfig config = new RaceConfig();
            // Enable turns on the program's request server on port 16402, the port Ask uses.
            config.RemoteConfig.Enable = true;
            FrmMain form = FrmMainTests.Open(device, config);
            try
            {
                Find<Button>(form, "btnStart").PerformClick();
                FrmMainTests.Feed(form, device, rounds);
                DataGridView grid = Find<DataGridView>(form, "freeRunDataGridView");
                // Waits for the given total of laps so the answer covers every round that was fed.
                Wait.Until(() => Laps(grid) == laps);
                XmlDocument answer = Ask(request);
                // Stops the run after asking and before closing the window in finally.
                Find<Button>(form, "btnStop").PerformClick();
                return answer;
            }
            finally
            {
                form.Close();
                Environment.SetEnvironmentVariable("QUASATO_FTDI", null);
                File.Delete(device);
            }
        }

        [Fact]
        public void RemoteClientGetsTheFreeRunTable()
        {
            // R1's single lap is 1234 − 0, so its best shows as 12.340.
            XmlDocument answer = AskAfterFreeRun("FreeLaplist", 1, "R1,0", "R1,1234");

            XmlElement entry = (XmlElement)answer.SelectSingleNode("/entrys/entry");
            Assert.Equal("R1", entry.GetAttribute("tagid"));
            Assert.Equal("1", entry.GetAttribute("lap"));
            Assert.Equal("12.340", entry.GetAttribute("bast"));
        }

        [Fact]
        public void RemoteLapSetsEndBeforeABreakLap()
        {
            // Three laps of 10 s, then a break of 370 s, longer than the 300 s the request leaves as default.
            XmlDocument answer = AskAfterFreeRun("FreeLapSet?tagid=S1", 4, "S1,0", "S1,1000", "S1,2000", "S1,3000", "S1,40000");

            // Exactly one set comes back, because the 370 s lap starts no new set.
            XmlElement set = (XmlElement)Assert.Single(answer.SelectNodes("/entrys/entry").Cast<XmlNode>());
            Assert.Equal(new[] { "1", "3", "3" }, new[] { set.GetAttribute("startlap"), set.GetAttribute("endlap"), set.GetAttribute("lap") });
        }

        [Fact]
        public void RemoteOkEndsTheEntryARemoteF7Opened()
        {
            string device = Path.GetTempFileName();
            RaceConfig config = new RaceConfig();
            config.RemoteConfig.Enable = true;
            FrmMain form = FrmMainTests.Open(device, config);
            DialogResult? ended = null;
            try
            {
                // Mode 1 is the race mode whose grid is traning10DataGridView.
                Find<ComboBox>(form, "cmbMode").SelectedIndex = 1;
                // Registered before f7 because the entry window opens when the program takes that
                // key.
                WhenShown<FrmEntry>(entry =>
                {
                    // E1 passes while the entry is open; it must show in lstEntry before the keys
                    // are sent.
                    File.AppendAllText(device, "E1,100,1\n");
                    Wait.Until(() => Find<ListView>(entry, "lstEntry").Items.Count == 1);
                    // The start key is dropped while the entry is open; ok ends it as its button does.
                    Ask("keyCmd?key=f4");
                    Ask("keyCmd?key=ok");
                    Wait.Until(() => entry.DialogResult != DialogResult.None);
                    ended = entry.DialogResult;
                    // A window that was never ended would block the test, so it is closed here and
                    // the asserts below then fail.
                    if (ended == DialogResult.None)
                    {
                        // The ok was not taken: end the entry, so the test goes on to fail.
                        entry.Close();
                    }
                });
                // The f7 key sent over the server opens the entry window, and the handler above
                // runs in it.
                Ask("keyCmd?key=f7");
                Wait.Until(() => ended != null);
                // A start key still queued would be taken within a few ticks of the main window's timer.
                Thread.Sleep(500);
                Application.DoEvents();

                Assert.Equal(DialogResult.OK, ended);
                Assert.DoesNotContain(Application.OpenForms.OfType<FrmEntry>(), f => f.Visible);
                // The entry put E1, and only E1, into the race table.
                DataTable race = (DataTable)Find<DataGridView>(form, "traning10DataGridView").DataSource;
                Assert.Equal(new[] { "E1" }, race.Select().Select(r => r["tagid"]));
                // The start button is usable and the status is not 計測中: the f4 sent while the
                // entry was open started nothing.
                Assert.True(Find<Button>(form, "btnStart").Enabled);
                Assert.NotEqual("計測中", Find<Label>(form, "lblStatus").Text);
            }
            finally
            {
                form.Close();
                Environment.SetEnvironmentVariable("QUASATO_FTDI", null);
                File.Delete(device);
            }
        }
    }
}

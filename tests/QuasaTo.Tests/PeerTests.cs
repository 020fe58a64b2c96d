using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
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
        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact]
        public void BestLapsAreUploadedWithTheConfiguredLogin()
        {
            string url = "http://127.0.0.1:" + FreePort() + "/lapmoni";
            UploadServer server = new UploadServer(new Uri(url).Port, "club1", "secret");
            server.Start();
            try
            {
                Assert.Null(ServerAccess.postAuthCheck(url, "club1", "secret"));
                Assert.Equal("wrong auth code", ServerAccess.postAuthCheck(url, "club1", "guess"));

                RaceConfig config = new RaceConfig();
                config.RemoteConfig.UploadURL = url;
                config.RemoteConfig.UploadId = "club1";
                config.RemoteConfig.UploadAuthcode = "secret";
                config.RemoteConfig.UploadCourseid = "c1";
                ServerAccess access = new ServerAccess(config);
                List<LapBean> laps = new List<LapBean> { new LapBean { Lap = 3, Time = 9.87 }, new LapBean { Lap = 5, Time = 10.02 } };
                JArray entrys = new JArray { access.getJSonEntrys(new Tag2Name { Tagid = "T1", Carname = "Blue" }, laps) };
                access.postEntrys(entrys);

                JObject upload = Assert.Single(server.Uploads);
                Assert.Equal("c1", (string)upload["courseid"]);
                JToken entry = Assert.Single(upload["entrys"]);
                Assert.Equal("Blue", (string)entry["name"]);
                Assert.Equal(new[] { 9.87, 10.02 }, entry["laps"].Select(l => (double)l["time"]));

                // A refused upload throws, so FreeMode logs it and keeps its last send time.
                config.RemoteConfig.UploadAuthcode = "old";
                Assert.Throws<WebException>(() => access.postEntrys(entrys));
            }
            finally
            {
                server.Stop();
            }
            // No server there: the connection test shows the failure instead of throwing.
            Assert.NotNull(ServerAccess.postAuthCheck("http://127.0.0.1:" + FreePort() + "/", "club1", "secret"));
        }

        [Fact]
        public void BoardPacketsCarryTheRowsAndTheirChecksum()
        {
            using (UdpClient board = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                board.Client.ReceiveTimeout = 5000;
                int port = ((IPEndPoint)board.Client.LocalEndPoint).Port;
                BBSPostInf post = BBSPostFactory.getInstance(1, "127.0.0.1", port);
                post.SendPosLedBBS(new List<BBSDate> {
                    new BBSDate { No = "7", Time = TimeSpan.FromMilliseconds(12340) },
                    new BBSDate { No = "12", Time = new TimeSpan(0, 0, 1, 5, 500) } });
                post.Close();

                IPEndPoint from = null;
                Assert.Equal("#0 07 12.34", BoardDecoder.DecodePacket(board.Receive(ref from)));
                Assert.Equal("#1 12  1:05", BoardDecoder.DecodePacket(board.Receive(ref from)));
                // The unused rows are sent blank.
                Assert.Equal("#2", BoardDecoder.DecodePacket(board.Receive(ref from)).TrimEnd());
            }
        }

        [Fact]
        public void RemoteClientGetsTheFreeRunTable()
        {
            string device = Path.GetTempFileName();
            RaceConfig config = new RaceConfig();
            config.RemoteConfig.Enable = true;
            FrmMain form = FrmMainTests.Open(device, config);
            XmlDocument answer = new XmlDocument();
            try
            {
                Find<Button>(form, "btnStart").PerformClick();
                File.AppendAllText(device, "R1,0,1\n");
                DataGridView grid = Find<DataGridView>(form, "freeRunDataGridView");
                Wait.Until(() => grid.Rows.Count == 1);
                File.AppendAllText(device, "R1,1234,1\n");
                Wait.Until(() => 1.Equals(grid.Rows[0].Cells["lapDataGridViewTextBoxColumn1"].Value));

                // The program's own server on its fixed port answers one request line.
                using (TcpClient client = new TcpClient("127.0.0.1", 16402))
                {
                    client.ReceiveTimeout = 10000;
                    NetworkStream stream = client.GetStream();
                    byte[] request = System.Text.Encoding.UTF8.GetBytes("FreeLaplist\r\n");
                    stream.Write(request, 0, request.Length);
                    answer.Load(new StreamReader(stream));
                }
                Find<Button>(form, "btnStop").PerformClick();
            }
            finally
            {
                form.Close();
                Environment.SetEnvironmentVariable("QUASATO_FTDI", null);
                File.Delete(device);
            }

            XmlElement entry = (XmlElement)answer.SelectSingleNode("/entrys/entry");
            Assert.Equal("R1", entry.GetAttribute("tagid"));
            Assert.Equal("1", entry.GetAttribute("lap"));
            Assert.Equal("12.340", entry.GetAttribute("bast"));
        }
    }
}

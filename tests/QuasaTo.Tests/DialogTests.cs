using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using QuasaTo.RaceResult;
using Xunit;

namespace QuasaTo.Tests
{
    /// <summary>The dialogs the main window opens, driven through their controls.</summary>
    [Collection("user files")]
    public class DialogTests
    {
        [Fact]
        public void SelectRaceReturnsThePickedRaceAndOffersATitleAsNewUntilSaved()
        {
            RaceResults sunday = new RaceResults { RaceName = "Sunday" };
            FrmSelectRace frm = new FrmSelectRace();
            frm.SetRaceResult(new List<RaceResults> { sunday });
            frm.SetNewRaceName("Final");

            frm.lstRace.SelectedIndex = 0;
            Assert.Same(sunday, frm.GetSelectRace());
            frm.lstRace.SelectedIndex = 1;
            RaceResults picked = frm.GetSelectRace();
            Assert.True(picked.New);
            Assert.Equal("Final", picked.RaceName);

            // Once the new race is made, the same title is no longer offered as new.
            frm.AddSave("Final");
            frm.SetRaceResult(new List<RaceResults> { sunday });
            frm.SetNewRaceName("Final");
            Assert.Equal(1, frm.lstRace.Items.Count);

            frm.txtNewRaceName.Text = " Heat 2 ";
            Assert.Equal("Heat 2", frm.GetNewRaceName());
        }

        [Fact]
        public async Task TestSendPassReachesICTagRecive()
        {
            CommonData commonData = new CommonData();
            commonData.MinLap = 0;
            List<ICTagData> passes = new List<ICTagData>();
            commonData.ICTagRecive += d => { lock (passes) passes.Add(d); };
            FrmTestSend frm = new FrmTestSend(new ThreadColtrol(commonData, new RaceConfig()));
            commonData.Start();
            try
            {
                // Awaited, not slept: the pass is finalized by CommonData's timer, which needs a
                // free pool thread (tests run on pool threads). Not on the form's context, which
                // nothing pumps here.
                frm.cmbTagid.Text = "T1";
                frm.btnSend_Click(null, null);
                await Task.Delay(400).ConfigureAwait(false);
                frm.btnSend_Click(null, null);
                await Task.Delay(400).ConfigureAwait(false);
            }
            finally
            {
                commonData.Stop();
            }

            Assert.Equal(2, passes.Count);
            Assert.Equal("T1", passes[1].Id);
            Assert.InRange(passes[1].LapTime, 0.3, 1.0);
        }

        [Fact]
        public void RacelapEditGoesBackIntoTheList()
        {
            List<RaceLapData> laps = new List<RaceLapData>
            {
                new RaceLapData { Lap = 1, Time = 10.5 },
                new RaceLapData { Lap = 2, Time = 11.0 },
            };
            RaceLapData second = laps[1];
            FrmRacelap frm = new FrmRacelap(new RaceConfig());
            frm.SetData(new RaceData { Tagid = "A", Carname = "Alpha", Laps = 2 });
            frm.SetLapData(laps);
            frm.EnableUpdate = true;
            frm.Show();

            frm.dataGridView1.Rows[1].Cells[frm.colDobon.Index].Value = true;
            Assert.True(frm.btnOK.Enabled);
            frm.btnOK.PerformClick();
            frm.Close();

            // The grid edits copies; OK puts them in the list in place of the live laps.
            Assert.True(laps[1].Dobon);
            Assert.False(second.Dobon);
        }

        [Fact]
        public void RaceDataListListsASavedRunNewestFirstAndReturnsIt()
        {
            RaceTableDAO dao = new RaceTableDAO(RaceTables.Create());
            Dictionary<string, List<RaceLapData>> laps = new Dictionary<string, List<RaceLapData>>();
            RaceDataProp old = new RaceDataProp(2) { Name = "20000101_000000-2" };
            RaceDataProp prop = new RaceDataProp(3) { RaceTitle = "Practice", RaceTime = 5 };
            RaceDataIO.Save(old, dao, laps);
            RaceDataIO.Save(prop, dao, laps);

            FrmRaceDataList frm = new FrmRaceDataList();
            frm.Show();
            List<string> names = new List<string>();
            foreach (ListViewItem item in frm.lvRace.Items)
            {
                names.Add(((RaceDataProp)item.Tag).Name);
            }
            Assert.True(names.IndexOf(prop.Name) < names.IndexOf(old.Name));
            frm.lvRace.Items[names.IndexOf(prop.Name)].Selected = true;
            List<RaceDataProp> picked = frm.GetSelectRaceResults();
            frm.Close();
            File.Delete(Path.Combine(RaceDataIO.Folder, old.Name + ".json"));
            File.Delete(Path.Combine(RaceDataIO.Folder, prop.Name + ".json"));

            Assert.Equal(3, Assert.Single(picked).Racemode);
            Assert.Equal("Practice", picked[0].RaceTitle);
        }

        [Fact]
        public void LapDataDeletesTheLapAndRenamesTheCarOnOK()
        {
            DataTable lapTable = new DataTable("freeLapDataTable");
            lapTable.Columns.Add("tagid", typeof(string));
            lapTable.Columns.Add("lap", typeof(int));
            lapTable.Columns.Add("time", typeof(double));
            lapTable.Columns.Add("hit", typeof(string));
            lapTable.Columns.Add("timedate", typeof(long));
            for (int lap = 1; lap <= 3; lap++)
            {
                lapTable.Rows.Add("LAPTEST", lap, 10.0 + lap, "1", DateTime.Now.Ticks);
            }
            CommonData commonData = new CommonData();
            FrmLapData frm = new FrmLapData(commonData, new RaceConfig());
            frm.SetLapData("LAPTEST", null, lapTable.Select());
            frm.Show();

            frm.dataGridView1.ClearSelection();
            frm.dataGridView1.Rows[1].Selected = true;
            frm.btnDelete.PerformClick();
            frm.txtCarName.Text = "Alpha";
            frm.txtEntryId.Text = "12";
            frm.btnOK.PerformClick();
            frm.Close();
            Tag2Name tag2Name = commonData.GetTag2Name("LAPTEST");
            commonData.DeleteCarName("LAPTEST");

            Assert.Equal(new object[] { 1, 3 }, Array.ConvertAll(lapTable.Select(), r => r["lap"]));
            Assert.Equal("Alpha", tag2Name.Carname);
            Assert.Equal("12", tag2Name.EntryId);
        }
    }
}

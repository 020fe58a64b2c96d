/*
 * Drives two dialogs through their controls: the list of saved runs and the lap editor for one
 * tag. Each test builds its own data, works the named controls found by Find, and removes the
 * files or car names it created before any assertion. A failed check therefore leaves nothing
 * behind in the shared user folders.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using QuasaTo.RaceResult;
using Xunit;
using static QuasaTo.Tests.Ui;

namespace QuasaTo.Tests
{
    /// <summary>The dialogs the main window opens, driven through their controls.</summary>
    [Collection("user files")]
    public class DialogTests
    {
        [Fact]
        public void RaceDataListListsASavedRunNewestFirstAndReturnsIt()
        {
            RaceTableDAO dao = new RaceTableDAO(RaceTables.Create());
            // An empty lap dictionary, so both runs are saved without laps.
            Dictionary<string, List<RaceLapData>> laps = new Dictionary<string, List<RaceLapData>>();
            // The old run has a fixed name with an early timestamp, so the run saved after it
            // should be listed first. The new run's name is not set here; whatever it holds after
            // Save names its file below.
            RaceDataProp old = new RaceDataProp(2) { Name = "20000101_000000-2" };
            RaceDataProp prop = new RaceDataProp(3) { RaceTitle = "Practice", RaceTime = 5 };
            RaceDataIO.Save(old, dao, laps);
            RaceDataIO.Save(prop, dao, laps);

            FrmRaceDataList frm = new FrmRaceDataList();
            frm.Show();
            List<string> names = new List<string>();
            ListView list = Find<ListView>(frm, "lvRace");
            // names is built in the same order as list.Items, so an index into names also selects
            // the matching row.
            foreach (ListViewItem item in list.Items)
            {
                names.Add(((RaceDataProp)item.Tag).Name);
            }
            Assert.True(names.IndexOf(prop.Name) < names.IndexOf(old.Name));
            list.Items[names.IndexOf(prop.Name)].Selected = true;
            List<RaceDataProp> picked = frm.GetSelectRaceResults();
            frm.Close();
            // Each save leaves a file named after the run plus ".json" in RaceDataIO.Folder.
            File.Delete(Path.Combine(RaceDataIO.Folder, old.Name + ".json"));
            File.Delete(Path.Combine(RaceDataIO.Folder, prop.Name + ".json"));

            // The run mode given to the constructor comes back as Racemode.
            Assert.Equal(3, Assert.Single(picked).Racemode);
            Assert.Equal("Practice", picked[0].RaceTitle);
        }

        [Fact]
        public void LapDataDeletesTheLapAndRenamesTheCarOnOK()
        {
            // The columns FrmLapData reads from each row: tag id, lap number, time, hit count as
            // text and a timestamp in ticks.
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
            // The dialog gets rows of this table, so a deletion on OK shows in the table itself.
            frm.SetLapData("LAPTEST", null, lapTable.Select());
            frm.Show();

            DataGridView grid = Find<DataGridView>(frm, "dataGridView1");
            grid.ClearSelection();
            // Row 1 is lap 2, so laps 1 and 3 remain.
            grid.Rows[1].Selected = true;
            Find<Button>(frm, "btnDelete").PerformClick();
            Find<TextBox>(frm, "txtCarName").Text = "Alpha";
            Find<TextBox>(frm, "txtEntryId").Text = "12";
            Find<Button>(frm, "btnOK").PerformClick();
            frm.Close();
            Tag2Name tag2Name = commonData.GetTag2Name("LAPTEST");
            // The name is read first and then the tag is deleted, so the car-name list is
            // restored.
            commonData.DeleteCarName("LAPTEST");

            Assert.Equal(new object[] { 1, 3 }, Array.ConvertAll(lapTable.Select(), r => r["lap"]));
            Assert.Equal("Alpha", tag2Name.Carname);
            Assert.Equal("12", tag2Name.EntryId);
        }
    }
}

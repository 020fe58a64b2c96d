/*
 * Round-trip tests against the per-user store. The first test writes a car name through one
 * CommonData instance and reads it back through fresh ones. The second saves a race table and its
 * lap lists with RaceDataIO, then loads them into an empty table built the same way. RaceTables
 * gives both sides of that save the same column names and types.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuasaTo.RaceResult;
using Xunit;

namespace QuasaTo.Tests
{
    /// <summary>Settings, car names and races written to the per-user folder and read back.</summary>
    [Collection("user files")]
    public class PersistenceTests
    {
        [Fact]
        public void CarNamesSurviveARestart()
        {
            // Every step uses a new CommonData, so the name, entry id and class can only come back
            // from what the first instance wrote.
            new CommonData().UpdateCarName("E004A1", "Blue Falcon", "07", "u1", null, "GT");

            Tag2Name name = new CommonData().GetTag2Name("E004A1");

            Assert.Equal("Blue Falcon", name.Carname);
            Assert.Equal("07", name.EntryId);
            Assert.Contains("GT", new CommonData().GetEntryClass());
        }

        [Fact]
        public void ImportGetsBackASavedRace()
        {
            RaceTableDAO dao = new RaceTableDAO(RaceTables.Create());
            ICTagData pass = new ICTagData { Id = "A", Name = "Alpha", Time = 0 };
            // SetData creates the row for entry 10 with tag A, which every later AddData for that
            // tag updates.
            dao.SetData(10, 1, pass);
            dao.LapClear();
            // The first pass, with time 0, only opens counting: lap 1 and no best. The second, a
            // 12.5 s lap, makes lap 2 and best 12.5, and the load must reproduce both.
            dao.AddData(new TrainingEntryData(), 10, pass);
            dao.AddData(new TrainingEntryData(), 10, new ICTagData { Id = "A", Time = 1250, LapTime = 12.5 });
            Dictionary<string, List<RaceLapData>> laps = new Dictionary<string, List<RaceLapData>>
            {
                { "A", new List<RaceLapData> { new RaceLapData { Lap = 1, Time = 12.5, Dobon = true } } }
            };
            RaceDataProp prop = new RaceDataProp(1) { RaceTitle = "Final", RaceTime = 5 };
            RaceDataIO.Save(prop, dao, laps);

            RaceTableDAO loadedDao = new RaceTableDAO(RaceTables.Create());
            Dictionary<string, List<RaceLapData>> loadedLaps = new Dictionary<string, List<RaceLapData>>();
            // Load gets the same prop that Save was given and fills an empty table and dictionary,
            // so every value asserted below must have come through the saved data.
            RaceDataIO.Load(prop, loadedDao, loadedLaps);

            DataRow row = loadedDao.findData(10, "A");
            Assert.Equal(2, row["lap"]);
            Assert.Equal(12.5, row["bast"]);
            // Pass times are in hundredths of a second: Time 1250 comes back as 12.5 s in the
            // TimeSpan column.
            Assert.Equal(TimeSpan.FromSeconds(12.5), row["time"]);
            Assert.True(Assert.Single(loadedLaps["A"]).Dobon);
        }
    }

    /// <summary>The race table as the main window's DataSet holds it.</summary>
    internal static class RaceTables
    {
        /// <summary>
        /// Names and types must match what RaceTableDAO reads and writes: lap is int and bast is
        /// double, so the asserts compare boxed int and double values, and time is a TimeSpan.
        /// </summary>
        public static DataTable Create()
        {
            DataTable table = new DataTable("raceDataTable");
            foreach (string name in new[] { "tagid", "userid", "name", "no", "topdiff", "timediff" })
            {
                table.Columns.Add(name, typeof(string));
            }
            foreach (string name in new[] { "type", "hit", "lap", "lap2", "lap3", "lap4", "dbon", "splash" })
            {
                table.Columns.Add(name, typeof(int));
            }
            foreach (string name in new[] { "bast", "bast2", "bast3", "ave", "avetime", "laptime" })
            {
                table.Columns.Add(name, typeof(double));
            }
            table.Columns.Add("entry", typeof(short));
            table.Columns.Add("nowtime", typeof(DateTime));
            table.Columns.Add("time", typeof(TimeSpan));
            table.Columns.Add("flg", typeof(bool));
            return table;
        }
    }
}

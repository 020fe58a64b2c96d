/*
 * Keeps race standings in a DataTable with one row per car, keyed by the type and tagid columns.
 * SetData creates or refreshes a car's identity columns. AddData then advances that row's lap
 * counters, best times and average on each later read, and UpdateEntryData applies manual lap
 * corrections through lap2. LapClear resets the counters for a new run, Export and Import move the
 * table as JSON keyed by column index, and the Select methods return rows in ranking order.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;

namespace QuasaTo
{
    class RaceTableDAO
    {
        public DataTable raceTable;

        /// <summary>
        /// Reads a cell as int: null and DBNull give 0, and anything else is parsed from its
        /// ToString text, so "12" gives 12 and non-numeric text throws FormatException.
        /// </summary>
        public static int intRow(object value)
        {
            if (value == null)
            {
                return 0;
            }
            if (value == DBNull.Value)
            {
                return 0;
            }
            return int.Parse(value.ToString());
        }

        public static double doubleRow(object value)
        {
            if (value == null)
            {
                return 0;
            }
            if (value == DBNull.Value)
            {
                return 0;
            }
            return double.Parse(value.ToString());
        }

        private int entryId = 1;
        private Dictionary<string,int> entryIdmap = new Dictionary<string, int>();
        public RaceTableDAO(DataTable raceTable)
        {
            this.raceTable = raceTable;
        }



        /// <summary>
        /// Turns each current row into a map from column position to cell value. Rows deleted by
        /// DelData are skipped, since Select with no filter returns current rows only. Json.NET
        /// writes the int keys as strings, which Import reads back as ints.
        /// </summary>
        public string Export()
        {
            var list = new List<Dictionary<int, object>>();
            foreach (DataRow row in raceTable.Select())
            {
                var dic = new Dictionary<int, object>();
                for (int i = 0; i < raceTable.Columns.Count; i++)
                {
                    dic.Add(i, row[i]);
                }

                list.Add(dic);
            }

            return JsonConvert.SerializeObject(list);
        }

        /// <summary>
        /// Clear empties the table and resets the entry numbering, then one row is added per JSON
        /// object. Columns past a stored row's count keep the new row's defaults.
        /// </summary>
        public void Import(string json)
        {
            this.Clear();
            var rows = JsonConvert.DeserializeObject<List<Dictionary<int,object>>>(json);
            foreach (var row in rows)
            {
                var newrow = this.raceTable.NewRow();
                for (int i = 0; i < raceTable.Columns.Count; i++)
                {
                    if (row.Count > i)
                    {
                        // JSON null is stored as DBNull, the value the rest of this class tests
                        // for.
                        if (row[i] == null)
                        {
                            newrow[i] = DBNull.Value;
                        }
                        else
                        {
                            newrow[i] = row[i];
                        }
                    }
                }
                newrow["flg"] = false;
                this.raceTable.Rows.Add(newrow);
            }
        }


        /// <summary>
        /// Returns the first row matching both type and tag, or null. The tag is quoted with each
        /// single quote doubled, so AB'C becomes 'AB''C', and a null tag is searched as the empty
        /// string.
        /// </summary>
        public DataRow findData(int type, String tagid)
        {
            var selects = raceTable.Select("type = " + type + " and tagid = '" + (tagid ?? "").Replace("'", "''") + "'");
            if (selects.Length == 0)
            {
                return null;
            }
            return selects[0];
        }

        /// <summary>
        /// Rows of one type with the most laps first; among equal lap counts, the lower time comes
        /// first.
        /// </summary>
        public DataRow[] SelectData(int type)
        {
            return raceTable.Select("type = " + type , "lap desc,time");
        }

        /// <summary>
        /// LINQ OrderBy is stable and replaces the Select order, so rows rank by bast, then bast2,
        /// then bast3, and lap-descending order only settles full ties. bastKey puts cars with no
        /// best time after all timed ones.
        /// </summary>
        public DataRow[] SelectDataBest(int type)
        {
            return raceTable.Select("type = " + type, "lap desc").OrderBy(r => bastKey(r["bast"])).ThenBy(r => bastKey(r["bast2"])).ThenBy(r => bastKey(r["bast3"])).ToArray();
        }

        /// <summary>
        /// The view's rows as a table in the view's order, with the cars that have no best lap yet
        /// moved below the others, keeping their order.
        /// </summary>
        public static DataTable NoBestLast(DataView view)
        {
            DataTable ranked = view.ToTable();
            // Select returns a fixed array, so moving rows inside the loop does not disturb it.
            // ImportRow appends a copy at the end before the original is removed, which keeps the
            // moved rows in their relative order.
            foreach (DataRow row in ranked.Select("bast is null"))
            {
                ranked.ImportRow(row);
                ranked.Rows.Remove(row);
            }
            return ranked;
        }

        /// <summary>
        /// DBNull maps to double.MaxValue so it sorts last; any other value is unboxed as double,
        /// so the bast columns must hold doubles.
        /// </summary>
        private static double bastKey(object value)
        {
            return value == DBNull.Value ? double.MaxValue : (double)value;
        }
        public void Clear()
        {

            raceTable.Rows.Clear();
            this.entryIdmap = new Dictionary<string, int>();
            this.entryId = 1;
        }

        /// <summary>
        /// Keeps type, tagid, no, entry, name and userid but resets everything else. lap2 and lap4
        /// go to 0 because AddData casts them to int directly. A null lap marks the next read as
        /// the car's first.
        /// </summary>
        public void LapClear()
        {
            foreach (DataRow row in raceTable.Rows)
            {
                row["lap2"] = 0;
                row["lap3"] = DBNull.Value;
                row["lap4"] = 0;
                row["lap"] = DBNull.Value;
                row["dbon"] = DBNull.Value;
                row["splash"] = DBNull.Value;
                row["bast"] = DBNull.Value;
                row["bast2"] = DBNull.Value;
                row["bast3"] = DBNull.Value;
                row["time"] = 0;
                row["ave"] = DBNull.Value;
                row["laptime"] = DBNull.Value;
                row["avetime"] = DBNull.Value;
                row["topdiff"] = DBNull.Value;
                row["timediff"] = DBNull.Value;
                row["flg"] = DBNull.Value;
                row["hit"] = 0;
                row["nowtime"] = DateTime.Now;
            }
            
        }


        /// <summary>
        /// Creates the row on a car's first registration, then overwrites its entry number, name,
        /// hit count and timestamp on every call. Lap and time columns are left untouched.
        /// </summary>
        public DataRow SetData(int type,int entryno , ICTagData icTagData)
        {
            DataRow row = findData(type, icTagData.Id);
            if (row == null)
            {
                row = raceTable.NewRow();
                row["no"] = entryno.ToString();
                row["tagid"] = icTagData.Id;
                row["type"] = type;
                raceTable.Rows.Add(row);
            }
            row["userid"] = icTagData.Userid;
            row["no"] = entryno.ToString();
            row["entry"] = (short)entryno;

            row["name"] = icTagData.Name;
            row["hit"] = icTagData.Hit;
            row["nowtime"] = DateTime.Now;
            return row;
        }


        /// <summary>
        /// The shorter overloads pass lapCount -1, meaning add one lap, zero Dobon and Splash
        /// counts, no over-long lap and no stagger.
        /// </summary>
        public DataRow AddData(TrainingEntryData entry, int type, ICTagData icTagData)
        {
            return AddData(entry, type, icTagData, -1, 0, 0, false);
        }

        public DataRow AddData(TrainingEntryData entry, int type, ICTagData icTagData, bool stagger)
        {
            return AddData(entry, type, icTagData, -1, 0, 0, false, stagger);
        }
        public DataRow AddData(TrainingEntryData entry, int type, ICTagData icTagData, int lapCount , int dobonCount , int splashCount, bool overLap)
        {
            return AddData(entry, type, icTagData, lapCount, dobonCount, splashCount, overLap, false);
        }

        /// <summary>
        /// Only updates a row that SetData already created; with no row it changes nothing and
        /// returns null.
        /// </summary>
        public DataRow AddData(TrainingEntryData entry, int type, ICTagData icTagData, int lapCount, int dobonCount, int splashCount, bool overLap , bool stagger)
        {
            DataRow row = findData(type, icTagData.Id);
            if (row != null)
            {
                // TimeSpan ticks are 100 ns, so Time is read as hundredths of a second: Time 1234
                // gives 123,400,000 ticks, or 12.34 s, matching the Time / 100 laptime below.
                row["time"] = new TimeSpan(icTagData.Time * 100 * 1000);
                row["dbon"] = dobonCount;
                row["splash"] = splashCount;
                if (overLap)
                {
                    row["lap4"] = (int)row["lap4"] + 1;
                }
                // On the first read since LapClear only the elapsed time is stored and no best
                // time is taken. A stagger start counts no lap yet, so lap equals lap2; otherwise
                // this read counts as lap 1 on top of lap2.
                if (row["lap"] == DBNull.Value)
                {
                    row["laptime"] = ((double)icTagData.Time) / 100;
                    if (stagger == true)
                    {
                        row["lap3"] = 0;
                        row["lap"] = (int)row["lap2"];
                    }
                    else
                    {
                        row["lap3"] = 1;
                        row["lap"] = 1 + (int)row["lap2"];
                    }
                }
                else
                {
                    row["laptime"] = icTagData.LapTime;
                    // A negative lapCount adds one to lap3, and any other value replaces it; lap
                    // is always lap3 plus lap2.
                    if (lapCount < 0)
                    {
                        row["lap3"] = (int)row["lap3"] + 1;
                    }
                    else
                    {
                        row["lap3"] = lapCount;
                    }
                    row["lap"] = (int)row["lap3"] + (int)row["lap2"]; ;
                    // Keeps the three lowest lap times sorted in bast, bast2 and bast3. Example
                    // with bast 10.5, bast2 11.0 and bast3 empty: a 10.8 lap is not below 10.5 but
                    // is below 11.0, so 11.0 moves to bast3 and 10.8 becomes bast2.
                    if (row["bast"] == DBNull.Value)
                    {
                        row["bast"] = icTagData.LapTime;
                    }
                    else if ((double)row["bast"] > icTagData.LapTime)
                    {
                        row["bast3"] = row["bast2"];
                        row["bast2"] = row["bast"];
                        row["bast"] = icTagData.LapTime;
                    }
                    else if (row["bast2"] == DBNull.Value)
                    {
                        row["bast2"] = icTagData.LapTime;
                    }
                    else if ((double)row["bast2"] > icTagData.LapTime)
                    {
                        row["bast3"] = row["bast2"];
                        row["bast2"] = icTagData.LapTime;
                    }
                    else if (row["bast3"] == DBNull.Value)
                    {
                        row["bast3"] = icTagData.LapTime;
                    }
                    else if ((double)row["bast3"] > icTagData.LapTime)
                    {
                        row["bast3"] = icTagData.LapTime;
                    }
                }
                // The avetime column holds the running sum of lap times, and reads with a LapTime
                // of 0 or less add nothing to it.
                double avetime = 0;
                if (row["avetime"] != DBNull.Value)
                {
                    avetime = (double)row["avetime"];
                }

                int lap = (int)row["lap"];
                if (icTagData.LapTime > 0)
                {
                    if (stagger)
                    {
                        avetime = avetime + icTagData.LapTime;
                        double ave = avetime / lap;
                        row["avetime"] = avetime;
                        row["ave"] = ave;
                    }
                    else
                    {
                        // Without stagger the first counted lap has no timed lap behind it, so the
                        // divisor is lap - 1 and ave stays unchanged at lap 1. If the first read
                        // carried no LapTime, later laps of 10.0 and 12.0 bring lap to 3 and give
                        // 22.0 / 2 = 11.0.
                        avetime = avetime + icTagData.LapTime;
                        row["avetime"] = avetime;
                        if (lap - 1 > 0)
                        {
                            double ave = avetime / (lap - 1);
                            row["ave"] = ave;

                        }
                    }
                }
                row["nowtime"] = DateTime.Now;
            }
            return row;
        }

        /// <summary>
        /// Marks the row deleted, so the Select-based queries and Export stop returning it; a
        /// missing row is ignored.
        /// </summary>
        public void DelData(int type, String id)
        {
            var row = findData(type, id);
            if (row != null)
            {
                row.Delete();
            }
        }

        /// <summary>
        /// Adds lapDiff to lap2 and rebuilds lap and ave with the same divisors as AddData; rows
        /// with a null lap are left alone. Example without stagger: lap3 4, lap2 0 and lapDiff 1
        /// give lap 5 and ave = avetime / 4.
        /// </summary>
        public void UpdateEntryData(int type, String id,int lapDiff,bool stagger)
        {
            var row = findData(type, id);
            if (row != null && row["lap"] != DBNull.Value)
            {

                row["lap2"] = (int)row["lap2"] + lapDiff;
                row["lap"] = (int)row["lap3"] + (int)row["lap2"]; ;
                int lap = (int)row["lap"];
                // Before the first timed lap there is no average to recompute.
                if (row["avetime"] == DBNull.Value)
                {
                    return;
                }
                double avetime = (double)row["avetime"];
               if (stagger)
                {
                    double ave = avetime / lap;
                    row["ave"] = ave;
                }
               else
                {
                    if (lap - 1 > 0)
                    {
                        double ave = avetime / (lap - 1);
                        row["ave"] = ave;

                    }

                }
            }
        }
        /// <summary>
        /// Builds one ICTagData per row of the type in SelectData order, with empty strings for a
        /// missing userid or name and Hit set to 1.
        /// </summary>
        public List<ICTagData> GetEntryDatas(int type)
        {
            var rows = SelectData(type);
            List<ICTagData> icTagDatas = new List<ICTagData>();
            if (rows != null)
            {
                foreach (var row in rows)
                {
                    var data = new ICTagData();
                    data.Id = (string)row["tagid"];
                    if (row["userid"] == DBNull.Value)
                    {
                        data.Userid = "";
                    }
                    else
                    {
                        data.Userid = (string)row["userid"];
                    }
                    if (row["name"] == DBNull.Value)
                    {
                        data.Name = "";
                    }
                    else
                    {
                        data.Name = (string)row["name"];
                    }
                    data.EntryId = row["no"].ToString();
                    data.Hit = 1;
                    // Time is the current Stopwatch reading in hundredths of a second, the unit
                    // AddData expects; Revtime is a raw Stopwatch timestamp 1000 seconds before
                    // now.
                    data.Time = Stopwatch.GetTimestamp() * 100 / Stopwatch.Frequency;
                    data.Revtime = Stopwatch.GetTimestamp() - 1000 * Stopwatch.Frequency;
                    icTagDatas.Add(data);

                }
            }
            return icTagDatas;
        }

    }
}

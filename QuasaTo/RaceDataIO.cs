using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QuasaTo.RaceResult;

namespace QuasaTo
{
    /// <summary>
    /// Keeps each race run in a file of its own: the run's RaceDataProp, the race table's rows (as
    /// RaceTableDAO exports them) and every car's laps. The file is named after RaceDataProp.Name,
    /// which the first save of a round sets.
    /// </summary>
    internal static class RaceDataIO
    {
        private static readonly object lockObj = new object();

        internal static string Folder
        {
            get { return Path.Combine(Application.LocalUserAppDataPath, "racehistory"); }
        }

        public static void Save(RaceDataProp raceDataProp, RaceTableDAO raceTableDao, Dictionary<string, List<RaceLapData>> entryLaps)
        {
            lock (lockObj)
            {
                if (raceDataProp.Name == null)
                {
                    raceDataProp.Name = DateTime.Now.ToString("yyyyMMdd_HHmmss") + "-" + raceDataProp.Racemode;
                }
                JObject file = new JObject();
                file["Prop"] = JObject.FromObject(raceDataProp);
                file["Table"] = raceTableDao.Export();
                file["Laps"] = JObject.FromObject(entryLaps);
                Directory.CreateDirectory(Folder);
                File.WriteAllText(FileName(raceDataProp.Name), file.ToString());
            }
        }

        /// <summary>
        /// Puts the saved run back into the race table and into entryLaps, which is filled in place.
        /// </summary>
        public static void Load(RaceDataProp raceDataProp, RaceTableDAO raceTableDao, Dictionary<string, List<RaceLapData>> entryLaps)
        {
            JObject file;
            lock (lockObj)
            {
                file = JObject.Parse(File.ReadAllText(FileName(raceDataProp.Name)));
            }
            raceTableDao.Import((string)file["Table"]);
            entryLaps.Clear();
            foreach (KeyValuePair<string, List<RaceLapData>> pair in file["Laps"].ToObject<Dictionary<string, List<RaceLapData>>>())
            {
                entryLaps.Add(pair.Key, pair.Value);
            }
        }

        /// <summary>
        /// The RaceDataProp of every saved run, newest first (by Name, which starts with the time
        /// of the first save).
        /// </summary>
        internal static List<RaceDataProp> GetRaceDataList()
        {
            List<RaceDataProp> list = new List<RaceDataProp>();
            lock (lockObj)
            {
                if (Directory.Exists(Folder))
                {
                    foreach (string file in Directory.GetFiles(Folder, "*.json"))
                    {
                        list.Add(JObject.Parse(File.ReadAllText(file))["Prop"].ToObject<RaceDataProp>());
                    }
                }
            }
            list.Sort((x, y) => string.CompareOrdinal(y.Name, x.Name));
            return list;
        }

        private static string FileName(string name)
        {
            return Path.Combine(Folder, name + ".json");
        }
    }
}

/*
 * Keeps every round result of one race, grouped per user, and saves the object as XML in a
 * racedata folder under the per-user local application data path, with the race ID as the file
 * name. Adding a round stamps the results, files them under their user, records the round ID in
 * the history and saves at once. updateRaceReslutPoint then ranks each round's entries with one of
 * two comparers and writes points into them. Each user's list starts with an extra entry at index
 * 0, copied from that user's first result, so round n sits at index n. GetRaceResultList and Load
 * read saved races back through the same XmlSerializer.
 */
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using log4net;
using System.Collections.Generic;
using System;

namespace QuasaTo.RaceResult
{
    /// <summary>
    /// 予選結果
    /// </summary>
    public class RaceResults
    {
        /// <summary>
        /// Shown by ToString. It is a public property, so it is stored in the XML too.
        /// </summary>
        private bool bNew;
        /// <summary>
        /// Doubles as the file name under racedata. Save, delete and the list loader all find the
        /// file through it.
        /// </summary>
        private string raceid;  //レース識別子
        private string raceName;
        private string dateTime;
        /// <summary>
        /// Round IDs in the order they were added, one per addRaceReslut call.
        /// </summary>
        private List<string> raceHistorys = new List<string>();
        /// <summary>
        /// Per-user result lists, used like a dictionary from string to List&lt;RaceResultData&gt;.
        /// They are keyed by Userid, or by Tagid when Userid is empty.
        /// </summary>
        private ResultDictionary raceResultDataByTagid;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RaceResults()
        {
            // XmlSerializer runs this constructor when it loads a saved race, and the stored ID
            // and date then replace these fresh values through the setters.
            DateTime now = System.DateTime.Now;

            // Built from local time to the second, so two races created within the same second get
            // the same ID and the same file.
            this.raceid = "race-" + now.ToString("yyyyMMdd_HHmmss") + ".xrdb";
            this.raceResultDataByTagid = new ResultDictionary();
            this.dateTime = now.ToString("yyyy/MM/dd HH:mm:ss");
        }

        /// <summary>
        /// 新規作成のものかどうか
        /// </summary>
        public bool New
        {
            get { return bNew; }
            set { bNew = value; }
        }

        /// <summary>
        /// レース日時
        /// </summary>
        public string RaceDateTime
        {
            get { return dateTime; }
            set { dateTime = value; }
        }

        /// <summary>
        /// レース名称
        /// </summary>
        public string RaceName
        {
            get { return raceName; }
            set { raceName = value; }
        }

        /// <summary>
        /// レース識別子
        /// </summary>
        public string RaceID
        {
            get { return raceid; }
            set { raceid = value; }
        }

        /// <summary>
        /// ラウンドの履歴ID
        /// </summary>
        public List<string> RaceHistorys
        {
            get { return raceHistorys; }
            set { raceHistorys = value; }
        }

        public ResultDictionary RaceResultDataByTagid
        {
            get { return raceResultDataByTagid; }
            set { raceResultDataByTagid = value; }
        }

        /// <summary>
        /// インスタンスの説明文字列
        /// </summary>
        /// <returns>説明文字列</returns>
        public override string ToString()
        {
            // Display text of the form date followed by the bracketed race name. A marker is added
            // after the name when the race is flagged New.
            if (bNew)
            {
                return dateTime + " [" + raceName + "(新規)]";
            }
            else
            {
                return dateTime + " [" + raceName + "]";
            }
        }

        /// <summary>
        /// 指定したRoundIDのレース結果が登録されているかどうか
        /// </summary>
        public bool IsRoundID(string roundid)
        {
            // Linear, case-sensitive ordinal match against the history. An empty history gives
            // false.
            foreach (string id in this.raceHistorys)
            {
                if (id.Equals(roundid)) return true;
            }
            return false;
        }

        public void addRaceReslut(RaceModeEnum raceMode, string roundid, List<RaceResultData> raceResultDatas)
        {
            foreach (RaceResultData r in raceResultDatas)
            {
                // Every incoming result is stamped with the round ID. A result without a user ID
                // takes its tag ID, which then serves as its dictionary key.
                r.RoundID = roundid;

                if (string.IsNullOrEmpty(r.Userid))
                {
                    r.Userid = r.Tagid;
                }

                if (this.raceResultDataByTagid.ContainsKey(r.Userid))
                {
                    // For a known user, Round is set to the list's current count before appending,
                    // so it equals the entry's index. For example, a list holding the copy and
                    // round 1 gets the next result at index 2 with Round 2.
                    List<RaceResultData> res = this.raceResultDataByTagid[r.Userid];
                    r.Round = res.Count;
                    res.Add(r);
                }
                else
                {
                    List<RaceResultData> tagresult = new List<RaceResultData>();
                    // A first-time user gets a list of two entries, both with Round 1: a copy of
                    // this result at index 0 and the result itself at index 1. The copy carries no
                    // RoundID, Point or lap list.
                    RaceResultData zeroData = new RaceResultData();
                    zeroData.Userid = r.Userid;
                    zeroData.Tagid = r.Tagid;
                    zeroData.Laps = r.Laps;
                    zeroData.Time = r.Time;
                    zeroData.Carname = r.Carname;
                    zeroData.Basttime = r.Basttime;
                    zeroData.Avetime = r.Avetime;
                    zeroData.Round = 1;
                    tagresult.Add(zeroData);
                    r.Round = 1;
                    tagresult.Add(r);
                    this.raceResultDataByTagid.Add(r.Userid, tagresult);
                }
            }
            // The round ID is recorded once per call even when the result list is empty, and the
            // race is then written to disk straight away.
            this.raceHistorys.Add(roundid);

            this.save();
        }

        /// <summary>
        /// レースラウンドのリストを取得する
        /// </summary>
        public List<string> GetRaceRounds()
        {
            // Derives the round count from the longest user list, minus its extra index-0 entry.
            // For example, lists of length 3 and 2 give Round1 and Round2, and no users give an
            // empty list.
            int maxround = 0;

            List<string> rounds = new List<string>();

            foreach (List<RaceResultData> res in this.raceResultDataByTagid.Values)
            {
                int round=res.Count;
                if (round > maxround) maxround = round;
            }

            for (int i = 1; i < maxround; i++)
            {
                rounds.Add("Round" + i.ToString());
            }

            return rounds;
        }

        /// <summary>
        /// レース結果のポイントを反映する
        /// </summary>
        /// <param name="raceMode"></param>
        public void updateRaceReslutPoint(RaceModeEnum raceMode)
        {
            // Number of users. This is the starting value in modes without the 155 scale, even
            // when fewer users have an entry in a given round.
            int max = this.raceResultDataByTagid.Count;

            // Scores rounds 1 through 6 only, using each user's entry at that index. The index-0
            // copies and any entry past index 6 keep whatever points they had.
            for (int i = 1; i < 7; i++)
            {
                List<RaceResultData> res = new List<RaceResultData>();

                foreach (List<RaceResultData> data in this.raceResultDataByTagid.Values)
                {
                    if (data.Count > i)
                    {
                        res.Add(data[i]);
                    }
                }

                //ソート
                switch (raceMode)
                {
                    // All three BestTime modes rank by laps and total time, and every other mode
                    // ranks by best lap. List.Sort is unstable, so entries that compare equal may
                    // come out in any order.
                    case RaceModeEnum.BestTime:
                    case RaceModeEnum.BestTime_Point:
                    case RaceModeEnum.BestTime_FinalPoint:
                        res.Sort(new SortBestTime());
                        break;
                    default:
                        res.Sort(new SortBestLap());
                        break;
                }


                RaceResultPoint point = RaceResultPoint.GetInstance();
                if (raceMode == RaceModeEnum.BestLap_Point || raceMode == RaceModeEnum.BestTime_Point)
                {
                    // BestLap_Point and BestTime_Point start at 155. After the entry at index 0
                    // the value drops by 2, and after each later entry by 1, giving 155, 153, 152,
                    // 151. The extra drop happens only if the index-0 entry has laps, and the
                    // value never falls below 1.
                    int pointval = 155;
                    for (int j = 0; j < res.Count; j++)
                    {
                        // An entry with no completed laps gets 0 and does not use up a point
                        // value.
                        if (res[j].Laps > 0)
                        {
                            res[j].Point = pointval;
                            if (j == 0)
                            {
                                pointval--;
                            }
                            pointval--;
                            if (pointval == 0) pointval = 1;
                        }
                        else
                        {
                            res[j].Point = 0;
                        }
                    }
                }
                else
                {
                    // All other modes, BestTime_FinalPoint included, count down by 1 from the
                    // number of users, with a floor of 1. For example, 4 users score 4, 3, 2, 1.
                    int pointval = max;
                    for (int j = 0; j < res.Count; j++)
                    {
                        if (res[j].Laps > 0)
                        {
                            res[j].Point = pointval;
                            pointval--;
                            if (pointval == 0) pointval = 1;
                        }
                        else
                        {
                            res[j].Point = 0;
                        }
                    }
                }
            }
        }

        #region ベスト走行時間順(コーススルー距離順)のクラス
        private class SortBestTime : System.Collections.Generic.IComparer<RaceResultData>
        {
            /// <summary>
            /// 周回数が多いほど順位を上げるコンパレータ
            /// ・時間
            /// ・ベストタイム
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <returns></returns>
            public int Compare(RaceResultData x, RaceResultData y)
            {
                // More laps rank first, then shorter total time, then a smaller best-lap value. It
                // returns 0 only when all three match.
                if (x.Laps > y.Laps) return -1;
                if (x.Laps < y.Laps) return 1;
                if (x.Time < y.Time) return -1;
                if (x.Time > y.Time) return 1;
                if (x.Basttime < y.Basttime) return -1;
                if (x.Basttime > y.Basttime) return 1;
                return 0;
            }
        }
        #endregion

        #region ベストラップ順のクラス
        private class SortBestLap : System.Collections.Generic.IComparer<RaceResultData>
        {
            /// <summary>
            /// ベストタイムが大きいほど順位を下げるコンパレータ
            /// ・周回数
            /// ・時間
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <returns></returns>
            public int Compare(RaceResultData x, RaceResultData y)
            {
                // A smaller best-lap value ranks first, then more laps, then shorter total time.
                if (x.Basttime < y.Basttime) return -1;
                if (x.Basttime > y.Basttime) return 1;
                if (x.Laps > y.Laps) return -1;
                if (x.Laps < y.Laps) return 1;
                if (x.Time < y.Time) return -1;
                if (x.Time > y.Time) return 1;
                return 0;
            }
        }
        #endregion


        #region 削除
        public void delete()
        {
            try
            {
                // Deletes this race's file if it exists. Any error is logged and swallowed, so the
                // caller gets no sign of failure.
                string strpath = Application.LocalUserAppDataPath + "\\racedata\\" + raceid;
                if (File.Exists(strpath))
                {
                    File.Delete(strpath);
                }
            }
            catch (Exception ex)
            {
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(ex.Message, ex);
            }
        }
        #endregion

        /// <summary>
        /// ファイルに保存
        /// </summary>
        public void save()
        {

            StreamWriter sw = null;

            // The folder is created outside the try block, so a failure here reaches the caller,
            // while errors during writing do not.
            if (!Directory.Exists(Application.LocalUserAppDataPath + "\\racedata"))
            {
                // ディレクトリが見つからないなら作る
                System.IO.Directory.CreateDirectory(Application.LocalUserAppDataPath + "\\racedata");
            }

            try
            {
                FileInfo fi = new FileInfo(Application.LocalUserAppDataPath + "\\racedata\\" + raceid);
                // The existing file is removed first. The object is then serialized through its
                // public read/write properties.
                if (fi.Exists) fi.Delete();

                XmlSerializer serializer = new XmlSerializer(typeof(RaceResults));

                sw = new StreamWriter(Application.LocalUserAppDataPath + "\\racedata\\" + raceid, false);

                serializer.Serialize(sw, this);

            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so addRaceReslut returns normally even
                // when saving fails. The writer is closed in every case.
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(ex.Message, ex);
            }
            finally
            {
                if (sw != null) sw.Close();
            }

        }

        /// <summary>
        /// レース結果リストと取得する
        /// </summary>
        public static List<RaceResults> GetRaceResultList()
        {
            List<RaceResults> list = new List<RaceResults>();

            if (Directory.Exists(Application.LocalUserAppDataPath + "\\racedata"))
            {
                // Only top-level files with the xrdb extension are read. A file that fails to load
                // is logged and skipped, so one bad file does not stop the rest.
                foreach (string file in Directory.GetFiles(Application.LocalUserAppDataPath + "\\racedata", "*.xrdb", SearchOption.TopDirectoryOnly))
                {
                    try
                    {
                        RaceResults all = RaceResults.Load(file);
                        list.Add(all);
                    }
                    catch (Exception ex)
                    {
                        ILog logger = LogManager.GetLogger(typeof(RaceResults));
                        logger.Error(ex.Message, ex);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// レース結果をファイルから読込む
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static RaceResults Load(string filename)
        {

            XmlSerializer serializer = null;
            FileStream fs = null;

            try
            {

                serializer = new XmlSerializer(typeof(RaceResults));
                FileInfo fi = new FileInfo(filename);

                // A missing file gives null rather than an exception. Deserialization errors go to
                // the caller, and the stream is closed either way.
                if (fi.Exists)
                {
                    fs = fi.OpenRead();
                    return (RaceResults)serializer.Deserialize(fs);
                }
                else
                {
                    return null;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (fs != null) fs.Close();
            }
        }

    }
}

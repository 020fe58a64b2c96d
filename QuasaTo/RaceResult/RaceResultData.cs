/*
 * Holds one car's result for one round: lap count, total time, best and average lap values, the
 * lap times, and the IDs that tie it to a round, a user and a tag. Total time is kept as a tick
 * count. Because Time carries XmlIgnore, XML serialization stores the time only through Time_tiks.
 * RaceResults groups these objects per user, sets RoundID, Round and Userid when a round is added,
 * and writes Point when it scores a round.
 */
using System;
using System.Xml.Serialization;

namespace QuasaTo.RaceResult
{
    /// <summary>
    /// レースの結果
    /// </summary>
    public class RaceResultData
    {

        string roundid;
        int point;
        int round;
        string carname;
        int laps;
        /// <summary>
        /// Total running time as TimeSpan ticks of 100 ns each. Time and Time_tiks are two views of
        /// this one field.
        /// </summary>
        long time;
        double basttime;
        double avetime;
        string tagid;
        string userid;
        
        /// <summary>
        /// Per-lap times. This is null unless a caller assigns a list.
        /// </summary>
        System.Collections.Generic.List<double> laplist;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RaceResultData()
        {
        }

        /// <summary>
        /// Copies every field from another result. The lap list is a reference type, so both
        /// objects share the same List instance, and a change made through one shows in the other.
        /// </summary>
        public RaceResultData(RaceResultData raceResultData)
        {
            this.roundid = raceResultData.roundid;
            this.point = raceResultData.point;
            this.round = raceResultData.round;
            this.carname = raceResultData.carname;
            this.laps = raceResultData.laps;
            this.time = raceResultData.time;
            this.basttime = raceResultData.basttime;
            this.avetime = raceResultData.avetime;
            this.tagid = raceResultData.tagid;
            this.laplist = raceResultData.laplist;
            this.userid = raceResultData.userid;

        }

        /// <summary>
        /// ROUND ID
        /// </summary>
        public string RoundID
        {
            get { return roundid; }
            set { this.roundid = value; }
        }


        /// <summary>
        /// ポイント
        /// </summary>
        public int Point
        {
            // Written by RaceResults.updateRaceReslutPoint. It stays 0 for a result with no
            // completed laps, or for a result that is never scored.
            get { return point; }
            set { this.point = value; }
        }

        /// <summary>
        /// 何回目のレースか
        /// </summary>
        public int Round
        {
            // RaceResults.addRaceReslut sets this to the entry's position in the user's list,
            // starting at 1.
            get { return round; }
            set { this.round = value; }
        }

        /// <summary>
        /// 車の名前
        /// </summary>
        public string Carname
        {
            get { return carname; }
            set { this.carname = value; }
        }

        /// <summary>
        /// コース完走周回数
        /// </summary>
        public int Laps
        {
            get { return this.laps; }
            set { this.laps = value; }
        }

        /// <summary>
        /// 走行時間
        /// </summary>
        [XmlIgnore]
        public System.TimeSpan Time
        {
            // Builds a TimeSpan from the stored ticks on each read. For example, 1.5 s is
            // 15,000,000 ticks.
            get { return new TimeSpan(this.time); }
            set { this.time = value.Ticks; }
        }

        /// <summary>
        /// Serialized form of Time, since Time itself is left out of the XML. Setting either
        /// property changes the same field.
        /// </summary>
        public long Time_tiks
        {
            get { return this.time; }
            set { this.time = value; }
        }

        /// <summary>
        /// ベストタイム（1周の最速時間）
        /// </summary>
        public double Basttime
        {
            get { return this.basttime; }
            set { this.basttime = value; }
        }

        /// <summary>
        /// 平均の1周タイム
        /// </summary>
        public double Avetime
        {
            get { return this.avetime; }
            set { this.avetime = value; }
        }


        /// <summary>
        /// Tagid
        /// </summary>
        public string Tagid
        {
            get { return tagid; }
            set { tagid = value; }
        }

        /// <summary>
        /// Userid
        /// </summary>
        public string Userid
        {
            get { return userid; }
            set { userid = value; }
        }

        /// <summary>
        /// ラップタイム
        /// </summary>
        public System.Collections.Generic.List<double> Laplist
        {
            get { return this.laplist; }
            set { this.laplist = value; }
        }
    }
}

/*
 * Records one lap of a car: its number, time, hit count, Splash and Dobon flags and running total,
 * plus Chk and Ave flags that start true. The copy constructor duplicates all eight values. The
 * static helpers tally a lap list against a RaceConfig: MaxLaptime decides which laps are
 * over-long, and RaceVoiceConfig.DobonEnable decides whether Dobon laps count.
 */
using System.Collections.Generic;

namespace QuasaTo {
    public class RaceLapData {
        private bool chk = true;
        private int lap;
        private double time;
        private int hit;
        private bool splash;
        private bool dobon;
        private bool bAve = true;
        private long totaltime;

        public RaceLapData() { }

        /// <summary>
        /// All eight values are value types, so the copy shares nothing with data.
        /// </summary>
        public RaceLapData(RaceLapData data) {
            this.Ave = data.Ave;
            this.Chk = data.Chk;
            this.Hit = data.Hit;
            this.Lap = data.Lap;
            this.Time = data.Time;
            this.Totaltime = data.Totaltime;
            this.Dobon = data.Dobon;
            this.Splash = data.Splash;
        }

        public bool Ave {
            get { return bAve; }
            set { bAve = value; }
        }

        public bool Chk {
            get { return chk; }
            set { chk = value; }
        }

        public int Lap {
            get { return lap; }
            set { lap = value; }
        }

        public double Time {
            get { return time; }
            set { time = value; }
        }
        public int Hit {
            get { return hit; }
            set { hit = value; }
        }
        public bool Splash {
            get { return splash; }
            set { splash = value; }
        }
        public bool Dobon {
            get { return dobon; }
            set { dobon = value; }
        }

        public long Totaltime {
            get { return totaltime; }
            set { totaltime = value; }
        }

        /// <summary>
        /// Counts laps whose Time is strictly above MaxLaptime; an empty list gives 0 and a null
        /// list throws.
        /// </summary>
        public static int getOverLapCount(RaceConfig raceConfig,List<RaceLapData> laps)
        {
            int count = 0;
            foreach (RaceLapData data in laps)
            {
                if (data.Time > raceConfig.MaxLaptime)
                {
                    count++;
                }
            }
            return count;
        }


        /// <summary>
        /// Each lap adds 1 unless it is a Dobon lap while DobonEnable is false, and a Splash lap
        /// adds 1 more. Example with DobonEnable false: a plain lap, a Dobon lap and a Splash lap
        /// give 1 + 0 + 2 = 3; with DobonEnable true the Dobon lap adds 1, giving 4.
        /// </summary>
        public static int getLapCount(RaceConfig raceConfig,List<RaceLapData> laps)
        {
            int count = 0;

            foreach (RaceLapData data in laps)
            {
                if (!data.Dobon)
                {
                    count++;
                }
                else if (raceConfig.RaceVoiceConfig.DobonEnable)
                {
                    count++;
                }
                if (data.Splash)
                {
                    count++;
                }
            }
            return count;
        }
        public static int getDobonCount(List<RaceLapData> laps)
        {
            int count = 0;

            foreach (RaceLapData data in laps)
            {
                if (data.Dobon)
                {
                    count++;
                }
            }
            return count;
        }

        public static int getSplashCount(List<RaceLapData> laps)
        {
            int count = 0;

            foreach (RaceLapData data in laps)
            {
                if (data.Splash)
                {
                    count++;
                }
            }
            return count;
        }
    }
}

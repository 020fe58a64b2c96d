/*
 * Keeps a bounded lap history. LapDatas guards its linked list with a lock on the list itself, so
 * adding, clearing and snapshotting can run from different threads. LapData is one lap's number,
 * time and hit count.
 */
using System.Collections.Generic;

namespace QuasaTo
{   
    //Lap情報
    public class LapDatas
    {
        LinkedList<LapData> laps = new LinkedList<LapData>();
        /// <summary>
        /// Returns a new array copied under the lock, oldest lap first; callers can iterate it
        /// while laps are being added.
        /// </summary>
        public LapData[] Laps
        {
            get
            {
                LapData[] datas = null;

                lock (laps)
                {
                    datas = new LapData[laps.Count];
                    int cnt = 0;
                    foreach (LapData data in laps)
                    {
                        datas[cnt] = data;
                        cnt++;
                    }
                }
                return datas;
            }
        }

        public void Clear()
        {
            lock (laps)
            {
                laps.Clear();
            }
        }
        public void AddLap(LapData data)
        {
            lock (laps)
            {
                // The oldest lap is dropped only when more than 300 are already held, so the list
                // peaks at 301: at 300 the add makes 301, and at 301 one removal and one add keep
                // it there.
                if (laps.Count > 300)
                {
                    laps.RemoveFirst();
                }
                laps.AddLast(data);
            }
        }


    }

    public class LapData
    {
        int lap;
        double lapTime;
        int hit;

        public int Hit
        {
            get { return hit; }
            set { hit = value; }
        }
        public double LapTime
        {
            get { return lapTime; }
            set { lapTime = value; }
        }
        public int Lap
        {
            get { return lap; }
            set { lap = value; }
        }
    }
}

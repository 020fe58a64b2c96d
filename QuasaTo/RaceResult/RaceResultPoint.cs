/*
 * Supplies a fixed, descending table of qualifying points, 10, 8, 6, 5, 4, 3, 2, 1, one value for
 * each place from first to eighth.
 */
using System.Collections.Generic;

namespace QuasaTo.RaceResult
{
    /// <summary>
    /// 予選結果のポイント
    /// </summary>
    public class RaceResultPoint
    {
        List<int> points;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RaceResultPoint()
        {
            this.points = new List<int>();
            points.Add(10);
            points.Add(8);
            points.Add(6);
            points.Add(5);
            points.Add(4);
            points.Add(3);
            points.Add(2);
            points.Add(1);
        }

        /// <summary>
        /// ポイント
        /// </summary>
        public int[] Points
        {
            // ToArray returns a new array on every read, so a caller can change it without
            // altering the table.
            get { return points.ToArray(); }
        }

        /// <summary>
        /// Returns a new instance on every call.
        /// </summary>
        public static RaceResultPoint GetInstance()
        {
            return new RaceResultPoint ();
        }
    }
}

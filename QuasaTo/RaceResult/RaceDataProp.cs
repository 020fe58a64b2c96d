namespace QuasaTo.RaceResult
{
    /// <summary>
    /// A race run of one of the race modes (1 time race, 2 lap-count race, 3 best-lap practice,
    /// 4 staggered start): its round, titles, length, and the Name it is saved under by RaceDataIO
    /// (null until the round is first saved).
    /// </summary>
    public class RaceDataProp
    {
        public RaceDataProp(int racemode)
        {
            Racemode = racemode;
        }

        public int Racemode { get; private set; }
        public string RaceRoundid { get; set; }
        public string Name { get; set; }
        public string RaceTitle { get; set; }
        public string PrintTitle { get; set; }

        /// <summary>Minutes, or laps in the lap-count race.</summary>
        public int RaceTime { get; set; }
    }
}

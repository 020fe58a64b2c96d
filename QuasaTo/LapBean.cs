namespace QuasaTo
{
    /// <summary>
    /// One free-run lap: its number, time in seconds, hit count and when it was read (ticks).
    /// </summary>
    public class LapBean
    {
        public int Lap { get; set; }
        public double Time { get; set; }
        public string Hit { get; set; }
        public long Timedate { get; set; }
    }
}

namespace QuasaTo
{
    /// <summary>
    /// A run of consecutive free-run laps (from StartLap to EndLap): its total time, average and best.
    /// </summary>
    public class LapSetBean
    {
        public long Timedate { get; set; }
        public int StartLap { get; set; }
        public int EndLap { get; set; }
        public int Lap { get; set; }
        public double Time { get; set; }
        public double Ave { get; set; }
        public double Best { get; set; }
    }
}

namespace QuasaTo
{
    /// <summary>
    /// Per-car race flags: the 3-minute (Flg2) and 4-minute (Flg4) standings are frozen, and the car
    /// has finished (Flg10).
    /// </summary>
    public class TrainingEntryData
    {
        public bool Flg2 { get; set; }
        public bool Flg4 { get; set; }
        public bool Flg10 { get; set; }
    }
}

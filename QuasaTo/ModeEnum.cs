namespace QuasaTo
{
    /// <summary>
    /// State of a timing mode: idle, taking entries, counting down, racing, and finished.
    /// </summary>
    public enum ModeEnum
    {
        Non,
        Entry,
        RaceStart,
        DoRace,
        RaceEnd
    }
}

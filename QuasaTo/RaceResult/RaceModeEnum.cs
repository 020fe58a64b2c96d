namespace QuasaTo.RaceResult
{
    /// <summary>
    /// How the results of a race are ranked: by laps and time, by best lap, and each of those scored
    /// with points per heat (_Point) or points for the final (_FinalPoint).
    /// </summary>
    public enum RaceModeEnum
    {
        Normal,
        BestTime,
        BestLap,
        BestTime_Point,
        BestLap_Point,
        BestTime_FinalPoint,
        BestLap_FinalPoint
    }
}

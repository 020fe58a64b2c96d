namespace QuasaTo
{
    /// <summary>
    /// What a queued free-run change tells a remote client: a lap was added, or a car's laps were cleared.
    /// </summary>
    public enum LapQueueType
    {
        add,
        remove
    }
}

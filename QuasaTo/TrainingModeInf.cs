using QuasaTo.RaceResult;

namespace QuasaTo
{
    /// <summary>
    /// What every race mode offers: start, stop, and taking back a saved race.
    /// </summary>
    interface TrainingModeInf
    {
        bool doStart(bool test);

        void doStop();

        void Import(RaceDataProp raceDataProp);
    }
}

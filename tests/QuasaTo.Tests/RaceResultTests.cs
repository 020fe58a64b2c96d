using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuasaTo.RaceResult;
using Xunit;
using static QuasaTo.Tests.Ui;

namespace QuasaTo.Tests
{
    /// <summary>The results window: races saved and opened again, and how the standings are ranked.</summary>
    [Collection("user files")]
    public class RaceResultTests
    {
        private static RaceResultData Result(string name, int laps, double seconds, double best)
        {
            return new RaceResultData { Tagid = name, Carname = name, Laps = laps, Time = TimeSpan.FromSeconds(seconds), Basttime = best };
        }

        private static List<RaceResultData> Round1()
        {
            // A car that never completed a lap has best 99, as the race modes hand it over.
            return new List<RaceResultData> { Result("B", 11, 305, 9.8), Result("C", 10, 299, 9.5), Result("A", 10, 300, 9.1), Result("D", 0, 0, 99) };
        }

        private static string[] Rows(ResultControl control)
        {
            return control.GetDataRow().Select(r => string.Join("|", r.ItemArray)).ToArray();
        }

        private static string[] Standings(ResultControl control, RaceModeEnum mode)
        {
            control.RaceMode = mode;
            control.UpdateRaceData();
            return control.GetDataRow().Select(r => r["entryName"] + ":" + r["resultPoint"]).ToArray();
        }

        [Fact]
        public void ACopiedRaceIsListedAndOpensAgain()
        {
            // As the main window's resultCopy does: a new race tab, then the finished heat added to
            // it (through the tab's control, as the window's AddRaceData does, which would show a
            // message box on an error instead of failing).
            FrmRaceResult window = new FrmRaceResult(new RaceConfig());
            string raceid = window.NewRace("Sunday");
            window.GetResultControl()[0].AddRaceData("round-1", Round1());
            try
            {
                FrmRaceList raceList = new FrmRaceList();
                ListBox races = Find<ListBox>(raceList, "lstRace");
                races.SelectedItem = races.Items.Cast<RaceResults>().Single(r => r.RaceID == raceid);
                FrmRaceResult reopened = new FrmRaceResult(new RaceConfig());
                reopened.addRace(Assert.Single(raceList.GetSelectRaceResults()));

                Assert.Equal("Sunday", reopened.GetRaceResults()[0].RaceName);
                Assert.Equal(Rows(window.GetResultControl()[0]), Rows(reopened.GetResultControl()[0]));
            }
            finally
            {
                window.GetRaceResults()[0].delete();
            }
        }

        [Fact]
        public void StandingsFollowTheRankingMode()
        {
            RaceResults race = new RaceResults();
            ResultControl control = new ResultControl(race, new RaceConfig());
            try
            {
                control.AddRaceData("round-1", Round1());
                // More laps, then less time; or the faster best lap. Points count down from the
                // number of cars, or 155, 153, 152, ... in the point modes; no laps scores 0.
                Assert.Equal(new[] { "B:4", "C:3", "A:2", "D:0" }, Standings(control, RaceModeEnum.BestTime));
                Assert.Equal(new[] { "B:155", "C:153", "A:152", "D:0" }, Standings(control, RaceModeEnum.BestTime_Point));
                Assert.Equal(new[] { "A:4", "C:3", "B:2", "D:0" }, Standings(control, RaceModeEnum.BestLap));
                Assert.Equal(new[] { "A:155", "C:153", "B:152", "D:0" }, Standings(control, RaceModeEnum.BestLap_Point));
                // Normal scores as BestLap but leaves the rows in the order the cars were added.
                Assert.Equal(new[] { "B:2", "C:3", "A:4", "D:0" }, Standings(control, RaceModeEnum.Normal));

                control.AddRaceData("round-2", new List<RaceResultData> { Result("A", 12, 300, 9.0), Result("C", 11, 300, 9.4), Result("D", 10, 300, 9.9), Result("B", 0, 0, 99) });
                // The total is the sum of each car's best EnableRoundCount heats (2 by default).
                Assert.Equal(new[] { "A:307", "C:306", "B:155", "D:152" }, Standings(control, RaceModeEnum.BestTime_Point));
                Assert.Equal(new[] { "A:6", "C:6", "B:4", "D:2" }, Standings(control, RaceModeEnum.BestTime_FinalPoint));
                control.EnableRoundCount = 1;
                Assert.Equal(new[] { "A:155", "B:155", "C:153", "D:152" }, Standings(control, RaceModeEnum.BestTime_Point));
            }
            finally
            {
                race.delete();
            }
        }
    }
}

/*
 * Exercises the results window and ResultControl. Races are built from small RaceResultData lists
 * with addRaceReslut or AddRaceData and saved to the per-user store. Tests reopen them through
 * FrmRaceResult's load and list dialogs, edit, close and print them, and check the standings for
 * each ranking mode. Every test that saves a race deletes it by RaceID in finally, so no file
 * carries into the other tests of the shared collection. Dialogs are answered by WhenShown
 * handlers set up before the click that opens them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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
            // Carname is set to the tag, so standings can be asserted by the tag letters through
            // entryName.
            return new RaceResultData { Tagid = name, Carname = name, Laps = laps, Time = TimeSpan.FromSeconds(seconds), Basttime = best };
        }

        /// <summary>
        /// Round 1 is added in the order B, C, A, D. B leads on 11 laps, while A (300 s, best 9.1)
        /// and C (299 s, best 9.5) on 10 laps are separated by time or best lap depending on the
        /// mode.
        /// </summary>
        private static List<RaceResultData> Round1()
        {
            // A car that never completed a lap has best 99, as the race modes hand it over.
            return new List<RaceResultData> { Result("B", 11, 305, 9.8), Result("C", 10, 299, 9.5), Result("A", 10, 300, 9.1), Result("D", 0, 0, 99) };
        }

        /// <summary>A race of that id with Round1, saved as adding a round saves it.</summary>
        private static RaceResults Saved(string raceid)
        {
            RaceResults race = new RaceResults { RaceID = raceid, RaceName = raceid };
            race.addRaceReslut(RaceModeEnum.BestTime, "round-1", Round1());
            return race;
        }

        private static string[] Rows(ResultControl control)
        {
            // Joining each row's ItemArray with | gives one string per row, so whole rows can be
            // compared before saving and after reopening.
            return control.GetDataRow().Select(r => string.Join("|", r.ItemArray)).ToArray();
        }

        private static string[] Standings(ResultControl control, RaceModeEnum mode)
        {
            // RaceMode is set before UpdateRaceData, which recomputes the points and row order for
            // it.
            control.RaceMode = mode;
            control.UpdateRaceData();
            return control.GetDataRow().Select(r => r["entryName"] + ":" + r["resultPoint"]).ToArray();
        }

        [Fact]
        public void ResultCopyMakesANewRaceThatIsSavedAndOpensAgain()
        {
            string raceid = null;
            string[] copied = null;
            object[] offered = null;
            try
            {
                RaceModeTests.Race(RaceModeTests.ShortRace(1), 1, "trainingMode", new[] { "A", "B", "C" },
                    new[] { "A,500 B,600 C,700", "A,1700 C,2200", "A,6500 C,6700 B,7100" },
                    r => r.All(x => x["flg"].Equals(true)),
                    then: form =>
                    {
                        // The race's title, which the entry dialog takes from an entry list; the
                        // helper goes round that dialog, so the title is set here.
                        ((TrainingBase)typeof(FrmMain).GetField("trainingMode", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).RaceTitle = "Sunday";
                        Find<Button>(form, "btnStop").PerformClick();
                        Button copy = Find<Button>(form, "btnResultCopy");
                        WhenShown<FrmSelectRace>(dialog =>
                        {
                            Find<TextBox>(dialog, "txtNewRaceName").Text = "Sunday";
                            Find<Button>(dialog, "btnNew").PerformClick();
                        });
                        // The handler set up just above names the new race Sunday and creates it
                        // through btnNew when the copy opens the dialog.
                        copy.PerformClick();

                        // Only the visible FrmRaceResult is taken, so another hidden results
                        // window cannot make Single fail.
                        FrmRaceResult results = Application.OpenForms.OfType<FrmRaceResult>().Single(f => f.Visible);
                        RaceResults race = Assert.Single(results.GetRaceResults());
                        raceid = race.RaceID;
                        Assert.Equal("Sunday", race.RaceName);
                        ResultControl control = results.GetResultControl()[0];
                        // The copy keeps the race's order: A and C on 3 laps, with A first at
                        // 65.00 s against C's 67.00 s, then B on 2.
                        Assert.Equal(new[] { "A:3", "C:3", "B:2" }, control.GetDataRow().Select(x => x["tagid"] + ":" + x["resultLap"]));
                        copied = Rows(control);

                        // Copied again, the race just made is offered, and its name no longer as new.
                        WhenShown<FrmSelectRace>(dialog =>
                        {
                            offered = Find<ListBox>(dialog, "lstRace").Items.Cast<object>().ToArray();
                            Find<Button>(dialog, "btnCancel").PerformClick();
                        });
                        copy.PerformClick();
                        Assert.Equal(raceid, ((RaceResults)Assert.Single(offered)).RaceID);
                    });

                // Opened again, as the results window's 読込 does.
                using (FrmRaceResult reopened = new FrmRaceResult(new RaceConfig()))
                {
                    reopened.Show();
                    WhenShown<FrmRaceList>(list =>
                    {
                        ListBox races = Find<ListBox>(list, "lstRace");
                        // The saved race is picked by RaceID, so other saved races in the list are
                        // passed over.
                        races.SelectedItem = races.Items.Cast<RaceResults>().FirstOrDefault(r => r.RaceID == raceid);
                        Find<Button>(list, "btnOK").PerformClick();
                    });
                    // btnLoad opens FrmRaceList during the click, where the handler above selects
                    // the race and confirms.
                    Find<Button>(reopened, "btnLoad").PerformClick();

                    Assert.Equal("Sunday", Assert.Single(reopened.GetRaceResults()).RaceName);
                    Assert.Equal(copied, Rows(reopened.GetResultControl()[0]));
                }
            }
            finally
            {
                // A new RaceResults carrying only RaceID is enough to delete the saved race.
                new RaceResults { RaceID = raceid }.delete();
            }
        }

        [Fact]
        public void ClosingARaceTabKeepsOrDeletesItsFileAsTicked()
        {
            RaceResults kept = Saved("race-kept.xrdb");
            RaceResults deleted = Saved("race-deleted.xrdb");
            using (FrmRaceResult window = new FrmRaceResult(new RaceConfig()))
            {
                try
                {
                    window.Show();
                    window.addRace(kept);
                    window.addRace(deleted);
                    TabControl tabs = Find<TabControl>(window, "tabControl1");
                    foreach (RaceResults race in new[] { kept, deleted })
                    {
                        // Tab pages are keyed by RaceID, so the race's id selects its tab.
                        tabs.SelectedTab = tabs.TabPages[race.RaceID];
                        WhenShown<FrmDeleteRaceTab>(dialog =>
                        {
                            Find<CheckBox>(dialog, "chkFileDelete").Checked = race == deleted;
                            Find<Button>(dialog, "btnOK").PerformClick();
                        });
                        // レース削除
                        Find<Button>(window, "btnPrint").PerformClick();
                    }

                    // Both tabs are gone, but only the unticked race remains among the races
                    // GetRaceResultList reads back.
                    Assert.Empty(window.GetRaceResults());
                    string[] saved = RaceResults.GetRaceResultList().Select(r => r.RaceID).ToArray();
                    Assert.Contains(kept.RaceID, saved);
                    Assert.DoesNotContain(deleted.RaceID, saved);
                }
                finally
                {
                    kept.delete();
                    deleted.delete();
                }
            }
        }

        [Fact]
        public void AnEditedRoundReordersTheStandingsAndIsSaved()
        {
            RaceResults race = Saved("race-edited.xrdb");
            using (FrmRaceResult window = new FrmRaceResult(new RaceConfig()))
            {
                try
                {
                    window.Show();
                    window.addRace(race);
                    DataGridView grid = Find<DataGridView>(window, "dataGridViewEx1");
                    // C's row is found by entry name because its index follows the grid's ranking.
                    DataGridViewCell cell = grid.Rows.Cast<DataGridViewRow>().Single(r => "C".Equals(r.Cells["entryNameDataGridViewTextBoxColumn"].Value)).Cells["entryNameDataGridViewTextBoxColumn"];
                    grid.CurrentCell = cell;
                    // C's 10 laps become 12, ahead of B's 11.
                    FrmEditResult edit = null;
                    WhenShown<FrmEditResult>(dialog =>
                    {
                        edit = dialog;
                        // Row 0 of the edit dialog is C's result; 12 laps lift C above B's 11.
                        Find<DataGridView>(dialog, "dataGridView1").Rows[0].Cells["laps"].Value = 12;
                        Find<Button>(dialog, "btnOK").PerformClick();
                    });
                    // A double-click on the row, raised as the grid raises it.
                    Raise(grid, "OnCellMouseDoubleClick", new DataGridViewCellMouseEventArgs(cell.ColumnIndex, cell.RowIndex, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));

                    Assert.Equal(new[] { "C:12", "B:11", "A:10", "D:0" }, window.GetResultControl()[0].GetDataRow().Select(r => r["entryName"] + ":" + r["resultLap"]));
                    RaceResults loaded = RaceResults.GetRaceResultList().Single(r => r.RaceID == race.RaceID);
                    // The race is read back from the store, so the edit is shown to be saved and
                    // not only displayed.
                    Assert.Equal(12, loaded.RaceResultDataByTagid["C"][1].Laps);
                    // Disposed once closed: Mono's finalizer would lay out the left-over form and die.
                    Assert.True(edit.IsDisposed);
                }
                finally
                {
                    race.delete();
                }
            }
        }

        [Fact]
        public void OverallStandingsInBestTimePrintOnALineACarAsInBestLap()
        {
            RaceResults race = new RaceResults { RaceID = "race-print.xrdb", RaceName = "print" };
            // 100 cars, all on 10 laps, with times 301 to 400 s and best laps 9.01 to 10.00 s:
            // enough rows to run over several pages.
            race.addRaceReslut(RaceModeEnum.BestTime, "round-1", Enumerable.Range(1, 100).Select(i => Result("C" + i, 10, 300 + i, 9 + i / 100.0)).ToList());
            using (FrmRaceResult window = new FrmRaceResult(new RaceConfig()))
            using (System.Drawing.Bitmap page = new System.Drawing.Bitmap(850, 1100))
            using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(page))
            {
                try
                {
                    window.Show();
                    window.addRace(race);
                    ComboBox ranking = Find<ComboBox>(window.GetResultControl()[0], "comboBox1");
                    // The pages the overall standings take, as 順位印刷 prints them.
                    Func<int, int> pages = index =>
                    {
                        ranking.SelectedIndex = index;
                        // PrintInit runs before each count so the second mode starts from the
                        // first page again.
                        window.PrintInit();
                        int count = 0;
                        System.Drawing.Printing.PrintPageEventArgs e;
                        do
                        {
                            // Each page gets new event args: a 650 by 900 margin area on an 850 by
                            // 1100 page, with graphics from the same bitmap.
                            e = new System.Drawing.Printing.PrintPageEventArgs(graphics, new System.Drawing.Rectangle(100, 100, 650, 900), new System.Drawing.Rectangle(0, 0, 850, 1100), null);
                            window.PrintPage(window, e);
                            count++;
                        }
                        while (e.HasMorePages && count < 20);
                        return count;
                    };

                    // ベストタイム, then ベストラップ: the same lap and time table.
                    Assert.Equal(pages(1), pages(0));
                }
                finally
                {
                    race.delete();
                }
            }
        }

        [Fact]
        public void StandingsFollowTheRankingMode()
        {
            RaceResults race = new RaceResults();
            // The ResultControl is used without a window, on a race that has no id set.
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
                // FinalPoint sums the count-down places: A 2 + 4, C 3 + 3, B 4 + 0, D 0 + 2.
                Assert.Equal(new[] { "A:6", "C:6", "B:4", "D:2" }, Standings(control, RaceModeEnum.BestTime_FinalPoint));
                control.EnableRoundCount = 1;
                // With one heat counted, each car keeps its better round: A 155, B 155, C 153, D
                // 152.
                Assert.Equal(new[] { "A:155", "B:155", "C:153", "D:152" }, Standings(control, RaceModeEnum.BestTime_Point));
            }
            finally
            {
                race.delete();
            }
        }
    }
}

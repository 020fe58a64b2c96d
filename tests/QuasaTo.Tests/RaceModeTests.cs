/*
 * Runs the main window's race modes end to end. Race opens the form on a fresh temp file passed to
 * FrmMainTests.Open as the device and selects a mode by its combo index. It enters cars by
 * invoking the mode object's private SetEntryData, starts, waits for the running status and feeds
 * rounds of passes. It then polls the grid until a caller predicate holds. Several tests reach
 * private TrainingBase fields (startTime, mode, lockObj, timeCallMap, timerflg) by reflection to
 * jump the race clock or watch its state, so renaming them breaks these tests only at run time.
 * The last tests call RaceTableDAO and RaceLapData directly, without a window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static QuasaTo.Tests.Ui;

namespace QuasaTo.Tests
{
    /// <summary>The four race modes run from the main window, with the USB reader stand-in.</summary>
    [Collection("user files")]
    public class RaceModeTests
    {
        /// <summary>A race of the given length (minutes, or laps in lap-count mode) after a one-second countdown.</summary>
        internal static RaceConfig ShortRace(int raceTime)
        {
            // The countdown is one second, so Race's wait for the running status ends soon after
            // the start click. StartRoundTime is zeroed here, and the start-hold test raises it.
            RaceConfig config = new RaceConfig();
            config.RaceTime = raceTime;
            config.RaceCountDown = 1;
            config.StartRoundTime = 0;
            return config;
        }

        /// <summary>
        /// Runs a race: picks the mode, enters the cars, starts, waits out the countdown, then feeds each
        /// round of passes (one per car, at most) once the last round has reached the window. Returns the
        /// rows of the race grid, in its order, once they satisfy done, after then has acted on the
        /// window.
        /// </summary>
        internal static DataRow[] Race(RaceConfig config, int modeIndex, string modeField, string[] cars, string[] rounds, Func<DataRow[], bool> done, Action<FrmMain> then = null)
        {
            // GetTempFileName creates an empty file whose path the form is given to read passes
            // from; the finally block deletes it.
            string device = Path.GetTempFileName();
            FrmMain form = FrmMainTests.Open(device, config);
            try
            {
                Find<ComboBox>(form, "cmbMode").SelectedIndex = modeIndex;
                // The entry dialog is modal; a car's first read there ends in the mode's SetEntryData,
                // which is called here in its place.
                object mode = typeof(FrmMain).GetField(modeField, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                // SetEntryData is private and declared on TrainingBase, so it is looked up there
                // and invoked on the concrete mode object. Entry slots start at 1, so cars[0]
                // becomes entry 1.
                MethodInfo setEntry = typeof(TrainingBase).GetMethod("SetEntryData", BindingFlags.Instance | BindingFlags.NonPublic);
                for (int i = 0; i < cars.Length; i++)
                {
                    setEntry.Invoke(mode, new object[] { i + 1, new ICTagData { Id = cars[i], Name = cars[i] } });
                }
                Find<Button>(form, "btnStart").PerformClick();
                Label status = Find<Label>(form, "lblStatus");
                // The Assert after the wait turns a start that never reaches the running status
                // into a failure here, before any rounds are fed.
                Wait.Until(() => status.Text == "計測中");
                Assert.Equal("計測中", status.Text);

                // Each round string holds space-separated tag,time pairs, with times in hundredths
                // of a second since the start: "A,500" is a pass by A at 5.00 s.
                FrmMainTests.Feed(form, device, rounds);
                DataGridView grid = Find<DataGridView>(form, "traning10DataGridView");
                // done is called afresh on every poll with a new snapshot of the grid's table, so
                // it must only inspect rows. then runs once done holds, while the window is still
                // open.
                Wait.Until(() => done(((DataTable)grid.DataSource).Select()));
                then?.Invoke(form);
                return ((DataTable)grid.DataSource).Select();
            }
            finally
            {
                form.Close();
                // QUASATO_FTDI is cleared here because one test reads it from inside then as the
                // device path to feed a second race.
                Environment.SetEnvironmentVariable("QUASATO_FTDI", null);
                File.Delete(device);
            }
        }

        private static string[] Column(DataRow[] rows, string column)
        {
            // ToString turns DBNull into an empty string, which is why the expected columns use ""
            // for a car with no value.
            return rows.Select(r => r[column].ToString()).ToArray();
        }

        [Fact]
        public void TimeRaceFinishesEachCarAtItsFirstPassAfterTheRaceTime()
        {
            // A one-minute race: passes carry hundredths of a second since the start.
            string remaining = null;
            // In seconds, A passes at 5, 17 and 65, C at 7, 22 and 67, and B at 6 and 71. Every
            // car's last pass is after the 60 s race time, so all three get flg. Counting the
            // first crossing as lap 1 gives A 3, C 3 and B 2.
            DataRow[] rows = Race(ShortRace(1), 1, "trainingMode", new[] { "A", "B", "C" },
                new[] { "A,500 B,600 C,700", "A,1700 C,2200", "A,6500 C,6700 B,7100" },
                r => r.All(x => x["flg"].Equals(true)),
                form =>
                {
                    // Three minutes on: a minute after the time is up the race ends.
                    object mode = typeof(FrmMain).GetField("trainingMode", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    FieldInfo start = typeof(TrainingBase).GetField("startTime", BindingFlags.Instance | BindingFlags.NonPublic);
                    // Moving the private startTime back, instead of waiting, makes only this
                    // mode's elapsed time jump by three minutes at its next tick. textBox1 is the
                    // box the test waits on to read GOAL.
                    start.SetValue(mode, (DateTime)start.GetValue(mode) - TimeSpan.FromMinutes(3));
                    TextBox left = Find<TextBox>(form, "textBox1");
                    Wait.Until(() => left.Text == "GOAL");
                    remaining = left.Text;
                });

            // The order is more laps first, then the earlier time at that lap: A reached lap 3 at
            // 65.00 s and C at 67.00 s, and B, with 2 laps, is last.
            Assert.Equal(new[] { "A", "C", "B" }, Column(rows, "tagid"));
            Assert.Equal(new[] { "3", "3", "2" }, Column(rows, "lap"));
            // C is two seconds behind A at the same lap.
            Assert.Equal("2.00", rows[1]["topdiff"]);
            Assert.Equal("GOAL", remaining);
        }

        [Fact]
        public void TheTimeRaceAveragesEachRecentLapOnce()
        {
            string recent = null;
            // A laps 10.00 and 12.00 s, with a pass of B's between them.
            Race(ShortRace(1), 1, "trainingMode", new[] { "A", "B" },
                new[] { "A,500 B,600", "A,1500", "B,1800", "A,2700" },
                r => r.Any(x => "A".Equals(x["tagid"]) && 3.Equals(x["lap"])),
                form =>
                {
                    DataGridView grid = Find<DataGridView>(form, "traning10DataGridView");
                    // The grid row is found through its bound DataRowView's tagid, so the grid's
                    // sort order does not matter, and the value is read as the cell shows it.
                    recent = (string)grid.Rows.Cast<DataGridViewRow>().First(r => "A".Equals(((DataRowView)r.DataBoundItem)["tagid"])).Cells["trainig10DataGrid5Lap"].Value;
                });

            // A passes at 5, 15 and 27 s, giving laps of 10.00 and 12.00 s, and (10.00 + 12.00) /
            // 2 = 11.000. B's pass at 18 s falls between A's and must not enter A's laps.
            Assert.Equal("11.000", recent);
        }

        [Fact]
        public void RaceLapsAreEditedFromTheRaceGridOnceTimingStops()
        {
            string title = null;
            DataRow[] rows = Race(ShortRace(1), 1, "trainingMode", new[] { "A", "B", "C" },
                new[] { "A,500 B,600 C,700", "A,1700 C,2200", "A,6500 C,6700 B,7100" },
                r => r.All(x => x["flg"].Equals(true)),
                form =>
                {
                    // Timing is stopped first; the status wait below confirms the stop before any
                    // laps are edited.
                    Find<Button>(form, "btnStop").PerformClick();
                    Wait.Until(() => Find<Label>(form, "lblStatus").Text == "計測停止");
                    DataGridView grid = Find<DataGridView>(form, "traning10DataGridView");
                    // The lambda returns a tag's current grid index, so each lookup stays correct
                    // if a click reorders the rows.
                    Func<string, int> row = tag => grid.Rows.Cast<DataGridViewRow>().First(r => tag.Equals(((DataRowView)r.DataBoundItem)["tagid"])).Index;

                    // A's laps: delete the first with the Delete key, then 更新.
                    WhenShown<FrmRacelap>(f =>
                    {
                        DataGridView laps = Find<DataGridView>(f, "dataGridView1");
                        laps.CurrentCell = laps.Rows[0].Cells["colLap"];
                        Raise(laps, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                        // 更新 writes the shortened list back, taking A from 3 laps to 2.
                        Find<Button>(f, "btnOK").PerformClick();
                        // 更新 left disabled leaves the dialog open.
                        if (f.DialogResult != DialogResult.OK)
                        {
                            f.Close();
                        }
                    });
                    // The WhenShown handler is set up before this double-click because the lap
                    // dialog opens inside the click and the handler must act on it there.
                    Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, row("A")));

                    // B gets a lap from the right-button menu.
                    int b = row("B");
                    // The right-button mouse-down on B's row makes B the menu's target, which is
                    // why the menu's title item reads B afterwards. lap1Inc then adds one lap,
                    // taking B from 2 to 3.
                    Raise(grid, "OnCellMouseDown", new DataGridViewCellMouseEventArgs(1, b, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
                    grid.ContextMenuStrip.Items.Find("lap1Inc", true)[0].PerformClick();
                    title = grid.ContextMenuStrip.Items.Find("toolStripTitle", true)[0].Text;
                });

            // A had 3 laps and B 2.
            Assert.Equal(new[] { "2", "3", "3" }, rows.OrderBy(r => r["tagid"]).Select(r => r["lap"].ToString()));
            Assert.Equal("B", title);
        }

        [Fact]
        public void LapRaceFinishesEveryCarOnItsNextPassOnceTheLeaderHasTheLaps()
        {
            // Three laps; the first crossing counts as lap 1.
            bool[] gaps = null;
            // A reaches lap 3 at 29 s. B's next pass at 32 s is its third and C's at 37 s only its
            // second, yet both finish on those passes, giving 3, 3, 2.
            DataRow[] rows = Race(ShortRace(3), 3, "trainingMode2", new[] { "A", "B", "C" },
                new[] { "A,500 B,600 C,700", "A,1700 B,1900", "A,2900 B,3200", "C,3700" },
                r => r.All(x => x["flg"].Equals(true)),
                form =>
                {
                    // Best-lap practice hides the gap columns; back in the lap race they show again.
                    Find<Button>(form, "btnStop").PerformClick();
                    ComboBox mode = Find<ComboBox>(form, "cmbMode");
                    mode.SelectedIndex = 4;
                    mode.SelectedIndex = 3;
                    DataGridViewColumnCollection columns = Find<DataGridView>(form, "traning10DataGridView").Columns;
                    // Both values are read after the window switched from mode 4 back to 3.
                    gaps = new[] { columns["timediff"].Visible, columns["topdiff"].Visible };
                });

            Assert.Equal(new[] { "A", "B", "C" }, Column(rows, "tagid"));
            Assert.Equal(new[] { "3", "3", "2" }, Column(rows, "lap"));
            Assert.Equal(new[] { true, true }, gaps);
        }

        [Fact]
        public void ALapRaceStoppedDuringTheStartHoldStaysStopped()
        {
            object stopped = null;
            Race(ShortRace(3), 3, "trainingMode2", new[] { "A" }, new string[0], r => true, form =>
            {
                object mode = typeof(FrmMain).GetField("trainingMode2", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Find<Button>(form, "btnStop").PerformClick();
                // A tick that was in the random hold after the countdown when the stop came ends its hold.
                FieldInfo start = typeof(TrainingBase).GetField("startTime", BindingFlags.Instance | BindingFlags.NonPublic);
                // With startTime a minute back, the countdown and hold are long over, so the
                // direct doRaceStart call acts as the tick that was waiting out the hold when the
                // stop came.
                start.SetValue(mode, DateTime.Now - TimeSpan.FromMinutes(1));
                typeof(TrainingMode2).GetMethod("doRaceStart", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mode, null);
                // mode is read after doRaceStart returns; ModeEnum.Non means the earlier stop won
                // over the late start.
                stopped = typeof(TrainingBase).GetField("mode", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(mode);
            });

            Assert.Equal(ModeEnum.Non, stopped);
        }

        [Fact]
        public void AStopDuringTheStartHoldIsTakenWhenTheHoldEnds()
        {
            RaceConfig config = ShortRace(1);
            // Unlike ShortRace's 0, StartRoundTime is 3 here.
            config.StartRoundTime = 3;
            string device = Path.GetTempFileName();
            FrmMain form = FrmMainTests.Open(device, config);
            bool held = false;
            bool taken = false;
            try
            {
                Find<ComboBox>(form, "cmbMode").SelectedIndex = 1;
                object mode = typeof(FrmMain).GetField("trainingMode", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                typeof(TrainingBase).GetMethod("SetEntryData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mode, new object[] { 1, new ICTagData { Id = "A", Name = "A" } });
                // lockObj is the mode's private lock. A TryEnter from this thread that fails shows
                // that a tick is holding it at that moment, which the loop takes as being inside
                // the start hold.
                object lockObj = typeof(TrainingBase).GetField("lockObj", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(mode);
                FieldInfo state = typeof(TrainingBase).GetField("mode", BindingFlags.Instance | BindingFlags.NonPublic);
                // The hold after the countdown is random: a start whose hold went by unseen is made again.
                for (int attempt = 0; attempt < 3 && !held; attempt++)
                {
                    Find<Button>(form, "btnStart").PerformClick();
                    Wait.Until(() =>
                    {
                        // If the lock is taken elsewhere, held is set and the wait ends. Otherwise
                        // the lock is released at once so the tick is not blocked, and the wait
                        // ends only if the race already reached DoRace, meaning this start's hold
                        // went by unseen.
                        if (!Monitor.TryEnter(lockObj))
                        {
                            return held = true;
                        }
                        Monitor.Exit(lockObj);
                        return ModeEnum.DoRace.Equals(state.GetValue(mode));
                    });
                    if (held)
                    {
                        // The window waits for the mode's lock as 終了 does, answering nothing meanwhile.
                        taken = Monitor.TryEnter(lockObj, 6000);
                        if (taken)
                        {
                            Monitor.Exit(lockObj);
                        }
                        // The green signal's start event reaches the window.
                        Wait.Until(() => Find<Label>(form, "lblStatus").Text == "計測中");
                    }
                    // Stop is pressed on every attempt: a start whose hold was missed is stopped
                    // before the next try, and after a caught hold the stop must still end the
                    // race. The status check after the loop confirms that.
                    Find<Button>(form, "btnStop").PerformClick();
                }
                Wait.Until(() => Find<Label>(form, "lblStatus").Text == "計測停止");
                Assert.Equal("計測停止", Find<Label>(form, "lblStatus").Text);
            }
            finally
            {
                form.Close();
                Environment.SetEnvironmentVariable("QUASATO_FTDI", null);
                File.Delete(device);
            }

            Assert.True(held);
            Assert.True(taken);
        }

        [Theory]
        [InlineData(1, "trainingMode")]
        [InlineData(5, "trainingModeStager")]
        public void TheSkipBoxLeavesOutTheStandingsAtTwoAndFourMinutes(int modeIndex, string modeField)
        {
            RaceConfig config = ShortRace(6);
            config.AnTime = true;
            config.AnTimeLap = true;
            config.AnTime24Nop = true;
            // Spoken lines are captured from Console output through a synchronized writer, as they
            // may be written from other threads. The original writer is restored in finally so
            // later output is not lost.
            StringWriter console = new StringWriter();
            TextWriter stdout = Console.Out;
            Console.SetOut(TextWriter.Synchronized(console));
            try
            {
                Race(config, modeIndex, modeField, new[] { "A" }, new[] { "A,100" }, r => true, form =>
                {
                    object mode = typeof(FrmMain).GetField(modeField, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    FieldInfo start = typeof(TrainingBase).GetField("startTime", BindingFlags.Instance | BindingFlags.NonPublic);
                    FieldInfo calls = typeof(TrainingBase).GetField("timeCallMap", BindingFlags.Instance | BindingFlags.NonPublic);
                    FieldInfo ticking = typeof(TrainingBase).GetField("timerflg", BindingFlags.Instance | BindingFlags.NonPublic);
                    // Each whole minute run, by moving the start a minute back once the tick that
                    // called the minute before has ended.
                    for (int minute = 1; minute <= 4; minute++)
                    {
                        // Each pass moves startTime one more minute back. It then waits for the
                        // key (6 - minute) * 60 in timeCallMap, the remaining seconds: minute 1
                        // waits for 300 (5 minutes left), minute 4 for 120 (2 left).
                        start.SetValue(mode, (DateTime)start.GetValue(mode) - TimeSpan.FromMinutes(1));
                        Wait.Until(() => ((Dictionary<int, int>)calls.GetValue(mode)).ContainsKey((6 - minute) * 60));
                        // Waiting for timerflg to clear lets the tick that made the call finish
                        // before the next jump, so two minutes never fall into one tick.
                        Wait.Until(() => !(bool)ticking.GetValue(mode));
                    }
                    // TimeCall1 formatted with 2 is the two-minutes-left phrase. Waiting for it in
                    // the captured output ensures the last call was spoken before the window
                    // closes.
                    Wait.Until(() => console.ToString().Contains(string.Format(config.RaceVoiceConfig.TimeCall1, 2)));
                });
            }
            finally
            {
                Console.SetOut(stdout);
            }

            // Each minute's call, with the standings after it at 1 and 3 minutes.
            string[] spoken = System.Text.RegularExpressions.Regex.Matches(console.ToString(), @"Speech \[.*\]: (.*)")
                .Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value.Trim())
                .Select(s => s.EndsWith("、。") ? "standings" : s).ToArray();
            // Standings lines end in 、。 and are folded into one token, and other spoken lines are
            // filtered out, so a standings line after 残り4分 or 残り2分 would break the expected
            // sequence.
            Assert.Equal(new[] { "残り5分", "standings", "残り4分", "残り3分", "standings", "残り2分" }, spoken.Where(s => s.StartsWith("残り") || s == "standings"));
        }

        [Theory]
        [InlineData(3, "trainingMode2")]
        [InlineData(4, "trainingModeBest")]
        public void ACarEditedDownToOneLapHasNoAverage(int modeIndex, string modeField)
        {
            // Passes at 5 and 17 s give lap 2 with a single 12 s lap; done waits for that before
            // the edit.
            DataRow[] rows = Race(ShortRace(3), modeIndex, modeField, new[] { "A" }, new[] { "A,500", "A,1700" },
                r => 2.Equals(r[0]["lap"]),
                form =>
                {
                    Find<Button>(form, "btnStop").PerformClick();
                    Wait.Until(() => Find<Label>(form, "lblStatus").Text == "計測停止");
                    WhenShown<FrmRacelap>(f =>
                    {
                        DataGridView laps = Find<DataGridView>(f, "dataGridView1");
                        laps.CurrentCell = laps.Rows[0].Cells["colLap"];
                        Raise(laps, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                        Find<Button>(f, "btnOK").PerformClick();
                    });
                    // Row 0 is the only car's row; the double-click opens its lap dialog, which
                    // the WhenShown handler above answers.
                    Raise(Find<DataGridView>(form, "traning10DataGridView"), "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 0));
                });

            Assert.Equal(1, rows[0]["lap"]);
            // With one lap left there is nothing to average, so ave is DBNull.
            Assert.Equal(DBNull.Value, rows[0]["ave"]);
        }

        [Fact]
        public void BestLapPracticeRanksByBestLap()
        {
            // D never passes, so it has no best lap and ranks last, also on the board (ディスプレイ1).
            RaceConfig config = ShortRace(1);
            // MonitorNo 2 opens the frmBBS board window, which the test reads through
            // Application.OpenForms.
            config.MonitorConfig.MonitorNo = 2;
            string[] board = null;
            // In seconds, A laps 13.00 then 12.00, B 11.50 then 44.50, C 12.50 then 43.50, and D
            // none. Ranking by best lap gives B 11.5, A 12, C 12.5 with D last, and A's second
            // best is 13.0. B and C pass at 62 and 63 s, so done waits for two flags.
            DataRow[] rows = Race(config, 4, "trainingModeBest", new[] { "A", "B", "C", "D" },
                new[] { "A,500 B,600 C,700", "A,1800 B,1750 C,1950", "A,3000 B,6200 C,6300" },
                r => r.Count(x => x["flg"].Equals(true)) == 2,
                form =>
                {
                    // The board grid is polled for the same order as the main grid, since the two
                    // are separate windows.
                    DataGridView grid = Find<DataGridView>(Application.OpenForms.OfType<frmBBS>().Single(), "raceDataGridView");
                    Func<string[]> order = () => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)((DataRowView)r.DataBoundItem)["tagid"]).ToArray();
                    Wait.Until(() => order().SequenceEqual(new[] { "B", "A", "C", "D" }));
                    board = order();
                });

            Assert.Equal(new[] { "B", "A", "C", "D" }, Column(rows, "tagid"));
            Assert.Equal(new[] { "B", "A", "C", "D" }, board);
            Assert.Equal(new[] { "11.5", "12", "12.5", "" }, Column(rows, "bast"));
            Assert.Equal(13.0, rows[1]["bast2"]);
            // Only B and C passed after the minute.
            Assert.Equal(new[] { "True", "", "True", "" }, Column(rows, "flg"));
        }

        [Fact]
        public void AfterALapRaceTheBoardRanksBestLapPracticeByBestLap()
        {
            // The board on ディスプレイ1 shows a lap race, then best-lap practice: B's best 10.00 s in
            // 2 laps beats A's 20.00 s in 3.
            RaceConfig config = ShortRace(3);
            config.MonitorConfig.MonitorNo = 2;
            string[][] board = null;
            bool editing = true;
            Race(config, 3, "trainingMode2", new[] { "A", "B" },
                new[] { "A,500 B,600", "A,1700 B,1900", "A,2900 B,3200" },
                r => r.All(x => x["flg"].Equals(true)),
                form =>
                {
                    Find<Button>(form, "btnStop").PerformClick();
                    Label status = Find<Label>(form, "lblStatus");
                    Wait.Until(() => status.Text == "計測停止");
                    Find<ComboBox>(form, "cmbMode").SelectedIndex = 4;
                    Find<Button>(form, "btnStart").PerformClick();
                    Wait.Until(() => status.Text == "計測中");
                    // The device path is read back from QUASATO_FTDI because Race's local device
                    // variable is out of reach here. These passes, at 100 s and later, run on past
                    // the lap race's last ones.
                    FrmMainTests.Feed(form, Environment.GetEnvironmentVariable("QUASATO_FTDI"),
                        "A,10000 B,10100", "A,12000 B,11100", "A,14000");

                    DataGridView grid = Find<DataGridView>(Application.OpenForms.OfType<frmBBS>().Single(), "raceDataGridView");
                    Func<string[][]> shown = () => grid.Rows.Cast<DataGridViewRow>()
                        .Select(r => new[] { (string)((DataRowView)r.DataBoundItem)["tagid"], Convert.ToString(r.Cells["dataGridViewRaceNo"].FormattedValue) }).ToArray();
                    // The wait also requires the board grid to be out of edit mode, as editing is
                    // asserted false afterwards. dataGridViewRaceNo's formatted value is the rank
                    // the board shows.
                    Wait.Until(() => shown().Length == 2 && shown()[0][0] == "B" && shown()[0][1] == "1" && !grid.IsCurrentCellInEditMode);
                    board = shown();
                    editing = grid.IsCurrentCellInEditMode;
                });

            Assert.Equal(new[] { new[] { "B", "1" }, new[] { "A", "2" } }, board);
            Assert.False(editing);
        }

        [Fact]
        public void StaggeredStartTimesEachCarFromItsOwnFirstPass()
        {
            // A starts at 1.00 s, B at 2.00 s, C at 3.00 s; A's third pass is its own 60.50 s, C's 59.00 s.
            DataRow[] rows = Race(ShortRace(1), 5, "trainingModeStager", new[] { "A", "B", "C" },
                new[] { "A,100 B,200 C,300", "A,1300 B,1500 C,1800", "A,6150 B,2800 C,6200" },
                r => r.Any(x => x["flg"].Equals(true)) && r.All(x => x["topdiff"] != DBNull.Value));

            // All three cars have two laps, so own elapsed time decides: B 26.00 s, C 59.00 s, A
            // 60.50 s. Only A's is past its own minute, so only A gets flg.
            Assert.Equal(new[] { "B", "C", "A" }, Column(rows, "tagid"));
            // The start pass is no lap, and no lap here is over-long.
            Assert.Equal(new[] { "2", "2", "2" }, Column(rows, "lap"));
            Assert.Equal(new[] { "0", "0", "0" }, Column(rows, "lap4"));
            Assert.Equal(new[] { "", "", "True" }, Column(rows, "flg"));
            // C's own 59.00 s against B's 26.00 s at lap 2.
            Assert.Equal("33.00", rows[1]["topdiff"]);
        }

        [Fact]
        public void RaceTableKeepsTheThreeBestLapsAndAveragesAfterTheFirstPass()
        {
            RaceTableDAO dao = new RaceTableDAO(RaceTables.Create());
            dao.SetData(10, 1, new ICTagData { Id = "A" });
            dao.LapClear();
            TrainingEntryData entry = new TrainingEntryData();
            // A pass for a tag with no row (X) changes nothing and returns null.
            Assert.Null(dao.AddData(entry, 10, new ICTagData { Id = "X", Time = 100, LapTime = -1 }));

            // A's first pass makes lap 1 but carries no lap time, so no best is set.
            DataRow row = dao.AddData(entry, 10, new ICTagData { Id = "A", Time = 100, LapTime = -1 });
            Assert.Equal(1, row["lap"]);
            Assert.Equal(DBNull.Value, row["bast"]);
            // A lap added by hand before any timed lap leaves the average empty.
            dao.UpdateEntryData(10, "A", 1, false);
            Assert.Equal(2, row["lap"]);
            Assert.Equal(DBNull.Value, row["ave"]);
            // -1 takes the hand-added lap away again, back to lap 1 with no timed laps.
            dao.UpdateEntryData(10, "A", -1, false);
            // Four timed laps bring lap to 5. The bests keep the three smallest (10, 11, 12), and
            // ave divides the timed total by lap - 1: 45.5 / 4 = 11.375.
            foreach (double lap in new[] { 12.5, 11, 12, 10 })
            {
                dao.AddData(entry, 10, new ICTagData { Id = "A", LapTime = lap });
            }

            Assert.Equal(5, row["lap"]);
            Assert.Equal(new object[] { 10.0, 11.0, 12.0 }, new[] { row["bast"], row["bast2"], row["bast3"] });
            Assert.Equal(45.5 / 4, row["ave"]);
            // A hand-added lap raises lap to 6 and the divisor to 5 without adding time: 45.5 / 5
            // = 9.1.
            dao.UpdateEntryData(10, "A", 1, false);
            Assert.Equal(6, row["lap"]);
            Assert.Equal(45.5 / 5, row["ave"]);
        }

        [Fact]
        public void DobonLapsCountOnlyWhenEnabledAndASplashCountsTwice()
        {
            RaceConfig config = new RaceConfig();
            List<RaceLapData> laps = new List<RaceLapData>
            {
                new RaceLapData { Time = 19.5 },
                new RaceLapData { Time = 9, Dobon = true },
                new RaceLapData { Time = 20, Splash = true },
                new RaceLapData { Time = 21.2 },
            };

            // With DobonEnable off, the count is 1 + 0 for the dobon lap + 2 for the splash + 1 =
            // 4; turning it on adds the dobon lap, for 5.
            Assert.Equal(4, RaceLapData.getLapCount(config, laps));
            config.RaceVoiceConfig.DobonEnable = true;
            Assert.Equal(5, RaceLapData.getLapCount(config, laps));
            // Only a lap above MaxLaptime (20) is over-long.
            Assert.Equal(1, RaceLapData.getOverLapCount(config, laps));
        }
    }
}

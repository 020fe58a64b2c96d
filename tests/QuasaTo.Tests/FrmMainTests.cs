/*
 * Drives the main window through its own controls. Open points the window's reader at a file
 * through QUASATO_FTDI and saves the race settings before building the window. Feed appends pass
 * lines to that file and waits until listBox1 has read them. Each test then clicks buttons, waits
 * for the grids to settle and asserts what they show. Its finally block closes the window, clears
 * the variable and deletes the temporary files. The "user files" collection keeps these tests from
 * running beside others that change the car list or the settings.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static QuasaTo.Tests.Ui;

namespace QuasaTo.Tests
{
    /// <summary>The main window as the program starts it, with the USB reader stand-in.</summary>
    [Collection("user files")]
    public class FrmMainTests
    {
        /// <summary>
        /// Sets the variable and saves the settings before the window is created, so the window
        /// starts with both of them; a null device leaves no reader, and
        /// AFailedStartInFreeRunLeavesResultCopyOff relies on that.
        /// </summary>
        internal static FrmMain Open(string device, RaceConfig config = null)
        {
            Environment.SetEnvironmentVariable("QUASATO_FTDI", device);
            (config ?? new RaceConfig()).Save();
            FrmMain form = new FrmMain();
            form.Show();
            // Pumps the message queue once so the window's load and first layout run before a test
            // reaches its controls.
            Application.DoEvents();
            return form;
        }

        /// <summary>Three cars: C's best is 11.50, A's 12.00 and B's 12.50; B runs a third lap.</summary>
        private static readonly string[] Standings = { "A,0 B,0 C,0", "A,1300 B,1250 C,1400", "A,2500 B,2600 C,2550", "B,3900" };

        /// <summary>Feeds each round of passes (one per car) once the reads before it have reached the window.</summary>
        internal static void Feed(FrmMain form, string device, params string[] rounds)
        {
            // Counts from the reads already listed, so a second Feed on the same window waits for
            // the right running total.
            ListBox reads = Find<ListBox>(form, "listBox1");
            int fed = reads.Items.Count;
            foreach (string round in rounds)
            {
                string[] passes = round.Split(' ');
                fed += passes.Length;
                // Each pass becomes a line "tag,time,1". For Standings the waits are at 3, 6, 9
                // and then 10 reads, so a round is never written before the previous round has
                // been read.
                File.AppendAllText(device, string.Concat(passes.Select(p => p + ",1\n")));
                int count = fed;
                Wait.Until(() => reads.Items.Count == count);
            }
        }

        /// <summary>What the grid shows in the column, row by row.</summary>
        private static string[] Shown(DataGridView grid, string column)
        {
            // FormattedValue gives the cell's text as drawn, with the column's format applied,
            // such as 11.500; Convert.ToString turns a null into an empty string.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].FormattedValue)).ToArray();
        }

        [Fact]
        public void EachModeShowsItsGrid()
        {
            FrmMain form = Open(null);
            try
            {
                ComboBox mode = Find<ComboBox>(form, "cmbMode");
                // Only indexes 0 and 2 use the free-run grid; the other four modes show panel2 in
                // its place.
                Assert.Equal(6, mode.Items.Count);
                for (int i = 0; i < 6; i++)
                {
                    mode.SelectedIndex = i;
                    bool freeRun = i == 0 || i == 2;
                    Assert.Equal(freeRun, Find<DataGridView>(form, "freeRunDataGridView").Visible);
                    Assert.Equal(!freeRun, Find<Panel>(form, "panel2").Visible);
                }
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void AFailedStartInFreeRunLeavesResultCopyOff()
        {
            FrmMain form = Open(null);
            string error = null;
            try
            {
                // No reader: the start fails with a message box.
                Type box = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
                // Records the box's title before closing it, so the modal box returns and
                // PerformClick can finish.
                Action<Form> close = f =>
                {
                    error = f.Text;
                    f.Close();
                };
                // Registered before the click, because the box opens inside the click and blocks
                // until it is closed.
                typeof(Ui).GetMethod("WhenShown").MakeGenericMethod(box).Invoke(null, new object[] { close });
                Find<Button>(form, "btnStart").PerformClick();

                Assert.Equal("計測開始エラー", error);
                // After the failed start, the start button is usable again and result copy has not
                // been turned on.
                Assert.True(Find<Button>(form, "btnStart").Enabled);
                Assert.False(Find<Button>(form, "btnResultCopy").Enabled);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void FreeRunNumbersSkipTheEntryNumberOfAListedCar()
        {
            // Gives L1 the entry number 23 in the saved car list before the window opens, so the
            // free run sees it as taken.
            new CommonData().UpdateCarName("L1", "Listed", "23", null, null, null);
            string device = Path.GetTempFileName();
            FrmMain form = Open(device);
            try
            {
                Find<Button>(form, "btnStart").PerformClick();
                Feed(form, device, "N1,0 N2,0 L1,0");
                DataGridView grid = Find<DataGridView>(form, "freeRunDataGridView");
                Wait.Until(() => grid.Rows.Count == 3);
                // Reads the bound rows instead of the cells and sorts them by tagid, so the order
                // is L1, N1, N2 whatever order the grid shows.
                string[] numbers = grid.Rows.Cast<DataGridViewRow>().Select(r => (DataRowView)r.DataBoundItem).OrderBy(r => r["tagid"]).Select(r => (string)r["no"]).ToArray();

                // N1 gets 22, the first free number; N2 the next that no listed car holds.
                Assert.Equal("23", numbers[0]);
                Assert.Equal("22", numbers[1]);
                // All three numbers differ, so N2 could not have been given 23, the listed car's
                // number.
                Assert.Equal(3, numbers.Distinct().Count());
            }
            finally
            {
                form.Close();
                // Removes the car again so later tests in the collection start with the car list
                // as it was.
                new CommonData().DeleteCarName("L1");
                Environment.SetEnvironmentVariable("QUASATO_FTDI", null);
                File.Delete(device);
            }
        }

        [Fact]
        public void FreeRunCallsLapsInOrderAndStopSilencesTheRest()
        {
            string device = Path.GetTempFileName();
            StringWriter console = new StringWriter();
            TextWriter stdout = Console.Out;
            FrmMain form = Open(device);
            try
            {
                // Synchronized because the calls are written from outside the test thread while
                // the test keeps reading the same writer.
                Console.SetOut(TextWriter.Synchronized(console));
                Find<Button>(form, "btnStart").PerformClick();
                // Four cars make their first pass at 0, so they are listed but have no lap yet.
                File.AppendAllText(device, "A1,0,1\nA2,0,1\nA3,0,1\nA4,0,1\n");
                DataGridView grid = Find<DataGridView>(form, "freeRunDataGridView");
                Wait.Until(() => grid.Rows.Count == 4);
                File.AppendAllText(device, "A1,1234,1\n");
                Wait.Until(() => console.ToString().Contains("12.34"));
                // Three laps arrive in one write, which queues three calls one after another.
                File.AppendAllText(device, "A2,1501,1\nA3,1502,1\nA4,1503,1\n");
                Wait.Until(() => console.ToString().Contains("15.01"));
                Find<Button>(form, "btnStop").PerformClick();
                // Leaves time for any call still queued to be written, so the count below would
                // catch one that the stop failed to cut.
                Thread.Sleep(1000);
            }
            finally
            {
                // The console is restored before the asserts, so a failing assert does not leave
                // the output pointed at the test's writer.
                Console.SetOut(stdout);
                form.Close();
                Environment.SetEnvironmentVariable("QUASATO_FTDI", null);
                File.Delete(device);
            }

            // Captures the text after "Speech [...]: " on each line; the first two calls must be
            // 12.34 and then 15.01.
            MatchCollection spoken = Regex.Matches(console.ToString(), @"Speech \[.*\]: (.*)");
            Assert.Equal("12.34", spoken[0].Groups[1].Value.Trim());
            Assert.Equal("15.01", spoken[1].Groups[1].Value.Trim());
            // Three laps were called together; the stop cut off the ones still waiting.
            Assert.True(spoken.Count < 4, console.ToString());
        }

        [Fact]
        public void FreeRunAverageRanksByTheBestAverageOfThreeLapsInARow()
        {
            string device = Path.GetTempFileName();
            FrmMain form = Open(device);
            try
            {
                // Index 2 is the averaged free run; its grid is freeRunDataGridView too, as
                // EachModeShowsItsGrid checks.
                Find<ComboBox>(form, "cmbMode").SelectedIndex = 2;
                Find<Button>(form, "btnStart").PerformClick();
                // A laps 12, 11, 13, 10 and 14 s; B laps 9, 15, 15 and 15 s.
                Feed(form, device, "A,0 B,0", "A,1200 B,900", "A,2300 B,2400", "A,3600 B,3900", "A,4600 B,5400", "A,6000");
                DataGridView grid = Find<DataGridView>(form, "freeRunDataGridView");
                // Waiting for 5 and 4 laps in this order means every pass has been read and the
                // rows are ranked.
                Wait.Until(() => Shown(grid, "lapDataGridViewTextBoxColumn1").SequenceEqual(new[] { "5", "4" }));

                Assert.Equal("平均ベスト", grid.Columns["bastDataGridViewTextBoxColumn1"].HeaderText);
                Assert.Equal(new[] { "名無:A", "名無:B" }, Shown(grid, "freeRunColName"));
                // A's best three in a row (11, 13, 10) beat B's (9, 15, 15), though B has the fastest lap.
                Assert.Equal(new[] { "11.333", "13.000" }, Shown(grid, "bastDataGridViewTextBoxColumn1"));
                // The next two columns hold the two fastest single laps.
                Assert.Equal(new[] { "10.000", "9.000" }, Shown(grid, "bast2DataGridViewTextBoxColumn"));
                Assert.Equal(new[] { "11.000", "15.000" }, Shown(grid, "bast3DataGridViewTextBoxColumn"));
                // A row's 音声 box turns the car's calls off.
                Raise(grid, "OnCellContentClick", new DataGridViewCellEventArgs(grid.Columns["voice"].Index, 0));
                // The box started checked and this single click cleared it.
                Assert.Equal(false, grid.Rows[0].Cells["voice"].Value);
            }
            finally
            {
                form.Close();
                Environment.SetEnvironmentVariable("QUASATO_FTDI", null);
                File.Delete(device);
            }
        }

        [Fact]
        public void CsvSaveWritesTheGridRows()
        {
            string device = Path.GetTempFileName();
            string csv = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            FrmMain form = Open(device);
            try
            {
                Find<Button>(form, "btnStart").PerformClick();
                Feed(form, device, Standings);
                DataGridView grid = Find<DataGridView>(form, "freeRunDataGridView");
                // C's 11.50 puts it first; the lap counts 2, 2, 3 follow the C, A, B order of
                // Standings.
                Wait.Until(() => Shown(grid, "lapDataGridViewTextBoxColumn1").SequenceEqual(new[] { "2", "2", "3" }));
                // Mono draws the save dialog as its own form, with the file name box focused.
                Type dialog = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic);
                // Types the path into the focused file name box and presses the dialog's accept
                // button, so the save goes on without a user.
                Action<Form> answer = f =>
                {
                    f.ActiveControl.Text = csv;
                    ((IButtonControl)f.AcceptButton).PerformClick();
                };
                typeof(Ui).GetMethod("WhenShown").MakeGenericMethod(dialog).Invoke(null, new object[] { answer });
                // button2 opens the save dialog, and the handler registered above answers it.
                Find<Button>(form, "button2").PerformClick();

                string[] columns = { "no", "freeRunColName", "lapDataGridViewTextBoxColumn1", "bastDataGridViewTextBoxColumn1", "bast2DataGridViewTextBoxColumn", "bast3DataGridViewTextBoxColumn" };
                // The expected lines use the same six columns as drawn, with only the name in
                // quotes, such as 11,"名無:C",2,11.500,14.000,.
                string[] rows = grid.Rows.Cast<DataGridViewRow>()
                    .Select(r => string.Format("{0},\"{1}\",{2},{3},{4},{5}", columns.Select(c => r.Cells[c].FormattedValue).ToArray()))
                    .ToArray();
                // The file is read back as Shift_JIS, the encoding it is written in.
                string[] lines = File.ReadAllLines(csv, Encoding.GetEncoding("shift_jis"));
                Assert.Equal(3, rows.Length);
                // The title's time of day is on a 24-hour clock.
                Assert.InRange(DateTime.Now - DateTime.ParseExact(lines[0].Substring(0, 19), "yyyy年 MM月 dd日 HH:mm", null), TimeSpan.Zero, TimeSpan.FromMinutes(2));
                Assert.Equal("No,Name,Lap,Time1,Time2,Time3", lines[1]);
                // Past the title and the header, the file holds exactly the grid's rows in grid
                // order.
                Assert.Equal(rows, lines.Skip(2));
            }
            finally
            {
                form.Close();
                Environment.SetEnvironmentVariable("QUASATO_FTDI", null);
                File.Delete(device);
                File.Delete(csv);
            }
        }

        [Fact]
        public void BoardOnTheFirstDisplayListsTheFreeRunStandings()
        {
            RaceConfig config = new RaceConfig();
            // The settings list 非表示, 自動, ディスプレイ1, ...: 自動 waits for a second screen, while
            // ディスプレイ1 opens the board at once on the first, as a window.
            config.MonitorConfig.MonitorNo = 2;
            // A row font larger than the one the columns were made for.
            config.MonitorConfig.FreeRowFontSize = 40;
            string device = Path.GetTempFileName();
            FrmMain form = Open(device, config);
            try
            {
                // With ディスプレイ1 set, the board window opens with the main window and without any
                // start.
                Wait.Until(() => Application.OpenForms.OfType<frmBBS>().Any());
                frmBBS board = Application.OpenForms.OfType<frmBBS>().Single();
                Find<Button>(form, "btnStart").PerformClick();
                Feed(form, device, Standings);
                DataGridView grid = Find<DataGridView>(board, "freeRunDataGridView");
                Wait.Until(() => Shown(grid, "lap").SequenceEqual(new[] { "2", "2", "3" }));

                // The board ranks by best lap: C 11.50, A 12.00, B 12.50.
                Assert.Equal(new[] { "名無:C", "名無:A", "名無:B" }, Shown(grid, "colName"));
                Assert.Equal(new[] { "2", "2", "3" }, Shown(grid, "lap"));
                Assert.Equal(new[] { "11.500", "12.000", "12.500" }, Shown(grid, "colBest1"));
                // The second column is each car's second-fastest lap. C's laps are 14.00 and
                // 11.50, A's 13.00 and 12.00, and B's 12.50, 13.50 and 13.00, so B's 13.50 appears
                // in neither column.
                Assert.Equal(new[] { "14.000", "13.000", "13.000" }, Shown(grid, "colBest2"));
                // The columns are refitted to the board's row font, so no lap is cut off.
                DataGridViewColumn best = grid.Columns["colBest1"];
                // Measures the widest best time in the board's row font against the column. The
                // check is waited on because the refit can come after the rows are filled.
                Func<bool> fits = () => TextRenderer.MeasureText("12.500", grid.RowsDefaultCellStyle.Font).Width <= best.Width;
                Wait.Until(fits);
                Assert.True(fits());
            }
            finally
            {
                form.Close();
                Environment.SetEnvironmentVariable("QUASATO_FTDI", null);
                File.Delete(device);
            }
        }

        [Fact]
        public void TestSenderPassesBecomeLapsAlsoFromAReopenedWindow()
        {
            RaceConfig config = new RaceConfig();
            // Lowered to 1 so the second send, about 1.5 s after the first, clears the minimum and
            // counts as a lap.
            config.MinLaptime = 1;
            string device = Path.GetTempFileName();
            FrmMain form = Open(device, config);
            try
            {
                Find<Button>(form, "btnStart").PerformClick();
                DataGridView grid = Find<DataGridView>(form, "freeRunDataGridView");
                // Picks tag T1, sends one pass and closes the sender window, so each click on
                // btnTestAdd yields exactly one pass.
                Action<FrmTestSend> sendT1 = sender =>
                {
                    Find<ComboBox>(sender, "cmbTagid").Text = "T1";
                    Find<Button>(sender, "btnSend").PerformClick();
                    sender.Close();
                };
                // Registered before the click because the sender window opens inside it.
                WhenShown(sendT1);
                Find<Button>(form, "btnTestAdd").PerformClick();
                Wait.Until(() => grid.Rows.Count == 1);
                // This pause becomes the lap time between the two sends.
                Thread.Sleep(1500);
                // A window opened again goes on from the first one's times.
                WhenShown(sendT1);
                Find<Button>(form, "btnTestAdd").PerformClick();
                Wait.Until(() => 1.Equals(grid.Rows[0].Cells["lapDataGridViewTextBoxColumn1"].Value));

                Assert.Equal(1, grid.Rows[0].Cells["lapDataGridViewTextBoxColumn1"].Value);
                double lap = Convert.ToDouble(grid.Rows[0].Cells["bastDataGridViewTextBoxColumn1"].Value);
                // The lap must be close to the real 1.5 s gap. That only holds if the second
                // sender window goes on from the first one's times rather than restarting at zero.
                Assert.InRange(lap, 1.5, 2.5);
            }
            finally
            {
                form.Close();
                Environment.SetEnvironmentVariable("QUASATO_FTDI", null);
                File.Delete(device);
            }
        }
    }
}

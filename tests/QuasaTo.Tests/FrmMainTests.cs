using System;
using System.Diagnostics;
using System.IO;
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
        internal static FrmMain Open(string device, RaceConfig config = null)
        {
            Environment.SetEnvironmentVariable("QUASATO_FTDI", device);
            (config ?? new RaceConfig()).Save();
            FrmMain form = new FrmMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void EachModeShowsItsGrid()
        {
            FrmMain form = Open(null);
            try
            {
                ComboBox mode = Find<ComboBox>(form, "cmbMode");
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
        public void FreeRunCallsLapsInOrderAndStopSilencesTheRest()
        {
            string device = Path.GetTempFileName();
            StringWriter console = new StringWriter();
            TextWriter stdout = Console.Out;
            FrmMain form = Open(device);
            try
            {
                Console.SetOut(TextWriter.Synchronized(console));
                Find<Button>(form, "btnStart").PerformClick();
                File.AppendAllText(device, "A1,0,1\nA2,0,1\nA3,0,1\nA4,0,1\n");
                DataGridView grid = Find<DataGridView>(form, "freeRunDataGridView");
                Wait.Until(() => grid.Rows.Count == 4);
                File.AppendAllText(device, "A1,1234,1\n");
                Wait.Until(() => console.ToString().Contains("12.34"));
                File.AppendAllText(device, "A2,1501,1\nA3,1502,1\nA4,1503,1\n");
                Wait.Until(() => console.ToString().Contains("15.01"));
                Find<Button>(form, "btnStop").PerformClick();
                Thread.Sleep(1000);
            }
            finally
            {
                Console.SetOut(stdout);
                form.Close();
                Environment.SetEnvironmentVariable("QUASATO_FTDI", null);
                File.Delete(device);
            }

            MatchCollection spoken = Regex.Matches(console.ToString(), @"Speech \[.*\]: (.*)");
            Assert.Equal("12.34", spoken[0].Groups[1].Value.Trim());
            Assert.Equal("15.01", spoken[1].Groups[1].Value.Trim());
            // Three laps were called together; the stop cut off the ones still waiting.
            Assert.True(spoken.Count < 4, console.ToString());
        }
    }
}

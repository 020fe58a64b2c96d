/*
 * Tests the settings dialog both directly and from the main window. One test gives the dialog a
 * config full of non-default values and compares the XML before and after a
 * SetRaceConfig/UpdateRaceConfig round trip. Another opens the dialog from the main window,
 * changes two fields, presses OK and reloads the saved settings. Others check a speech test with a
 * bad template, the KLM900 read counter and how the ARC/AMB grid follows the chosen mode.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;
using static QuasaTo.Tests.Ui;

namespace QuasaTo.Tests
{
    /// <summary>The settings dialog: what SetRaceConfig shows, UpdateRaceConfig writes back.</summary>
    [Collection("user files")]
    public class FrmConfigTests
    {
        /// <summary>
        /// Serializing the whole config puts every field into one string, so any field the dialog
        /// loses or changes makes the comparison fail.
        /// </summary>
        private static string Xml(RaceConfig config)
        {
            StringWriter writer = new StringWriter();
            new XmlSerializer(typeof(RaceConfig)).Serialize(writer, config);
            return writer.ToString();
        }

        [Fact]
        public void SettingsComeBackUnchanged()
        {
            // Values the dialog can show as they are: named ports, the installed voice, KLM900
            // power and interval inside the dialog's ranges.
            RaceConfig config = new RaceConfig();
            // setArcConfig fills the mode entry lists that the grids show, 25 ARC entries as the
            // last test shows.
            RaceConfig.setArcConfig(config.ArcConfig1);
            RaceConfig.setArcConfig(config.ArcConfig2);
            config.Klm900Config.ComPort = "OFF";
            config.Klm900Config.Power = 15;
            config.Klm900Config.Interval = 9;
            config.pn5180Config.ComPort = "OFF";
            config.RaceVoiceConfig.VoiceName = "Console";
            config.BbsConfig.BastLapSound2 = "best2.wav";
            config.MonitorConfig.Image = "logo.png";
            config.MaxLaptime = 30.5;
            config.FreeRunSort = 2;
            config.ArcConfig1.Type = 2;
            config.ArcConfig1.ArcModeEntry[3].Enable = false;
            config.ArcConfig2.AmbModeEntry[1].Name = "Blue";
            config.BbsConfig.ClassCategory.Add("GT");
            config.BbsConfig.LapSoundVol = -50;
            // The サブモニタ tab's delete time is a setting apart from the フリー走行 tab's.
            config.MonitorConfig.EntryTimedel = 20;
            // Snapshot taken before the dialog touches the config.
            string before = Xml(config);

            using (FrmConfig form = new FrmConfig())
            {
                // The dialog is never shown: only the copy from settings to controls and back is
                // tested.
                form.SetRaceConfig(config);
                form.UpdateRaceConfig(config);
            }

            Assert.Equal(before, Xml(config));
        }

        [Fact]
        public void ASettingChangedFromTheMainWindowIsSaved()
        {
            FrmMain form = FrmMainTests.Open(null);
            try
            {
                // Registered before the click, because the click opens the dialog modally and
                // returns only after btnOK closes it.
                WhenShown<FrmConfig>(dialog =>
                {
                    Find<NumericUpDown>(dialog, "numMinTime").Value = 7.5m;
                    Find<TextBox>(dialog, "txtRacePassWav").Text = "pass.wav";
                    Find<Button>(dialog, "btnOK").PerformClick();
                });
                Find<Button>(form, "btnRaceConfig").PerformClick();
            }
            finally
            {
                form.Close();
            }

            // Read back from the saved user settings, not from the dialog.
            RaceConfig loaded = RaceConfig.load();

            // numMinTime writes MinLaptime, and the pass-sound box writes
            // RaceVoiceConfig.PassSound. The ARC list still has the 25 entries it starts with.
            Assert.Equal(7.5, loaded.MinLaptime);
            Assert.Equal("pass.wav", loaded.RaceVoiceConfig.PassSound);
            // The lists the settings start with are not added to again on load.
            Assert.Equal(25, loaded.ArcConfig1.ArcModeEntry.Count);
        }

        [Fact]
        public void ASpeechTestOfATemplateWithAStrayBraceLeavesItsButtonOn()
        {
            using (FrmConfig form = new FrmConfig())
            {
                form.SetRaceConfig(new RaceConfig());
                // A template with an opening brace and no closing brace.
                Find<TextBox>(form, "txtTimeCall1").Text = "残り{0分";
                Button test = Find<Button>(form, "btnTimeCall1");
                // The test button is clicked through its OnClick handler, and it must be enabled
                // again afterwards even though the template is bad.
                Raise(test, "OnClick", EventArgs.Empty);

                Assert.True(test.Enabled);
            }
        }

        [Fact]
        public void TheKlm900TestCountsEveryReadOfATag()
        {
            using (FrmConfig form = new FrmConfig())
            {
                form.SetRaceConfig(new RaceConfig());
                form.Show();
                // As the KLM900 reader hands its reads to the open dialog.
                foreach (int rssi in new[] { 180, 150, 210 })
                {
                    // Three reads of one tag, with RSSI in Hit. The count becomes 3, the minimum
                    // 150 and the maximum 210.
                    form.SendICTagData(new ICTagData { Id = "K1", Hit = rssi });
                }

                Assert.Equal("3", Find<TextBox>(form, "txtKLMCount").Text);
                Assert.Equal("150", Find<TextBox>(form, "txtKLMTagRssiMin").Text);
                Assert.Equal("210", Find<TextBox>(form, "txtKLMTagRssiMax").Text);
            }
        }

        [Fact]
        public void TheArcGridShowsTheChosenModesEntries()
        {
            RaceConfig config = new RaceConfig();
            RaceConfig.setArcConfig(config.ArcConfig1);
            // Type 0 shows the 25 ARC rows. Checking the AMB radio switches the grid to 10 rows
            // and sets Type to 1.
            config.ArcConfig1.Type = 0;
            using (FrmConfig form = new FrmConfig())
            {
                form.SetRaceConfig(config);
                DataGridView grid = Find<DataGridView>(form, "dataGridViewArc1");
                int arcRows = grid.Rows.Count;

                Find<RadioButton>(form, "radARC1amb").Checked = true;
                grid.Rows[0].Cells[3].Value = "Blue";
                // The edit to row 0, column 3 goes to the first AMB entry's name, and the ARC
                // entries keep their names, such as AM01.
                form.UpdateRaceConfig(config);

                Assert.Equal(25, arcRows);
                Assert.Equal(10, grid.Rows.Count);
            }
            Assert.Equal(1, config.ArcConfig1.Type);
            Assert.Equal("Blue", config.ArcConfig1.AmbModeEntry[0].Name);
            Assert.Equal("AM01", config.ArcConfig1.ArcModeEntry[0].Name);
        }
    }
}

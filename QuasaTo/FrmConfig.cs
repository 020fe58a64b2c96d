/*
 * Shows and edits the race configuration in a settings form, and tests speech output. The
 * constructor fills the choice lists from the machine: installed speech voices, current serial
 * ports, the Klm900 RF channels, BBS types and fixed monitor labels. SetRaceConfig then copies a
 * RaceConfig into the controls, and it relies on the item order the constructor created. Each
 * settings group in SetRaceConfig sits in its own try block, so a failure is logged and only the
 * rest of that group is skipped. Closing the form stops speech and sound playback and stops the
 * Klm900 thread if one was set.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Speech.Synthesis;
using System.Windows.Forms;

namespace QuasaTo
{
  public partial class FrmConfig : Form, ICTagRecvInf
    {
        /// <summary>
        /// Write-only property that stores the thread object in the icTagThred field. It has no
        /// getter, so this class reads the value only through the field.
        /// </summary>
        public ICTagThred ICTagThred
        {
            set
            {
                this.icTagThred = value;
            }
        }
        private Dictionary<string, int[]> klmTagMap = new Dictionary<string, int[]>();
        public FrmConfig()
        {
            this.InitializeComponent();
            // The synthesizer must exist before the voice loop below, because the installed voices
            // are read from it. It is also the instance btnTest_Click speaks through, and
            // FrmConfig_FormClosed disposes it.
            this.synthesizer = new SpeechSynthesizer();
            this.synthesizer.SetOutputToDefaultAudioDevice();
            // Each voice is wrapped in VoiceInfoEx, and the list holds nothing else. SetRaceConfig
            // depends on this when it casts every item back to VoiceInfoEx. The order here fixes
            // the indexes, so index 0 is the first installed voice, which is the fallback when no
            // voice name is stored.
            foreach (InstalledVoice installedVoice in this.synthesizer.GetInstalledVoices())
            {
                FrmConfig.VoiceInfoEx voiceInfoEx = new FrmConfig.VoiceInfoEx(installedVoice.VoiceInfo);
                this.cmbSpeekLib.Items.Add(voiceInfoEx);
            }
            // Seven separate players are created, each with this form and 0. Only soundPlayer1 to
            // soundPlayer3 are stopped and disposed in FrmConfig_FormClosed.
            this.soundPlayer1 = new ZonPlaySound(this, 0);
            this.soundPlayer2 = new ZonPlaySound(this, 0);
            this.soundPlayer3 = new ZonPlaySound(this, 0);
            this.soundPlayer4 = new ZonPlaySound(this, 0);
            this.soundPlayer5 = new ZonPlaySound(this, 0);
            this.soundPlayer6 = new ZonPlaySound(this, 0);
            this.soundPlayer7 = new ZonPlaySound(this, 0);
            // The port list is taken once, so a port attached after the form is built does not
            // appear until a new form is created.
            string[] portNames = SerialPort.GetPortNames();
            // "OFF" is inserted first, at index 0, in only these four lists. SetRaceConfig shows
            // an empty ComPort as "OFF" for exactly these lists. cmbArc1Port and cmbArc2Port get
            // no "OFF" entry.
            this.cmbArcType4Com1.Items.Add("OFF");
            this.cmbArcType4Com2.Items.Add("OFF");
            this.cmbKLMPort.Items.Add("OFF");
            this.cmbPNPort.Items.Add("OFF");
            foreach (string portName in portNames)
            {
                this.cmbArc1Port.Items.Add(portName);
                this.cmbArc2Port.Items.Add(portName);
                this.cmbArcType4Com1.Items.Add(portName);
                this.cmbArcType4Com2.Items.Add(portName);
                this.cmbKLMPort.Items.Add(portName);
                this.cmbPNPort.Items.Add(portName);
            }
            // DropDownList stops free text, so only a listed channel can be chosen. SetRaceConfig
            // picks the stored channel by SelectedItem, so the stored RFch must compare equal to
            // one of the Klm900Config.RFChs entries to be shown.
            this.cmbKLMRFch.Items.Clear();
            this.cmbKLMRFch.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (Klm900Config.CRFch channel in Klm900Config.RFChs)
            {
                this.cmbKLMRFch.Items.Add(channel);
            }
            // The BBS types are added in factory order. SetRaceConfig selects the type by
            // position, so ExtBbsType 0 selects the first type the factory returns.
            this.cmbExtBBSType.Items.AddRange((object[])BBSPostFactory.getBBSTypes().ToArray());
            // This list has six entries, at indexes 0 to 5, and SetRaceConfig selects one by
            // MonitorConfig.MonitorNo. Index 1 is the "自動" entry, and the "ディスプレイ" entries start
            // at index 2.
            this.cmbSelectMonitor.Items.Add(new MonitorInf(null, "非表示"));
            this.cmbSelectMonitor.Items.Add(new MonitorInf(null, "自動"));
            this.cmbSelectMonitor.Items.Add(new MonitorInf(null, "ディスプレイ1"));
            this.cmbSelectMonitor.Items.Add(new MonitorInf(null, "ディスプレイ2"));
            this.cmbSelectMonitor.Items.Add(new MonitorInf(null, "ディスプレイ3"));
            this.cmbSelectMonitor.Items.Add(new MonitorInf(null, "ディスプレイ4"));
            // This list has five entries and no "自動" entry, so the same number picks a different
            // label here. Index 1 is "ディスプレイ1" in this list but "自動" in cmbSelectMonitor.
            this.cmboSignalMoni.Items.Add(new MonitorInf(null, "非表示"));
            this.cmboSignalMoni.Items.Add(new MonitorInf(null, "ディスプレイ1"));
            this.cmboSignalMoni.Items.Add(new MonitorInf(null, "ディスプレイ2"));
            this.cmboSignalMoni.Items.Add(new MonitorInf(null, "ディスプレイ3"));
            this.cmboSignalMoni.Items.Add(new MonitorInf(null, "ディスプレイ4"));
            // Opens the form on the first tab, whatever tab was selected in the designer.
            this.tabControl1.SelectedIndex = 0;
        }
        private void FrmConfig_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Queued speech is cancelled before Dispose, so a test phrase started by btnTest_Click
            // does not keep playing on a disposed synthesizer.
            this.synthesizer.SpeakAsyncCancelAll();
            this.synthesizer.Dispose();
            if (this.soundPlayer1 != null)
            {
                this.soundPlayer1.Stop();
                this.soundPlayer1.Dispose();
            }
            if (this.soundPlayer2 != null)
            {
                this.soundPlayer2.Stop();
                this.soundPlayer2.Dispose();
            }
            if (this.soundPlayer3 != null)
            {
                this.soundPlayer3.Stop();
                this.soundPlayer3.Dispose();
            }
            // The thread is stopped and the reference is cleared, so the form no longer holds it
            // once it is closed.
            if (this.klm900Thred != null)
            {
                this.klm900Thred.Stop();
                this.klm900Thred = null;
            }
        }
        private void FromRaceConfig_Load(object sender, EventArgs e)
        {
        }
        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                // SpeakAsync returns at once, so the finally block turns the button back on almost
                // immediately. It does not wait for the phrase to finish.
                this.btnTest.Enabled = false;
                int speechSpeed = this.speedBar.Value;
                string testText = this.txtSpTest.Text;
                // The trackbar value is passed straight through as the speaking rate. For example,
                // a bar value of 3 gives Rate 3. SpeechSynthesizer only accepts rates from -10 to
                // 10, and a value outside that range throws. The catch below swallows it, so
                // nothing is spoken.
                this.synthesizer.Rate = speechSpeed;
                this.synthesizer.SpeakAsync(testText);
            }
            catch (Exception)
            {
            }
            finally
            {
                this.btnTest.Enabled = true;
            }
        }
        /// <summary>
        /// Copies every part of raceConfig into the form controls. NumericUpDown.Value,
        /// TrackBar.Value and ComboBox.SelectedIndex throw when a value is outside the control's
        /// range, and ColorTranslator.FromHtml throws on text it cannot parse. Each group is
        /// therefore wrapped separately: the first throw in a group skips the rest of that group,
        /// logs the message, and the next group still runs.
        /// </summary>
        public void SetRaceConfig(RaceConfig raceConfig)
        {
            try
            {
                this.chkRemoteServer.Checked = raceConfig.RemoteConfig.Enable;
                this.chkRemoteClient.Checked = raceConfig.RemoteConfig.RemoteClient;
                this.txtNetworkname.Text = raceConfig.RemoteConfig.NetworkName;
                this.chkUploadLap.Checked = raceConfig.RemoteConfig.UploadBestLap;
                this.txtUploadURL.Text = raceConfig.RemoteConfig.UploadURL;
                this.txtUploadID.Text = raceConfig.RemoteConfig.UploadId;
                this.txtUploadAuth.Text = raceConfig.RemoteConfig.UploadAuthcode;
                this.txtUploadCourseid.Text = raceConfig.RemoteConfig.UploadCourseid;
                this.txtUploadCourse.Text = raceConfig.RemoteConfig.UploadCourse;
                // If UploadInterval is outside this control's Minimum and Maximum, the assignment
                // throws. The remote settings above it are already set by then.
                this.numUploadInterval.Value = (decimal)raceConfig.RemoteConfig.UploadInterval;
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(this.GetType()).Error(ex.Message, ex);
            }
            try
            {
                this.numMaxTime.Value = (decimal)raceConfig.MaxLaptime;
                this.numMinTime.Value = (decimal)raceConfig.MinLaptime;
                this.numCountDown.Value = (decimal)raceConfig.RaceCountDown;
                this.numSignalCount.Value = new decimal(raceConfig.SignalCount);
                this.chkAnTime.Checked = raceConfig.AnTime;
                this.chkAnTimeLap.Checked = raceConfig.AnTimeLap;
                this.chkAnTimeLapAve.Checked = raceConfig.AnTimeLapAve;
                this.chkAnTimeRanking.Checked = raceConfig.AnTimeRanking;
                this.chkAnTime24Nop.Checked = raceConfig.AnTime24Nop;
                this.chkAnTimeEntry.Checked = raceConfig.AnTimeEntry;
                this.chkAn24Lap.Checked = raceConfig.An24Lap;
                this.chkAn24LapAve.Checked = raceConfig.An24LapAve;
                this.speedBar.Value = raceConfig.AnSpeed;
                this.numStartRundTime.Value = (decimal)raceConfig.StartRoundTime;
                this.numRaceTime.Value = (decimal)raceConfig.RaceTime;
                // FreeRunSort is used as a list index, so it must fall within the items of
                // cmbSort.
                this.cmbSort.SelectedIndex = raceConfig.FreeRunSort;
                this.chkPrintLapTime.Checked = raceConfig.PrintLapTime;
                this.txtBBSBastWav.Text = raceConfig.BbsConfig.BastLapSound;
                this.txtBBSBast2Wav.Text = raceConfig.BbsConfig.BastLapSound2;
                this.txtBBSPassWav.Text = raceConfig.BbsConfig.LapSound;
                this.txtBBSCBastWav.Text = raceConfig.BbsConfig.CourseTimeSound;
                this.chkBBSBastWav.Checked = raceConfig.BbsConfig.OnBastLapSound;
                this.chkBBSCBastWav.Checked = raceConfig.BbsConfig.OnCourseTimeSound;
                this.numMonitorDelTime.Value = (decimal)raceConfig.BbsConfig.EntryDelTime;
                this.chkBBSDel.Checked = raceConfig.BbsConfig.OnEntryDel;
                this.numFreeAveLapCount.Value = (decimal)raceConfig.BbsConfig.FreeAveLapCount;
                this.chkBBSBastCall.Checked = raceConfig.BbsConfig.OnBastLapVoice;
                this.txtBBSBastCall.Text = raceConfig.BbsConfig.BbsBastCall;
                this.chkBBSCBastCall.Checked = raceConfig.BbsConfig.OnCourseTimeVoice;
                this.txtBBSCBastCall.Text = raceConfig.BbsConfig.BbsCBastCall;
                this.numMaxVoiceTime.Value = (decimal)raceConfig.BbsConfig.MaxVoiceTime;
                // The list is cleared first, so calling SetRaceConfig again replaces the
                // categories instead of adding duplicates.
                this.listClassCategory.Items.Clear();
                foreach (string item in raceConfig.BbsConfig.ClassCategory)
                {
                    this.listClassCategory.Items.Add(item);
                }
                this.chkExtBbsON.Checked = raceConfig.ExtBBSConfig.ExtBbsOn;
                this.txtExtBbsIPAdress.Text = raceConfig.ExtBBSConfig.ExtBbsIPAdress;
                this.numExtBbsPort.Value = (decimal)raceConfig.ExtBBSConfig.ExtBbsPort;
                // Both values are used as positions. ExtBbsType must be below the number of types
                // the constructor added from BBSPostFactory.
                this.cmbExtBbsViewType.SelectedIndex = raceConfig.ExtBBSConfig.ExtBbsTimeView;
                this.cmbExtBBSType.SelectedIndex = raceConfig.ExtBBSConfig.ExtBbsType;
            }
            catch (Exception ex2)
            {
                LogManager.GetLogger(this.GetType()).Error(ex2.Message, ex2);
            }
            try
            {
                // The table is cleared so a repeated call does not append a second copy of the
                // entries. Rows with type 0 come from ArcModeEntry and keep each entry's Enable
                // flag.
                this.ArcTable.Rows.Clear();
                // Text is set directly. The list has no "OFF" item and the text need not match a
                // listed port, so a stored port that is missing on this machine is still shown as
                // text.
                this.cmbArc1Port.Text = raceConfig.ArcConfig1.ComPort;
                foreach (ArcConfig.ArcEntryData entry in raceConfig.ArcConfig1.ArcModeEntry)
                {
                    DataRow row = this.ArcTable.NewRow();
                    row["type"] = 0;
                    row["id"] = (short)entry.Id;
                    row["band"] = entry.Band;
                    row["name"] = entry.Name;
                    row["entryid"] = entry.Entryid;
                    row["ArcEnable"] = entry.Enable;
                    this.ArcTable.Rows.Add(row);
                }
                // AMB-mode entries are stored as type 1 rows, and ArcEnable is always true for
                // them whatever the entry holds.
                foreach (ArcConfig.ArcEntryData entry in raceConfig.ArcConfig1.AmbModeEntry)
                {
                    DataRow row = this.ArcTable.NewRow();
                    row["type"] = 1;
                    row["id"] = (short)entry.Id;
                    row["band"] = entry.Band;
                    row["name"] = entry.Name;
                    row["entryid"] = entry.Entryid;
                    row["ArcEnable"] = true;
                    this.ArcTable.Rows.Add(row);
                }
                // The second table follows the same rules as the first: cleared first, type 0
                // keeps Enable, and type 1 is forced enabled.
                this.ArcTable2.Rows.Clear();
                this.cmbArc2Port.Text = raceConfig.ArcConfig2.ComPort;
                foreach (ArcConfig.ArcEntryData entry in raceConfig.ArcConfig2.ArcModeEntry)
                {
                    DataRow row = this.ArcTable2.NewRow();
                    row["type"] = 0;
                    row["id"] = (short)entry.Id;
                    row["band"] = entry.Band;
                    row["name"] = entry.Name;
                    row["entryid"] = entry.Entryid;
                    row["ArcEnable"] = entry.Enable;
                    this.ArcTable2.Rows.Add(row);
                }
                foreach (ArcConfig.ArcEntryData entry in raceConfig.ArcConfig2.AmbModeEntry)
                {
                    DataRow row = this.ArcTable2.NewRow();
                    row["type"] = 1;
                    row["id"] = (short)entry.Id;
                    row["band"] = entry.Band;
                    row["name"] = entry.Name;
                    row["entryid"] = entry.Entryid;
                    row["ArcEnable"] = true;
                    this.ArcTable2.Rows.Add(row);
                }
            }
            catch (Exception ex3)
            {
                LogManager.GetLogger(this.GetType()).Error(ex3.Message, ex3);
            }
            try
            {
                // Each Limits array is read at indexes 0 to 9, so both arrays need at least ten
                // elements. A shorter array throws, which also skips the interval and both COM
                // port selections below.
                this.numArc4_01.Value = (decimal)raceConfig.ArcType4Config1.Limits[0];
                this.numArc4_02.Value = (decimal)raceConfig.ArcType4Config1.Limits[1];
                this.numArc4_03.Value = (decimal)raceConfig.ArcType4Config1.Limits[2];
                this.numArc4_04.Value = (decimal)raceConfig.ArcType4Config1.Limits[3];
                this.numArc4_05.Value = (decimal)raceConfig.ArcType4Config1.Limits[4];
                this.numArc4_06.Value = (decimal)raceConfig.ArcType4Config1.Limits[5];
                this.numArc4_07.Value = (decimal)raceConfig.ArcType4Config1.Limits[6];
                this.numArc4_08.Value = (decimal)raceConfig.ArcType4Config1.Limits[7];
                this.numArc4_09.Value = (decimal)raceConfig.ArcType4Config1.Limits[8];
                this.numArc4_10.Value = (decimal)raceConfig.ArcType4Config1.Limits[9];
                this.numArc4_11.Value = (decimal)raceConfig.ArcType4Config2.Limits[0];
                this.numArc4_12.Value = (decimal)raceConfig.ArcType4Config2.Limits[1];
                this.numArc4_13.Value = (decimal)raceConfig.ArcType4Config2.Limits[2];
                this.numArc4_14.Value = (decimal)raceConfig.ArcType4Config2.Limits[3];
                this.numArc4_15.Value = (decimal)raceConfig.ArcType4Config2.Limits[4];
                this.numArc4_16.Value = (decimal)raceConfig.ArcType4Config2.Limits[5];
                this.numArc4_17.Value = (decimal)raceConfig.ArcType4Config2.Limits[6];
                this.numArc4_18.Value = (decimal)raceConfig.ArcType4Config2.Limits[7];
                this.numArc4_19.Value = (decimal)raceConfig.ArcType4Config2.Limits[8];
                this.numArc4_20.Value = (decimal)raceConfig.ArcType4Config2.Limits[9];
                this.numArcType4Interval.Value = (decimal)raceConfig.ArcType4Interval;
                // A null or empty port shows as the "OFF" item that the constructor placed at
                // index 0. Any other text is shown as stored.
                if (string.IsNullOrEmpty(raceConfig.ArcType4Config1.ComPort))
                {
                    this.cmbArcType4Com1.Text = "OFF";
                }
                else
                {
                    this.cmbArcType4Com1.Text = raceConfig.ArcType4Config1.ComPort;
                }
                if (string.IsNullOrEmpty(raceConfig.ArcType4Config2.ComPort))
                {
                    this.cmbArcType4Com2.Text = "OFF";
                }
                else
                {
                    this.cmbArcType4Com2.Text = raceConfig.ArcType4Config2.ComPort;
                }
            }
            catch (Exception ex4)
            {
                LogManager.GetLogger(this.GetType()).Error(ex4.Message, ex4);
            }
            try
            {
                if (string.IsNullOrEmpty(raceConfig.Klm900Config.ComPort))
                {
                    this.cmbKLMPort.Text = "OFF";
                }
                else
                {
                    this.cmbKLMPort.Text = raceConfig.Klm900Config.ComPort;
                }
                // The channel is chosen by object lookup in the list, not by index, as noted in
                // the constructor.
                this.cmbKLMRFch.SelectedItem = raceConfig.Klm900Config.RFch;
                // Gain and AmpGain are used directly as indexes into their lists.
                this.cmbKLMGain.SelectedIndex = raceConfig.Klm900Config.Gain;
                this.cmbKLMAmpGain.SelectedIndex = raceConfig.Klm900Config.AmpGain;
                this.numKLMRssiLevel.Value = (decimal)raceConfig.Klm900Config.Rssi;
                this.numKLMPower.Value = (decimal)raceConfig.Klm900Config.Power;
                this.numKLMInterval.Value = (decimal)raceConfig.Klm900Config.Interval;
            }
            catch (Exception ex5)
            {
                LogManager.GetLogger(this.GetType()).Error(ex5.Message, ex5);
            }
            try
            {
                // This group has only the port, so a throw here affects nothing else.
                if (string.IsNullOrEmpty(raceConfig.pn5180Config.ComPort))
                {
                    this.cmbPNPort.Text = "OFF";
                }
                else
                {
                    this.cmbPNPort.Text = raceConfig.pn5180Config.ComPort;
                }
            }
            catch (Exception ex6)
            {
                LogManager.GetLogger(this.GetType()).Error(ex6.Message, ex6);
            }
            try
            {
                this.chkUseICTag.Checked = raceConfig.UseICTag;
                this.chkUseICTag2.Checked = raceConfig.UseICTag2;
                this.chkARC1.Checked = raceConfig.UseArc1;
                // Arc 1 has three choices. ARC and AMB each select their own radio button, and any
                // other type value selects the Mylap button.
                if (raceConfig.ArcConfig1.Type == (int)ArcConfig.ArcType.ARC)
                {
                    this.radARC1arc.Checked = true;
                }
                else
                {
                    if (raceConfig.ArcConfig1.Type == (int)ArcConfig.ArcType.AMB)
                    {
                        this.radARC1amb.Checked = true;
                    }
                    else
                    {
                        this.radARC1Mylap.Checked = true;
                    }
                }
                this.chkARC2.Checked = raceConfig.UseArc2;
                // Arc 2 has only two choices. Every type other than ARC, including the value that
                // shows as Mylap for Arc 1, selects the AMB radio button.
                if (raceConfig.ArcConfig2.Type == (int)ArcConfig.ArcType.ARC)
                {
                    this.radARC2arc.Checked = true;
                }
                else
                {
                    this.radARC2amb.Checked = true;
                }
            }
            catch (Exception ex7)
            {
                LogManager.GetLogger(this.GetType()).Error(ex7.Message, ex7);
            }
            try
            {
                this.numFreeFontHeaders.Value = (decimal)raceConfig.BbsColorConfig.FreeHeaderFontSize;
                this.numFreeFontRows.Value = (decimal)raceConfig.BbsColorConfig.FreeRowFontSize;
                this.numRaceFontHeaders.Value = (decimal)raceConfig.BbsColorConfig.RaceHeaderFontSize;
                this.numRaceFontRows.Value = (decimal)raceConfig.BbsColorConfig.RaceRowFontSize;
                // Colors are stored as HTML color text and shown as the back color of picture
                // boxes used as swatches. For example, "#FF0000" becomes pure red. Text that
                // FromHtml cannot parse throws, and all later color and sub-monitor checkbox
                // settings in this group are then skipped.
                this.picMainBC.BackColor = ColorTranslator.FromHtml(raceConfig.BbsColorConfig.MainBC);
                this.picMainFC.BackColor = ColorTranslator.FromHtml(raceConfig.BbsColorConfig.MainFC);
                this.picFreeListBC.BackColor = ColorTranslator.FromHtml(raceConfig.BbsColorConfig.FreeListColotConfig.ListBC);
                this.picFreeListGrid.BackColor = ColorTranslator.FromHtml(raceConfig.BbsColorConfig.FreeListColotConfig.ListGridC);
                this.picFreeTitleBC.BackColor = ColorTranslator.FromHtml(raceConfig.BbsColorConfig.FreeListColotConfig.ListTitleBC);
                this.picFreeTitleFC.BackColor = ColorTranslator.FromHtml(raceConfig.BbsColorConfig.FreeListColotConfig.ListTitleFC);
                this.picFreeEntryBC.BackColor = ColorTranslator.FromHtml(raceConfig.BbsColorConfig.FreeListColotConfig.ListEntryBC);
                this.picFreeEntry2BC.BackColor = ColorTranslator.FromHtml(raceConfig.BbsColorConfig.FreeListColotConfig.ListEntry2BC);
                this.picFreeEntryFC.BackColor = ColorTranslator.FromHtml(raceConfig.BbsColorConfig.FreeListColotConfig.ListEntryFC);
                this.picRaceListBC.BackColor = ColorTranslator.FromHtml(raceConfig.BbsColorConfig.RaceListColotConfig.ListBC);
                this.picRaceListGrid.BackColor = ColorTranslator.FromHtml(raceConfig.BbsColorConfig.RaceListColotConfig.ListGridC);
                this.picRaceTitleBC.BackColor = ColorTranslator.FromHtml(raceConfig.BbsColorConfig.RaceListColotConfig.ListTitleBC);
                this.picRaceTitleFC.BackColor = ColorTranslator.FromHtml(raceConfig.BbsColorConfig.RaceListColotConfig.ListTitleFC);
                this.picRaceEntryBC.BackColor = ColorTranslator.FromHtml(raceConfig.BbsColorConfig.RaceListColotConfig.ListEntryBC);
                this.picRaceEntry2BC.BackColor = ColorTranslator.FromHtml(raceConfig.BbsColorConfig.RaceListColotConfig.ListEntry2BC);
                this.picRaceEntryFC.BackColor = ColorTranslator.FromHtml(raceConfig.BbsColorConfig.RaceListColotConfig.ListEntryFC);
                // The sub-monitor swatches read MonitorConfig.FreeListColotConfig, not
                // BbsColorConfig, so these colors are stored apart from the main board's colors.
                this.picSubListBC.BackColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListBC);
                this.picSubListGrid.BackColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListGridC);
                this.picSubTitleBC.BackColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListTitleBC);
                this.picSubTitleFC.BackColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListTitleFC);
                this.picSubEntryBC.BackColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListEntryBC);
                this.picSubEntry2BC.BackColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListEntry2BC);
                this.picSubEntryFC.BackColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListEntryFC);
                this.chkFreeSubBest1.Checked = raceConfig.MonitorConfig.Best1;
                this.chkFreeSubBest2.Checked = raceConfig.MonitorConfig.Best2;
                this.chkFreeSubBest3.Checked = raceConfig.MonitorConfig.Best3;
                this.chkFreeSubLastLap.Checked = raceConfig.MonitorConfig.Lastlap;
                this.chkRaceSubBest.Checked = raceConfig.MonitorConfig.Best;
                this.chkRaceSubLastLap.Checked = raceConfig.MonitorConfig.Lastlap2;
                this.chkRaceSubTotal.Checked = raceConfig.MonitorConfig.Totaltime;
                this.chkRaceSubTime.Checked = raceConfig.MonitorConfig.Timediff;
                this.chkRaceSubTopTime.Checked = raceConfig.MonitorConfig.Topdiff;
            }
            catch (Exception ex8)
            {
                LogManager.GetLogger(this.GetType()).Error(ex8.Message, ex8);
            }
            try
            {
                // new decimal is used here instead of a cast. The result is the same numeric value
                // passed to the control.
                this.numVoiceBoostCount1.Value = new decimal(raceConfig.VoiceBoostCount1);
                this.numVoiceBoostCount2.Value = new decimal(raceConfig.VoiceBoostCount2);
                this.numVoiceBoostSpeed1.Value = new decimal(raceConfig.VoiceBoostSpeed1);
                this.numVoiceBoostSpeed2.Value = new decimal(raceConfig.VoiceBoostSpeed2);
                this.txtStartCall.Text = raceConfig.RaceVoiceConfig.StartCall;
                this.txtTimeCall1.Text = raceConfig.RaceVoiceConfig.TimeCall1;
                this.txtTimeCall2.Text = raceConfig.RaceVoiceConfig.TimeCall2;
                this.txtTimeUp.Text = raceConfig.RaceVoiceConfig.TimeUp;
                this.txtRaceCallGoll.Text = raceConfig.RaceVoiceConfig.RaceCallGoll;
                this.txtRaceRsult1.Text = raceConfig.RaceVoiceConfig.RaceRsult1;
                this.txtRaceRsult2.Text = raceConfig.RaceVoiceConfig.RaceRsult2;
                this.txtEntryCall.Text = raceConfig.RaceVoiceConfig.EntryCall;
                this.txtRaceCallRank1.Text = raceConfig.RaceVoiceConfig.RaceCallRank1;
                this.txtRaceCallRank2.Text = raceConfig.RaceVoiceConfig.RaceCallRank2;
                this.txtRaceCallNo.Text = raceConfig.RaceVoiceConfig.RaceCallNo;
                this.txtRaceCallLap.Text = raceConfig.RaceVoiceConfig.RaceCallLap;
                this.txtRaceCallAve.Text = raceConfig.RaceVoiceConfig.RaceCallAve;
                this.txtRacePassWav.Text = raceConfig.RaceVoiceConfig.PassSound;
                this.txtRaceEntryWav.Text = raceConfig.RaceVoiceConfig.EntrySound;
                this.txtRaceSignal1Wav.Text = raceConfig.RaceVoiceConfig.Signal1Sound;
                this.txtRaceSignal2Wav.Text = raceConfig.RaceVoiceConfig.Signal2Sound;
                this.txtRaceDobonCall.Text = raceConfig.RaceVoiceConfig.DobonCall;
                this.txtRaceDobonWav.Text = raceConfig.RaceVoiceConfig.DobonSound;
                this.txtLapRaceCallLap.Text = raceConfig.RaceVoiceConfig.LapRaceCallLap;
                this.txtLapRaceCallFinal.Text = raceConfig.RaceVoiceConfig.LapRaceCallFinal;
                this.checkDobonEnable.Checked = raceConfig.RaceVoiceConfig.DobonEnable;
                // TrackBar.Value throws when the stored volume is outside the bar's Minimum and
                // Maximum. That would skip the rest of this group, including the voice selection
                // at the end.
                this.trackRaceDobonWavVol.Value = raceConfig.RaceVoiceConfig.DobonSoundVol;
                this.checkDobonSound.Checked = raceConfig.RaceVoiceConfig.DobonSoundFlg;
                this.txtRaceDobonJustWav.Text = raceConfig.RaceVoiceConfig.DobonSoundJust;
                this.trackRaceDobonJustWavVol.Value = raceConfig.RaceVoiceConfig.DobonSoundJustVol;
                this.txtRaceDobonSafeWav.Text = raceConfig.RaceVoiceConfig.DobonSoundSafe1;
                this.trackRaceDobonSafeWavVol.Value = raceConfig.RaceVoiceConfig.DobonSoundSafe1Vol;
                this.numDObonTime.Value = (decimal)raceConfig.RaceVoiceConfig.DobonTime;
                this.chkRaceVoiceLapTime.Checked = raceConfig.RaceVoiceConfig.RaceLapFlg;
                this.chkSplash.Checked = raceConfig.RaceVoiceConfig.SplashFlg;
                this.numJustTime1.Value = (decimal)raceConfig.RaceVoiceConfig.JustTime1;
                this.numJustTime2.Value = (decimal)raceConfig.RaceVoiceConfig.JustTime2;
                this.numSplashTime.Value = (decimal)raceConfig.RaceVoiceConfig.SplashTimee;
                this.txtRaceSplashWav.Text = raceConfig.RaceVoiceConfig.DobonSplas;
                this.trackRaceSplashWavVol.Value = raceConfig.RaceVoiceConfig.DobonSplasVol;
                this.txtSplashCall.Text = raceConfig.RaceVoiceConfig.DobonSplasCall;
                this.trackSoundVol.Value = raceConfig.SoundVol;
                this.trackBBSBastWavVol.Value = raceConfig.BbsConfig.BastLapSoundVol;
                this.trackBBSBast2WavVol.Value = raceConfig.BbsConfig.BastLapSound2Vol;
                this.trackBBSPassWavVol.Value = raceConfig.BbsConfig.LapSoundVol;
                this.trackBBSCBastWavVol.Value = raceConfig.BbsConfig.CourseTimeSoundVol;
                this.trackRacePassWavVol.Value = raceConfig.RaceVoiceConfig.PassSoundVol;
                this.trackRaceEntryWavVol.Value = raceConfig.RaceVoiceConfig.EntrySoundVol;
                this.trackRaceSignal1WavVol.Value = raceConfig.RaceVoiceConfig.Signal1SoundVol;
                this.trackRaceSignal2WavVol.Value = raceConfig.RaceVoiceConfig.Signal2SoundVol;
                this.txtStakerCall.Text = raceConfig.StakerCallConfig.CallText;
                this.numStakerCallTiming.Value = (decimal)raceConfig.StakerCallConfig.CallTiming;
                this.trkStakerCallSpeed.Value = raceConfig.StakerCallConfig.CallSpeed;
                this.txtStaggerSignal.Text = raceConfig.StakerCallConfig.CallSound;
                this.trcStaggerSignal.Value = raceConfig.StakerCallConfig.CallSoundVol;
                this.radStaggerSignal.Checked = raceConfig.StakerCallConfig.CallSountFlg;
                // The stored voice is matched by exact VoiceInfo.Name against each list item, and
                // the first match is selected. If no installed voice has that name, the current
                // selection is left as it is. An empty name selects index 0. On a machine with no
                // voices that throws, but the throw is caught and nothing later in the group is
                // lost.
                if (!string.IsNullOrEmpty(raceConfig.RaceVoiceConfig.VoiceName))
                {
                    for (int i = 0; i < this.cmbSpeekLib.Items.Count; i++)
                    {
                        if (((FrmConfig.VoiceInfoEx)this.cmbSpeekLib.Items[i]).VoiceInfo.Name.Equals(raceConfig.RaceVoiceConfig.VoiceName))
                        {
                            this.cmbSpeekLib.SelectedIndex = i;
                            break;
                        }
                    }
                }
                else
                {
                    this.cmbSpeekLib.SelectedIndex = 0;
                }
            }
            catch (Exception ex9)
            {
                LogManager.GetLogger(this.GetType()).Error(ex9.Message, ex9);
            }
            try
            {
                // MonitorNo indexes the six-entry list built in the constructor, so valid values
                // are 0 to 5.
                this.cmbSelectMonitor.SelectedIndex = raceConfig.MonitorConfig.MonitorNo;
                this.chkMonitorDel.Checked = raceConfig.MonitorConfig.BEntryTimedel;
                // numericUpDown2 holds MonitorConfig.EntryTimedel, and chkMonitorDel holds the
                // matching on/off flag.
                this.numericUpDown2.Value = (decimal)raceConfig.MonitorConfig.EntryTimedel;
                this.cmbMonitorSort.SelectedIndex = raceConfig.MonitorConfig.SortIndex;
                this.numSubFontHeaders.Value = (decimal)raceConfig.MonitorConfig.FreeHeaderFontSize;
                this.numSubFontRows.Value = (decimal)raceConfig.MonitorConfig.FreeRowFontSize;
                this.numSubRaceFontHeaders.Value = (decimal)raceConfig.MonitorConfig.RaceHeaderFontSize;
                this.numSubRaceFontRows.Value = (decimal)raceConfig.MonitorConfig.RaceRowFontSize;
                this.numSubFontTitle.Value = (decimal)raceConfig.MonitorConfig.FreeTitleFontSize;
                this.numSubMargin.Value = (decimal)raceConfig.MonitorConfig.Margin;
                this.txtSubImage.Text = raceConfig.MonitorConfig.Image;
            }
            catch (Exception ex10)
            {
                LogManager.GetLogger(this.GetType()).Error(ex10.Message, ex10);
            }

            try
            {
                // SignalConfig.MonitorNo indexes the five-entry signal monitor list, so valid
                // values are 0 to 4. The labels differ from cmbSelectMonitor for the same number.
                this.cmboSignalMoni.SelectedIndex = raceConfig.SignalConfig.MonitorNo;
                this.txtSignal1.Text = raceConfig.SignalConfig.Signal1;
                this.txtSignal2.Text = raceConfig.SignalConfig.Signal2;
                this.txtSignal3.Text = raceConfig.SignalConfig.Signal3;
                this.txtSignal4.Text = raceConfig.SignalConfig.Signal4;
                this.txtSignal5.Text = raceConfig.SignalConfig.Signal5;
                this.txtSignal10.Text = raceConfig.SignalConfig.Signal10;
                this.txtSignalStart.Text = raceConfig.SignalConfig.SignalStart;
                this.chkSignalMute.Checked = raceConfig.SignalConfig.SignalMute;
            }
            catch (Exception ex11)
            {
                LogManager.GetLogger(this.GetType()).Error(ex11.Message, ex11);
            }
        }
    }
}

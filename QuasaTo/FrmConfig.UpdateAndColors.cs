/*
 * Collects the settings entered on the configuration form and writes them into a RaceConfig. It
 * also handles the form's smaller interactions: switching which subset of the two channel tables a
 * grid shows, picking and previewing WAV sounds, and picking display colors. The four radio
 * handlers rebind the two grids to filtered DataViews over ArcTable and ArcTable2. Edits made in
 * the grids land in those tables, and UpdateRaceConfig later reads them with Select to rebuild the
 * entry lists. The color buttons keep their choice only as a picture box's BackColor, and
 * UpdateRaceConfig turns those colors into HTML color strings, so the picture boxes are the state
 * shared between color picking and saving.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace QuasaTo
{
	public partial class FrmConfig : Form, ICTagRecvInf
	{
		/// <summary>
		/// Shows in the first grid only the ArcTable rows whose type column is 0, ordered by id.
		/// CheckedChanged fires both on the radio that gains the check and on the one that loses
		/// it, so the Checked test makes only the newly selected button rebind the grid.
		/// </summary>
		private void radARC1arc_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radARC1arc.Checked)
			{
				// A new view is built on each switch but it does not copy rows, so edits made in
				// the grid go into ArcTable itself, where UpdateRaceConfig later picks them up.
				DataView dataView = new DataView(this.ArcTable);
				dataView.RowFilter = "type = 0";
				dataView.Sort = "id";
				// DataMember is cleared before the source is set so the grid binds to the view's
				// rows directly instead of looking up a named member inside the view.
				this.dataGridViewArc1.DataMember = null;
				this.dataGridViewArc1.DataSource = dataView;
			}
		}

		/// <summary>
		/// Same as the handler above, but puts the type 1 rows of ArcTable into the first grid;
		/// UpdateRaceConfig saves these rows as AmbModeEntry.
		/// </summary>
		private void radARC1amb_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radARC1amb.Checked)
			{
				DataView dataView = new DataView(this.ArcTable);
				dataView.RowFilter = "type = 1";
				dataView.Sort = "id";
				this.dataGridViewArc1.DataMember = null;
				this.dataGridViewArc1.DataSource = dataView;
			}
		}

		/// <summary>
		/// Second-grid counterpart: shows the type 0 rows of ArcTable2, which become
		/// ArcConfig2.ArcModeEntry on save.
		/// </summary>
		private void radARC2arc_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radARC2arc.Checked)
			{
				DataView dataView = new DataView(this.ArcTable2);
				dataView.RowFilter = "type = 0";
				dataView.Sort = "id";
				this.dataGridViewArc2.DataMember = null;
				this.dataGridViewArc2.DataSource = dataView;
			}
		}

		/// <summary>
		/// Second-grid counterpart for the type 1 rows of ArcTable2, which are saved as
		/// ArcConfig2.AmbModeEntry.
		/// </summary>
		private void radARC2amb_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radARC2amb.Checked)
			{
				DataView dataView = new DataView(this.ArcTable2);
				dataView.RowFilter = "type = 1";
				dataView.Sort = "id";
				this.dataGridViewArc2.DataMember = null;
				this.dataGridViewArc2.DataSource = dataView;
			}
		}

		/// <summary>
		/// Copies the state of the configuration controls and the two channel tables into the given
		/// RaceConfig in place and returns nothing; nested objects such as RemoteConfig, BbsConfig
		/// and ArcConfig1 must already exist on it. Decimal values from numeric boxes are cast,
		/// which truncates toward zero, so 2.9 would become 2 in an int field.
		/// </summary>
		public void UpdateRaceConfig(RaceConfig raceConfig)
		{
			raceConfig.RemoteConfig.Enable = this.chkRemoteServer.Checked;
			raceConfig.RemoteConfig.RemoteClient = this.chkRemoteClient.Checked;
			raceConfig.RemoteConfig.NetworkName = this.txtNetworkname.Text;
			raceConfig.RemoteConfig.UploadBestLap = this.chkUploadLap.Checked;
			raceConfig.RemoteConfig.UploadURL = this.txtUploadURL.Text;
			raceConfig.RemoteConfig.UploadId = this.txtUploadID.Text;
			raceConfig.RemoteConfig.UploadAuthcode = this.txtUploadAuth.Text;
			raceConfig.RemoteConfig.UploadCourseid = this.txtUploadCourseid.Text;
			raceConfig.RemoteConfig.UploadCourse = this.txtUploadCourse.Text;
			raceConfig.RemoteConfig.UploadInterval = (int)this.numUploadInterval.Value;
			raceConfig.MaxLaptime = (double)this.numMaxTime.Value;
			raceConfig.MinLaptime = (double)this.numMinTime.Value;
			raceConfig.RaceCountDown = (int)this.numCountDown.Value;
			raceConfig.SignalCount = (int)this.numSignalCount.Value;
			raceConfig.AnTime = this.chkAnTime.Checked;
			raceConfig.AnTimeLap = this.chkAnTimeLap.Checked;
			raceConfig.AnTimeLapAve = this.chkAnTimeLapAve.Checked;
			raceConfig.AnTimeRanking = this.chkAnTimeRanking.Checked;
			raceConfig.AnTime24Nop = this.chkAnTime24Nop.Checked;
			raceConfig.AnTimeEntry = this.chkAnTimeEntry.Checked;
			raceConfig.An24Lap = this.chkAn24Lap.Checked;
			raceConfig.An24LapAve = this.chkAn24LapAve.Checked;
			raceConfig.AnSpeed = this.speedBar.Value;
			raceConfig.StartRoundTime = (double)this.numStartRundTime.Value;
			raceConfig.RaceTime = (int)this.numRaceTime.Value;
			// SelectedIndex stores a position in the combo's item list, not its text, and is -1
			// when nothing is selected; reordering the items changes what saved numbers mean.
			raceConfig.FreeRunSort = this.cmbSort.SelectedIndex;
			raceConfig.PrintLapTime = this.chkPrintLapTime.Checked;
			raceConfig.BbsConfig.BastLapSound = this.txtBBSBastWav.Text;
			raceConfig.BbsConfig.BastLapSound2 = this.txtBBSBast2Wav.Text;
			raceConfig.BbsConfig.LapSound = this.txtBBSPassWav.Text;
			raceConfig.BbsConfig.CourseTimeSound = this.txtBBSCBastWav.Text;
			raceConfig.BbsConfig.OnBastLapSound = this.chkBBSBastWav.Checked;
			raceConfig.BbsConfig.OnCourseTimeSound = this.chkBBSCBastWav.Checked;
			raceConfig.BbsConfig.EntryDelTime = (int)this.numMonitorDelTime.Value;
			raceConfig.BbsConfig.OnEntryDel = this.chkBBSDel.Checked;
			raceConfig.BbsConfig.FreeAveLapCount = (int)this.numFreeAveLapCount.Value;
			raceConfig.BbsConfig.OnBastLapVoice = this.chkBBSBastCall.Checked;
			raceConfig.BbsConfig.BbsBastCall = this.txtBBSBastCall.Text;
			raceConfig.BbsConfig.OnCourseTimeVoice = this.chkBBSCBastCall.Checked;
			raceConfig.BbsConfig.BbsCBastCall = this.txtBBSCBastCall.Text;
			raceConfig.BbsConfig.MaxVoiceTime = (double)this.numMaxVoiceTime.Value;
			// The list is cleared before it is refilled, so repeated calls mirror the list box
			// exactly instead of appending duplicates. The foreach cast requires every item in
			// listClassCategory to be a string.
			raceConfig.BbsConfig.ClassCategory.Clear();
			foreach (string item in this.listClassCategory.Items)
			{
				raceConfig.BbsConfig.ClassCategory.Add(item);
			}
			raceConfig.ExtBBSConfig.ExtBbsOn = this.chkExtBbsON.Checked;
			raceConfig.ExtBBSConfig.ExtBbsIPAdress = this.txtExtBbsIPAdress.Text;
			raceConfig.ExtBBSConfig.ExtBbsPort = (int)this.numExtBbsPort.Value;
			raceConfig.ExtBBSConfig.ExtBbsTimeView = this.cmbExtBbsViewType.SelectedIndex;
			raceConfig.ExtBBSConfig.ExtBbsType = this.cmbExtBBSType.SelectedIndex;
			raceConfig.UseICTag = this.chkUseICTag.Checked;
			raceConfig.UseICTag2 = this.chkUseICTag2.Checked;
			raceConfig.UseArc1 = this.chkARC1.Checked;
			raceConfig.ArcConfig1.ComPort = this.cmbArc1Port.Text;
			// Three cases: ARC, AMB, or neither radio checked, which stores 2, a value outside the
			// two ArcType members named here.
			if (this.radARC1arc.Checked)
			{
				raceConfig.ArcConfig1.Type = (int)ArcConfig.ArcType.ARC;
			}
			else if (this.radARC1amb.Checked)
			{
				raceConfig.ArcConfig1.Type = (int)ArcConfig.ArcType.AMB;
			}
			else
			{
				raceConfig.ArcConfig1.Type = 2;
			}
			// Limits must already hold at least ten slots in each config. numArc4_01 to numArc4_10
			// fill ArcType4Config1 at index (number - 1), and numArc4_11 to numArc4_20 fill
			// ArcType4Config2 at index (number - 11).
			raceConfig.ArcType4Config1.Limits[0] = (int)this.numArc4_01.Value;
			raceConfig.ArcType4Config1.Limits[1] = (int)this.numArc4_02.Value;
			raceConfig.ArcType4Config1.Limits[2] = (int)this.numArc4_03.Value;
			raceConfig.ArcType4Config1.Limits[3] = (int)this.numArc4_04.Value;
			raceConfig.ArcType4Config1.Limits[4] = (int)this.numArc4_05.Value;
			raceConfig.ArcType4Config1.Limits[5] = (int)this.numArc4_06.Value;
			raceConfig.ArcType4Config1.Limits[6] = (int)this.numArc4_07.Value;
			raceConfig.ArcType4Config1.Limits[7] = (int)this.numArc4_08.Value;
			raceConfig.ArcType4Config1.Limits[8] = (int)this.numArc4_09.Value;
			raceConfig.ArcType4Config1.Limits[9] = (int)this.numArc4_10.Value;
			raceConfig.ArcType4Config2.Limits[0] = (int)this.numArc4_11.Value;
			raceConfig.ArcType4Config2.Limits[1] = (int)this.numArc4_12.Value;
			raceConfig.ArcType4Config2.Limits[2] = (int)this.numArc4_13.Value;
			raceConfig.ArcType4Config2.Limits[3] = (int)this.numArc4_14.Value;
			raceConfig.ArcType4Config2.Limits[4] = (int)this.numArc4_15.Value;
			raceConfig.ArcType4Config2.Limits[5] = (int)this.numArc4_16.Value;
			raceConfig.ArcType4Config2.Limits[6] = (int)this.numArc4_17.Value;
			raceConfig.ArcType4Config2.Limits[7] = (int)this.numArc4_18.Value;
			raceConfig.ArcType4Config2.Limits[8] = (int)this.numArc4_19.Value;
			raceConfig.ArcType4Config2.Limits[9] = (int)this.numArc4_20.Value;
			raceConfig.ArcType4Interval = (int)this.numArcType4Interval.Value;
			// The port text is stored in both branches, so "OFF" itself is saved as the port and
			// only the Use flag differs. The comparison is exact and case-sensitive: "COM3" gives
			// UseArcType41 = true with ComPort "COM3", and "off" would also count as enabled.
			if (this.cmbArcType4Com1.Text == "OFF")
			{
				raceConfig.ArcType4Config1.ComPort = this.cmbArcType4Com1.Text;
				raceConfig.UseArcType41 = false;
			}
			else
			{
				raceConfig.UseArcType41 = true;
				raceConfig.ArcType4Config1.ComPort = this.cmbArcType4Com1.Text;
			}
			// Same OFF rule for the second ArcType4 port.
			if (this.cmbArcType4Com2.Text == "OFF")
			{
				raceConfig.ArcType4Config2.ComPort = this.cmbArcType4Com2.Text;
				raceConfig.UseArcType42 = false;
			}
			else
			{
				raceConfig.UseArcType42 = true;
				raceConfig.ArcType4Config2.ComPort = this.cmbArcType4Com2.Text;
			}
			// Same OFF rule for the KLM900 port: the flag and the port text are set together.
			if (this.cmbKLMPort.Text == "OFF")
			{
				raceConfig.Klm900Config.ComPort = this.cmbKLMPort.Text;
				raceConfig.UseKLM900 = false;
			}
			else
			{
				raceConfig.Klm900Config.ComPort = this.cmbKLMPort.Text;
				raceConfig.UseKLM900 = true;
			}
			// The selected item is cast directly, so the combo's items must be Klm900Config.CRFch
			// values; an item of another type throws InvalidCastException.
			raceConfig.Klm900Config.RFch = (Klm900Config.CRFch)this.cmbKLMRFch.SelectedItem;
			raceConfig.Klm900Config.Gain = this.cmbKLMGain.SelectedIndex;
			raceConfig.Klm900Config.AmpGain = this.cmbKLMAmpGain.SelectedIndex;
			raceConfig.Klm900Config.Rssi = (int)this.numKLMRssiLevel.Value;
			raceConfig.Klm900Config.Power = (int)this.numKLMPower.Value;
			raceConfig.Klm900Config.Interval = (int)this.numKLMInterval.Value;
			// Same OFF rule for the PN5180 port.
			if (this.cmbPNPort.Text == "OFF")
			{
				raceConfig.pn5180Config.ComPort = this.cmbPNPort.Text;
				raceConfig.UsePN5180 = false;
			}
			else
			{
				raceConfig.pn5180Config.ComPort = this.cmbPNPort.Text;
				raceConfig.UsePN5180 = true;
			}
			// Select filters by type and sorts ascending by id, so entries are added in id order,
			// matching the grid's sort; rows with ids 3, 1, 2 become entries 1, 2, 3. The list is
			// cleared first so it holds exactly the table's current rows.
			DataRow[] arc1ArcRows = this.ArcTable.Select("type=0", "id");
			raceConfig.ArcConfig1.ArcModeEntry.Clear();
			foreach (DataRow row in arc1ArcRows)
			{
				// Unboxing to short requires the id column to hold Int16 values; any other stored
				// type or DBNull throws InvalidCastException. The short then widens to int.
				int ssid = (short)row["id"];
				string band = row["band"].ToString();
				string channelname = row["name"].ToString();
				string entryid = row["entryid"].ToString();
				// A DBNull in ArcEnable also fails this cast, so every row needs a boolean there.
				bool arcEnable = (bool)row["ArcEnable"];
				raceConfig.ArcConfig1.ArcModeEntry.Add(new ArcConfig.ArcEntryData(ssid, band, channelname, entryid, arcEnable));
			}
			// The type 1 rows of the same table feed the AMB list and are built the same way.
			DataRow[] arc1AmbRows = this.ArcTable.Select("type=1", "id");
			raceConfig.ArcConfig1.AmbModeEntry.Clear();
			foreach (DataRow row in arc1AmbRows)
			{
				int ssid = (short)row["id"];
				string band = row["band"].ToString();
				string channelname = row["name"].ToString();
				string entryid = row["entryid"].ToString();
				bool arcEnable = (bool)row["ArcEnable"];
				raceConfig.ArcConfig1.AmbModeEntry.Add(new ArcConfig.ArcEntryData(ssid, band, channelname, entryid, arcEnable));
			}
			// The second unit repeats the same steps against ArcTable2 and the second set of
			// controls.
			raceConfig.UseArc2 = this.chkARC2.Checked;
			raceConfig.ArcConfig2.ComPort = this.cmbArc2Port.Text;
			// There is no third case here, unlike the first unit: any state in which radARC2arc is
			// unchecked stores AMB.
			if (this.radARC2arc.Checked)
			{
				raceConfig.ArcConfig2.Type = (int)ArcConfig.ArcType.ARC;
			}
			else
			{
				raceConfig.ArcConfig2.Type = (int)ArcConfig.ArcType.AMB;
			}
			DataRow[] arc2ArcRows = this.ArcTable2.Select("type=0", "id");
			raceConfig.ArcConfig2.ArcModeEntry.Clear();
			foreach (DataRow row in arc2ArcRows)
			{
				int ssid = (short)row["id"];
				string band = row["band"].ToString();
				string channelname = row["name"].ToString();
				string entryid = row["entryid"].ToString();
				bool arcEnable = (bool)row["ArcEnable"];
				raceConfig.ArcConfig2.ArcModeEntry.Add(new ArcConfig.ArcEntryData(ssid, band, channelname, entryid, arcEnable));
			}
			DataRow[] arc2AmbRows = this.ArcTable2.Select("type=1", "id");
			raceConfig.ArcConfig2.AmbModeEntry.Clear();
			foreach (DataRow row in arc2AmbRows)
			{
				int ssid = (short)row["id"];
				string band = row["band"].ToString();
				string channelname = row["name"].ToString();
				string entryid = row["entryid"].ToString();
				bool arcEnable = (bool)row["ArcEnable"];
				raceConfig.ArcConfig2.AmbModeEntry.Add(new ArcConfig.ArcEntryData(ssid, band, channelname, entryid, arcEnable));
			}
			// Font sizes are taken from numeric boxes and truncated to int like the other counts.
			raceConfig.BbsColorConfig.FreeHeaderFontSize = (int)this.numFreeFontHeaders.Value;
			raceConfig.BbsColorConfig.FreeRowFontSize = (int)this.numFreeFontRows.Value;
			raceConfig.BbsColorConfig.RaceHeaderFontSize = (int)this.numRaceFontHeaders.Value;
			raceConfig.BbsColorConfig.RaceRowFontSize = (int)this.numRaceFontRows.Value;
			// ToHtml drops alpha and yields "#RRGGBB" for plain RGB colors but a name for known
			// colors: Color.FromArgb(255, 0, 0) becomes "#FF0000", while Color.Red becomes "Red".
			raceConfig.BbsColorConfig.MainBC = ColorTranslator.ToHtml(this.picMainBC.BackColor);
			raceConfig.BbsColorConfig.MainFC = ColorTranslator.ToHtml(this.picMainFC.BackColor);
			// The picFree boxes feed FreeListColotConfig and the picRace boxes feed
			// RaceListColotConfig. Each box's BackColor is the only place the chosen color is kept
			// until this copy.
			raceConfig.BbsColorConfig.FreeListColotConfig.ListBC = ColorTranslator.ToHtml(this.picFreeListBC.BackColor);
			raceConfig.BbsColorConfig.FreeListColotConfig.ListGridC = ColorTranslator.ToHtml(this.picFreeListGrid.BackColor);
			raceConfig.BbsColorConfig.FreeListColotConfig.ListTitleBC = ColorTranslator.ToHtml(this.picFreeTitleBC.BackColor);
			raceConfig.BbsColorConfig.FreeListColotConfig.ListTitleFC = ColorTranslator.ToHtml(this.picFreeTitleFC.BackColor);
			raceConfig.BbsColorConfig.FreeListColotConfig.ListEntryBC = ColorTranslator.ToHtml(this.picFreeEntryBC.BackColor);
			raceConfig.BbsColorConfig.FreeListColotConfig.ListEntry2BC = ColorTranslator.ToHtml(this.picFreeEntry2BC.BackColor);
			raceConfig.BbsColorConfig.FreeListColotConfig.ListEntryFC = ColorTranslator.ToHtml(this.picFreeEntryFC.BackColor);
			raceConfig.BbsColorConfig.RaceListColotConfig.ListBC = ColorTranslator.ToHtml(this.picRaceListBC.BackColor);
			raceConfig.BbsColorConfig.RaceListColotConfig.ListGridC = ColorTranslator.ToHtml(this.picRaceListGrid.BackColor);
			raceConfig.BbsColorConfig.RaceListColotConfig.ListTitleBC = ColorTranslator.ToHtml(this.picRaceTitleBC.BackColor);
			raceConfig.BbsColorConfig.RaceListColotConfig.ListTitleFC = ColorTranslator.ToHtml(this.picRaceTitleFC.BackColor);
			raceConfig.BbsColorConfig.RaceListColotConfig.ListEntryBC = ColorTranslator.ToHtml(this.picRaceEntryBC.BackColor);
			raceConfig.BbsColorConfig.RaceListColotConfig.ListEntry2BC = ColorTranslator.ToHtml(this.picRaceEntry2BC.BackColor);
			raceConfig.BbsColorConfig.RaceListColotConfig.ListEntryFC = ColorTranslator.ToHtml(this.picRaceEntryFC.BackColor);
			// The picSub boxes feed the monitor's list colors, which are kept apart from the BBS
			// colors above.
			raceConfig.MonitorConfig.FreeListColotConfig.ListBC = ColorTranslator.ToHtml(this.picSubListBC.BackColor);
			raceConfig.MonitorConfig.FreeListColotConfig.ListGridC = ColorTranslator.ToHtml(this.picSubListGrid.BackColor);
			raceConfig.MonitorConfig.FreeListColotConfig.ListTitleBC = ColorTranslator.ToHtml(this.picSubTitleBC.BackColor);
			raceConfig.MonitorConfig.FreeListColotConfig.ListTitleFC = ColorTranslator.ToHtml(this.picSubTitleFC.BackColor);
			raceConfig.MonitorConfig.FreeListColotConfig.ListEntryBC = ColorTranslator.ToHtml(this.picSubEntryBC.BackColor);
			raceConfig.MonitorConfig.FreeListColotConfig.ListEntry2BC = ColorTranslator.ToHtml(this.picSubEntry2BC.BackColor);
			raceConfig.MonitorConfig.FreeListColotConfig.ListEntryFC = ColorTranslator.ToHtml(this.picSubEntryFC.BackColor);
			raceConfig.VoiceBoostCount1 = (int)this.numVoiceBoostCount1.Value;
			raceConfig.VoiceBoostCount2 = (int)this.numVoiceBoostCount2.Value;
			raceConfig.VoiceBoostSpeed1 = (int)this.numVoiceBoostSpeed1.Value;
			raceConfig.VoiceBoostSpeed2 = (int)this.numVoiceBoostSpeed2.Value;
			// Voice texts and sound paths are copied exactly as typed; nothing here checks that
			// they are valid or that the files exist.
			raceConfig.RaceVoiceConfig.StartCall = this.txtStartCall.Text;
			raceConfig.RaceVoiceConfig.TimeCall1 = this.txtTimeCall1.Text;
			raceConfig.RaceVoiceConfig.TimeCall2 = this.txtTimeCall2.Text;
			raceConfig.RaceVoiceConfig.TimeUp = this.txtTimeUp.Text;
			raceConfig.RaceVoiceConfig.RaceCallGoll = this.txtRaceCallGoll.Text;
			raceConfig.RaceVoiceConfig.RaceRsult1 = this.txtRaceRsult1.Text;
			raceConfig.RaceVoiceConfig.RaceRsult2 = this.txtRaceRsult2.Text;
			raceConfig.RaceVoiceConfig.EntryCall = this.txtEntryCall.Text;
			raceConfig.RaceVoiceConfig.RaceCallRank1 = this.txtRaceCallRank1.Text;
			raceConfig.RaceVoiceConfig.RaceCallRank2 = this.txtRaceCallRank2.Text;
			raceConfig.RaceVoiceConfig.RaceCallNo = this.txtRaceCallNo.Text;
			raceConfig.RaceVoiceConfig.RaceCallLap = this.txtRaceCallLap.Text;
			raceConfig.RaceVoiceConfig.RaceCallAve = this.txtRaceCallAve.Text;
			raceConfig.RaceVoiceConfig.DobonCall = this.txtRaceDobonCall.Text;
			raceConfig.RaceVoiceConfig.DobonSound = this.txtRaceDobonWav.Text;
			raceConfig.RaceVoiceConfig.DobonSoundJust = this.txtRaceDobonJustWav.Text;
			raceConfig.RaceVoiceConfig.DobonSoundSafe1 = this.txtRaceDobonSafeWav.Text;
			raceConfig.RaceVoiceConfig.PassSound = this.txtRacePassWav.Text;
			raceConfig.RaceVoiceConfig.EntrySound = this.txtRaceEntryWav.Text;
			raceConfig.RaceVoiceConfig.Signal1Sound = this.txtRaceSignal1Wav.Text;
			raceConfig.RaceVoiceConfig.Signal2Sound = this.txtRaceSignal2Wav.Text;
			raceConfig.RaceVoiceConfig.LapRaceCallLap = this.txtLapRaceCallLap.Text;
			raceConfig.RaceVoiceConfig.LapRaceCallFinal = this.txtLapRaceCallFinal.Text;
			// The master volume and each sound's own volume are stored separately; the preview
			// buttons below add the two together at play time.
			raceConfig.SoundVol = this.trackSoundVol.Value;
			raceConfig.BbsConfig.BastLapSoundVol = this.trackBBSBastWavVol.Value;
			raceConfig.BbsConfig.BastLapSound2Vol = this.trackBBSBast2WavVol.Value;
			raceConfig.BbsConfig.LapSoundVol = this.trackBBSPassWavVol.Value;
			raceConfig.BbsConfig.CourseTimeSoundVol = this.trackBBSCBastWavVol.Value;
			raceConfig.RaceVoiceConfig.DobonSoundFlg = this.checkDobonSound.Checked;
			raceConfig.RaceVoiceConfig.DobonTime = (double)this.numDObonTime.Value;
			raceConfig.RaceVoiceConfig.DobonEnable = this.checkDobonEnable.Checked;
			raceConfig.RaceVoiceConfig.DobonSoundVol = this.trackRaceDobonWavVol.Value;
			raceConfig.RaceVoiceConfig.DobonSoundJustVol = this.trackRaceDobonJustWavVol.Value;
			raceConfig.RaceVoiceConfig.DobonSoundSafe1Vol = this.trackRaceDobonSafeWavVol.Value;
			raceConfig.RaceVoiceConfig.PassSoundVol = this.trackRacePassWavVol.Value;
			raceConfig.RaceVoiceConfig.EntrySoundVol = this.trackRaceEntryWavVol.Value;
			raceConfig.RaceVoiceConfig.Signal1SoundVol = this.trackRaceSignal1WavVol.Value;
			raceConfig.RaceVoiceConfig.Signal2SoundVol = this.trackRaceSignal2WavVol.Value;
			raceConfig.RaceVoiceConfig.RaceLapFlg = this.chkRaceVoiceLapTime.Checked;
			raceConfig.RaceVoiceConfig.SplashFlg = this.chkSplash.Checked;
			raceConfig.RaceVoiceConfig.JustTime1 = (double)this.numJustTime1.Value;
			raceConfig.RaceVoiceConfig.JustTime2 = (double)this.numJustTime2.Value;
			raceConfig.RaceVoiceConfig.SplashTimee = (double)this.numSplashTime.Value;
			raceConfig.RaceVoiceConfig.DobonSplas = this.txtRaceSplashWav.Text;
			raceConfig.RaceVoiceConfig.DobonSplasVol = this.trackRaceSplashWavVol.Value;
			raceConfig.RaceVoiceConfig.DobonSplasCall = this.txtSplashCall.Text;
			raceConfig.StakerCallConfig.CallText = this.txtStakerCall.Text;
			raceConfig.StakerCallConfig.CallTiming = (double)this.numStakerCallTiming.Value;
			raceConfig.StakerCallConfig.CallSpeed = this.trkStakerCallSpeed.Value;
			raceConfig.StakerCallConfig.CallSound = this.txtStaggerSignal.Text;
			raceConfig.StakerCallConfig.CallSoundVol = this.trcStaggerSignal.Value;
			raceConfig.StakerCallConfig.CallSountFlg = this.radStaggerSignal.Checked;
			// These monitor and signal combos also store positions, so the item order in
			// cmbSelectMonitor, cmbMonitorSort and cmboSignalMoni defines what each saved number
			// means.
			raceConfig.MonitorConfig.MonitorNo = this.cmbSelectMonitor.SelectedIndex;
			raceConfig.MonitorConfig.BEntryTimedel = this.chkMonitorDel.Checked;
			raceConfig.MonitorConfig.EntryTimedel = (int)this.numericUpDown2.Value;
			raceConfig.MonitorConfig.SortIndex = this.cmbMonitorSort.SelectedIndex;
			raceConfig.MonitorConfig.FreeHeaderFontSize = (int)this.numSubFontHeaders.Value;
			raceConfig.MonitorConfig.FreeRowFontSize = (int)this.numSubFontRows.Value;
			raceConfig.MonitorConfig.RaceHeaderFontSize = (int)this.numSubRaceFontHeaders.Value;
			raceConfig.MonitorConfig.RaceRowFontSize = (int)this.numSubRaceFontRows.Value;
			raceConfig.MonitorConfig.FreeTitleFontSize = (int)this.numSubFontTitle.Value;
			raceConfig.MonitorConfig.Image = this.txtSubImage.Text;
			raceConfig.MonitorConfig.Margin = (int)this.numSubMargin.Value;
			raceConfig.MonitorConfig.Best1 = this.chkFreeSubBest1.Checked;
			raceConfig.MonitorConfig.Best2 = this.chkFreeSubBest2.Checked;
			raceConfig.MonitorConfig.Best3 = this.chkFreeSubBest3.Checked;
			raceConfig.MonitorConfig.Lastlap = this.chkFreeSubLastLap.Checked;
			raceConfig.MonitorConfig.Best = this.chkRaceSubBest.Checked;
			raceConfig.MonitorConfig.Lastlap2 = this.chkRaceSubLastLap.Checked;
			raceConfig.MonitorConfig.Totaltime = this.chkRaceSubTotal.Checked;
			raceConfig.MonitorConfig.Timediff = this.chkRaceSubTime.Checked;
			raceConfig.MonitorConfig.Topdiff = this.chkRaceSubTopTime.Checked;
			raceConfig.SignalConfig.MonitorNo = this.cmboSignalMoni.SelectedIndex;
			raceConfig.SignalConfig.Signal1 = this.txtSignal1.Text;
			raceConfig.SignalConfig.Signal2 = this.txtSignal2.Text;
			raceConfig.SignalConfig.Signal3 = this.txtSignal3.Text;
			raceConfig.SignalConfig.Signal4 = this.txtSignal4.Text;
			raceConfig.SignalConfig.Signal5 = this.txtSignal5.Text;
			raceConfig.SignalConfig.Signal10 = this.txtSignal10.Text;
			raceConfig.SignalConfig.SignalStart = this.txtSignalStart.Text;
			raceConfig.SignalConfig.SignalMute = this.chkSignalMute.Checked;
			// When no voice is selected, VoiceName keeps whatever value the config held before
			// this call.
			if (this.cmbSpeekLib.SelectedItem != null)
			{
				// The combo's items must be VoiceInfoEx objects; the saved name comes from the
				// VoiceInfo they wrap.
				VoiceInfoEx voiceInfoEx = (VoiceInfoEx)this.cmbSpeekLib.SelectedItem;
				raceConfig.RaceVoiceConfig.VoiceName = voiceInfoEx.VoiceInfo.Name;
			}
		}

		/// <summary>
		/// Lets the user pick the lap WAV file, starting in the sound folder beside the executable.
		/// The full chosen path goes into the text box, and cancelling leaves the text unchanged.
		/// </summary>
		private void btnFindLapSound_Click_1(object sender, EventArgs e)
		{
			FileDialog fileDialog = new OpenFileDialog();
			fileDialog.InitialDirectory = Application.StartupPath + "\\sound";
			fileDialog.Filter = "WAVファイル(*.wav)|*.wav";
			if (fileDialog.ShowDialog(this) == DialogResult.OK)
			{
				this.txtBBSPassWav.Text = fileDialog.FileName;
			}
		}

		/// <summary>
		/// Plays the lap sound at the master track value plus its own track value, for example 40 +
		/// 15 = 55, after resolving the text through Common.GetFilePath.
		/// </summary>
		private void btnPlayLapSound_Click(object sender, EventArgs e)
		{
			try
			{
				string filePath = Common.GetFilePath(this.txtBBSPassWav.Text);
				this.soundPlayer1.Play(filePath, this.trackSoundVol.Value + this.trackBBSPassWavVol.Value);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "再生エラー");
			}
		}

		/// <summary>
		/// Same picker, filling the best-lap sound text box.
		/// </summary>
		private void btnFindBastLapSound_Click(object sender, EventArgs e)
		{
			FileDialog fileDialog = new OpenFileDialog();
			fileDialog.InitialDirectory = Application.StartupPath + "\\sound";
			fileDialog.Filter = "WAVファイル(*.wav)|*.wav";
			if (fileDialog.ShowDialog(this) == DialogResult.OK)
			{
				this.txtBBSBastWav.Text = fileDialog.FileName;
			}
		}

		/// <summary>
		/// Preview for the best-lap sound, using soundPlayer2 and its own volume track added to the
		/// master value.
		/// </summary>
		private void btnPlayBastLapSound_Click(object sender, EventArgs e)
		{
			try
			{
				string filePath = Common.GetFilePath(this.txtBBSBastWav.Text);
				this.soundPlayer2.Play(filePath, this.trackSoundVol.Value + this.trackBBSBastWavVol.Value);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "再生エラー");
			}
		}

		/// <summary>
		/// Same picker, filling the course-time sound text box.
		/// </summary>
		private void btnFindCourseSound_Click(object sender, EventArgs e)
		{
			FileDialog fileDialog = new OpenFileDialog();
			fileDialog.InitialDirectory = Application.StartupPath + "\\sound";
			fileDialog.Filter = "WAVファイル(*.wav)|*.wav";
			if (fileDialog.ShowDialog(this) == DialogResult.OK)
			{
				this.txtBBSCBastWav.Text = fileDialog.FileName;
			}
		}

		/// <summary>
		/// Preview for the course-time sound, using soundPlayer3 and the same volume sum.
		/// </summary>
		private void btnPlayCourseSound_Click(object sender, EventArgs e)
		{
			try
			{
				string filePath = Common.GetFilePath(this.txtBBSCBastWav.Text);
				this.soundPlayer3.Play(filePath, this.trackSoundVol.Value + this.trackBBSCBastWavVol.Value);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "再生エラー");
			}
		}

		/// <summary>
		/// Opens a color dialog seeded with the given color and returns the chosen color, or the
		/// given color unchanged if the user cancels. A new dialog is created and disposed on each
		/// call, so nothing picked in one call carries over to the next.
		/// </summary>
		private Color selectColor(Color color)
		{
			ColorDialog colorDialog = new ColorDialog();
			colorDialog.Color = color;
			colorDialog.AllowFullOpen = true;
			colorDialog.FullOpen = true;
			colorDialog.AnyColor = true;
			colorDialog.SolidColorOnly = true;
			// Four custom swatches are set on every call. Each int packs three 0 to 255 components
			// as first + 256 * second + 65536 * third, the packed layout the dialog's CustomColors
			// array uses.
			colorDialog.CustomColors = new int[4]
			{
				255 + 256 * 64 + 256 * 256 * 128,
				64 + 256 * 128 + 256 * 256 * 255,
				64 + 256 * 255 + 256 * 256 * 128,
				255 + 256 * 128 + 256 * 256 * 64
			};
			colorDialog.ShowHelp = true;
			// Only an OK result replaces the color; any other result returns the input as it was.
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				color = colorDialog.Color;
			}
			colorDialog.Dispose();
			return color;
		}

		/// <summary>
		/// Each color button passes its picture box's current color in and stores the result back,
		/// so a cancel writes back the same color. UpdateRaceConfig later converts these back
		/// colors into the saved strings.
		/// </summary>
		private void btnSelColMainBC_Click(object sender, EventArgs e)
		{
			this.picMainBC.BackColor = this.selectColor(this.picMainBC.BackColor);
		}

		private void btnSelColMainFC_Click(object sender, EventArgs e)
		{
			this.picMainFC.BackColor = this.selectColor(this.picMainFC.BackColor);
		}

		/// <summary>
		/// The Free buttons set the colors that UpdateRaceConfig saves into
		/// BbsColorConfig.FreeListColotConfig.
		/// </summary>
		private void btnFreeListBC_Click(object sender, EventArgs e)
		{
			this.picFreeListBC.BackColor = this.selectColor(this.picFreeListBC.BackColor);
		}

		private void btnFreeListGrid_Click(object sender, EventArgs e)
		{
			this.picFreeListGrid.BackColor = this.selectColor(this.picFreeListGrid.BackColor);
		}

		private void btnFreeTitleBC_Click(object sender, EventArgs e)
		{
			this.picFreeTitleBC.BackColor = this.selectColor(this.picFreeTitleBC.BackColor);
		}

		private void btnFreeTitleFC_Click(object sender, EventArgs e)
		{
			this.picFreeTitleFC.BackColor = this.selectColor(this.picFreeTitleFC.BackColor);
		}

		private void btnFreeEntryBC_Click(object sender, EventArgs e)
		{
			this.picFreeEntryBC.BackColor = this.selectColor(this.picFreeEntryBC.BackColor);
		}

		private void btnFreeEntry2BC_Click(object sender, EventArgs e)
		{
			this.picFreeEntry2BC.BackColor = this.selectColor(this.picFreeEntry2BC.BackColor);
		}

		private void btnFreeEntryFC_Click(object sender, EventArgs e)
		{
			this.picFreeEntryFC.BackColor = this.selectColor(this.picFreeEntryFC.BackColor);
		}

		/// <summary>
		/// The Race buttons set the colors saved into BbsColorConfig.RaceListColotConfig.
		/// </summary>
		private void btnRaceListBC_Click(object sender, EventArgs e)
		{
			this.picRaceListBC.BackColor = this.selectColor(this.picRaceListBC.BackColor);
		}

		private void btnRaceListGrid_Click(object sender, EventArgs e)
		{
			this.picRaceListGrid.BackColor = this.selectColor(this.picRaceListGrid.BackColor);
		}

		private void btnRaceTitleBC_Click(object sender, EventArgs e)
		{
			this.picRaceTitleBC.BackColor = this.selectColor(this.picRaceTitleBC.BackColor);
		}

		private void btnRaceTitleFC_Click(object sender, EventArgs e)
		{
			this.picRaceTitleFC.BackColor = this.selectColor(this.picRaceTitleFC.BackColor);
		}

		private void btnRaceEntryBC_Click(object sender, EventArgs e)
		{
			this.picRaceEntryBC.BackColor = this.selectColor(this.picRaceEntryBC.BackColor);
		}

		private void btnRaceEntry2BC_Click(object sender, EventArgs e)
		{
			this.picRaceEntry2BC.BackColor = this.selectColor(this.picRaceEntry2BC.BackColor);
		}

		private void btnRaceEntryFC_Click(object sender, EventArgs e)
		{
			this.picRaceEntryFC.BackColor = this.selectColor(this.picRaceEntryFC.BackColor);
		}

		/// <summary>
		/// The Sub buttons set the colors saved into MonitorConfig.FreeListColotConfig.
		/// </summary>
		private void btnSubListBC_Click(object sender, EventArgs e)
		{
			this.picSubListBC.BackColor = this.selectColor(this.picSubListBC.BackColor);
		}

		private void btnSubListGrid_Click(object sender, EventArgs e)
		{
			this.picSubListGrid.BackColor = this.selectColor(this.picSubListGrid.BackColor);
		}

		private void btnSubTitleBC_Click(object sender, EventArgs e)
		{
			this.picSubTitleBC.BackColor = this.selectColor(this.picSubTitleBC.BackColor);
		}

		private void btnSubTitleFC_Click(object sender, EventArgs e)
		{
			this.picSubTitleFC.BackColor = this.selectColor(this.picSubTitleFC.BackColor);
		}

		private void btnSubEntryBC_Click(object sender, EventArgs e)
		{
			this.picSubEntryBC.BackColor = this.selectColor(this.picSubEntryBC.BackColor);
		}

		private void btnSubEntry2BC_Click(object sender, EventArgs e)
		{
			this.picSubEntry2BC.BackColor = this.selectColor(this.picSubEntry2BC.BackColor);
		}
	}
}

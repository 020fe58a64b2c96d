/*
 * Runs a timing session on the main form, from setup through start, stop and entry to shutdown.
 * FrmMain_Load creates six mode objects and subscribes to their events and to the tag-reader
 * events. The mode combo's selected index (0 to 5) then chooses which mode object onStart, onStop
 * and onEntryMain call. commonData.MainStatus records the phase: 0 when idle, 1 while running, 10
 * during an entry call. Events that may arrive off the UI thread are queued onto it with
 * BeginInvoke. The grids are redrawn through the ViewReflesh, TimerEvent and CellFormatting
 * handlers, and FrmMain_FormClosing stops and disposes everything that Load created.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Xml.Serialization;
using System.Text;
using System.Windows.Forms;


namespace QuasaTo
{
    public partial class FrmMain : Form
    {

        /// <summary>
        /// レースデータ流し込み
        /// </summary>
        private void onStart()
        {
            // Any failure in the start sequence lands in the catch, which reports it and unwinds
            // through onStop. The finally block resumes grid layout and re-enables BBS refresh
            // whether the start succeeded or not.
            try
            {
                // Start is disabled at once so the button cannot be pressed again while a start is
                // in progress. The catch re-enables it, or onStop does after a session.
                btnStart.Enabled = false;

                // A start creates new, empty maps for the 2, 4 and 10 grids rather than clearing
                // the old ones. sampledLapMap, by contrast, is emptied in place.
                this.entry5LapMap2 = new Dictionary<string, LinkedList<double>>();
                this.entry5LapMap4 = new Dictionary<string, LinkedList<double>>();
                this.entry5LapMap10 = new Dictionary<string, LinkedList<double>>();
                this.sampledLapMap.Clear();

                // The test checkbox drives both the tag thread's debug flag here and the flag
                // passed to each mode's doStart below.
                this.threadColtrol.IcTagThred.DebugMode = this.chkTest.Checked;
                // The three training grids are unbound and their layout suspended while the mode
                // starts. Each SuspendLayout is paired with a ResumeLayout in the finally block.
                this.traning2DataGridView.DataSource = null;
                this.traning4DataGridView.DataSource = null;
                this.traning10DataGridView.DataSource = null;
                this.traning2DataGridView.SuspendLayout();
                this.traning4DataGridView.SuspendLayout();
                this.traning10DataGridView.SuspendLayout();

                // BBS view refresh is switched off for the length of the start and switched back
                // on in the finally block.
                if (this.frmBbs != null)
                {
                    this.frmBbs.ViewRefleshEnable(false);
                }

                // The tag device is initialised only when the configuration uses IC tags. A false
                // result becomes an exception, and its message is what the catch shows in the
                // dialog.
                if (this.raceConfig.UseICTag)
                {
                    if (!this.threadColtrol.InitFtdi(false))
                    {
                        throw new Exception("計測器が見つかりません。");
                    }
                }

                // Each branch starts one mode object and records the selected index in
                // commonData.MainMode. The combo is disabled further down, so onStop sees the same
                // index.
                if (this.cmbMode.SelectedIndex == 0) // フリーランモード
                {
                    // doStart returns false on failure. That result becomes an exception, which
                    // routes through the catch and onStop.
                    if (!this.freeMode.doStart(this.chkTest.Checked))
                    {
                        throw new Exception("レース開始エラー");
                    }

                    // Only the free-run start discards the race entry data; the race modes keep it
                    // for their results.
                    commonData.RaceEntryData = null;
                    commonData.MainMode = 0;
                }
                else if (this.cmbMode.SelectedIndex == 1) // レースタイムモード
                {
                    // The round id is the start time to the second, so two starts within the same
                    // second would share an id.
                    DateTime now = DateTime.Now;
                    String roundid = now.ToString("yyyy/MM/dd HH:mm:ss");
                    // The configured race time becomes the mode's total time, and the round id
                    // tags the results of this session.
                    this.trainingMode.RaceTotalTime = this.raceConfig.RaceTime;
                    this.trainingMode.RaceRoundid = roundid;

                    // Row colours left from the previous session are cleared, including the blue
                    // that FrmMain_ICTagRecive paints on tag reads.
                    foreach (DataGridViewRow r in this.traning10DataGridView.Rows)
                    {
                        r.DefaultCellStyle.BackColor = Color.Empty;
                    }

                    if (!this.trainingMode.doStart(this.chkTest.Checked))
                    {
                        throw new Exception("レース開始エラー");
                    }

                    commonData.MainMode = 1;
                }
                else if (this.cmbMode.SelectedIndex == 2) // フリーランモード
                {
                    // Free-average mode has no round id or total time to set. It shares the
                    // free-run tables with index 0.
                    if (!this.freeAveMode.doStart(this.chkTest.Checked))
                    {
                        throw new Exception("レース開始エラー");
                    }

                    commonData.MainMode = 2;
                }
                else if (this.cmbMode.SelectedIndex == 3) // 周回数モード
                {
                    // This follows the same sequence as the race-time branch, but drives the
                    // lap-count mode object.
                    DateTime now = DateTime.Now;
                    String roundid = now.ToString("yyyy/MM/dd HH:mm:ss");
                    // In this mode setRaceTime shows the RaceTime setting as a lap count (周), yet
                    // the same value still goes into RaceTotalTime.
                    this.trainingMode2.RaceTotalTime = this.raceConfig.RaceTime;
                    this.trainingMode2.RaceRoundid = roundid;

                    foreach (DataGridViewRow r in this.traning10DataGridView.Rows)
                    {
                        r.DefaultCellStyle.BackColor = Color.Empty;
                    }

                    if (!this.trainingMode2.doStart(this.chkTest.Checked))
                    {
                        throw new Exception("レース開始エラー");
                    }

                    commonData.MainMode = 3;
                }
                else if (this.cmbMode.SelectedIndex == 4) // BAST練習
                {
                    DateTime now = DateTime.Now;
                    String roundid = now.ToString("yyyy/MM/dd HH:mm:ss");
                    // This is the same sequence again, for the best-practice mode object.
                    this.trainingModeBest.RaceTotalTime = this.raceConfig.RaceTime;
                    this.trainingModeBest.RaceRoundid = roundid;

                    foreach (DataGridViewRow r in this.traning10DataGridView.Rows)
                    {
                        r.DefaultCellStyle.BackColor = Color.Empty;
                    }

                    if (!this.trainingModeBest.doStart(this.chkTest.Checked))
                    {
                        throw new Exception("レース開始エラー");
                    }

                    commonData.MainMode = 4;
                }
                else if (this.cmbMode.SelectedIndex == 5) // STAGER
                {
                    DateTime now = DateTime.Now;
                    String roundid = now.ToString("yyyy/MM/dd HH:mm:ss");
                    // This is the same sequence again, for the stager mode object.
                    this.trainingModeStager.RaceTotalTime = this.raceConfig.RaceTime;
                    this.trainingModeStager.RaceRoundid = roundid;

                    foreach (DataGridViewRow r in this.traning10DataGridView.Rows)
                    {
                        r.DefaultCellStyle.BackColor = Color.Empty;
                    }

                    if (!this.trainingModeStager.doStart(this.chkTest.Checked))
                    {
                        throw new Exception("レース開始エラー");
                    }

                    commonData.MainMode = 5;
                }

                // Controls that would change the mode, configuration or entry while running are
                // locked. onStop and the catch unlock them.
                btnStop.Enabled = true;
                btnEntry.Enabled = false;
                this.btnResultCopy.Enabled = false;
                this.btnRaceConfig.Enabled = false;
                this.btnHistory.Enabled = false;
                this.cmbMode.Enabled = false;
                this.numRaceTime.Enabled = false;

                // MainStatus 1 marks a running session; onStop resets it to 0.
                commonData.MainStatus = 1;
            }
            catch (Exception ex)
            {
                // The error is logged and shown, the idle button state is restored, and onStop
                // then stops the mode and closes the tag device.
                _logger.Error(ex.Message, ex);

                MessageBox.Show(ex.Message, "計測開始エラー");
                btnStart.Enabled = true;
                btnStop.Enabled = false;
                this.btnRaceConfig.Enabled = true;
                btnEntry.Enabled = true;
                this.btnHistory.Enabled = true;
                this.cmbMode.Enabled = true;
                this.numRaceTime.Enabled = true;
                commonData.MainStatus = 0;

                // onStop calls doStop for the selected index even if that mode never started, and
                // always closes the device.
                onStop();
            }
            finally
            {
                // Running the refresh with ModeEnum.Non here redraws the views after both a
                // successful and a failed start, before layout resumes.
                raceMode_ViewReflesh(ModeEnum.Non);
                this.traning2DataGridView.ResumeLayout();
                this.traning4DataGridView.ResumeLayout();
                this.traning10DataGridView.ResumeLayout();

                if (this.frmBbs != null)
                {
                    this.frmBbs.ViewRefleshEnable(true);
                }
            }
        }

        /// <summary>
        /// レース終了
        /// </summary>
        private void onStop()
        {
            // The index dispatch mirrors onStart. Because onStart disables the combo, the mode
            // stopped here is the one that was started.
            try
            {
                if (this.cmbMode.SelectedIndex == 0) // フリーランモード
                {
                    this.freeMode.doStop();
                }
                else if (this.cmbMode.SelectedIndex == 1) // レースタイムモード
                {
                    // After a race-type mode stops, its highlights are cleared and every non-null
                    // flg value in the bound rows is reset to false.
                    this.trainingMode.doStop();

                    foreach (DataGridViewRow r in this.traning10DataGridView.Rows)
                    {
                        r.DefaultCellStyle.BackColor = Color.Empty;

                        // The cast assumes the grid is bound through a DataView. Any exception
                        // here ends the loop and is only logged by the catch below.
                        DataRowView view = (DataRowView)r.DataBoundItem;
                        // Rows whose flg is DBNull are left as DBNull rather than set to false.
                        if (view["flg"] != DBNull.Value)
                        {
                            view["flg"] = false;
                        }
                    }
                }
                else if (this.cmbMode.SelectedIndex == 2) // フリーランモード
                {
                    this.freeAveMode.doStop();
                }
                else if (this.cmbMode.SelectedIndex == 3) // 周回数モード
                {
                    this.trainingMode2.doStop();

                    foreach (DataGridViewRow r in this.traning10DataGridView.Rows)
                    {
                        r.DefaultCellStyle.BackColor = Color.Empty;

                        DataRowView view = (DataRowView)r.DataBoundItem;
                        if (view["flg"] != DBNull.Value)
                        {
                            view["flg"] = false;
                        }
                    }
                }
                else if (this.cmbMode.SelectedIndex == 4) // BAST練習
                {
                    this.trainingModeBest.doStop();

                    foreach (DataGridViewRow r in this.traning10DataGridView.Rows)
                    {
                        r.DefaultCellStyle.BackColor = Color.Empty;

                        DataRowView view = (DataRowView)r.DataBoundItem;
                        if (view["flg"] != DBNull.Value)
                        {
                            view["flg"] = false;
                        }
                    }
                }
                else if (this.cmbMode.SelectedIndex == 5) // STAGER
                {
                    this.trainingModeStager.doStop();

                    foreach (DataGridViewRow r in this.traning10DataGridView.Rows)
                    {
                        r.DefaultCellStyle.BackColor = Color.Empty;

                        DataRowView view = (DataRowView)r.DataBoundItem;
                        if (view["flg"] != DBNull.Value)
                        {
                            view["flg"] = false;
                        }
                    }
                }

                // All speech stops after the mode has stopped. If an earlier step in this try
                // throws, this line is skipped.
                RpkSpeech.getInstance().StopAll();
            }
            catch (Exception ex)
            {
                // Errors here are only logged, and the finally block still restores the idle UI
                // state.
                _logger.Error(ex.Message, ex);
            }
            finally
            {
                // Entry and result copy become available only for the race-type indices 1, 3, 4
                // and 5. The free modes leave Entry disabled, and result copy stays as onStart set
                // it.
                if (this.cmbMode.SelectedIndex == 0) // フリーランモード
                {
                    this.btnEntry.Enabled = false;
                }
                else if (this.cmbMode.SelectedIndex == 1
                        || this.cmbMode.SelectedIndex == 3
                        || this.cmbMode.SelectedIndex == 4
                        || this.cmbMode.SelectedIndex == 5) // レースタイムモード
                {
                    this.btnEntry.Enabled = true;
                    this.btnResultCopy.Enabled = true;
                }
                else if (this.cmbMode.SelectedIndex == 2) // フリーランモード
                {
                    this.btnEntry.Enabled = false;
                }
                btnStop.Enabled = false;
                btnStart.Enabled = true;
                this.btnRaceConfig.Enabled = true;
                this.btnHistory.Enabled = true;
                this.cmbMode.Enabled = true;
                this.numRaceTime.Enabled = true;
                // MainStatus 0 returns commonData to idle.
                commonData.MainStatus = 0;

                // The tag device is closed on every stop, even when IC tags are not in use or
                // initialisation failed.
                this.threadColtrol.CloseFtdi();
            }
        }

        /// <summary>
        /// エントリー受付開始
        /// </summary>
        public void OnEntryStart()
        {
            // This is the public entry point, so it can be called from off the UI thread.
            // BeginInvoke queues onEntryMain(true) without waiting for it. Unlike onEntry, this
            // path leaves RaceEntryData in place, so the entry title is kept.
            BeginInvoke(new onEntryDelegate(onEntryMain), new Object[] { true });
        }

        /// <summary>
        /// BBSレース内容反映ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEntry_Click(object sender, EventArgs e)
        {
            // Yes clears the existing entries, No keeps them, and Cancel does nothing. Both Yes
            // and No first drop the race entry data inside onEntry.
            DialogResult result = MessageBox.Show(this, "レースエントリーをクリアします。よろしいですか？", "確認", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                onEntry(true);
            }
            if (result == DialogResult.No)
            {
                onEntry(false);
            }
        }

        /// <summary>
        /// BBSレース内容反映
        /// </summary>
        private void onEntry(bool clearEntry)
        {
            // With the entry data nulled, onEntryMain shows an empty title.
            this.commonData.RaceEntryData = null;
            onEntryMain(clearEntry);
        }

        /// <summary>
        /// BBSレース内容反映
        /// </summary>
        private void onEntryMain(bool clearEntry)
        {
            try
            {
                // The title falls back to an empty string when no entry data is present. The same
                // title goes into the race title box and the BBS banner.
                String title = "";
                if (this.commonData.RaceEntryData != null)
                {
                    title = commonData.RaceEntryData.title;
                }
                this.txtRaceTitle.Text = title;

                // Entry stays disabled while doEntry runs. The finally block re-enables it for
                // every mode, including the free modes where onStop and the mode change leave it
                // disabled.
                btnEntry.Enabled = false;
                // The free-run modes (indices 0 and 2) have no entry phase, so they do nothing
                // here.
                if (this.cmbMode.SelectedIndex == 0) // フリーランモード
                {
                }
                else if (this.cmbMode.SelectedIndex == 1) // レースタイムモード
                {
                    if (this.frmBbs != null)
                    {
                        // While entries are open the BBS shows the title plus an entries-open
                        // note. It is cleared once doEntry returns.
                        this.frmBbs.setTime(title + " エントリー受付中!!");
                    }

                    // MainStatus is 10 only for as long as the synchronous doEntry call runs on
                    // the UI thread, then it goes back to 0.
                    commonData.MainStatus = 10;
                    this.trainingMode.doEntry(clearEntry, this.chkTest.Checked);
                    commonData.MainStatus = 0;

                    if (this.frmBbs != null)
                    {
                        this.frmBbs.setTime("");
                    }
                }
                else if (this.cmbMode.SelectedIndex == 2) // フリーランモード
                {
                }
                else if (this.cmbMode.SelectedIndex == 3) // 周回数モード
                {
                    if (this.frmBbs != null)
                    {
                        this.frmBbs.setTime(title + " エントリー受付中!!");
                    }

                    commonData.MainStatus = 10;
                    // The lap-count mode takes entries the same way as the race-time mode.
                    this.trainingMode2.doEntry(clearEntry, this.chkTest.Checked);
                    commonData.MainStatus = 0;

                    if (this.frmBbs != null)
                    {
                        this.frmBbs.setTime("");
                    }
                }
                else if (this.cmbMode.SelectedIndex == 4) // BAST練習
                {
                    if (this.frmBbs != null)
                    {
                        this.frmBbs.setTime(title + " エントリー受付中!!");
                    }

                    commonData.MainStatus = 10;
                    // The best-practice mode takes entries the same way.
                    this.trainingModeBest.doEntry(clearEntry, this.chkTest.Checked);
                    commonData.MainStatus = 0;

                    if (this.frmBbs != null)
                    {
                        this.frmBbs.setTime("");
                    }
                }
                else if (this.cmbMode.SelectedIndex == 5) // STAGER
                {
                    if (this.frmBbs != null)
                    {
                        this.frmBbs.setTime(title + " エントリー受付中!!");
                    }

                    commonData.MainStatus = 10;
                    // The stager mode takes entries the same way.
                    this.trainingModeStager.doEntry(clearEntry, this.chkTest.Checked);
                    commonData.MainStatus = 0;

                    if (this.frmBbs != null)
                    {
                        this.frmBbs.setTime("");
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged only; the BBS banner is not reset on this path.
                _logger.Error(ex.Message, ex);
            }
            finally
            {
                btnEntry.Enabled = true;
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            this.onStart();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            this.onStop();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            try
            {
                // Subscriptions are made before any mode object exists, so events raised during
                // setup already reach the form.
                commonData.ICTagRecive += new CommonData.ICTagReciveDelegate(commonData_ICTagRecive);

                threadColtrol.ErrorEvent += new ThreadColtrol.ErrorEventDelegate(threadColtrol_ErrorEvent);
                threadColtrol.IcTagThred.StartEvent += new ICTagThred.ICTagEventDelegate(icTagThred_StartEvent);
                threadColtrol.IcTagThred.StopEvent += new ICTagThred.ICTagEventDelegate(icTagThred_StopEvent);

                // All four race modes share raceDataTable, threadColtrol, raceConfig and this
                // form, and each routes its timer, view and signal events to the same handlers.
                this.trainingMode = new TrainingMode(this.threadColtrol, this.raceConfig, this.raceDataTable, this);
                this.trainingMode.TimerEvent += new TimerDelegate(raceMode_TimerEvent);
                this.trainingMode.ViewReflesh += new ViewRefleshDelegate(raceMode_ViewReflesh);
                this.trainingMode.SignalReflesh += new SignalRefleshDelegate(raceMode_SignalReflesh);

                this.trainingMode2 = new TrainingMode2(this.threadColtrol, this.raceConfig, this.raceDataTable, this);
                this.trainingMode2.TimerEvent += new TimerDelegate(raceMode_TimerEvent);
                this.trainingMode2.ViewReflesh += new ViewRefleshDelegate(raceMode_ViewReflesh);
                this.trainingMode2.SignalReflesh += new SignalRefleshDelegate(raceMode_SignalReflesh);

                this.trainingModeBest = new TrainingModeBest(this.threadColtrol, this.raceConfig, this.raceDataTable, this);
                this.trainingModeBest.TimerEvent += new TimerDelegate(raceMode_TimerEvent);
                this.trainingModeBest.ViewReflesh += new ViewRefleshDelegate(raceMode_ViewReflesh);
                this.trainingModeBest.SignalReflesh += new SignalRefleshDelegate(raceMode_SignalReflesh);

                this.trainingModeStager = new TrainingModeStager(this.threadColtrol, this.raceConfig, this.raceDataTable, this);
                this.trainingModeStager.TimerEvent += new TimerDelegate(raceMode_TimerEvent);
                this.trainingModeStager.ViewReflesh += new ViewRefleshDelegate(raceMode_ViewReflesh);
                this.trainingModeStager.SignalReflesh += new SignalRefleshDelegate(raceMode_SignalReflesh);

                // The two free modes share freeRunDataTable and freeLapDataTable and report only
                // view refreshes, both to freeMode_ViewReflesh.
                this.freeMode = new FreeMode(this.threadColtrol, this.raceConfig, this.freeRunDataTable, this.freeLapDataTable, this);
                this.freeMode.ViewReflesh += new ViewRefleshDelegate(this.freeMode_ViewReflesh);

                this.freeAveMode = new FreeAveMode(this.threadColtrol, this.raceConfig, this.freeRunDataTable, this.freeLapDataTable, this);
                this.freeAveMode.ViewReflesh += new ViewRefleshDelegate(this.freeMode_ViewReflesh);

                // Setting index 0 raises cmbMode_SelectedIndexChanged when the index actually
                // changes, which lays out the free-run view. The refresh that follows runs in
                // either case.
                cmbMode.SelectedIndex = 0;
                raceMode_ViewReflesh(ModeEnum.Non);

                // The client thread is built on every load and given only the free-run mode. It is
                // started only when remote operation is enabled, but FormClosing calls Stop on it
                // either way.
                this.clientThred = new ClientThred(this.commonData, this.raceConfig, this.freeMode);
                if (this.raceConfig.RemoteConfig.Enable)
                {
                    this.clientThred.Start();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                // Load failures are logged and then rethrown to the caller of the Load event.
                throw ex;
            }
        }
        /// <summary>
        /// 終了処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each mode is stopped before it is disposed, then the thread control, client thread
            // and commonData are ended. All of this sits in one try, so an exception skips every
            // later step; the close itself goes ahead.
            try
            {
                this.trainingMode.doStop();
                this.trainingMode.Dispose();
                this.freeMode.doStop();
                this.freeMode.Dispose();
                this.freeAveMode.doStop();
                this.freeAveMode.Dispose();
                this.trainingMode2.doStop();
                this.trainingMode2.Dispose();
                this.trainingModeBest.doStop();
                this.trainingModeBest.Dispose();
                this.trainingModeStager.doStop();
                this.trainingModeStager.Dispose();
                this.threadColtrol.EndThread();
                this.clientThred.Stop();
                this.commonData.Stop();

                // The BBS and result forms have their own try blocks whose errors are ignored. The
                // forms after them do not, so a failure there skips the remaining cleanup.
                if (this.frmBbs != null)
                {
                    try
                    {
                        this.frmBbs.Close();
                        this.frmBbs.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                }

                if (this.frmRaceResult != null)
                {
                    try
                    {
                        this.frmRaceResult.Close();
                        this.frmRaceResult.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                }

                if (this.frmSelectRace != null)
                {
                    this.frmSelectRace.Close();
                    this.frmSelectRace.Dispose();
                }

                // The signal and program forms are nulled after disposal, unlike the forms before
                // them.
                if (this.frmSignal != null)
                {
                    this.frmSignal.Close();
                    this.frmSignal.Dispose();
                    this.frmSignal = null;
                }

                if (this.frmRaceProgram != null)
                {
                    this.frmRaceProgram.Close();
                    this.frmRaceProgram.Dispose();
                    this.frmRaceProgram = null;
                }
                // Speech is closed last and the reference dropped.
                if (this.rpkSpeech != null)
                {
                    this.rpkSpeech.Close();
                    this.rpkSpeech = null;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// ICTagエラーイベント
        /// </summary>
        /// <param name="ret"></param>
        /// <param name="eventType"></param>
        /// <param name="msg"></param>
        /// <param name="ex"></param>
        private void threadColtrol_ErrorEvent(int ret, ThreadColtrol.EventType eventType, String msg, Exception ex)
        {
            // The error is raised on the thread control's side. BeginInvoke hands all four
            // arguments to FrmMain_ErrorEvent on the UI thread without waiting for it.
            BeginInvoke(new ThreadColtrol.ErrorEventDelegate(FrmMain_ErrorEvent), new Object[] { ret, eventType, msg, ex });
        }

        /// <summary>
        /// ICTagリードイベント
        /// </summary>
        /// <param name="data"></param>
        private void commonData_ICTagRecive(ICTagData data)
        {
            // Each tag read is queued to FrmMain_ICTagRecive on the UI thread, in arrival order.
            BeginInvoke(new CommonData.ICTagReciveDelegate(FrmMain_ICTagRecive), new Object[] { data });
        }

        /// <summary>
        /// ICTagスタートイベント
        /// </summary>
        private void icTagThred_StartEvent()
        {
            // A race mode raises this on its timer thread, holding the mode's lock that a stop on
            // the UI thread waits for. BeginInvoke queues the label change without making it wait;
            // the stop is queued too, so it always follows the start.
            BeginInvoke(new ICTagThred.ICTagEventDelegate(FrmMain_ICTagStartEvent));
        }

        /// <summary>
        /// ICTagストップイベント
        /// </summary>
        private void icTagThred_StopEvent()
        {
            // The stop label change is queued the same way as the start, so it runs on the UI
            // thread after any earlier start.
            BeginInvoke(new ICTagThred.ICTagEventDelegate(FrmMain_ICTagStopEvent));
        }


        /// <summary>
        /// ICTagエラー発行時
        /// </summary>
        /// <param name="ret"></param>
        /// <param name="msg"></param>
        private void FrmMain_ErrorEvent(int ret, ThreadColtrol.EventType eventType, String msg, Exception ex)
        {
            // The signal form is hidden on every error event, whatever its type.
            if (this.frmSignal != null)
            {
                this.frmSignal.Hide();
            }

            // Only initialisation events touch the Start button. Success and failure both enable
            // it, and a non-zero result also shows the message; other event types only hide the
            // signal form.
            if (eventType == ThreadColtrol.EventType.Init)
            {
                if (ret == 0)
                {
                    btnStart.Enabled = true;
                }
                else
                {
                    btnStart.Enabled = true;
                    MessageBox.Show(msg, "初期化エラー");
                }
            }
        }

        private void FrmMain_ICTagStartEvent()
        {
            // bStatusFlg mirrors the label: true while measuring, and false after the stop event.
            lblStatus.Text = "計測中";
            lblStatus.BackColor = Color.LimeGreen;
            bStatusFlg = true;
        }

        private void FrmMain_ICTagStopEvent()
        {
            lblStatus.Text = "計測停止";
            // The stop colour is a darker green than the LimeGreen used while measuring.
            lblStatus.BackColor = Color.Green;
            bStatusFlg = false;
        }

        /// <summary>
        /// ICTagリード時
        /// </summary>
        /// <param name="msg"></param>
        private void FrmMain_ICTagRecive(ICTagData data)
        {
            try
            {
                //デバッグ用
                StringBuilder sb = new StringBuilder();
                // When there is no positive lap time, the format leaves out argument 1. A read
                // named A with 3 hits shows "A [3]" at lap 0, and "A 41.24[3]" at lap 41.237.
                if (data.LapTime <= 0)
                {
                    sb.AppendFormat("{0} [{2}]", data.Name, data.LapTime, data.Hit);
                }
                else
                {
                    sb.AppendFormat("{0} {1}[{2}]", data.Name, data.LapTime.ToString("0.00"), data.Hit);
                }
                // The newest read goes to the top of the list; nothing in this file trims the
                // list.
                listBox1.Items.Insert(0, sb.ToString());


                // Only index 0 highlights the free-run grid. Every other index, including
                // free-average 2, searches the training grid for the tag id.
                if (cmbMode.SelectedIndex == 0) // フリーランモード
                {
                    foreach (DataGridViewRow r in freeRunDataGridView.Rows)
                    {
                        DataRowView view = (DataRowView)r.DataBoundItem;
                        // A tagid cell that is DBNull fails the string cast. The catch below then
                        // logs it and the remaining rows are not marked.
                        string tagid = (String)view.Row["tagid"];
                        if (data.Id.Equals(tagid))
                        {
                            // The blue mark stays on the cell; onStart and onStop reset row styles
                            // only on the training grid.
                            r.Cells["freeRunColName"].Style.BackColor = Color.Blue;
                        }
                    }
                    if (this.frmBbs != null)
                    {
                        this.frmBbs.ViewReflesh(data.Id);
                    }
                }
                else
                {
                    foreach (DataGridViewRow r in this.traning10DataGridView.Rows)
                    {
                        DataRowView view = (DataRowView)r.DataBoundItem;
                        string tagid = (String)view.Row["tagid"];
                        if (data.Id.Equals(tagid))
                        {
                            // A matching row's name column is painted blue to show the tag was
                            // seen. onStart and onStop clear it for the race modes.
                            r.Cells["dataGridViewTextBoxColumn14"].Style.BackColor = Color.Blue;
                        }
                    }

                    if (this.frmBbs != null)
                    {
                        this.frmBbs.ViewReflesh(data.Id);
                    }
                }

            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// 残り時間イベント
        /// </summary>
        /// <param name="count"></param>
        private void raceMode_TimerEvent(ModeEnum mode, TimeSpan time)
        {
            try
            {
                // The start countdown is floored to whole seconds, so 4.7 seconds shows "4".
                if (mode == ModeEnum.RaceStart)
                {
                    double dt = time.TotalSeconds;
                    this.textBox1.Text = Math.Floor(dt).ToString();

                    if (this.frmBbs != null)
                    {
                        this.frmBbs.setTime(Math.Floor(dt).ToString());
                    }
                }
                else if (mode == ModeEnum.DoRace)
                {
                    // Remaining time uses the widest non-zero unit: 1h02m05s shows "01:02:05",
                    // 3m07s shows "03:07" and 45s shows "45". Only the Hours component is read, so
                    // whole days do not appear.
                    if (this.cmbMode.SelectedIndex != 3)
                    {
                        if (time.Hours > 0)
                        {
                            StringBuilder sbRemainTime = new StringBuilder();
                            sbRemainTime.AppendFormat("{0}:{1}:{2}", time.Hours.ToString("00"), time.Minutes.ToString("00"), time.Seconds.ToString("00"));
                            this.textBox1.Text = sbRemainTime.ToString();

                            if (this.frmBbs != null)
                            {
                                this.frmBbs.setTime(sbRemainTime.ToString());
                            }
                        }
                        else if (time.Minutes > 0)
                        {
                            StringBuilder sbRemainTime = new StringBuilder();
                            sbRemainTime.AppendFormat("{0}:{1}", time.Minutes.ToString("00"), time.Seconds.ToString("00"));
                            this.textBox1.Text = sbRemainTime.ToString();

                            if (this.frmBbs != null)
                            {
                                this.frmBbs.setTime(sbRemainTime.ToString());
                            }
                        }
                        else
                        {
                            StringBuilder sbRemainTime = new StringBuilder();
                            sbRemainTime.AppendFormat("{0}", time.Seconds.ToString("00"));
                            this.textBox1.Text = sbRemainTime.ToString();

                            if (this.frmBbs != null)
                            {
                                this.frmBbs.setTime(sbRemainTime.ToString());
                            }
                        }
                    }
                    else
                    {
                        // In lap-count mode the remaining lap count is carried as the TimeSpan's
                        // whole seconds: 5 laps left shows "残り05周", 74 "残り74周".
                        StringBuilder sbRemainTime = new StringBuilder();
                        sbRemainTime.AppendFormat("残り{0}周", ((int)time.TotalSeconds).ToString("00"));
                        this.textBox1.Text = sbRemainTime.ToString();

                        if (this.frmBbs != null)
                        {
                            this.frmBbs.setTime(sbRemainTime.ToString());
                        }
                    }
                }
                else if (mode == ModeEnum.RaceEnd)
                {
                    // At race end the local box and the BBS both show GOAL.
                    this.textBox1.Text = "GOAL";
                    if (this.frmBbs != null)
                    {
                        this.frmBbs.setTime("GOAL");
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Only columns headed トータルタイム or タイム are reformatted, and only when the cell holds a
        /// TimeSpan; every other cell keeps default formatting.
        /// </summary>
        private void raceDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            if (dataGridView.Columns[e.ColumnIndex].HeaderText.Equals("トータルタイム")
                || dataGridView.Columns[e.ColumnIndex].HeaderText.Equals("タイム"))
            {
                if (e.Value != null && e.Value != DBNull.Value && e.Value is TimeSpan)
                {
                    TimeSpan t = (TimeSpan)e.Value;
                    StringBuilder sb = new StringBuilder();

                    // Leading units are dropped when zero: 1:02:03.045 shows "1:02:03.045",
                    // 0:01:05.250 shows "1:05.250" and 0:00:07.800 shows "7.800". The leading
                    // field is not zero-padded.
                    if (t.Hours > 0)
                    {
                        sb.AppendFormat("{0}:{1}:{2}.{3}", t.Hours.ToString("0"), t.Minutes.ToString("00"), t.Seconds.ToString("00"), t.Milliseconds.ToString("000"));
                    }
                    else if (t.Minutes > 0)
                    {
                        sb.AppendFormat("{0}:{1}.{2}", t.Minutes.ToString("0"), t.Seconds.ToString("00"), t.Milliseconds.ToString("000"));
                    }
                    else
                    {
                        sb.AppendFormat("{0}.{1}", t.Seconds.ToString("0"), t.Milliseconds.ToString("000"));
                    }
                    e.Value = sb.ToString();
                    // FormattingApplied tells the grid the string is final, so no further
                    // formatting is applied.
                    e.FormattingApplied = true;
                }
            }
        }

        private void chkTest_CheckedChanged(object sender, EventArgs e)
        {
            // Checking test mode enables Start, for example when no device is present; unchecking
            // it does not disable Start again.
            if (this.chkTest.Checked)
            {
                this.btnStart.Enabled = true;
            }
        }

        private void btnTestAdd_Click(object sender, EventArgs e)
        {
            // Each click opens another modeless test-send window bound to the same thread control.
            FrmTestSend frm = new FrmTestSend(this.threadColtrol);
            frm.Show(null);
        }

        /// <summary>
        /// The BBS learns the new index first, then the grids, labels and column sets are switched.
        /// MainMode is set to 0 for index 0, 2 for index 2 and 1 for indices 1, 3, 4 and 5; onStart
        /// later stores the exact index.
        /// </summary>
        private void cmbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (frmBbs != null)
            {
                frmBbs.setMode(this.cmbMode.SelectedIndex);
            }

            if (cmbMode.SelectedIndex == 0) // フリーラン
            {
                this.btnRaceConfig.Enabled = true;

                this.btnEntry.Enabled = false;
                this.freeRunDataGridView.Visible = true;
                this.raceDataGridView.Visible = false;
                this.freeRunDataGridView.Dock = DockStyle.Fill;
                this.btnResultCopy.Enabled = false;
                this.panel2.Visible = false;

                this.btnHistory.Enabled = true;
                // The same three free-run columns are relabelled per mode. Index 0 shows best 1 to
                // 3, and index 2 shows average best, best 1 and best 2.
                this.freeRunDataGridView.Columns["bastDataGridViewTextBoxColumn1"].HeaderText = "ベスト１";
                this.freeRunDataGridView.Columns["bast2DataGridViewTextBoxColumn"].HeaderText = "ベスト２";
                this.freeRunDataGridView.Columns["bast3DataGridViewTextBoxColumn"].HeaderText = "ベスト３";

                this.commonData.MainMode = 0;

                if (frmBbs != null)
                {
                    this.frmBbs.viewFreeLap();
                }

                this.txtRaceTitle.Visible = false;
                this.txtRecoedTime.Visible = true;
                this.btnCuresTimeClear.Visible = true;
                this.label4.Visible = true;
            }
            else if (cmbMode.SelectedIndex == 1
                || cmbMode.SelectedIndex == 4
                || cmbMode.SelectedIndex == 5) // レースタイム //BAST
            {
                this.txtRaceTitle.Visible = true;
                this.txtRecoedTime.Visible = false;
                this.btnCuresTimeClear.Visible = false;
                this.label4.Visible = false;

                // setRaceTime reads SelectedIndex, so its unit already follows the newly selected
                // mode.
                this.setRaceTime();

                this.btnRaceConfig.Enabled = true;

                this.btnEntry.Enabled = true;
                this.btnResultCopy.Enabled = true;
                this.freeRunDataGridView.Visible = false;
                this.raceDataGridView.Visible = false;
                this.raceDataGridView.Dock = DockStyle.None;

                this.commonData.MainMode = 1;
                this.btnHistory.Enabled = true;
                this.lblRaceTime.Text = "レース時間(分)";
                // Within this branch, indices 1 and 5 show the diff, 5-lap and Y-lap columns.
                // Index 4 shows the Bast2 and Bast3 columns instead.
                if (this.cmbMode.SelectedIndex == 1)
                {
                    this.traning24View = false;

                    this.panel2.Visible = true;
                    // panel2_SizeChanged is called directly after panel2 becomes visible, so the
                    // panel's layout is recomputed for the new mode.
                    this.panel2_SizeChanged(sender, e);

                    this.timediff.Visible = true;
                    this.topdiff.Visible = true;
                    this.trainig10DataGrid5Lap.Visible = true;
                    this.trainig10DataGridYLap.Visible = true;
                    this.trainig10DataGridTagid.Visible = false;

                    this.trainig10DataGridBast2.Visible = false;
                    this.trainig10DataGridBast3.Visible = false;
                    this.trainig10DataGridTagid.Visible = false;
                    this.Invalidate(true);
                }
                if (this.cmbMode.SelectedIndex == 4)
                {
                    this.traning24View = false;

                    this.panel2.Visible = true;
                    this.panel2_SizeChanged(sender, e);

                    this.timediff.Visible = false;
                    this.topdiff.Visible = false;
                    this.trainig10DataGrid5Lap.Visible = false;
                    this.trainig10DataGridYLap.Visible = false;
                    this.trainig10DataGridTagid.Visible = false;

                    this.trainig10DataGridBast2.Visible = true;
                    this.trainig10DataGridBast3.Visible = true;
                    this.trainig10DataGridTagid.Visible = false;
                    this.Invalidate(true);
                }
				if( cmbMode.SelectedIndex == 5 ) {
                    this.traning24View = false;

                    this.panel2.Visible = true;
                    this.panel2_SizeChanged(sender, e);

                    this.timediff.Visible = true;
                    this.topdiff.Visible = true;
                    this.trainig10DataGrid5Lap.Visible = true;
                    this.trainig10DataGridYLap.Visible = true;
                    this.trainig10DataGridTagid.Visible = false;

                    this.trainig10DataGridBast2.Visible = false;
                    this.trainig10DataGridBast3.Visible = false;
                    this.trainig10DataGridTagid.Visible = false;
                    this.Invalidate(true);
				}

                if (frmBbs != null)
                {
                    this.frmBbs.viewRaceLap();
                }
            }
            else if (cmbMode.SelectedIndex == 2) // フリーラン
            {
                this.txtRaceTitle.Visible = false;
                this.txtRecoedTime.Visible = true;
                this.btnCuresTimeClear.Visible = true;
                this.label4.Visible = true;

                this.btnRaceConfig.Enabled = true;

                this.btnEntry.Enabled = false;
                this.freeRunDataGridView.Visible = true;
                this.raceDataGridView.Visible = false;
                this.btnResultCopy.Enabled = false;
                this.freeRunDataGridView.Dock = DockStyle.Fill;
                this.panel2.Visible = false;

                this.btnHistory.Enabled = true;
                this.freeRunDataGridView.Columns["bastDataGridViewTextBoxColumn1"].HeaderText = "平均ベスト";
                this.freeRunDataGridView.Columns["bast2DataGridViewTextBoxColumn"].HeaderText = "ベスト１";
                this.freeRunDataGridView.Columns["bast3DataGridViewTextBoxColumn"].HeaderText = "ベスト２";

                this.commonData.MainMode = 2;

                if (frmBbs != null)
                {
                    this.frmBbs.viewFreeLap();
                }
            }
            else if (cmbMode.SelectedIndex == 3) // 周回数
            {
                this.txtRaceTitle.Visible = true;
                this.txtRecoedTime.Visible = false;
                this.btnCuresTimeClear.Visible = false;
                this.label4.Visible = false;

                // The label unit switches to laps here, because this index is 3.
                this.setRaceTime();

                this.btnRaceConfig.Enabled = true;

                this.btnEntry.Enabled = true;
                this.btnResultCopy.Enabled = true;
                this.freeRunDataGridView.Visible = false;
                this.raceDataGridView.Visible = false;
                this.raceDataGridView.Dock = DockStyle.None;

                traning24View = false;
                // Here the size handler runs before panel2 is made visible, the reverse of the
                // order in the other race branches.
                this.panel2_SizeChanged(sender, e);
                this.panel2.Visible = true;

                this.btnHistory.Enabled = true;

                this.commonData.MainMode = 1;
                // In this mode the race time field holds a lap count, matching the 周 unit from
                // setRaceTime.
                this.lblRaceTime.Text = "レース周回数";

                this.timediff.Visible = true;
                this.topdiff.Visible = true;
                this.trainig10DataGrid5Lap.Visible = false;
                this.trainig10DataGridYLap.Visible = false;
                this.trainig10DataGridTagid.Visible = false;

                this.trainig10DataGridBast2.Visible = false;
                this.trainig10DataGridBast3.Visible = false;
                this.trainig10DataGridTagid.Visible = false;

                if (frmBbs != null)
                {
                    this.frmBbs.viewRaceLap();
                }
            }
        }

        /// <summary>
        /// A RaceTime of 10 shows "10周" in lap-count mode and "10分" in every other mode.
        /// </summary>
        private void setRaceTime()
        {
            if (this.cmbMode.SelectedIndex == 3)
            {
                this.lblName10.Text = this.raceConfig.RaceTime.ToString() + "周";
            }
            else
            {
                this.lblName10.Text = this.raceConfig.RaceTime.ToString() + "分";
            }
        }

        /// <summary>
        /// フリーラン時のリフレッシュ
        /// </summary>
        /// <param name="mode"></param>
        private void freeMode_ViewReflesh(ModeEnum mode)
        {
            // This builds the cutoff for the row filter. With entry deletion on, EntryDelTime 30
            // at 14:00 keeps only rows timed after 13:30; with it off, the cutoff is
            // DateTime.MinValue, so no row is filtered out by time.
            string time;
            if (raceConfig.BbsConfig.OnEntryDel)
            {
                DateTime dt = DateTime.Now;
                dt = dt.AddMinutes(-raceConfig.BbsConfig.EntryDelTime);

                // The cutoff is formatted with the current culture and quoted into the filter
                // expression below.
                time = dt.ToString();
            }
            else
            {
                time = DateTime.MinValue.ToString();
            }

            // The DataView is created and bound once; later calls only change its filter and sort.
            if (this.freeRunLapView == null)
            {
                this.freeRunLapView = new DataView(this.freeRunDataTable);
                this.freeRunDataGridView.DataSource = this.freeRunLapView;
            }
            this.freeRunLapView.RowFilter = "time > '" + time + "'";
            // FreeRunSort 0, or any value other than 1 to 3, sorts by best times ascending and
            // then by no. 1 sorts by name, 2 by no, and 3 by lap count descending.
            if (raceConfig.FreeRunSort == 0)
            {
                this.freeRunLapView.Sort = "bast,bast2,bast3,no";
            }
            else if (raceConfig.FreeRunSort == 1)
            {
                this.freeRunLapView.Sort = "name,no";
            }
            else if (raceConfig.FreeRunSort == 2)
            {
                this.freeRunLapView.Sort = "no";
            }
            else if (raceConfig.FreeRunSort == 3)
            {
                this.freeRunLapView.Sort = "lap DESC";
            }
            else
            {
                this.freeRunLapView.Sort = "bast,bast2,bast3,no";
            }

            // Both free modes share this handler, so the selected index decides whose course
            // record is shown. A record is written only when its time is positive, for example
            // "12.30【name】"; otherwise the previous text stays.
            if (this.cmbMode.SelectedIndex == 0)
            {
                // コースレコード
                if (this.freeMode.CourceTime > 0)
                {
                    this.txtRecoedTime.Text = this.freeMode.CourceTime.ToString("0.00") + "【" + this.freeMode.CourceTimeUser + "】";
                }
            }
            else if (this.cmbMode.SelectedIndex == 2)
            {
                // コースレコード
                if (this.freeAveMode.CourceTime > 0)
                {
                    this.txtRecoedTime.Text = this.freeAveMode.CourceTime.ToString("0.00") + "【" + this.freeAveMode.CourceTimeUser + "】";
                }
            }
        }


    }

}

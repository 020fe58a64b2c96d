/*
 * Routes the main form's commands from two sources. F4–F7 key presses and client events polled by
 * timer2 can each start, stop, transfer results or open entry, but only while the matching button
 * is enabled, so button state gates both paths. Result transfer and history loading pick one of
 * four training-mode objects from cmbMode's index (1, 3, 4 or 5) and move data between it and the
 * result, race-select and race-list forms. A right-click on the traning10 grid stores the row in
 * selectRow, which the lap ±1 menu items later read to adjust that entry and refresh the view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using log4net;
using QuasaTo.RaceResult;

namespace QuasaTo
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Runs on key release; the form has KeyPreview set, so these keys reach it even while a
        /// child control has focus. Each key checks its own button's Enabled flag, so a disabled
        /// button cannot be triggered from the keyboard either.
        /// </summary>
        private void FrmMain_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F4)
            {
                if (this.btnStart.Enabled == true)
                {
                    onStart();
                }
            }

            if (e.KeyCode == System.Windows.Forms.Keys.F5)
            {
                if (this.btnStop.Enabled == true)
                {
                    onStop();
                }
            }

            if (e.KeyCode == System.Windows.Forms.Keys.F6)
            {
                if (this.btnResultCopy.Enabled == true)
                {
                    resultCopy();
                }
            }

            if (e.KeyCode == System.Windows.Forms.Keys.F7)
            {
                if (this.btnEntry.Enabled == true)
                {
                    onEntry(true);
                }
            }
        }

        /// <summary>
        /// Called on every tick of timer2, which has no Interval set and so runs at the Timer
        /// default. Each tick fetches at most one client event and replays it as the matching
        /// button press or mode-menu choice.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            // Client events are ignored while commonData is unset, and left to the entry dialog
            // while MainStatus is 10.
            if (commonData != null && commonData.MainStatus != 10)
            {
                // クライアントメッセージ受信
                if (!this.commonData.IsClientEvent)
                {
                    return;
                }
                else
                {
                    // クライアントイベントにより実行
                    ClientEvent clientEvent = this.commonData.GetClientEvent();
                    if (clientEvent == null)
                    {
                        return;
                    }
                    else
                    {
                        // 開始ボタン
                        if (clientEvent.Keyid == Keys.F4)
                        {
                            // Same gate as FrmMain_KeyUp: a client F4 that arrives while Start is
                            // disabled is simply ignored, not retried later.
                            if (btnStart.Enabled == true)
                            {
                                onStart();
                            }
                            // Every branch returns once it has handled its key, so a single event
                            // triggers at most one action per tick.
                            return;
                        }
                        // 終了ボタン
                        if (clientEvent.Keyid == Keys.F5)
                        {
                            if (this.btnStop.Enabled == true)
                            {
                                onStop();
                            }
                            return;
                        }
                        // 結果転送ボタン
                        if (clientEvent.Keyid == Keys.F6)
                        {
                            if (this.btnResultCopy.Enabled == true)
                            {
                                resultCopy();
                            }
                            return;
                        }
                        // 参加ボタン
                        if (clientEvent.Keyid == Keys.F7)
                        {
                            if (this.btnEntry.Enabled == true)
                            {
                                onEntry(true);
                            }
                            return;
                        }
                        // 練習モードメニュー
                        if (clientEvent.Keyid == Keys.F8)
                        {
                            // F8–F10 set cmbMode to index 0, 1 or 2, and only while Start is
                            // enabled; indexes 3–5 cannot be chosen this way. Setting
                            // SelectedIndex raises cmbMode_SelectedIndexChanged whenever the index
                            // actually changes, just as a user choice would.
                            if (btnStart.Enabled == true)
                            {
                                this.cmbMode.SelectedIndex = 0;
                            }
                            return;
                        }
                        // 計測モードメニュー
                        if (clientEvent.Keyid == Keys.F9)
                        {
                            if (btnStart.Enabled == true)
                            {
                                this.cmbMode.SelectedIndex = 1;
                            }
                            return;
                        }
                        // 計測モードメニュー
                        if (clientEvent.Keyid == Keys.F10)
                        {
                            if (btnStart.Enabled == true)
                            {
                                this.cmbMode.SelectedIndex = 2;
                            }
                            return;
                        }
                    }
                }
            }
        }

        private void numRaceTime_ValueChanged(object sender, EventArgs e)
        {
            // The designer bounds the spinner to 0–999, so the cast to int cannot overflow. The
            // new value is stored in raceConfig before setRaceTime is called.
            raceConfig.RaceTime = (int)numRaceTime.Value;
            setRaceTime();
        }

        private void btnResultView_Click(object sender, EventArgs e)
        {
            // The result window is created once and then reused, so its contents persist between
            // views. resultCopy creates and writes into the same instance.
            if (frmRaceResult == null)
            {
                frmRaceResult = new FrmRaceResult(this.raceConfig);
            }
            frmRaceResult.Show();
            frmRaceResult.Activate();
        }

        private void btnResultCopy_Click(object sender, EventArgs e)
        {
            resultCopy();
        }

        private void resultCopy()
        {
            // Uses the same lazy creation as btnResultView_Click, so both paths share one result
            // window.
            if (frmRaceResult == null)
            {
                frmRaceResult = new FrmRaceResult(this.raceConfig);
            }
            List<RaceResultData> raceResultData = null;
            RaceDataProp raceDataProp = null;
            String raceRoundid = null;

            // The mode index picks the source of results: 1 is trainingMode, 3 is trainingMode2, 4
            // is trainingModeBest and 5 is trainingModeStager. Indexes 0 and 2 have no branch
            // here.
            if (cmbMode.SelectedIndex == 1)
            {
                raceResultData = trainingMode.GetRaceResultDatas();
                raceRoundid = trainingMode.RaceRoundid;
                raceDataProp = trainingMode.RaceDataProp;
            }
            else if (cmbMode.SelectedIndex == 3)
            {
                raceResultData = trainingMode2.GetRaceResultDatas();
                raceRoundid = trainingMode2.RaceRoundid;
                raceDataProp = trainingMode2.RaceDataProp;
            }
            else if (cmbMode.SelectedIndex == 4)
            {
                raceResultData = trainingModeBest.GetRaceResultDatas();
                raceRoundid = trainingModeBest.RaceRoundid;
                raceDataProp = trainingModeBest.RaceDataProp;
            }
            else if (cmbMode.SelectedIndex == 5)
            {
                raceResultData = trainingModeStager.GetRaceResultDatas();
                raceRoundid = trainingModeStager.RaceRoundid;
                raceDataProp = trainingModeStager.RaceDataProp;
            }
            // With an empty result list nothing is shown and no dialog opens; the result window
            // only appears once there is something to transfer.
            if (raceResultData.Count == 0)
            {
                return;
            }
            frmRaceResult.Show();

            try
            {
                // Before the race-select dialog opens, it is loaded with the result window's
                // current races. The mode's race title, when present, is offered as the proposed
                // new name.
                frmSelectRace.SetRaceResult(frmRaceResult.GetRaceResults());
                if (raceDataProp != null && raceDataProp.RaceTitle != null)
                {
                    frmSelectRace.SetNewRaceName(raceDataProp.RaceTitle);
                }
                DialogResult ret = frmSelectRace.ShowDialog(this);
                // Yes creates a new race from the typed name and adds this round to it. A blank
                // name falls back to 新しいレース, so an empty box yields a race called 新しいレース.
                if (ret == DialogResult.Yes)
                {
                    String newRaceName = frmSelectRace.GetNewRaceName();
                    if (newRaceName.Length == 0)
                    {
                        newRaceName = "新しいレース";
                    }
                    String nextRaceID = frmRaceResult.NewRace(newRaceName);
                    frmRaceResult.AddRaceData(nextRaceID, raceRoundid, raceResultData);

                    frmRaceResult.Show();
                    frmRaceResult.Activate();
                }
                else if (ret == DialogResult.OK)
                {
                    // OK means a race was picked from the list. A race flagged New is created
                    // under its listed name, while any other race gets this round appended to its
                    // RaceID. A null selection, or any dialog result other than Yes or OK,
                    // transfers nothing.
                    RaceResults raceResults = frmSelectRace.GetSelectRace();
                    if (raceResults != null)
                    {
                        if (raceResults.New)
                        {
                            String nextRaceID = frmRaceResult.NewRace(raceResults.RaceName);
                            frmRaceResult.AddRaceData(nextRaceID, raceRoundid, raceResultData);

                            frmRaceResult.Show();
                            frmRaceResult.Activate();

                            // AddSave runs only after the new race exists in the result window,
                            // and it records the name in the select dialog.
                            frmSelectRace.AddSave(raceResults.RaceName);
                        }
                        else
                        {
                            frmRaceResult.AddRaceData(raceResults.RaceID, raceRoundid, raceResultData);

                            frmRaceResult.Show();
                            frmRaceResult.Activate();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the dialog or in the transfer is logged with its exception and
                // shown in a message box titled エラー.
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(ex.Message, ex);
                MessageBox.Show(ex.Message, "エラー");
            }
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {
            try
            {

                // A fresh list dialog is built on each click and closed and disposed after use.
                FrmRaceDataList frmRaceDataList = new FrmRaceDataList();
                if (frmRaceDataList.ShowDialog(this) == DialogResult.OK)
                {
                    List<RaceDataProp> selectRaceResults = frmRaceDataList.GetSelectRaceResults();
                    if (selectRaceResults.Count > 0)
                    {
                        // Only the first selected race is loaded, even if several are selected.
                        RaceDataProp raceDataProp = selectRaceResults[0];
                        // Racemode maps to a combo index as 1→1, 2→3, 3→4 and 4→5, the reverse of
                        // the pairing resultCopy uses. The index is set before Import, so the mode
                        // switch runs before the data arrives. Any other Racemode value loads
                        // nothing.
                        if (raceDataProp.Racemode == 1)
                        {
                            cmbMode.SelectedIndex = 1;
                            trainingMode.Import(raceDataProp);
                        }
                        else if (raceDataProp.Racemode == 2)
                        {
                            cmbMode.SelectedIndex = 3;
                            trainingMode2.Import(raceDataProp);
                        }
                        else if (raceDataProp.Racemode == 3)
                        {
                            cmbMode.SelectedIndex = 4;
                            trainingModeBest.Import(raceDataProp);
                        }
                        else if (raceDataProp.Racemode == 4)
                        {
                            cmbMode.SelectedIndex = 5;
                            trainingModeStager.Import(raceDataProp);
                        }
                    }
                }
                frmRaceDataList.Close();
                frmRaceDataList.Dispose();
            }
            catch (Exception ex)
            {
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(ex.Message, ex);
                MessageBox.Show(ex.Message, "読み込みエラー");
            }

        }

        private void button1_Click(object sender, EventArgs e)
        {

            // frmRaceProgram is reused rather than recreated; Activate brings it to the front if
            // it is already open.
            frmRaceProgram.Show();
            frmRaceProgram.Activate();
        }




        private void traning10DataGridView_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // selectRow is stored even when RowIndex is -1, as on a header, and the lap menu
            // handlers then skip all work.
            selectRow = e.RowIndex;
            if (e.RowIndex >= 0)
            {
                // Column 1 is the first visible column, because column 0 (entry) is hidden. With
                // full-row selection this selects the whole row under the pointer.
                this.traning10DataGridView[1, e.RowIndex].Selected = true;

                DataRowView item = (DataRowView)this.traning10DataGridView.Rows[selectRow].DataBoundItem;
                // The menu's read-only title box shows the bound row's name, so the user sees
                // which entry the ±1 will change.
                this.toolStripTitle.Text = (String)item["name"];
            }

        }

        /// <summary>
        /// A right-button press records the row as CellContextMenuStripNeeded does, which Mono's
        /// grid never raises.
        /// </summary>
        private void traning10DataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                traning10DataGridView_CellContextMenuStripNeeded(sender, new DataGridViewCellContextMenuStripNeededEventArgs(e.ColumnIndex, e.RowIndex));
            }
        }

        private void lap1Dec_Click(object sender, EventArgs e)
        {
            try
            {
                // Works on the row stored by the last right-click, not on the grid's current
                // selection.
                if (selectRow >= 0)
                {
                    DataRowView item = (DataRowView)this.traning10DataGridView.Rows[selectRow].DataBoundItem;
                    String tagid = (String)item["tagid"];

                    TrainingBase trainingBase = null;
                    // Uses the same index-to-mode mapping as resultCopy. Indexes 0 and 2 leave
                    // trainingBase null, so only the view refresh runs.
                    if (cmbMode.SelectedIndex == 0)
                    {
                        trainingBase = null;
                    }
                    else if (cmbMode.SelectedIndex == 1)
                    {
                        trainingBase = this.trainingMode;
                    }
                    else if (cmbMode.SelectedIndex == 2)
                    {
                        trainingBase = null;
                    }
                    else if (cmbMode.SelectedIndex == 3)
                    {
                        trainingBase = this.trainingMode2;
                    }
                    else if (cmbMode.SelectedIndex == 4)
                    {
                        trainingBase = this.trainingModeBest;
                    }
                    else if (cmbMode.SelectedIndex == 5)
                    {
                        trainingBase = this.trainingModeStager;
                    }
                    if (trainingBase != null)
                    {
                        // The change is passed as a delta of -1 for this tag, not as an absolute
                        // lap count.
                        trainingBase.UpdateEntryData(tagid, -1);
                    }

                    // The view is refreshed whenever a valid row was used, even if no mode object
                    // was updated.
                    raceMode_ViewReflesh(ModeEnum.Non);
                }
            }
            catch (Exception ex)
            {
                // Errors here are only logged and the user sees no message, unlike resultCopy and
                // btnHistory_Click.
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(ex.Message, ex);
            }
        }

        private void lap1Inc_Click(object sender, EventArgs e)
        {
            try
            {
                if (selectRow >= 0)
                {
                    DataRowView item = (DataRowView)this.traning10DataGridView.Rows[selectRow].DataBoundItem;
                    String tagid = (String)item["tagid"];

                    // Mirrors lap1Dec_Click with a delta of +1; the two handlers must keep the
                    // same mode mapping to stay consistent.
                    TrainingBase trainingBase = null;
                    if (cmbMode.SelectedIndex == 0)
                    {
                        trainingBase = null;
                    }
                    else if (cmbMode.SelectedIndex == 1)
                    {
                        trainingBase = this.trainingMode;
                    }
                    else if (cmbMode.SelectedIndex == 2)
                    {
                        trainingBase = null;
                    }
                    else if (cmbMode.SelectedIndex == 3)
                    {
                        trainingBase = this.trainingMode2;
                    }
                    else if (cmbMode.SelectedIndex == 4)
                    {
                        trainingBase = this.trainingModeBest;
                    }
                    else if (cmbMode.SelectedIndex == 5)
                    {
                        trainingBase = this.trainingModeStager;
                    }
                    if (trainingBase != null)
                    {
                        trainingBase.UpdateEntryData(tagid, 1);
                    }


                    raceMode_ViewReflesh(ModeEnum.Non);
                }
            }
            catch (Exception ex)
            {
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(ex.Message, ex);
            }

        }
    }
}

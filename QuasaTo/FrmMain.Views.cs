/*
 * Drives the main form's race views: the signal window, the three training grids, the free-run
 * grid, and the dialogs opened from them. Race updates arrive through raceMode_SignalReflesh,
 * which queues signalReflesh onto the UI thread. raceMode_ViewReflesh rebinds the grids from
 * raceDataTable and walks their rows to number them. When the mode index is 1, it also projects
 * each car's final lap count from a window of up to five recent laps per tag, kept in
 * entry5LapMap2, entry5LapMap4 and entry5LapMap10, with sampledLapMap guarding against double
 * sampling. Button and grid handlers choose a mode object by cmbMode.SelectedIndex: 0 and 2 are
 * the free-run modes, and 1, 3, 4 and 5 are the training modes, so the combo order and these
 * branches must stay in step. traning24View decides whether the two upper grids are shown, and it
 * steers both panel2_SizeChanged and resize.
 */
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;


using Log4net = log4net;
using System.Xml.Serialization;

namespace QuasaTo
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// BeginInvoke queues signalReflesh on the form's UI thread and returns without waiting, so
        /// a caller on another thread neither blocks nor touches the signal window off its own
        /// thread; the mode value travels in the object array.
        /// </summary>
        private void raceMode_SignalReflesh(int mode) {
            this.BeginInvoke(new SignalRefleshDelegate(signalReflesh), new object[] { mode });
        }

        /// <summary>
        /// Maps a signal mode to an image. -1 hides the window, 10 shows image 6, and any other
        /// non-negative mode selects the image at that same index, so mode 3 shows signalImages[3].
        /// Negative modes other than -1 fall back to image 0. The mode must therefore stay below
        /// the length of signalImages; an out-of-range index throws and ends up in the log below.
        /// </summary>
        private void signalReflesh(int mode)
        {
            try
            {
                if (frmSignal != null)
                {

                    if (mode == -1)
                    {
                        // Hide only makes the window invisible; the window is kept, so a later
                        // mode 10 can show it again.
                        frmSignal.Hide();
                    }
                    else if (mode == 10)
                    {
                        frmSignal.setImage(signalImages[6]);
                        // Mode 10 is the only branch that calls Show, so the other modes change
                        // the picture without making a hidden window visible.
                        frmSignal.Show();
                    }
                    else if ((mode == 5))
                    {
                        frmSignal.setImage(signalImages[5]);
                    }
                    else if (mode >= 0)
                    {
                        frmSignal.setImage(signalImages[mode]);
                    }
                    else
                    {
                        frmSignal.setImage(signalImages[0]);
                    }
                }

            }
            catch (Exception e)
            {
                // Any failure is logged under the form's type and swallowed, so one bad signal
                // update leaves the window as it was and the UI thread carries on.
                Log4net.LogManager.GetLogger(GetType()).Error(e.Message, e);
            }

        }

        /// <summary>
        /// Adds a car's last lap to its recent laps once per lap, however often the grid is
        /// refreshed. A lap more than 30% slower than the overall average is dropped as an
        /// outlier. For example, with an average of 10.0 s a 13.5 s lap is skipped and a 12.9 s
        /// lap is kept. Faster laps are always kept.
        /// </summary>
        private void sampleRecentLap(LinkedList<double> list, int lap, double lasttime, double ave)
        {
            // The lap number last seen for each window is keyed by the list object itself;
            // LinkedList uses reference equality, so each car's list has its own entry.
            int sampledLap;
            // A list seen for the first time fails TryGetValue and is sampled at once; after that,
            // a refresh that still shows the same lap number adds nothing.
            if ((!sampledLapMap.TryGetValue(list, out sampledLap) || sampledLap != lap)
                && ((lasttime - ave) < (ave * 0.3)))
            {
                list.AddLast(lasttime);
            }
            // The lap is recorded even when it was rejected as an outlier, so the rejected time is
            // not reconsidered on the next refresh of the same lap.
            sampledLapMap[list] = lap;
        }

        /// <summary>
        /// Rebuilds the three training grids and then fills their derived cells. An exception here
        /// is not caught in this method, so it reaches the caller; only ResumeLayout is guaranteed.
        /// </summary>
        private void raceMode_ViewReflesh(ModeEnum mode)
        {
            try
            {
                // Only the main grid is suspended, and the finally block below always resumes it,
                // even if a cell cast throws part way through.
                traning10DataGridView.SuspendLayout();
                //-------------------------------
                System.Data.DataView dv1 = new System.Data.DataView(raceDataTable);
                // ToTable copies the filtered and sorted rows into a new table, so the grid is
                // bound to a snapshot. Numbers written into its cells later do not reach
                // raceDataTable. The order puts the most laps first, and among equal laps the
                // lower time first.
                dv1.RowFilter = "type = 2";
                dv1.Sort = "lap desc,time,no";
                traning2DataGridView.DataSource = dv1.ToTable();
                //-------------------------------
                System.Data.DataView dv2 = new System.Data.DataView(raceDataTable);
                // Same as the type-2 grid but for type-4 rows; the row order here is what the
                // position numbers below follow.
                dv2.RowFilter = "type = 4";
                dv2.Sort = "lap desc,time,no";
                traning4DataGridView.DataSource = dv2.ToTable();
                //-------------------------------
                if ((cmbMode.SelectedIndex == 1)|| (cmbMode.SelectedIndex == 3)
                    || (cmbMode.SelectedIndex == 5))
                {
                    System.Data.DataView dv3 = new System.Data.DataView(raceDataTable);
                    dv3.RowFilter = "type = 10";
                    dv3.Sort = "lap desc,time,entry";
                    traning10DataGridView.DataSource = dv3.ToTable();
                }
                else
                {
                    System.Data.DataView dv3 = new System.Data.DataView(raceDataTable);
                    dv3.RowFilter = "type = 10";
                    dv3.Sort = "bast,bast2,bast3,lap desc,entry";
                    traning10DataGridView.DataSource = RaceTableDAO.NoBestLast(dv3);
                }
                //-------------------------------
                int no = 1;
                foreach (DataGridViewRow dr in traning2DataGridView.Rows)
                {
                    // Only mode index 1 computes the five-lap average and the projected lap for
                    // this grid; every mode still gets a position number at the end of the loop.
                    if (cmbMode.SelectedIndex == 1 )
                    {
                        object lap = dr.Cells["trainig2DataGridLap"].Value;
                        object ave = dr.Cells["trainig2DataGridAve"].Value;
                        object time = dr.Cells["trainig2DataGridTime"].Value;

                        // Rows with no average yet, whether null or DBNull, get neither a five-lap
                        // average nor a projection.
                        if ((ave != null) && (ave != DBNull.Value))
                        {
                            TimeSpan _time = (TimeSpan)time;
                            // Projection runs only while the elapsed time is under 180 seconds,
                            // the window this grid projects against.
                            if (_time.TotalSeconds < 180)
                            {
                                LinkedList<double> list = null;
                                string key = (string)dr.Cells["trainig2DataGridTagid"].Value;
                                double _ave = (double)ave;
                                double lasttime = (double)dr.Cells["trainig2DataGridLastTime"].Value;
                                //
                                if (entry5LapMap2.ContainsKey(key))
                                {
                                    list = entry5LapMap2[key];
                                }
                                else
                                {
                                    list = new LinkedList<double>();
                                    entry5LapMap2.Add(key, list);
                                }

                                sampleRecentLap(list, (int)lap, lasttime, _ave);

                                // sampleRecentLap adds at most one lap per call, so the count can
                                // pass 5 by only one, and a single RemoveFirst drops the oldest
                                // lap to keep the newest five.
                                if (list.Count > 5)
                                {
                                    list.RemoveFirst();
                                }
                                //
                                double ave5 = 0;
                                foreach (double val in list)
                                {
                                    ave5 += val;
                                }
                                //
                                if (list.Count > 0)
                                {
                                    ave5 /= list.Count;
                                    int _lap = (int)lap;
                                    // Remaining seconds divided by the recent average, rounded up,
                                    // is added to the laps done. For example, at 150.0 s with an
                                    // average of 12.0 s, (180 − 150) / 12 = 2.5, which rounds up
                                    // to 3, so 12 laps becomes a projection of 15.
                                    int _yosouLap = (int)Math.Ceiling(
                                        (180 - _time.TotalSeconds) / ave5);
                                    // The average is written as text with three decimals, so
                                    // 12.3456 shows as 12.346.
                                    dr.Cells["trainig2DataGrid5Lap"].Value = ave5.ToString("0.000");
                                    dr.Cells["trainig2DataGridYLap"].Value = _lap + _yosouLap;
                                }
                            }
                        }
                    }
                    dr.Cells["traning2DataGridNo"].Value = no;
                    no++;
                }
                //-------------------------------
                no = 1;
                // Same pass as the type-2 grid, with its own lap map and a 240-second window.
                foreach (DataGridViewRow dr in traning4DataGridView.Rows)
                {
                    if (cmbMode.SelectedIndex == 1 ) 
                    {
                        object lap = dr.Cells["trainig4DataGridLap"].Value;
                        object ave = dr.Cells["trainig4DataGridAve"].Value;
                        object time = dr.Cells["trainig4DataGridTime"].Value;

                        if ((ave != null) && (ave != DBNull.Value))
                        {
                            TimeSpan _time = (TimeSpan)time;
                            // Example for the 240-second window: at 200.0 s with an average of
                            // 15.0 s, 40 / 15 ≈ 2.67, which rounds up to 3 laps.
                            if (_time.TotalSeconds < 240)
                            {
                                LinkedList<double> list = null;
                                string key = (string)dr.Cells["trainig4DataGridTagid"].Value;
                                double _ave = (double)ave;
                                double lasttime = (double)dr.Cells["trainig4DataGridLastTime"].Value;
                                //
                                if (entry5LapMap4.ContainsKey(key))
                                {
                                    list = entry5LapMap4[key];
                                }
                                else
                                {
                                    list = new LinkedList<double>();
                                    entry5LapMap4.Add(key, list);
                                }

                                sampleRecentLap(list, (int)lap, lasttime, _ave);

                                if (list.Count > 5)
                                {
                                    list.RemoveFirst();
                                }
                                //
                                double ave5 = 0;
                                foreach (double val in list)
                                {
                                    ave5 += val;
                                }
                                //
                                if (list.Count > 0)
                                {
                                    ave5 /= list.Count;
                                    int _lap = (int)lap;
                                    int _yosouLap = (int)Math.Ceiling(
                                        (240 - _time.TotalSeconds) / ave5);
                                    dr.Cells["trainig4DataGrid5Lap"].Value = ave5.ToString("0.000");
                                    dr.Cells["trainig4DataGridYLap"].Value = _lap + _yosouLap;
                                }
                            }
                        }
                        dr.Cells["traning4DataGridNo"].Value = no;
                        no++;
                    }
                }
                //-------------------------------
                #region traning10DataGridView1
                no = 1;
                // The main grid's pass projects against the configured race length rather than a
                // fixed window, and it also colours finished rows.
                foreach (DataGridViewRow dr in traning10DataGridView.Rows)
                {
                    object lap = dr.Cells["trainig10DataGridLap"].Value;
                    object ave = dr.Cells["trainig10DataGridAve"].Value;
                    object time = dr.Cells["trainig10DataGridTime"].Value;

                    if ((ave != null) && (ave != DBNull.Value))
                    {
                        TimeSpan _time = (TimeSpan)time;
                        bool finish = false;
                        // The finish flag is read from the bound row, not from a grid cell; DBNull
                        // counts as not finished.
                        DataRowView drv = (DataRowView)dr.DataBoundItem;
                        if (drv["flg"] != DBNull.Value)
                        {
                            finish = (bool)drv["flg"];
                        }
                        if (!finish)
                        {
                            // Projection runs only in mode index 1, but the finished and
                            // unfinished colouring below applies in every mode.
                            if (cmbMode.SelectedIndex == 1)
                            {
                                LinkedList<double> list = null;
                                string key = (string)dr.Cells["trainig10DataGridTagid"].Value;
                                double _ave = (double)ave;
                                double lasttime = (double)dr.Cells["trainig10DataGridLastTime"].Value;
                                //
                                if (entry5LapMap10.ContainsKey(key))
                                {
                                    list = entry5LapMap10[key];
                                }
                                else
                                {
                                    list = new LinkedList<double>();
                                    entry5LapMap10.Add(key, list);
                                }

                                sampleRecentLap(list, (int)lap, lasttime, _ave);

                                if (list.Count > 5)
                                {
                                    list.RemoveFirst();
                                }
                                //
                                double ave5 = 0;
                                foreach (double val in list)
                                {
                                    ave5 += val;
                                }
                                //
                                if (list.Count > 0)
                                {
                                    ave5 /= list.Count;
                                    int _lap = (int)lap;
                                    int _yosouLap = (int)Math.Ceiling(
                                        ((60 * raceConfig.RaceTime) - _time.TotalSeconds) / ave5);
                                    dr.Cells["trainig10DataGrid5Lap"].Value = ave5.ToString("0.000");
                                    dr.Cells["trainig10DataGridYLap"].Value = _lap + _yosouLap;
                                }
                            }
                            // Color.Empty clears any explicit row colour, so the row inherits the
                            // grid's default style.
                            dr.DefaultCellStyle.BackColor = Color.Empty;
                        }
                        else
                        {
                            // Finished cars are marked red and skip the projection.
                            dr.DefaultCellStyle.BackColor = Color.Red;
                        }
                    }

                    // Every row is numbered, including rows without an average.
                    dr.Cells["traning10DataGridNo"].Value = no;
                    no++;
                }
                #endregion
            }
            finally
            {
                traning10DataGridView.ResumeLayout();
            }
        }

        /// <summary>
        /// Lays out the panel's labels and grids top to bottom. With both upper grids shown, each
        /// label-and-grid pair takes a third of the height; integer division drops any remainder,
        /// so a 601-pixel panel uses 600. For a 600-pixel panel with 20-pixel labels: label 2 sits
        /// at 0 with its grid from 20 to 200, label 4 sits at 200 with its grid from 220 to 400,
        /// and label 10 sits at 400 with its grid from 420 to 600.
        /// </summary>
        private void panel2_SizeChanged(object sender, EventArgs e)
        {
            int s = panel2.Height;
            int h = s / 3;
            if (traning24View)
            {
                traning2DataGridView.Visible = true;
                traning4DataGridView.Visible = true;
                lblName2.Visible = true;
                lblName4.Visible = true;
                //
                lblName2.Top = 0;
                traning2DataGridView.Top = lblName2.Top + lblName2.Height;
                traning2DataGridView.Height = h - lblName2.Height;
                //
                lblName4.Top = traning2DataGridView.Bottom;
                traning4DataGridView.Top = lblName4.Top + lblName4.Height;
                traning4DataGridView.Height = h - lblName4.Height;
                //
                lblName10.Top = traning4DataGridView.Bottom;
                traning10DataGridView.Top = lblName10.Top + lblName10.Height;
                traning10DataGridView.Height = h - lblName10.Height;
            }
            else
            {
                traning2DataGridView.Visible = false;
                traning4DataGridView.Visible = false;
                lblName2.Visible = false;
                lblName4.Visible = false;
                // In the single-grid view, the type-10 grid fills the whole panel below its label.
                lblName10.Top = 0;
                traning10DataGridView.Top = lblName10.Top + lblName10.Height;
                traning10DataGridView.Height = s - lblName10.Height;
            }
        }

        //======================================
        //  レース設定ボタン
        //======================================
        private void btnRaceConfig_Click(object sender, EventArgs e)
        {
            // The dialog works on a copy that is loaded from raceConfig; only on OK is the copy
            // written back into the same object and saved. Then every mode, the speech object and
            // the screen helpers are pushed the new values. All of those read raceConfig, so
            // UpdateRaceConfig must come first.
            try
            {
                FrmConfig configDialog = new FrmConfig();
                configDialog.ICTagThred = threadColtrol.IcTagThred;
                configDialog.Activate();
                //
                configDialog.SetRaceConfig(raceConfig);
                if (configDialog.ShowDialog() == DialogResult.OK)
                {
                    configDialog.UpdateRaceConfig(raceConfig);
                    raceConfig.Save();
                    //
                    numRaceTime.Value = (decimal)raceConfig.RaceTime;
                    rpkSpeech.UpdateConfig(raceConfig, this);
                    freeMode.UpdateConfig(raceConfig);
                    freeAveMode.UpdateConfig(raceConfig);
                    trainingMode.UpdateConfig(raceConfig);
                    trainingMode2.UpdateConfig(raceConfig);
                    trainingModeBest.UpdateConfig(raceConfig);
                    trainingModeStager.UpdateConfig(raceConfig);
                    //
                    commonData.MinLap = raceConfig.MinLaptime;
                    //
                    signalUpdate();
                    setRaceTime();
                    setScrrenColor();
                    setFormTitle();
                    //
                    // 速報板の色の更新
                    if (frmBbs != null)
                    {
                        frmBbs.SetColor();
                    }
                    //
                    freeMode_ViewReflesh(ModeEnum.DoRace);
                }
                configDialog.Dispose();
                configDialog = null;
            }
            catch (Exception ee)
            {
                Log4net.LogManager.GetLogger(GetType()).Error(ee.Message, ee);
            }
        }

        private void freeRunDataGridView_Resize(object sender, EventArgs e)
        {
            resize();
        }

        //---------------------------------------------
        //  フリーラン
        //---------------------------------------------
        private void freeRunDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The column is matched by name, so the logic keeps working when columns are
                // reordered.
                DataGridViewColumn col = freeRunDataGridView.Columns[e.ColumnIndex];
                if (col.Name.Equals("clear"))
                {
                    // Both actions key on the row's tag id; clear resets laps only in the active
                    // free-run mode, and training modes ignore it.
                    string carno = (string)freeRunDataGridView.Rows[e.RowIndex].Cells["freeRunColTagid"].Value;
                    if (cmbMode.SelectedIndex == 0)
                    {
                        freeMode.LapClear(carno);
                    }
                    else if (cmbMode.SelectedIndex == 2)
                    {
                        freeAveMode.LapClear(carno);
                    }
                }
                else if (col.Name.Equals("voice"))
                {
                    if (cmbMode.SelectedIndex == 0 || cmbMode.SelectedIndex == 2)
                    {
                        DataGridViewRow row = freeRunDataGridView.Rows[e.RowIndex];
                        // The cast requires a real bool in the cell; a null or DBNull value
                        // throws, and the exception is logged below.
                        if ((bool)(row.Cells["voice"].Value) == true)
                        {
                            row.Cells["voice"].Value = false;
                        }
                        else
                        {
                            row.Cells["voice"].Value = true;
                        }
                        // AcceptChanges commits the toggled value across dataSet1, so the row does
                        // not stay in a modified state.
                        dataSet1.AcceptChanges();
                    }
                }
            }
            catch (Exception ee)
            {
                Log4net.LogManager.GetLogger(GetType()).Error(ee.Message, ee);
            }
        }

        /// <summary>
        /// Opens the lap history of the double-clicked free-run car in a modal dialog, using the
        /// active free-run mode's lap rows.
        /// </summary>
        private void freeRunDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewRow dr = freeRunDataGridView.Rows[e.RowIndex];

                string key = (string)dr.Cells["freeRunColTagid"].Value;
                string name = (string)dr.Cells["freeRunColName"].Value;

                // The tag's car details are looked up before the dialog opens and passed into it
                // along with the lap rows.
                Tag2Name tag2Name = commonData.GetTag2Name(key);
                if (tag2Name != null)
                {
                    int.TryParse(tag2Name.EntryId, out int entry_id);
                    int.TryParse(tag2Name.Userid, out int userid);
                    int carType = tag2Name.CarType;
                }

                FrmLapData frmLapData = new FrmLapData(commonData, raceConfig);

                if (cmbMode.SelectedIndex == 0)
                {
                    DataRow[] lapDr = freeMode.GetLapDataRow(key);
                    frmLapData.SetLapData(key, tag2Name, lapDr);
                    frmLapData.ShowDialog(this);
                    frmLapData.Close();
                    frmLapData.Dispose();

                    // In mode 0, after the dialog closes, the car's best-lap data is reset. The
                    // Tag2Name is read again so the row picks up the car name and entry id as they
                    // stand at that moment.
                    freeMode.ResetBestLapData(key);

                    //
                    tag2Name = commonData.GetTag2Name(key);
                    freeMode.UpdateEntry(key, tag2Name.Carname, tag2Name.EntryId);
                }
                else if (cmbMode.SelectedIndex == 2)
                {
                    DataRow[] lapDr = freeAveMode.GetLapDataRow(key);
                    frmLapData.SetLapData(key, tag2Name, lapDr);
                    frmLapData.ShowDialog(this);
                    frmLapData.Close();
                    frmLapData.Dispose();
                }
            }
            catch (Exception ee)
            {
                Log4net.LogManager.GetLogger(GetType()).Error(ee.Message, ee);
            }
        }

        /// <summary>
        /// Clears the course time in both free-run modes and empties the record-time box.
        /// </summary>
        private void btnCuresTimeClear_Click(object sender, EventArgs e)
        {
            freeMode.CourceTime = 0;
            freeAveMode.CourceTime = 0;
            txtRecoedTime.Text = "";
        }

        /// <summary>
        /// Toggles between the stacked three-grid view and the single main grid. The layout is then
        /// redone by calling the size handler directly, since a toggle alone does not raise
        /// SizeChanged.
        /// </summary>
        private void lblName10_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (traning24View)
                { traning24View = false; }
                else
                { traning24View = true; }
                //
                panel2_SizeChanged(sender, e);
            }
            catch (Exception ee)
            {
                Log4net.LogManager.GetLogger(GetType()).Error(ee.Message, ee);
            }
        }

        private void traning2DataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A negative row index means the header was clicked, which has no car to show.
                if (e.RowIndex < 0)
                {
                    return;
                }
                DataGridViewRow dr = traning2DataGridView.Rows[e.RowIndex];

                RaceData raceInfo = new RaceData();
                raceInfo.Tagid = (string)dr.Cells["trainig2DataGridTagid"].Value;
                raceInfo.Carname = (string)dr.Cells["dataGridViewTextBoxColumn2"].Value;
                // Each DBNull check leaves that RaceData field at its default instead of throwing
                // on the cast.
                if (!(dr.Cells["trainig2DataGridLap"].Value is DBNull))
                {
                    raceInfo.Laps = (int)dr.Cells["trainig2DataGridLap"].Value;
                }
                if (!(dr.Cells["dataGridViewTextBoxColumn4"].Value is DBNull))
                {
                    raceInfo.Basttime = (double)dr.Cells["dataGridViewTextBoxColumn4"].Value;
                }
                if (!(dr.Cells["trainig2DataGridAve"].Value is DBNull))
                {
                    raceInfo.Avetime = (double)dr.Cells["trainig2DataGridAve"].Value;
                }
                //
                List<RaceLapData> raceLapList = null;
                // Only the training modes supply lap lists; in modes 0 and 2 the list stays null
                // and no dialog opens.
                if (cmbMode.SelectedIndex == 1)
                {
                    raceLapList = trainingMode.GetRaceLaps(raceInfo.Tagid);
                }
                else if (cmbMode.SelectedIndex == 3)
                {
                    raceLapList = trainingMode2.GetRaceLaps(raceInfo.Tagid);
                }
                else if (cmbMode.SelectedIndex == 4)
                {
                    raceLapList = trainingModeBest.GetRaceLaps(raceInfo.Tagid);
                }
                else if (cmbMode.SelectedIndex == 5)
                {
                    raceLapList = trainingModeStager.GetRaceLaps(raceInfo.Tagid);
                }
                //
                if (raceLapList != null)
                {
                    // This dialog only displays the laps; nothing is written back from it in this
                    // handler.
                    FrmRacelap frmLapData = new FrmRacelap(raceConfig);
                    frmLapData.SetData(raceInfo);
                    frmLapData.SetLapData(raceLapList);
                    frmLapData.ShowDialog(this);
                    frmLapData.Close();
                    frmLapData.Dispose();
                }
            }
            catch (Exception ee)
            {
                Log4net.LogManager.GetLogger(GetType()).Error(ee.Message, ee);
            }
        }

        /// <summary>
        /// Same as the type-2 grid handler, reading the type-4 grid's cells; the name and best-time
        /// columns have their own designer names.
        /// </summary>
        private void traning4DataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                DataGridViewRow dr = traning4DataGridView.Rows[e.RowIndex];

                RaceData raceInfo = new RaceData();
                raceInfo.Tagid = (string)dr.Cells["trainig4DataGridTagid"].Value;
                raceInfo.Carname = (string)dr.Cells["dataGridViewTextBoxColumn8"].Value;
                if (!(dr.Cells["trainig4DataGridLap"].Value is DBNull))
                {
                    raceInfo.Laps = (int)dr.Cells["trainig4DataGridLap"].Value;
                }
                if (!(dr.Cells["dataGridViewTextBoxColumn10"].Value is DBNull))
                {
                    raceInfo.Basttime = (double)dr.Cells["dataGridViewTextBoxColumn10"].Value;
                }
                if (!(dr.Cells["trainig4DataGridAve"].Value is DBNull))
                {
                    raceInfo.Avetime = (double)dr.Cells["trainig4DataGridAve"].Value;
                }
                //
                List<RaceLapData> raceLapList = null;
                if (cmbMode.SelectedIndex == 1)
                {
                    raceLapList = trainingMode.GetRaceLaps(raceInfo.Tagid);
                }
                else if (cmbMode.SelectedIndex == 3)
                {
                    raceLapList = trainingMode2.GetRaceLaps(raceInfo.Tagid);
                }
                else if (cmbMode.SelectedIndex == 4)
                {
                    raceLapList = trainingModeBest.GetRaceLaps(raceInfo.Tagid);
                }
                else if (cmbMode.SelectedIndex == 5)
                {
                    raceLapList = trainingModeStager.GetRaceLaps(raceInfo.Tagid);
                }
                //
                if (raceLapList != null)
                {
                    FrmRacelap frmLapData = new FrmRacelap(raceConfig);
                    frmLapData.SetData(raceInfo);
                    frmLapData.SetLapData(raceLapList);
                    frmLapData.ShowDialog(this);
                    frmLapData.Close();
                    frmLapData.Dispose();
                }
            }
            catch (Exception ee)
            {
                Log4net.LogManager.GetLogger(GetType()).Error(ee.Message, ee);
            }
        }

        private void traning10DataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The column is chosen by index, not name, so moving columns changes which header
            // triggers the rebind.
            int column = e.ColumnIndex;
            if (column == 1)    // エントリーNo.でのソートの場合は強制アサインしなおす
            {
                // The rebind replaces the grid's data source with a freshly sorted snapshot, so
                // the code's own ordering and position numbers are restored.
                raceMode_ViewReflesh(ModeEnum.Non);
            }
        }

        private void traning10DataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Double-clicking the header does the same view toggle as double-clicking
                // lblName10. A failure there is logged, and the handler still returns before the
                // row code.
                if (e.RowIndex < 0)
                {
                    try
                    {
                        if (traning24View)
                        { traning24View = false; }
                        else
                        { traning24View = true; }
                        //
                        panel2_SizeChanged(sender, e);
                    }
                    catch (Exception ee)
                    {
                        Log4net.LogManager.GetLogger(GetType()).Error(ee.Message, ee);
                    }
                    return;
                }
                DataGridViewRow dr = traning10DataGridView.Rows[e.RowIndex];

                RaceData raceInfo = new RaceData();
                raceInfo.Tagid = (string)dr.Cells["trainig10DataGridTagid"].Value;
                raceInfo.Carname = (string)dr.Cells["dataGridViewTextBoxColumn14"].Value;
                if (!(dr.Cells["trainig10DataGridLap"].Value is DBNull))
                {
                    raceInfo.Laps = (int)dr.Cells["trainig10DataGridLap"].Value;
                }
                if (!(dr.Cells["dataGridViewTextBoxColumn16"].Value is DBNull))
                {
                    raceInfo.Basttime = (double)dr.Cells["dataGridViewTextBoxColumn16"].Value;
                }
                if (!(dr.Cells["trainig10DataGridAve"].Value is DBNull))
                {
                    raceInfo.Avetime = (double)dr.Cells["trainig10DataGridAve"].Value;
                }
                //
                List<RaceLapData> raceLapList = null;
                if (cmbMode.SelectedIndex == 1)
                {
                    raceLapList = trainingMode.GetRaceLaps(raceInfo.Tagid);
                }
                else if (cmbMode.SelectedIndex == 3)
                {
                    raceLapList = trainingMode2.GetRaceLaps(raceInfo.Tagid);
                }
                else if (cmbMode.SelectedIndex == 4)
                {
                    raceLapList = trainingModeBest.GetRaceLaps(raceInfo.Tagid);
                }
                else if (cmbMode.SelectedIndex == 5)
                {
                    raceLapList = trainingModeStager.GetRaceLaps(raceInfo.Tagid);
                }
                //
                if (raceLapList != null)
                {
                    FrmRacelap frmLapData = new FrmRacelap(raceConfig);
                    frmLapData.SetData(raceInfo);
                    frmLapData.SetLapData(raceLapList);
                    // Lap edits are allowed only while bStatusFlg is false; otherwise the dialog
                    // opens with updates turned off.
                    if (bStatusFlg)
                    {
                        frmLapData.EnableUpdate = false;
                    }
                    else
                    {
                        frmLapData.EnableUpdate = true;
                    }
                    //
                    DialogResult ret = frmLapData.ShowDialog(this);
                    frmLapData.Close();
                    frmLapData.Dispose();

                    //
                    if (ret == DialogResult.OK)
                    {
                        if (cmbMode.SelectedIndex == 1)
                        {
                            trainingMode.UpdateRaceLaps(raceInfo.Tagid, raceLapList);
                        }
                        else if (cmbMode.SelectedIndex == 3)
                        {
                            trainingMode2.UpdateRaceLaps(raceInfo.Tagid, raceLapList);
                        }
                        else if (cmbMode.SelectedIndex == 4)
                        {
                            trainingModeBest.UpdateRaceLaps(raceInfo.Tagid, raceLapList);
                        }
                        else if (cmbMode.SelectedIndex == 5)
                        {
                            trainingModeStager.UpdateRaceLaps(raceInfo.Tagid, raceLapList);
                        }

                    }
                }
            }
            catch (Exception ee)
            {
                Log4net.LogManager.GetLogger(GetType()).Error(ee.Message, ee);
            }
        }

        private void btnCarList_Click(object sender, EventArgs e)
        {
            try
            {
                // The car list gets the shared data, config and thread control; because ShowDialog
                // is modal, disposing right after is safe to do here.
                FrmCarList frmCarList = new FrmCarList(commonData, raceConfig, threadColtrol);
                frmCarList.Activate();
                frmCarList.ShowDialog();
                frmCarList.Dispose();
            }
            catch (Exception ee)
            {
                Log4net.LogManager.GetLogger(GetType()).Error(ee.Message, ee);
            }
        }

        /// <summary>
        /// Flashes a car's name cell blue for about half a second after its row's time stamp. An
        /// uncoloured cell turns blue while the stamp is under 500 ms old, and a coloured one is
        /// cleared once the stamp is older. With a stamp at 0 ms, a tick at 300 ms colours the cell
        /// and a tick at 700 ms clears it, so the timer interval sets how exact this is.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                if (cmbMode.SelectedIndex == 0)
                {
                    foreach (DataGridViewRow dr in freeRunDataGridView.Rows)
                    {
                        DataGridViewCell nameCell = dr.Cells["freeRunColName"];
                        if (nameCell.Style.BackColor != Color.Empty)
                        {
                            // Free-run rows carry their stamp in the time column. A DBNull stamp
                            // makes the cast throw, which ends this tick's pass, and the error is
                            // logged.
                            DateTime last = (DateTime)((DataRowView)dr.DataBoundItem).Row["time"];
                            DateTime now = System.DateTime.Now;
                            TimeSpan diff = now.Subtract(last);
                            if (diff.TotalMilliseconds > 500)
                            {
                                nameCell.Style.BackColor = Color.Empty;
                            }
                        }
                        else
                        {
                            DateTime recDate = (DateTime)((DataRowView)dr.DataBoundItem).Row["time"];
                            DateTime now = System.DateTime.Now;
                            TimeSpan diff = now.Subtract(recDate);
                            if (diff.TotalMilliseconds < 500)
                            {
                                nameCell.Style.BackColor = Color.Blue;
                            }
                        }
                    }
                }
                else
                {
                    // Every mode other than 0 flashes the main training grid, reading the nowtime
                    // column, with layout suspended while it walks the rows.
                    traning10DataGridView.SuspendLayout();
                    try
                    {
                        foreach (DataGridViewRow dr in traning10DataGridView.Rows)
                        {
                            DataGridViewCell nameCell = dr.Cells["dataGridViewTextBoxColumn14"];
                            if (nameCell.Style.BackColor != Color.Empty)
                            {
                                DateTime last = (DateTime)((DataRowView)dr.DataBoundItem).Row["nowtime"];
                                DateTime now = System.DateTime.Now;
                                TimeSpan diff = now.Subtract(last);
                                if (diff.TotalMilliseconds > 500)
                                {
                                    nameCell.Style.BackColor = Color.Empty;
                                }
                            }
                            else
                            {
                                DateTime recDate = (DateTime)((DataRowView)dr.DataBoundItem).Row["nowtime"];
                                DateTime now = System.DateTime.Now;
                                TimeSpan diff = now.Subtract(recDate);
                                if (diff.TotalMilliseconds < 500)
                                {
                                    nameCell.Style.BackColor = Color.Blue;
                                }
                            }
                        }
                    }
                    finally
                    {
                        traning10DataGridView.ResumeLayout();
                    }
                }
            }
            catch (Exception ee)
            {
                Log4net.LogManager.GetLogger(GetType()).Error(ee.Message, ee);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument();
                // Under Mono, libgdiplus clips text drawn in a rectangle in points but places it in
                // page units: the pages work in points, 0.72 to the hundredth of an inch (a transform,
                // as libgdiplus ignores PageScale).
                if (Type.GetType("Mono.Runtime") != null) doc.PrintPage += (s, pe) => { pe.Graphics.PageUnit = GraphicsUnit.Point; pe.Graphics.ScaleTransform(0.72f, 0.72f); };
                // The mode handler is attached after the Mono one, so on Mono the unit and scale
                // are in place before the mode draws each page. Each mode's PrintInit runs before
                // the dialog, so it is set up before any PrintPage event.
                if (cmbMode.SelectedIndex == 0)
                {
                    doc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(freeMode.PrintPage);
                    freeMode.PrintInit();
                }
                else if (cmbMode.SelectedIndex == 1) 
                {
                    doc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(trainingMode.PrintPage);
                    // Training mode 1 is set up with 0 in the stacked view and 2 otherwise; the
                    // other training modes always get 2.
                    if (traning24View)
                    { trainingMode.PrintInit(0); }
                    else
                    { trainingMode.PrintInit(2); }
                }
                else if (cmbMode.SelectedIndex == 2)
                {
                    doc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(freeAveMode.PrintPage);
                    freeAveMode.PrintInit();
                }
                else if (cmbMode.SelectedIndex == 3)
                {
                    doc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(trainingMode2.PrintPage);
                    trainingMode2.PrintInit(2);
                }
                else if (cmbMode.SelectedIndex == 4)
                {
                    doc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(trainingModeBest.PrintPage);
                    trainingModeBest.PrintInit(2);
                }
                else if (cmbMode.SelectedIndex == 5)
                {
                    doc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(trainingModeStager.PrintPage);
                    trainingModeStager.PrintInit(2);
                }

                System.Windows.Forms.PrintDialog pDialog = new System.Windows.Forms.PrintDialog();
                pDialog.Document = doc;
                pDialog.AllowCurrentPage = false;
                pDialog.AllowPrintToFile = false;
                pDialog.AllowSelection = false;
                pDialog.AllowSomePages = false;
                pDialog.Document.DefaultPageSettings.Landscape = false;

                // Settings chosen in an earlier accepted print are reapplied, so the printer
                // choice carries over within the session.
                if (printerSettings != null)
                {
                    pDialog.PrinterSettings = printerSettings;
                }

                // OKボタンがクリックされたら印刷する
                if (pDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The accepted settings are stored for next time and also set on the document,
                    // so the print uses them.
                    printerSettings = pDialog.PrinterSettings;
                    doc.PrinterSettings = pDialog.PrinterSettings;
                    doc.Print();
                }
                pDialog.Dispose();
            }
            catch (Exception ee)
            {
                Log4net.LogManager.GetLogger(GetType()).Error(ee.Message, ee);
                // Besides logging, print failures are shown to the user in a message box.
                MessageBox.Show(ee.Message, "印刷エラー",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // The shared save dialog is reset each time. The default file name is the current
                // time as yyyyMMdd_HHmm, so a save at 14:05 gets a name ending in _1405.csv.
                SaveFileDialog sfd = saveFileDialog1;
                sfd.FileName = System.DateTime.Now.ToString("yyyyMMdd_HHmm") + ".csv";
                sfd.Filter = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
                sfd.FilterIndex = 1;
                sfd.Title = "保存先のファイルを選択してください";
                sfd.RestoreDirectory = true;
                sfd.OverwritePrompt = true;
                sfd.CheckPathExists = true;

                // [保存]ボタンがクリックされたとき、
                // 選択されたファイルへ出力する
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // The CSV is written by whichever mode is active; any other index writes
                    // nothing.
                    if (cmbMode.SelectedIndex == 0)
                    {
                        freeMode.exportCsv(sfd.FileName);
                    }
                    else if (cmbMode.SelectedIndex == 1)
                    {
                        trainingMode.exportCsv(sfd.FileName); 
                    }
                    else if (cmbMode.SelectedIndex == 2)
                    {
                        freeAveMode.exportCsv(sfd.FileName);
                    }
                    else if (cmbMode.SelectedIndex == 3)
                    {
                        trainingMode2.exportCsv(sfd.FileName);
                    }
                    else if (cmbMode.SelectedIndex == 4)
                    {
                        trainingModeBest.exportCsv(sfd.FileName); 
                    }
                    else if (cmbMode.SelectedIndex == 5)
                    {
                        trainingModeStager.exportCsv(sfd.FileName);
                    }
                }
            }
            catch (Exception ee)
            {
                Log4net.LogManager.GetLogger(GetType()).Error(ee.Message, ee);
                MessageBox.Show(ee.Message, "ファイル保存エラー",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        private void traning10DataGridView_Resize(object sender, EventArgs e)
        {
            resize();

        }
        /// <summary>
        /// Sets the grid fonts from configured sizes and the form width. The two blocks are caught
        /// separately, so a failure sizing the training grid does not stop the free-run grid from
        /// being sized.
        /// </summary>
        private void resize()
        {
            try
            { 
                if (!traning24View)
                {
                    if (this.Width > 1100)
                    {
                        // Above 1100 pixels, the size grows with the width; the d suffix keeps the
                        // division from truncating. A header size of 12 at a width of 1650 gives
                        // 12 × 1.5 = 18.
                        double fsize = raceConfig.BbsColorConfig.RaceHeaderFontSize * (this.Width / 1100d);
                        System.Drawing.Font font = this.traning10DataGridView.Font;
                        // Each new Font keeps only the family name and size, so any other style on
                        // the old font is dropped.
                        this.traning10DataGridView.Font = new System.Drawing.Font(font.Name, (float)fsize);
                        //
                        fsize = raceConfig.BbsColorConfig.RaceRowFontSize * (this.Width / 1100d);
                        font = traning10DataGridView.DefaultCellStyle.Font;
                        this.traning10DataGridView.RowsDefaultCellStyle.Font
                            = new System.Drawing.Font(font.Name, (float)fsize);

                        traning10DataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                    }
                    else
                    {
                        // At 1100 pixels or less, the configured sizes are used as they are.
                        double fsize = raceConfig.BbsColorConfig.RaceHeaderFontSize;
                        System.Drawing.Font font = this.traning10DataGridView.Font;
                        this.traning10DataGridView.Font = new System.Drawing.Font(font.Name, (float)fsize);
                        //
                        fsize = raceConfig.BbsColorConfig.RaceRowFontSize;
                        font = traning10DataGridView.DefaultCellStyle.Font;
                        this.traning10DataGridView.RowsDefaultCellStyle.Font
                            = new System.Drawing.Font(font.Name, (float)fsize);

                        traning10DataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                    }
                }
                else
                {
                    // In the stacked view, the main grid copies its fonts from the type-2 grid and
                    // gets a fixed header height of 23, so all three grids match.
                    traning10DataGridView.Font = traning2DataGridView.Font;
                    traning10DataGridView.RowsDefaultCellStyle.Font = traning2DataGridView.RowsDefaultCellStyle.Font;
                    traning10DataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                    traning10DataGridView.ColumnHeadersHeight = 23;

                    traning10DataGridView.DefaultCellStyle.Font = traning2DataGridView.DefaultCellStyle.Font;
                }
            }
            catch (Exception ee)
            {
                Log4net.LogManager.GetLogger(GetType()).Error(ee.Message, ee);
            }
            try
            {
                if (this.Width > 100)
                {
                    // The free-run grid scales with width / 800 and can shrink as well as grow. A
                    // size of 10 becomes 15 at 1200 pixels and 5 at 400 pixels. Widths of 100
                    // pixels or less leave the fonts unchanged.
                    double fsize = raceConfig.BbsColorConfig.FreeHeaderFontSize * (this.Width / 800d);
                    System.Drawing.Font font = freeRunDataGridView.Font;
                    freeRunDataGridView.Font = new System.Drawing.Font(font.Name, (float)fsize);
                    //
                    fsize = raceConfig.BbsColorConfig.FreeRowFontSize * (this.Width / 800d);
                    font = freeRunDataGridView.DefaultCellStyle.Font;
                    // Both DefaultCellStyle and RowsDefaultCellStyle get the new row font, so
                    // every row cell of the free-run grid picks it up.
                    this.freeRunDataGridView.DefaultCellStyle.Font
                        = new System.Drawing.Font(font.Name, (float)fsize);
                    this.freeRunDataGridView.RowsDefaultCellStyle.Font
                        = new System.Drawing.Font(font.Name, (float)fsize);
                }
            }
            catch (Exception ee)
            {
                Log4net.LogManager.GetLogger(GetType()).Error(ee.Message, ee);
            }
        }
    }
}

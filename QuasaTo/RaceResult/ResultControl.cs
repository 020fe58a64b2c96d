/*
 * Shows a race's stored results in a grid and rebuilds the grid from RaceResults whenever the
 * mode, the round selector, the point-round spinner or the history selection changes. Each tag's
 * result list keeps a summary entry at index 0 and one entry per round from index 1.
 * UpdateRaceData numbers the rounds and fills the summary from the best round (overall view) or
 * from one chosen round. It then sorts the tags and writes one table row per tag with up to four
 * round slots. AddRaceData and removeResult change the stored results, then refresh both selector
 * combo boxes and the grid. The initFlg field stops UpdateRaceData while the constructor and
 * setRaceHistorys set up controls whose change events would otherwise trigger it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace QuasaTo.RaceResult
{
    /// <summary>
    /// レース結果表示UserControl
    /// </summary>

    public partial class ResultControl : UserControl
    {
        /// <summary>
        /// Result store handed out through the RaceResults property. Every grid rebuild reads
        /// RaceResultDataByTagid from it, and adding, deleting and editing write back into it.
        /// </summary>
        private RaceResults raceResults;
        /// <summary>
        /// Ranking mode used by every sort in UpdateRaceData and passed to the store when points
        /// are recomputed or results are added; comboBox1 sets it.
        /// </summary>
        private RaceModeEnum raceMode;
        /// <summary>
        /// While true, UpdateRaceData returns at once, so control setup that raises
        /// SelectedIndexChanged or ValueChanged does not rebuild the grid part-way.
        /// </summary>
        private bool initFlg;
        private string raceName;
        private RaceConfig raceConfig;

        /// <summary>
        /// Number of top-ranked rounds whose points are summed into a tag's overall point. It
        /// starts at 2, and the constructor copies it into the spinner, replacing the designer's 4.
        /// </summary>
        private int enableRoundCount = 2;

        /// <summary>
        /// Setting this changes only the field. comboBox1 and the grid stay as they are until the
        /// next UpdateRaceData, and the next comboBox1 change overwrites it.
        /// </summary>
        public RaceModeEnum RaceMode
        {
            get { return raceMode; }
            set { raceMode = value; }
        }
        /// <summary>
        /// 表示ラウンドインデックスゲット
        /// </summary>
        public int Round
        {
            // 0 is the overall item that stays first in comboBox3. An index k of 1 or more is the
            // k-th round item, and UpdateRaceData reads it as position k in each tag's list.
            get { return comboBox3.SelectedIndex; }
        }

        /// <summary>
        /// The setter neither moves the spinner nor rebuilds the grid; the new count takes effect
        /// on the next UpdateRaceData.
        /// </summary>
        public int EnableRoundCount
        {
            get { return enableRoundCount; }
            set { enableRoundCount = value; }
        }

        public RaceResults RaceResults
        {
            get { return raceResults; }
        }

        public string RaceName
        {
            get { return raceName; }
        }

        public ResultControl(RaceResults raceResults, RaceConfig raceConfig)
        {
            this.raceName = raceResults.RaceName;
            this.raceConfig = raceConfig;

            // Set before InitializeComponent and the selector assignments below, because each of
            // them raises a change event whose handler calls UpdateRaceData.
            this.initFlg = true;

            InitializeComponent();
            // CellFormatting draws every cell in this control's font. The column styles carry the
            // same font and the rows are made tall enough for it (font height + 9), so that the
            // grid sizes rows and columns for that font also where it measures cells without
            // CellFormatting and does not size bound rows itself (Mono).
            foreach (DataGridViewColumn column in dataGridViewEx1.Columns)
            {
                column.DefaultCellStyle.Font = this.Font;
            }
            dataGridViewEx1.RowTemplate.Height = this.Font.Height + 9;
            // This raises ValueChanged, which writes 2 back into enableRoundCount and leaves the
            // spinner enabled. It has to come before comboBox1's index is set, because that
            // handler then disables the spinner for the default BestTime mode.
            numericUpDown1.Value = enableRoundCount;

            this.raceResults = raceResults;

            // Selects BestTime through comboBox1_SelectedIndexChanged. The grid rebuild there is
            // skipped because initFlg is still true.
            this.comboBox1.SelectedIndex = 0;
            this.comboBox3.SelectedIndex = 0;
            // setRaceHistorys clears initFlg itself at its end. The constructor never calls
            // UpdateRaceData, so the grid stays empty until a later call or a control change.
            this.setRaceHistorys();

            this.initFlg = false;
        }

        /// <summary>
        /// レースの履歴コンボボックスのセット
        /// </summary>
        private void setRaceHistorys()
        {
            // The empty first item lets the history box select no round; btnRoundDel then does
            // nothing.
            this.comboBox2.Items.Clear();
            this.comboBox2.Items.Add("");
            foreach (string racehis in this.raceResults.RaceHistorys)
            {
                this.comboBox2.Items.Add(racehis);
            }

            // ラウンド
            int oldRoundIndex = this.comboBox3.SelectedIndex;
          
            // Set so that removing, adding and reselecting round items does not rebuild the grid
            // through comboBox3_SelectedIndexChanged.
            this.initFlg = true;
            List<string> rounds = this.raceResults.GetRaceRounds();
            // Removes from the end down to index 1 and keeps item 0, the overall entry. The list
            // becomes that entry plus the store's current rounds.
            for (int i = this.comboBox3.Items.Count - 1; i >= 1; i--)
            {
                this.comboBox3.Items.RemoveAt(i);
            }
            foreach (string round in rounds)
            {
                this.comboBox3.Items.Add(round);
            }

            // The saved index is restored only if it still exists. Example: old index 3 with two
            // rounds now listed gives 3 items, so 3 < 3 fails and the overall view (0) is
            // selected.
            if (oldRoundIndex < this.comboBox3.Items.Count)
            {
                this.comboBox3.SelectedIndex = oldRoundIndex;
            }
            else
            {
                this.comboBox3.SelectedIndex = 0;
            }
            // The flag is cleared even when the caller had set it. AddRaceData and removeResult
            // rebuild the grid right after calling this.
            this.initFlg = false;
        }

        /// <summary>
        /// レース結果表を返す
        /// </summary>
        /// <returns></returns>
        public DataRow[] GetDataRow()
        {
            // The empty filter selects all rows, and the sort string orders them by the no rank
            // column, 1 first, as written by the last UpdateRaceData.
            return this.raceRsultTable.Select("", "no");
        }

        /// <summary>
        /// レース結果追加
        /// </summary>
        /// <param name="addRaceResultDatas"></param>
        public void AddRaceData(string roundid, List<RaceResultData> addRaceResultDatas)
        {
            // A round ID already in the store is replaced only after the user confirms. Answering
            // No leaves the store and the grid untouched.
            if (this.raceResults.IsRoundID(roundid))
            {
                DialogResult result = MessageBox.Show("このレースは既に登録されています。\nレース結果を更新しますか？",
                    "レース結果追加", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                    return;
                // removeResult deletes the old entries, saves the store, refreshes the selectors
                // and rebuilds the grid before the new results are added. It shows its own errors
                // and does not pass them back, so adding goes on afterwards.
                removeResult(roundid);
            }
            // Adds under the current mode. The history and round lists are then refilled so the
            // new round ID appears, and the grid is rebuilt.
            this.raceResults.addRaceReslut(this.raceMode, roundid, addRaceResultDatas);
            this.setRaceHistorys();
            this.UpdateRaceData();
        }

        /// <summary>
        /// レース結果更新
        /// </summary>
        public void UpdateRaceData()
        {
            if (initFlg) return;
            try
            {
                dataGridViewEx1.SuspendLayout();
                // Points are recomputed for the current mode before any entry is read, so the
                // sorts and sums below use points that match the mode.
                this.raceResults.updateRaceReslutPoint(this.raceMode);
                // The bound table is emptied and refilled on every call. Row order and the no
                // column come from the sorts below.
                raceRsultTable.Rows.Clear();

                List<List<RaceResultData>> dr = new List<List<RaceResultData>>();
                foreach (List<RaceResultData> result in this.raceResults.RaceResultDataByTagid.Values)
                {
                    // The new list holds the same entry objects. Sorting it leaves the stored
                    // order alone, while writes to f[0] and to Round change the stored entries.
                    List<RaceResultData> f = new List<RaceResultData>(result);
                    //ラウンド番号を振る
                    int r = 1;
                    // Each round entry gets its position in the stored list (f[1].Round = 1,
                    // f[2].Round = 2, and so on); the summary at 0 is skipped. This runs before
                    // sorting, so after the sort Round still tells which stored round an entry
                    // came from.
                    for (int i = 1; i < f.Count; i++)
                    {
                        f[i].Round = r;
                        r++;
                    }

                    // Overall view: rank this tag's rounds among themselves and summarise the best
                    // one.
                    if (this.comboBox3.SelectedIndex == 0)
                    {
                        //ソート
                        if (this.raceMode == RaceModeEnum.BestLap)
                        {
                            // Only indices 1 onward are sorted, so the summary at 0 stays in
                            // place. Each list needs a summary and at least one round; otherwise
                            // Sort or f[1] below throws ArgumentOutOfRangeException. removeResult
                            // drops tags left with only a summary.
                            f.Sort(1, f.Count - 1, new SortDataBestLap());
                        }
                        else if (this.raceMode == RaceModeEnum.BestTime)
                        {
                            f.Sort(1, f.Count - 1, new SortDataBestTime());
                        }
                        else if (this.raceMode == RaceModeEnum.BestLap_Point || this.raceMode == RaceModeEnum.BestLap_FinalPoint)
                        {
                            // Both point modes rank a tag's own rounds with SortDataPoint; only
                            // the ranking of tags below differs between them.
                            f.Sort(1, f.Count - 1, new SortDataPoint());
                        }
                        else if (this.raceMode == RaceModeEnum.BestTime_Point || this.raceMode == RaceModeEnum.BestTime_FinalPoint)
                        {
                            f.Sort(1, f.Count - 1, new SortDataPoint());
                        }

                        // The summary takes the top-ranked round's values. Its Round is that
                        // round's stored position and fills the Rd column.
                        f[0].Tagid = f[1].Tagid;
                        f[0].Laps = f[1].Laps;
                        f[0].Time = f[1].Time;
                        f[0].Carname = f[1].Carname;
                        f[0].Basttime = f[1].Basttime;
                        f[0].Avetime = f[1].Avetime;
                        f[0].Round = f[1].Round;

                        // Sums the points of the first enableRoundCount rounds in sorted order and
                        // skips slots past the end of the list. Example: sorted points 10, 8, 6
                        // with a count of 2 give 18; a single round of 7 gives 7. In the non-point
                        // modes the order is by laps and time or by best lap, not by points.
                        int point = 0;
                        for (int i = 1; i <= this.enableRoundCount; i++)
                        {
                            if (i < f.Count)
                            {
                                RaceResultData rd = (RaceResultData)f[i];
                                point += rd.Point;
                            }
                        }

                        // The point-mode tag sorts compare this summary point first.
                        f[0].Point = point;

                        dr.Add(f);
                    }
                    else
                    {
                        //指定ラウンド
                        int rindex = this.comboBox3.SelectedIndex;
                        // Tags with fewer than rindex rounds are left out of this view. For the
                        // others, entry rindex (Round == rindex) is copied into the summary
                        // unsorted, point included.
                        if (f.Count > rindex)
                        {
                            f[0].Tagid = f[rindex].Tagid;
                            f[0].Laps = f[rindex].Laps;
                            f[0].Time = f[rindex].Time;
                            f[0].Carname = f[rindex].Carname;
                            f[0].Basttime = f[rindex].Basttime;
                            f[0].Avetime = f[rindex].Avetime;
                            f[0].Round = f[rindex].Round;
                            f[0].Point = f[rindex].Point;
                            dr.Add(f);
                        }
                    }
                }

                // 最後にソート
                if (this.raceMode == RaceModeEnum.BestLap)
                {
                    // Tags are ordered by comparing their lists entry by entry, starting with the
                    // summary at 0; see the comparers at the end.
                    dr.Sort(new SortBestLap());
                }
                else if (this.raceMode == RaceModeEnum.BestTime)
                {
                    dr.Sort(new SortBestTime());
                }
                else if (this.raceMode == RaceModeEnum.BestTime_Point || this.raceMode == RaceModeEnum.BestTime_FinalPoint)
                {
                    dr.Sort(new SortBestTimePoint());
                }
                else if (this.raceMode == RaceModeEnum.BestLap_Point || this.raceMode == RaceModeEnum.BestLap_FinalPoint)
                {
                    dr.Sort(new SortBestLapPoint());
                }

                // The rank starts at 1 and follows the sorted order of dr.
                int no = 0;
                foreach (List<RaceResultData> dd in dr)
                {
                    no++;
                    DataRow r = raceRsultTable.NewRow();
                    r[this.colNo.ColumnName] = no;
                    r[this.colTagID.ColumnName] = dd[0].Tagid;
                    r[this.colUserid.ColumnName] = dd[0].Userid;
                    r[this.colEntryName.ColumnName] = dd[0].Carname;
                    r[this.colResultLap.ColumnName] = dd[0].Laps;
                    r[this.colResultTime.ColumnName] = dd[0].Time;
                    r[this.colResultBest.ColumnName] = dd[0].Basttime;
                    r[this.colBestRound.ColumnName] = dd[0].Round;
                    r[this.colResultPoint.ColumnName] = dd[0].Point;
                    r[this.colResultAve.ColumnName] = dd[0].Avetime;
                    // Slot 1 is always filled. In the overall view it holds the best round, whose
                    // stored position shows in 1.Rd. Slots 2 to 4 are written only when the list
                    // has those entries. A fifth or later round gets no slot, though in the
                    // overall view it can still rank first and feed the summary.
                    r[this.colResultRound1.ColumnName] = dd[1].Round;
                    r[this.colRound1id.ColumnName] = dd[1].RoundID;
                    r[this.colResult1Lap.ColumnName] = dd[1].Laps;
                    r[this.colResult1Time.ColumnName] = dd[1].Time;
                    r[this.colResult1Best.ColumnName] = dd[1].Basttime;
                    r[this.colResult1Point.ColumnName] = dd[1].Point;

                    if (dd.Count > 2)
                    {
                        r[this.colResultRound2.ColumnName] = dd[2].Round;
                        r[this.colRound2id.ColumnName] = dd[2].RoundID;
                        r[this.colResult2Lap.ColumnName] = dd[2].Laps;
                        r[this.colResult2Time.ColumnName] = dd[2].Time;
                        r[this.colResult2Best.ColumnName] = dd[2].Basttime;
                        r[this.colResult2Point.ColumnName] = dd[2].Point;
                    }
                    if (dd.Count > 3)
                    {
                        r[this.colResultRound3.ColumnName] = dd[3].Round;
                        r[this.colRound3id.ColumnName] = dd[3].RoundID;
                        r[this.colResult3Lap.ColumnName] = dd[3].Laps;
                        r[this.colResult3Time.ColumnName] = dd[3].Time;
                        r[this.colResult3Best.ColumnName] = dd[3].Basttime;
                        r[this.colResult3Point.ColumnName] = dd[3].Point;
                    }
                    if (dd.Count > 4)
                    {
                        r[this.colResultRound4.ColumnName] = dd[4].Round;
                        r[this.colRound4id.ColumnName] = dd[4].RoundID;
                        r[this.colResult4Lap.ColumnName] = dd[4].Laps;
                        r[this.colResult4Time.ColumnName] = dd[4].Time;
                        r[this.colResult4Best.ColumnName] = dd[4].Basttime;
                        r[this.colResult4Point.ColumnName] = dd[4].Point;
                    }

                    raceRsultTable.Rows.Add(r);

                    // A new sorted view is built and bound after each added row. When there are no
                    // rows to add, the grid keeps its earlier source, which views the same table,
                    // now empty.
                    DataView dv = new DataView(this.raceRsultTable);
                    dv.Sort = "no";
                    // The designer's DataMember "RaceTable" names no list of a DataView. Mono does
                    // not drop it, and throws when the grid's binding manager is built.
                    dataGridViewEx1.DataMember = "";
                    dataGridViewEx1.DataSource = dv;
                }
                // Widths are fitted to the headers and the new rows. Under Windows the columns'
                // AutoSizeMode does this on its own; Mono sizes columns only when they are made.
                dataGridViewEx1.AutoResizeColumns();
            }
            finally
            {
                // Runs in finally so that an exception from the store or a comparer does not leave
                // the grid's layout suspended. The exception still goes up to the calling handler.
                dataGridViewEx1.ResumeLayout();
            }
        }

        /// <summary>
        /// レースモードが変わった時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The index is -1 when nothing is selected; then neither the mode nor the grid
                // changes.
                if (this.comboBox1.SelectedIndex >= 0)
                {
                    // Items 0–5 follow the designer's item order. The spinner is enabled only for
                    // the four point modes (2–5), where the summed points decide the ranking.
                    switch (this.comboBox1.SelectedIndex)
                    {
                        case 0:
                            this.raceMode = RaceModeEnum.BestTime;
                            this.numericUpDown1.Enabled = false;
                            break;
                        case 1:
                            this.raceMode = RaceModeEnum.BestLap;
                            this.numericUpDown1.Enabled = false;
                            break;
                        case 2:
                            this.raceMode = RaceModeEnum.BestTime_Point;
                            this.numericUpDown1.Enabled = true;
                            break;
                        case 3:
                            this.raceMode = RaceModeEnum.BestLap_Point;
                            this.numericUpDown1.Enabled = true;
                            break;
                        case 4:
                            this.raceMode = RaceModeEnum.BestTime_FinalPoint;
                            this.numericUpDown1.Enabled = true;
                            break;
                        case 5:
                            this.raceMode = RaceModeEnum.BestLap_FinalPoint;
                            this.numericUpDown1.Enabled = true;
                            break;
                    }

                    this.UpdateRaceData();
                }
            }
            catch (Exception ex)
            {
                // Logged and shown here. The mode has already changed even if the rebuild failed.
                log4net.LogManager.GetLogger(this.GetType()).Error(ex.Message, ex);
                MessageBox.Show(ex.Message, "エラー");
            }
        }

        /// <summary>
        /// テストボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // The designer hides this button. It adds five entries TAG0–TAG4 with equal laps and
            // best lap, and times of 2 min + i s + 50 ms, so under BestTime TAG0 ranks first.
            List<RaceResultData> list = new List<RaceResultData>();
            for (int i = 0; i < 5; i++)
            {
                RaceResultData data = new RaceResultData();
                data.Tagid = "TAG" + i.ToString();
                data.Carname = "TEST" + i.ToString();
                data.Basttime = 10;
                data.Laps = 20;
                data.Time = new TimeSpan(0, 0, 2, i, 50);
                list.Add(data);
            }
            // The round ID is the current time to the second, so two clicks within one second
            // reuse an ID and lead to AddRaceData's replace prompt.
            string nowtime = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            this.AddRaceData(nowtime, list);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            List<RaceResultData> list = new List<RaceResultData>();

            for (int i = 0; i < 5; i++)
            {
                RaceResultData data = new RaceResultData();
                data.Tagid = "TAG" + i.ToString();
                data.Carname = "TEST" + i.ToString();
                // Laps grow with i, so under BestTime TAG4 ranks first despite the longest time.
                // Under BestLap TAG0, whose best is 11, ranks first.
                data.Basttime = 11 + i;
                data.Laps = 20 + i;
                data.Time = new TimeSpan(0, 2, i);
                list.Add(data);
            }
            string nowtime = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            this.AddRaceData(nowtime, list);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            List<RaceResultData> list = new List<RaceResultData>();
            for (int i = 0; i < 3; i++)
            {
                RaceResultData data = new RaceResultData();
                data.Tagid = "TAG" + i.ToString();
                data.Carname = "TEST" + i.ToString();
                // Only three entries, with best 13 − i, so TAG2 has the lowest best lap and TAG3
                // and TAG4 get no entry for this round.
                data.Basttime = 13-i;
                data.Laps = 20+i;
                data.Time = new TimeSpan(0, 2, i);
                list.Add(data);
            }
            string nowtime = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            this.AddRaceData(nowtime, list);
        }

        /// <summary>
        /// セルフォーマッティング
        /// </summary>
        private void dataGridViewEx1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            // The history box's text is the selected round ID. A round slot's cells turn red when
            // that row's hidden roundNid cell holds the same ID, and black otherwise.
            string roundid = this.comboBox2.Text;
            if (roundid == null)
                roundid = "";
           
            e.CellStyle.Font = this.Font;

            if (dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals(this.colResult1Best.ColumnName) ||
                dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals(this.colResult1Lap.ColumnName) ||
                dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals(this.colResult1Point.ColumnName) ||
                dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals(this.colResult1Time.ColumnName) )
            {
                // string.Equals(object) is true only for a string with the same characters, so
                // empty slots (DBNull) are never red.
                if (roundid.Equals(dataGridView.Rows[e.RowIndex].Cells["round1id"].Value))
                {
                    e.CellStyle.ForeColor = Color.Red;
                }
                else
                {
                    e.CellStyle.ForeColor = Color.Black;
                }
            }
            if (dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals(this.colResult2Best.ColumnName) ||
                dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals(this.colResult2Lap.ColumnName) ||
                dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals(this.colResult2Point.ColumnName) ||
                dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals(this.colResult2Time.ColumnName))
            {
                if (roundid.Equals(dataGridView.Rows[e.RowIndex].Cells["round2id"].Value))
                {
                    e.CellStyle.ForeColor = Color.Red;
                }
                else
                {
                    e.CellStyle.ForeColor = Color.Black;
                }
            }
            if (dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals(this.colResult3Best.ColumnName) ||
                dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals(this.colResult3Lap.ColumnName) ||
                dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals(this.colResult3Point.ColumnName) ||
                dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals(this.colResult3Time.ColumnName))
            {
                if (roundid.Equals(dataGridView.Rows[e.RowIndex].Cells["round3id"].Value))
                {
                    e.CellStyle.ForeColor = Color.Red;
                }
                else
                {
                    e.CellStyle.ForeColor = Color.Black;
                }
            }
            if (dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals(this.colResult4Best.ColumnName) ||
                dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals(this.colResult4Lap.ColumnName) ||
                dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals(this.colResult4Point.ColumnName) ||
                dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals(this.colResult4Time.ColumnName))
            {
                if (roundid.Equals(dataGridView.Rows[e.RowIndex].Cells["round4id"].Value))
                {
                    e.CellStyle.ForeColor = Color.Red;
                }
                else
                {
                    e.CellStyle.ForeColor = Color.Black;
                }
            }

            // Time columns holding a TimeSpan are formatted here. Setting FormattingApplied stops
            // the grid from applying the style's "mm:ss\.FF" format. Null and DBNull cells are
            // left to the column style.
            if ((dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals(this.colResultTime.ColumnName) ||
                dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals(this.colResult1Time.ColumnName) ||
                dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals(this.colResult2Time.ColumnName) ||
                dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals(this.colResult3Time.ColumnName) ||
                dataGridView.Columns[e.ColumnIndex].DataPropertyName.Equals(this.colResult4Time.ColumnName)) &&
                e.Value != null && e.Value != DBNull.Value)
            {
                if( e.Value is TimeSpan)
                {
                    TimeSpan span = (TimeSpan)e.Value;
                    StringBuilder sb = new StringBuilder();

                    // Milliseconds always get three digits. Examples: 1 h 2 min 3 s gives
                    // "1:02:03.000"; 2 min 3 s 50 ms gives "2:03.050"; 45.5 s gives "45.500".
                    if (span.Hours > 0) {
                        sb.AppendFormat("{0}:{1}:{2}.{3}", span.Hours.ToString("0"), 
                            span.Minutes.ToString("00"),
                            span.Seconds.ToString("00"),
                            span.Milliseconds.ToString("000"));
                    }
                    else if (span.Minutes > 0) {
                            sb.AppendFormat("{0}:{1}.{2}", span.Minutes.ToString("0"), 
                                span.Seconds.ToString("00"),
                                span.Milliseconds.ToString("000"));
                    }
                    else {
                        sb.AppendFormat("{0}.{1}", span.Seconds.ToString("0"),
                            span.Milliseconds.ToString("000"));
                    }
                    e.Value = sb.ToString();
                    e.FormattingApplied = true;
                
                }
            }

        }
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.UpdateRaceData();
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(this.GetType()).Error(ex.Message, ex);
                MessageBox.Show(ex.Message, "エラー");
            }
        }

        /// <summary>
        /// パラメータのroundidのレース結果を削除する
        /// </summary>
        /// <param name="roundid"></param>
        private void removeResult(string roundid)
        {
            // With no round ID nothing is removed and the store is not saved.
            if (roundid == null || roundid.Length == 0)
                return;

            try
            {
                // 　roundと一致するデータを削除する
                List<string> delTagids = new List<string>();
                foreach (string tagid in this.raceResults.RaceResultDataByTagid.Keys)
                {
                    List<RaceResultData> dataList = this.raceResults.RaceResultDataByTagid[tagid];
                    // Walks backwards to index 1 so a removal does not shift entries still to be
                    // checked. The summary at 0 is never compared or removed.
                    for(int i= dataList.Count-1;i>=1;i--)
                    {
                        if (roundid.Equals(dataList[i].RoundID))
                        {
                            dataList.RemoveAt(i);
                        }
                    }
                    // A tag left with only its summary is collected here and removed after the
                    // loop, so the collection is not changed while its Keys are being enumerated.
                    if (dataList.Count <= 1)
                    {
                        delTagids.Add(tagid);
                    }
                }

                // データがない場合は削除
                foreach (string tagid in delTagids)
                {
                    this.raceResults.RaceResultDataByTagid.Remove(tagid);
                }

                // The ID leaves the history list before saving, so the refilled history box no
                // longer offers it.
                this.raceResults.RaceHistorys.Remove(roundid);
                this.raceResults.save();

                this.setRaceHistorys();
                this.UpdateRaceData();
            }
            catch (Exception ex)
            {
                // Errors are logged and shown here and not passed on, so AddRaceData goes on to
                // add its results after a failed removal.
                log4net.LogManager.GetLogger(this.GetType()).Error(ex.Message, ex);
                MessageBox.Show(ex.Message, "エラー");
            }
        }

        private void btnRoundDel_Click(object sender, EventArgs e)
        {
            // Deletes the round shown in the history box right away, without a confirmation
            // prompt. The blank item deletes nothing.
            String roundid = this.comboBox2.Text;
            if (roundid == null || roundid.Length == 0)
                return;

            this.removeResult(roundid);
        }

        private void menuEditResult_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewEx1.CurrentCell != null)
            {
                // ユーザーIDゲット
                try
                {
                    // The row's key comes from the hidden userid cell. A DBNull there makes the
                    // string cast throw InvalidCastException, which the catch below logs and
                    // shows.
                    String userid = (String)this.dataGridViewEx1.Rows[this.dataGridViewEx1.CurrentCell.RowIndex].Cells["userid"].Value;
                    this.editResult(userid);
                }
                catch (Exception ex)
                {
                    log4net.LogManager.GetLogger(this.GetType()).Error(ex.Message, ex);
                    MessageBox.Show(ex.Message, "エラー");
                }
            }
        }
        /// <summary>
        /// 指定ユーザーIDデータ修正
        /// </summary>
        /// <param name="userid"></param>
        private void editResult(String userid)
        {
            // The row's userid value is the key into RaceResultDataByTagid, so the store's keys
            // must match what the userid column holds. A null list opens no dialog.
            List<RaceResultData> editData = this.raceResults.RaceResultDataByTagid[userid];
            if (editData != null)
            {
                FrmEditResult dlg = new FrmEditResult(this.raceConfig);
                // editData refers to the stored list, so changes the dialog makes to that list or
                // its entries affect the store. A list assigned back through ref replaces only
                // this local variable.
                dlg.SetReslutData(ref editData);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Only an OK result rebuilds the grid and saves the store; any other result
                    // changes neither the grid nor the saved file.
                    this.UpdateRaceData();
                    this.raceResults.save();
                }
                // The dialog is disposed after either outcome, since closing a form shown with
                // ShowDialog does not dispose it.
                dlg.Dispose();
            }
        }
        private void dataGridViewEx1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.dataGridViewEx1.CurrentCell != null)
            {
                // ユーザーIDゲット
                try
                {
                    // Uses the current cell's row, not e.RowIndex, so a double-click on a column
                    // header edits whichever row is current.
                    String userid = (String)this.dataGridViewEx1.Rows[this.dataGridViewEx1.CurrentCell.RowIndex].Cells["userid"].Value;
                    this.editResult(userid);
                }
                catch (Exception ex)
                {
                    log4net.LogManager.GetLogger(this.GetType()).Error(ex.Message, ex);
                    MessageBox.Show(ex.Message, "エラー");
                }
            }
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Disabled during the rebuild and re-enabled in finally whatever the mode;
                // comboBox1's handler is what disables it for the non-point modes.
                this.numericUpDown1.Enabled = false;
                // The designer limits the value to 1–4, matching the four round slots.
                this.enableRoundCount = (int)this.numericUpDown1.Value;
                this.UpdateRaceData();
            }
            finally
            {
                this.numericUpDown1.Enabled = true;
            }
        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While setRaceHistorys refills the items, initFlg is set and this does nothing.
            this.UpdateRaceData();
        }

        private void dataGridViewEx1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private class SortDataBestTime : IComparer<RaceResultData>
        {
            #region IComparer<RaceResultData> メンバ

            /// <summary>
            /// Orders one tag's rounds by more laps first, then shorter total time, then lower best
            /// lap. Example: 21 laps beats 20 laps, and 20 laps in 2:05 beats 20 laps in 2:07.
            /// </summary>
            public int Compare(RaceResultData x, RaceResultData y)
            {
                if (x.Laps > y.Laps)
                    return -1;
                if (x.Laps < y.Laps)
                    return 1;
                if (x.Time < y.Time)
                    return -1;
                if (x.Time > y.Time)
                    return 1;
                if (x.Basttime < y.Basttime)
                    return -1;
                if (x.Basttime > y.Basttime)
                    return 1;
                return 0;
            }
            #endregion
        }
        private class SortDataPoint : IComparer<RaceResultData>
        {
            #region IComparer<RaceResultData> メンバ

            /// <summary>
            /// Orders by higher point first, then lower best lap. Entries equal in both compare as
            /// 0, and List.Sort is not stable, so their order can vary between rebuilds.
            /// </summary>
            public int Compare(RaceResultData x, RaceResultData y)
            {
                if (x.Point > y.Point)
                    return -1;
                if (x.Point < y.Point)
                    return 1;
                if (x.Basttime < y.Basttime)
                    return -1;
                if (x.Basttime > y.Basttime)
                    return 1;

                
                
                return 0;
            }
            #endregion
        }

        private class SortDataBestLap : IComparer<RaceResultData>
        {
            #region IComparer<RaceResultData> メンバ

            /// <summary>
            /// Orders by lower best lap first, then more laps, then shorter total time.
            /// </summary>
            public int Compare(RaceResultData x, RaceResultData y)
            {
                if (x.Basttime < y.Basttime)
                    return -1;
                if (x.Basttime > y.Basttime)
                    return 1;
                if (x.Laps > y.Laps)
                    return -1;
                if (x.Laps < y.Laps)
                    return 1;
                if (x.Time < y.Time)
                    return -1;
                if (x.Time > y.Time)
                    return 1;
                return 0;
            }

            #endregion
        }

        private class SortBestTime : IComparer<List<RaceResultData>>
        {

            #region IComparer<List<RaceResultData>> メンバ

            /// <summary>
            /// Compares two tags' lists entry by entry from the summary at 0: more laps first, then
            /// shorter time. It moves to the next entry only on a tie and never compares best laps.
            /// </summary>
            public int Compare(List<RaceResultData> lx, List<RaceResultData> ly)
            {
                return Compare(lx, ly, 0);
            }
            public int Compare(List<RaceResultData> lx, List<RaceResultData> ly, int i)
            {
                // When all shared entries tie and one list runs out, the longer list sorts after
                // the shorter one. Example: lx with 3 entries and ly with 2, tied at 0 and 1,
                // reaches i = 2 < lx.Count, returns 1, and ly comes first.
                if (i < lx.Count && i < ly.Count)
                {
                    RaceResultData x = lx[i];
                    RaceResultData y = ly[i];
                    if (x.Laps > y.Laps)
                        return -1;
                    if (x.Laps < y.Laps)
                        return 1;
                    if (x.Time < y.Time)
                        return -1;
                    if (x.Time > y.Time)
                        return 1;
                    return Compare(lx,ly,i+1);
                }
                else if (i>=lx.Count && i>=ly.Count)
                    return 0;
                else if (i < lx.Count)
                    return 1;
                return -1;
            }

            #endregion
        }

        private class SortBestLap : IComparer<List<RaceResultData>>
        {
            #region IComparer<List<RaceResultData>> メンバ

            /// <summary>
            /// Compares entry by entry from the summary: lower best lap first, and laps and time
            /// are not looked at. It uses the same end-of-list rule as SortBestTime.
            /// </summary>
            public int Compare(List<RaceResultData> lx, List<RaceResultData> ly,int i)
            {

                if(i < lx.Count && i < ly.Count)
                {
                    RaceResultData x = lx[i];
                    RaceResultData y = ly[i];
                    if (x.Basttime < y.Basttime)
                        return -1;
                    if (x.Basttime > y.Basttime)
                        return 1;
                    return Compare(lx,ly,i+1);
                }
                else if( i >= lx.Count && i >= ly.Count)
                    return 0;
                else if( i < lx.Count)
                    return 1;
                return -1;
            }

            public int Compare(List<RaceResultData> lx, List<RaceResultData> ly)
            {
                return Compare(lx, ly, 0);
            }
            #endregion
        }

        private class SortBestLapPoint : IComparer<List<RaceResultData>>
        {

    #region IComparer<List<RaceResultData>> メンバ

        /// <summary>
        /// Ranks by the summary point, higher first: the summed points in the overall view, or the
        /// chosen round's point in a round view. Ties fall to SortBestLap over the whole lists,
        /// which starts again at the summary.
        /// </summary>
        public int Compare(List<RaceResultData> lx, List<RaceResultData> ly)
        {

            RaceResultData x = lx[0];
            RaceResultData y = ly[0];
            if (x.Point > y.Point)
                return -1;
            if (x.Point < y.Point)
                return 1;

            return new SortBestLap().Compare(lx, ly);
        }
        #endregion
    }

        private class SortBestTimePoint : IComparer<List<RaceResultData>>
        {
    #region IComparer<List<RaceResultData>> メンバ

    public int Compare(List<RaceResultData> lx, List<RaceResultData> ly)
    {

        RaceResultData x = lx[0];
        RaceResultData y = ly[0];
        if (x.Point > y.Point)
            return -1;
        if (x.Point < y.Point)
            return 1;

        // Ties on the summary point fall to SortBestTime, so laps and then time decide, entry by
        // entry.
        return new SortBestTime().Compare(lx, ly);
    }
        #endregion
    }
}
}

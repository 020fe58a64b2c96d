/*
 * Keeps a DataTable bound to the grid in step with the car-name register in CommonData.
 * readTaglist rebuilds the table from CommonData and accepts its changes, so every row starts
 * Unchanged. updateCarNames then reads only the rows the user deleted, added or modified, writes
 * them back, saves, and reloads. Tag capture spans two threads: btnReadTag_Click arms the readTag
 * flag, the reader thread's ICTagRecive handler posts the tag id to the UI thread, and setReadTag
 * stores it in the current row or a new row. The event is subscribed in Load and removed in
 * FormClosed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using log4net;

namespace QuasaTo
{
    /// <summary>
    /// Car-name list: the tag register held by CommonData (CarNames.config). Edits in the grid are
    /// written to CommonData and saved when the window closes or a tag-list file is saved.
    /// </summary>
    public partial class FrmCarList : Form
    {
        /// <summary>
        /// Both directions of the type mapping use this array: names fill the combo column, and a
        /// name is turned back into a number when saving. A type number not listed here shows as
        /// CarType.NON.
        /// </summary>
        private static CarType[] carTypes = {
            CarType.NON, CarType.MR015, CarType.MR02, CarType.MR03N,
            CarType.MR03W, CarType.F1, CarType.AWD, CarType.dNano };

        private CommonData commonData;
        private RaceConfig raceConfig;
        private ThreadColtrol threadColtrol;

        /// <summary>
        /// Set by btnReadTag; the next pass the reader delivers fills the current row's tag.
        /// </summary>
        private volatile bool readTag = false;

        public FrmCarList(CommonData commonData, RaceConfig raceConfig, ThreadColtrol threadColtrol)
        {
            this.commonData = commonData;
            this.raceConfig = raceConfig;
            this.threadColtrol = threadColtrol;
            InitializeComponent();

            // Grid cells hold the CarType name, not its number, so the row's "cartype" value must
            // match one of these items.
            foreach (CarType carType in carTypes)
            {
                colCarType.Items.Add(carType.Name);
            }

            readTaglist();
        }

        private void readTaglist()
        {
            // Clearing and reloading throws away any grid edits that were not yet written by
            // updateCarNames.
            carList.Rows.Clear();
            foreach (Tag2Name tag in commonData.GetCarNameList())
            {
                DataRow row = carList.NewRow();
                row["tagid"] = tag.Tagid;
                row["name"] = tag.Carname ?? "";
                row["entryid"] = tag.EntryId ?? "";
                // A null user id leaves the cell DBNull, which "as string" turns back into null
                // when saving.
                if (tag.Userid != null)
                {
                    row["userid"] = tag.Userid;
                }
                row["cls"] = tag.EntryClass ?? "";
                row["cartype"] = getCarType(tag.CarType).Name;
                // A mode of 0 selects the first item and any other value selects the second; for
                // example, a stored 2 shows as the second item and is saved back as 1.
                row["soundmode"] = colSoundMode.Items[tag.LapSoundMode == 0 ? 0 : 1];
                row["soundtime"] = tag.LapSoundTime;
                carList.Rows.Add(row);
            }
            // Without this, every loaded row would be Added, and updateCarNames would rewrite all
            // of them.
            carList.AcceptChanges();

            // Classes are the ones set in the settings plus those the cars already have.
            colCls.Items.Clear();
            // The leading empty item matches the column's default "". Rows with no class therefore
            // hold a valid combo value.
            colCls.Items.Add("");
            foreach (string cls in raceConfig.BbsConfig.ClassCategory)
            {
                // Classes from the settings come first. Classes already used by cars are added
                // after them, and repeats are skipped.
                if (!colCls.Items.Contains(cls))
                {
                    colCls.Items.Add(cls);
                }
            }
            foreach (string cls in commonData.GetEntryClass())
            {
                if (!colCls.Items.Contains(cls))
                {
                    colCls.Items.Add(cls);
                }
            }
        }

        private static CarType getCarType(int type)
        {
            foreach (CarType carType in carTypes)
            {
                if (carType.Type == type)
                {
                    return carType;
                }
            }
            return CarType.NON;
        }

        /// <summary>
        /// Writes the changed, added and deleted rows to CommonData and saves CarNames.config.
        /// A row whose tag was changed is moved from its old tag to the new one.
        /// </summary>
        private void updateCarNames()
        {
            // Commits a cell still being edited so its value and the row state are visible to the
            // scans below.
            dataGridView1.EndEdit();
            BindingContext[carList].EndCurrentEdit();

            // Deletions run before updates. A tag removed from one row and entered on another is
            // then re-added, not deleted afterward. A deleted row can only be read through its
            // Original version.
            foreach (DataRow row in carList.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    commonData.DeleteCarName((string)row["tagid", DataRowVersion.Original], false);
                }
            }
            foreach (DataRow row in carList.Rows)
            {
                // Skips Unchanged and Deleted rows.
                if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified)
                {
                    continue;
                }
                string tagid = row["tagid"] as string;
                // A row without a tag is not written, and the reload at the end drops it from the
                // grid.
                if (string.IsNullOrEmpty(tagid))
                {
                    continue;
                }
                if (row.RowState == DataRowState.Modified)
                {
                    // When a row's tag is changed, the entry under the old tag is removed. For
                    // example, editing A1 to B2 deletes A1 and then writes B2.
                    string orgTagid = row["tagid", DataRowVersion.Original] as string;
                    if (orgTagid != null && orgTagid != tagid)
                    {
                        commonData.DeleteCarName(orgTagid, false);
                    }
                }

                Tag2Name tag = new Tag2Name();
                tag.Tagid = tagid;
                tag.Carname = row["name"] as string;
                tag.EntryId = row["entryid"] as string;
                tag.Userid = row["userid"] as string;
                tag.EntryClass = row["cls"] as string;
                // If no name matches, CarType keeps the value the new Tag2Name was given.
                foreach (CarType carType in carTypes)
                {
                    if (carType.Name.Equals(row["cartype"]))
                    {
                        tag.CarType = carType.Type;
                    }
                }
                // Index 0 or a value not in the list (-1) gives 0, and any later item gives 1.
                tag.LapSoundMode = colSoundMode.Items.IndexOf(row["soundmode"]) > 0 ? 1 : 0;
                // A cleared cell is DBNull, so the new Tag2Name's own LapSoundTime is kept.
                if (row["soundtime"] != DBNull.Value)
                {
                    tag.LapSoundTime = (double)row["soundtime"];
                }

                // The per-row calls all pass false, and saving happens once after the loop.
                commonData.UpdateCarName(tag.Tagid, tag.Carname, tag.EntryId, tag.Userid, null, tag.EntryClass, false);
                commonData.UpdateCarData(tag, false);
            }
            commonData.saveCarNames();
            // The reload resets row states to Unchanged and rebuilds the class list from the
            // updated data.
            readTaglist();
        }

        private void FrmCarList_Load(object sender, EventArgs e)
        {
            // Paired with the removal in FormClosed so the reader does not keep calling a closed
            // form.
            threadColtrol.CommonData.ICTagRecive += commonData_ICTagRecive;
        }

        private void FrmCarList_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // An error is only reported, and the close is not cancelled.
                updateCarNames();
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(GetType()).Error(ex.Message, ex);
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FrmCarList_FormClosed(object sender, FormClosedEventArgs e)
        {
            threadColtrol.CommonData.ICTagRecive -= commonData_ICTagRecive;
        }

        /// <summary>
        /// Runs on the reader thread.
        /// </summary>
        private void commonData_ICTagRecive(ICTagData data)
        {
            // Passes are ignored unless tag capture is armed, so nothing is posted to the UI
            // thread otherwise.
            if (!readTag)
            {
                return;
            }
            try
            {
                // BeginInvoke queues setReadTag on the UI thread. It throws if the window handle
                // no longer exists, which is logged at Info.
                BeginInvoke(new Action<string>(setReadTag), data.Id);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(GetType()).Info(ex.Message);
            }
        }

        private void setReadTag(string tagid)
        {
            // Several passes can be queued before the first one runs. The first clears the flag,
            // so the later ones return here.
            if (!readTag)
            {
                return;
            }
            readTag = false;
            lblReadTag.Visible = false;

            DataRowView dv = null;
            if (dataGridView1.CurrentRow != null)
            {
                dv = dataGridView1.CurrentRow.DataBoundItem as DataRowView;
            }
            // Single quotes are doubled so the tag id stays a literal inside the Select filter.
            DataRow[] found = carList.Select("tagid = '" + tagid.Replace("'", "''") + "'");
            // A match on the current row itself is allowed, since that rewrites the same tag. A
            // match on any other row is refused.
            if (found.Length > 0 && (dv == null || found[0] != dv.Row))
            {
                MessageBox.Show(this, "タグ[" + tagid + "]は登録済みです。", "確認");
                return;
            }
            // With no car row chosen, the tag is added as a new car.
            if (dv == null)
            {
                DataRow row = carList.NewRow();
                row["tagid"] = tagid;
                carList.Rows.Add(row);
            }
            else
            {
                // EndEdit commits the value so the row becomes Modified or Added for
                // updateCarNames.
                dv["tagid"] = tagid;
                dv.EndEdit();
            }
        }

        private void btnReadTag_Click(object sender, EventArgs e)
        {
            // A second click cancels capture and hides the prompt.
            readTag = !readTag;
            lblReadTag.Visible = readTag;
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row.
            if (e.RowIndex < 0 || e.ColumnIndex != colDelete.Index)
            {
                return;
            }
            DataRowView dv = dataGridView1.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (dv != null)
            {
                // An Added row is removed outright. Any other row is marked Deleted and handled by
                // updateCarNames.
                dv.Delete();
            }
        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Logging here suppresses the grid's default error dialog, for example for a value
            // missing from a combo column.
            LogManager.GetLogger(GetType()).Info(e.Exception.Message);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Writes grid edits first so the exported file contains them.
                updateCarNames();
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.FileName = "TagList_" + DateTime.Now.ToString("yyyyMMdd") + ".xml";
                dialog.Filter = "タグリスト(*.xml)|*.xml|すべて(*.*)|*.*";
                dialog.Title = "保存先のファイルを選択してください";
                dialog.RestoreDirectory = true;
                dialog.OverwritePrompt = true;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    commonData.SaveTagList(dialog.FileName);
                    MessageBox.Show(this, "タグリストを保存しました。", "タグリスト保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                dialog.Dispose();
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(GetType()).Error(ex.Message, ex);
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "タグリスト(*.xml)|*.xml|すべて(*.*)|*.*";
                dialog.Title = "開くファイルを選択してください";
                dialog.RestoreDirectory = true;
                dialog.CheckFileExists = true;
                if ((dialog.ShowDialog(this) == DialogResult.OK) &&
                    (MessageBox.Show(this, "タグリストを読み込みます\n現在のリストは削除されます。", "タグリスト読み込み", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK))
                {
                    // The reload discards grid edits that were not yet written.
                    commonData.LoadTagList(dialog.FileName);
                    readTaglist();
                }
                dialog.Dispose();
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(GetType()).Error(ex.Message, ex);
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAllDel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "タグリストをすべて削除します。", "タグリスト削除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The grid reload follows the clear. The file is saved when updateCarNames runs on
                // close.
                commonData.ClearTagList();
                readTaglist();
            }
        }
    }
}

/*
 * Shows the entry list held by an EntryData object in a filterable grid, and lets the user delete,
 * reload, save, import, re-tag and print those entries. Each change to an entry goes to entryData
 * first; the grid either copies the change into the local carList table or is rebuilt through
 * readTaglist. The view is always a DataView over carList, rebuilt by selectlist whenever the
 * class combo or the UserID text changes. Tag changes follow one order: look up the entry by class
 * and tag ID, set the new tag, UpdateEntryList, RemoveEntryList for the old tag, then
 * SaveEntryList. Printing keeps its page position in form fields between PrintPage calls.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using log4net;

using System.Drawing.Printing;

namespace QuasaTo {
    public partial class FrmEntryList : Form {
        /// <summary>
        /// Owned by the caller and shared with it; every read, change and save of the entry list
        /// goes through this object.
        /// </summary>
        private EntryData entryData;
        /// <summary>
        /// Played when a tag read succeeds; it is stopped and disposed in FrmCarList_FormClosed.
        /// </summary>
        private ZonPlaySound entrySound;

        /// <summary>
        /// entryData is set before InitializeComponent, and readTaglist runs only after it, because
        /// readTaglist fills carList and the combo box that InitializeComponent creates.
        /// </summary>
        public FrmEntryList(EntryData entryData){
            this.entryData = entryData;
            InitializeComponent();

            this.entrySound = new ZonPlaySound(this, "pikoon2.wav", 0);
            
            readTaglist();
        }
        private void FrmCarList_FormClosed(object sender, FormClosedEventArgs e){
            entrySound.Stop();
            entrySound.Dispose();
        }
        /// <summary>
        /// Rebuilds carList from entryData and resets both filters, so the grid ends up showing
        /// every row again.
        /// </summary>
        private void readTaglist() {
            var taglist = entryData.GetEntryList();
            carList.Rows.Clear();
            // Each entry is copied in its own try block, so one bad entry is logged and skipped
            // without stopping the rest.
            foreach (Tag2Name tag in taglist) {
                try {
                    var newRow = carList.NewRow();
                    newRow["name"] = tag.Carname;
                    newRow["tagid"] = tag.Tagid;
                    // An empty or null EntryId is stored as 0; any other value must parse as an
                    // int, or that row is skipped.
                    if(!string.IsNullOrEmpty(tag.EntryId)) {
                        newRow["entryid"] = int.Parse(tag.EntryId);
                    }  else {
                        newRow["entryid"] =  0;
                    }
                    // The userid column is typed decimal, so a Userid string it cannot convert
                    // throws here and the row is not added.
                    newRow["userid"] = tag.Userid;
                    newRow["cls"] = tag.EntryClass;
                    carList.Rows.Add(newRow);
                } catch (Exception ex) {
                    var log = LogManager.GetLogger(GetType());
                    log.Info(ex.Message);
                }
            }
            // The grid is unbound here and bound again when SelectedIndex is set to 0 below, which
            // raises cmbEntryClass_SelectedIndexChanged and binds a new DataView.
            dataGridView1.DataMember = null;
            dataGridView1.DataSource = null;
            cmbEntryClass.Items.Clear();
            // The empty first item stands for all classes; selectlist adds no class condition for
            // an empty string.
            cmbEntryClass.Items.Add("");

            var classList = entryData.GetEntryClass();
            foreach (string cls in classList) {
                cmbEntryClass.Items.Add(cls);
            }
            cmbEntryClass.SelectedIndex = 0;

            // Clearing the text raises txtUserID_TextChanged_1 when the box held text, which
            // filters the view again with no UserID condition.
            txtUserID.Text = "";
        }
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
        }

        /// <summary>
        /// Handles clicks on the delete button column; clicks on other columns are ignored.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            try {
                if (dataGridView1.Columns[e.ColumnIndex].Name.Equals("bottom")) {
                    var row = dataGridView1.Rows[e.RowIndex];

                    // The local userid is filled from the tag ID column, so RemoveEntryList gets
                    // the class and the tag ID of the clicked row.
                    string cls = (string)row.Cells[this.cls.Name].Value;
                    string userid = (string)row.Cells[tagidDataGridViewTextBoxColumn.Name].Value;
                    entryData.RemoveEntryList(cls,userid);
                    // The row is removed from the grid only after entryData has removed the entry;
                    // nothing is saved here, and the list is saved when the form closes.
                    dataGridView1.Rows.RemoveAt(e.RowIndex);
                }
            } catch (Exception ex) {
                var log = LogManager.GetLogger(GetType());
                log.Error(ex.Message, ex);
            }
        }

        private void FrmCarList_Load(object sender, EventArgs e) {

        }
        /// <summary>
        /// Re-filters using the selected class together with the current UserID text.
        /// </summary>
        private void cmbEntryClass_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                var dv = selectlist(cmbEntryClass.Text, txtUserID.Text);
                dataGridView1.DataSource = dv;
            } catch (Exception ex) {
                var log = LogManager.GetLogger(GetType());
                log.Error(ex.Message, ex);
                MessageBox.Show(this, ex.Message, "致命的エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// フィルタ式の文字列値をエスケープする
        /// </summary>
        private static string escapeFilterValue(string value) {
            // Doubles single quotes so a value cannot end the quoted literal, e.g. Kid's becomes
            // Kid''s; null is passed through as null.
            return value == null ? value : value.Replace("'", "''");
        }
        /// <summary>
        /// テーブルの内容を選択して返す
        /// </summary>
        /// <param name="entryClass"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        private System.Data.DataView selectlist(string entryClass, string userid) {
            // Builds a RowFilter expression from whichever conditions are non-empty; with both
            // empty the filter is an empty string and every row shows.
            var filterbuf = new StringBuilder();
            // エントリクラス条件設定
            if ((entryClass != null) && (entryClass.Length > 0)) {
                filterbuf.Append("cls='");
                filterbuf.Append(escapeFilterValue(entryClass));
                filterbuf.Append("'");
            }
            // UserID条件設定
            if ((userid != null) && (userid.Length > 0)) {
                // With both set the filter reads, e.g., cls='Open' and userid='12'.
                if (filterbuf.Length > 0) {
                    filterbuf.Append(" and ");
                }
                filterbuf.Append("userid='"); 
                filterbuf.Append(escapeFilterValue(userid));
                filterbuf.Append("'");
            }

            var filter = filterbuf.ToString();
            var dv = new System.Data.DataView(carList);
            dv.RowFilter = filter;
            // Rows are sorted by class first and then by userid.
            dv.Sort = "cls,userid";
            return dv;
        }

        /// <summary>
        /// Runs on every text change, so the grid narrows as the user types.
        /// </summary>
        private void txtUserID_TextChanged_1(object sender, EventArgs e) {
            var dv = selectlist(cmbEntryClass.Text, txtUserID.Text);
            dataGridView1.DataSource = dv;
        }

        /// <summary>
        /// Clearing the text fires txtUserID_TextChanged_1, which removes the UserID condition.
        /// </summary>
        private void btnUserIDClear_Click(object sender, EventArgs e) {
            txtUserID.Text = "";
        }

        private void btnSave_Click(object sender, EventArgs e) {
            try {
                // The suggested file name is EntryList_ followed by the current date in yyyyMMdd
                // form and the .etl extension.
                string filename = DateTime.Now.ToString("yyyyMMdd");
                var dialog = new SaveFileDialog();
                dialog.FileName = "EntryList_" + filename + ".etl";
                dialog.InitialDirectory =
                    System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                dialog.Filter =
                "エントリーリスト(*.etl)|*.etl";
                dialog.FilterIndex = 1;
                dialog.Title = "保存先のファイルを選択してください";
                //ダイアログボックスを閉じる前に現在のディレクトリを復元するようにする
                dialog.RestoreDirectory = true;
                //既に存在するファイル名を指定したとき警告する
                dialog.OverwritePrompt = true;
                //存在しないパスが指定されたとき警告を表示する
                dialog.CheckPathExists = true;
                if (dialog.ShowDialog() == DialogResult.OK) {
                    // Writes the whole list held by entryData to the chosen file; the grid filter
                    // has no effect on what is saved.
                    entryData.SaveEntryList(dialog.FileName);
                    MessageBox.Show(this, "エントリーリストを保存しました。", "エントリーリスト保存完了", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            } catch (Exception ex) {
                var log = LogManager.GetLogger(GetType());
                log.Error(ex.Message, ex);
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnLoad_Click(object sender, EventArgs e) {
            try {
                var dialog = new OpenFileDialog();
                dialog.InitialDirectory =
                    System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                dialog.Filter =
                "エントリーリスト(*.etl)|*.etl|すべて(*.*)|*.*";
                dialog.FilterIndex = 1;
                dialog.Title = "開くファイルを選択してください";
                //ダイアログボックスを閉じる前に現在のディレクトリを復元するようにする
                dialog.RestoreDirectory = true;
                //ファイルが存在しないときに警告する
                dialog.CheckFileExists = true;
                //パスが存在しないときに警告する
                dialog.CheckPathExists = true;

                // Both the file dialog and the confirmation must return OK; because of && the
                // confirmation appears only after a file was picked.
                if ((dialog.ShowDialog() == DialogResult.OK) && 
                    (MessageBox.Show(this, "エントリーリストを読み込みます\n現在のリストは削除されます。", "エントリーリスト読み込み", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)) {

                    entryData.LoadEntryList(dialog.FileName);
                    MessageBox.Show(this, "エントリーリスト読み込み完了", "エントリーリスト読み込み", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // readTaglist runs after the load, so the grid shows the loaded list and the
                    // filters are reset.
                    readTaglist();
                }
            } catch (Exception ex) {
                var log = LogManager.GetLogger(GetType());
                log.Error(ex.Message, ex);
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAllDel_Click(object sender, EventArgs e) {
            try {
                // On OK the list is cleared, saved through the no-argument SaveEntryList, and the
                // grid is rebuilt, now empty.
                if (MessageBox.Show(this, "タグリストをすべて削除します。", "タグリスト削除", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) {
                    this.entryData.ClearEntryList();
                    this.entryData.SaveEntryList();
                    readTaglist();
                }
            } catch (Exception ex) {
                var log = LogManager.GetLogger(GetType());
                log.Error(ex.Message, ex);
                MessageBox.Show(this, ex.Message, "致命的エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e) {
            // Tag reading needs exactly one selected row; the grid is set to single-row select.
            if(this.dataGridView1.SelectedRows.Count == 1) {
                this.btnReadTag.Enabled = true;
            } else {
                this.btnReadTag.Enabled = false;
            }
        }

        /// <summary>
        /// Reads a tag from the device and moves the selected entry onto the tag ID that was read.
        /// The button stays disabled while this runs and is enabled again in the finally block,
        /// including after each early return.
        /// </summary>
        private void btnReadTag_Click(object sender, EventArgs e) {
            this.btnReadTag.Enabled = false;
            try {
                if (this.dataGridView1.SelectedRows.Count == 0) {
                    return;
                }
                // DataBoundItem is a DataRowView because the grid is bound to a DataView over
                // carList.
                var dv = (DataRowView)this.dataGridView1.SelectedRows[0].DataBoundItem;
                if(dv != null) {
                    string _class = (string)dv["cls"];
                    string _tagid = (string)dv["tagid"];

                    ICTagThred th = new ICTagThred();
                    // initFtdi is tried with false and, if that fails, once more with true; if
                    // both fail, the user is told and nothing changes.
                    bool status = th.initFtdi(false);
                    if (!status) {
                        status = th.initFtdi(true);
                    }
                    if (!status) {
                        MessageBox.Show("計測器が初期化できません", "確認");
                        return;
                    }
                    ICTagInfo reqinfo = null;
                    try {
                        // Up to 10 GetTagInfo calls are made; the first non-null result plays the
                        // sound and ends the loop.
                        for (int loop = 0; loop < 10; loop++) {
                            reqinfo = th.GetTagInfo();
                            if (!(reqinfo is null)) {
                                entrySound.Play();
                                break;
                            }
                        }
                    } finally {
                        // The device is closed in finally, so it is released even when GetTagInfo
                        // throws.
                        th.Close();
                        th = null;
                    }
                    if (reqinfo is null) {
                        MessageBox.Show("タグが取得できません", "確認");
                        return;
                    }

                    var tagname = entryData.GetEntryTag2Name(_class, _tagid);
                    string newTagid = reqinfo.Tagid;
                    // Reading the tag the row already has is a no-op.
                    if (newTagid.Equals(_tagid)) {
                        return;
                    }
                    var newTagname = entryData.GetEntryTag2Name(_class, newTagid);
                    // If another entry in the same class already uses the new tag, the user must
                    // confirm before it is overwritten.
                    if(!(newTagname is null)) {
                        if(MessageBox.Show( "取得したタグの情報が存在します。上書きしますか？\n" +
                                            "UserID[" + newTagname.Userid + "] Name[" + newTagname.Carname + "] Class[" + newTagname.EntryClass + "]", 
                                            "確認",
                                            MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Question) == DialogResult.Cancel) {
                            return;
                        }

                        // ビュー上のカーリストに同競技で取得したタグがあれば、削除しておく
                        var removelist = this.carList.Select("tagid = '" + escapeFilterValue(newTagid) + "'");
                        if(removelist.Length > 0) {
                            if(!removelist[0].Equals(dv.Row)) {
                                removelist[0].Delete();
                            }
                        }
                    }

                    // The entry is stored under the new tag ID before the entry under the old ID
                    // is removed, then saved; the row's tagid cell is updated so the grid matches
                    // without a full reload.
                    tagname.Tagid = newTagid;
                    entryData.UpdateEntryList(tagname);
                    entryData.RemoveEntryList(_class, _tagid);
                    entryData.SaveEntryList();
                    dv["tagid"] = tagname.Tagid;
                    // 再描画
                    this.dataGridView1.Refresh();
                }
            } catch(Exception ex) {
                var log = LogManager.GetLogger(GetType());
                log.Error(ex.Message, ex);
                MessageBox.Show(this, ex.Message, "致命的エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } finally {
                this.btnReadTag.Enabled = true;
            }
        }

        /// <summary>
        /// Imports the entries chosen in FrmEntryLoad into one class and gives them consecutive
        /// UserIDs after the highest one already in use.
        /// </summary>
        private void btnEntryLoad_Click(object sender, EventArgs e) {
            FrmEntryLoad dialog = null;
            try {
                dialog = new FrmEntryLoad(entryData);
                if(dialog.ShowDialog(this) == DialogResult.OK) {
                    // 選択したクラスのエントリー一覧登録
                    int useridmin = dialog.GetUseridMin();
                    string entryclass = dialog.GetEntryClass();
                    List<EntryItem> entryList = dialog.GetEntryList();
                    // 空いているUserID取得
                    foreach (System.Data.DataRow dr in this.carList.Select("cls = '" + escapeFilterValue(entryclass) + "'")) {
                        int inUserid = 0;
                        try {
                            // A userid that does not parse counts as 0, so it never raises the
                            // starting number.
                            inUserid = int.Parse(dr["userid"].ToString());
                        } catch (Exception) { }
                        if (inUserid > useridmin) {
                            useridmin = inUserid;
                        }
                    }
                    int nextUserid = useridmin + 1;

                    foreach (EntryItem item in entryList) {
                        Tag2Name newtag = new Tag2Name();
                        newtag.EntryClass = entryclass;
                        newtag.Carname = item.name;
                        // An item without a tag ID gets a placeholder made of the 未登録 prefix and
                        // its new UserID, e.g. 未登録106.
                        if(!(item.tagid is null)) {
                            newtag.Tagid = item.tagid;
                        } else {
                            newtag.Tagid = "未登録" + nextUserid.ToString();
                        }
                        newtag.Userid = nextUserid.ToString();
                        newtag.EntryId = "";
                        entryData.UpdateEntryList(newtag);
                        nextUserid++;
                    }

                    // タグリスト保存
                    this.entryData.SaveEntryList();
                    readTaglist();
                }
            } catch (Exception ex) { 
                var log = LogManager.GetLogger(GetType());
                log.Error(ex.Message, ex);
                MessageBox.Show(this, ex.Message, "致命的エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } finally {
                // The dialog is disposed in finally whether the import succeeded, was cancelled or
                // threw.
                if(dialog != null) {
                    dialog.Dispose();
                    dialog = null;
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Saves the entry list on every close, whichever way the form is closed.
        /// </summary>
        private void FrmEntryList_FormClosing(object sender, FormClosingEventArgs e) {
            this.entryData.SaveEntryList();
        }

        /// <summary>
        /// Assigns a transponder-style tag to the selected entry, based on the type and number
        /// chosen in FrmPonderEntry.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            this.button2.Enabled = false;
            try {
                if (this.dataGridView1.SelectedRows.Count == 0) {
                    return;
                }


                FrmPonderEntry dialog = new FrmPonderEntry();
                dialog.ShowDialog(this);
                if (dialog.DialogResult == DialogResult.OK) {
                    var dv = (DataRowView)this.dataGridView1.SelectedRows[0].DataBoundItem;
                    if(dv != null) {
                        string _class = (string)dv["cls"];
                        string _tagid = (string)dv["tagid"];
                        string userid = dv["userid"].ToString();

                        var tagname = entryData.GetEntryTag2Name(_class, _tagid);

                        // PT is used when no type is chosen; otherwise the number is padded to two
                        // digits, e.g. AMB with 3 gives AMB-03, and ARC4 with 12 gives ARC4-12.
                        string tag = "PT";
                        if(dialog.isAmb()) {
                            tag = "AMB-" + dialog.getNo().ToString("00");
                        } else if(dialog.isArc()) {
                            tag = "ARC-" + dialog.getNo().ToString("00");
                        } else if(dialog.isArcType4()) {
                            tag = "ARC4-" + dialog.getNo().ToString("00");
                        }

                        // If the entry already has this tag, nothing is updated.
                        if (_tagid.Equals(tag)) {
                            return;
                        }
                        // Uses the same update, remove, save and cell-update order as
                        // btnReadTag_Click.
                        tagname.Tagid = tag;
                        entryData.UpdateEntryList(tagname);
                        entryData.RemoveEntryList(_class, _tagid);
                        entryData.SaveEntryList();
                        dv["tagid"] = tagname.Tagid;
                        // 再描画
                        this.dataGridView1.Refresh();
                    }
                }
            } catch(Exception ex) {
                var log = LogManager.GetLogger(GetType());
                log.Error(ex.Message, ex);
                MessageBox.Show(this, ex.Message, "致命的エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } finally {
                this.button2.Enabled = true;
            }
        }

        /// <summary>
        /// Gives the selected entry a provisional tag made from TAG and its UserID, e.g. UserID 12
        /// gives TAG12; an entry that already has it is left unchanged.
        /// </summary>
        private void btnKariReg_Click(object sender, EventArgs e) {
            this.btnKariReg.Enabled = false;
            try {
                if (this.dataGridView1.SelectedRows.Count == 0) {
                    return;
                }
                var dv = (DataRowView)this.dataGridView1.SelectedRows[0].DataBoundItem;
                if(dv != null) {
                    string _class = (string)dv["cls"];
                    string _tagid = (string)dv["tagid"];
                    string userid = dv["userid"].ToString();

                    var tagname = entryData.GetEntryTag2Name(_class, _tagid);
                    string tag = "TAG" + userid;
                    if (_tagid.Equals(tag)) {
                        return;
                    }
                    tagname.Tagid = tag;
                    entryData.UpdateEntryList(tagname);
                    entryData.RemoveEntryList(_class, _tagid);
                    entryData.SaveEntryList();
                    dv["tagid"] = tagname.Tagid;
                    // 再描画
                    this.dataGridView1.Refresh();
                }
            } catch(Exception ex) {
                var log = LogManager.GetLogger(GetType());
                log.Error(ex.Message, ex);
                MessageBox.Show(this, ex.Message, "致命的エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } finally {
                this.btnKariReg.Enabled = true;
            }
        }

        /// <summary>
        /// Stays null until the first confirmed print dialog, then holds those settings so the next
        /// print dialog opens with them.
        /// </summary>
        private PrinterSettings printerSettings = null;
        /// <summary>
        /// Maps each class name to its entries, sorted by UserID; filled by button1_Click and read
        /// by PrintPage.
        /// </summary>
        private Dictionary<string, List<Tag2Name>> printListMap;
        /// <summary>
        /// Classes to print, in order of first appearance in the entry list, or only the class
        /// selected in the combo box.
        /// </summary>
        private List<string> printEntryClass;

        /// <summary>
        /// printRownum, printPage and printClassIndex keep PrintPage's position between calls;
        /// PrintInit must reset them before each print job.
        /// </summary>
        private int printRownum;
        private int printPage;
        private int printClassIndex;
        private string currentEntryClass = "";
        private List<Tag2Name> currentEntryList = null;
        /// <summary>
        /// Groups all entries by class, chooses which classes to print, and starts a print job in
        /// which each class begins on a new page.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            try {
                printEntryClass = new List<string>();
                printListMap = new Dictionary<string, List<Tag2Name>>();

                // エントリー集計リスト作成
                var taglist = entryData.GetEntryList();
                foreach (Tag2Name tag in taglist) {
                    string entry = tag.EntryClass;
                    List<Tag2Name> list = null;
                    if(printListMap.ContainsKey(entry)) {
                        list = printListMap[entry];
                    } else {
                        list = new List<Tag2Name>();
                        printListMap.Add(entry, list);
                        printEntryClass.Add(entry);
                    }
                    list.Add(tag);
                }
                // ユーザーID順にソートする
                foreach(List<Tag2Name> list in printListMap.Values) {
                    list.Sort(Tag2Name.CompareUserid);
                }
                
                // Index 0 is the blank all-classes item, so any index above 0 limits printing to
                // that one class.
                if (cmbEntryClass.SelectedIndex > 0) { 
                    printEntryClass.Clear();
                    printEntryClass.Add(cmbEntryClass.Text);
                }

                
                var printDocument = new PrintDocument();
                // 印刷イベント
                printDocument.PrintPage += new PrintPageEventHandler(PrintPage);
                // Resets the page position before printing, so a second print does not continue
                // from where the first stopped.
                PrintInit();

                PrintDialog printdialog = new PrintDialog();
                printdialog.Document = printDocument;

                printdialog.AllowCurrentPage = false;
                printdialog.AllowPrintToFile = false;
                printdialog.AllowSelection = false;
                printdialog.AllowSomePages = false;
                printdialog.Document.DefaultPageSettings.Landscape = false;

                
                if(this.printerSettings != null) {
                    printdialog.PrinterSettings = this.printerSettings;
                }
                

                if (printdialog.ShowDialog() == DialogResult.OK) {
                    // The chosen settings are saved for the next print and applied to the document
                    // before Print is called.
                    this.printerSettings = printdialog.PrinterSettings;
                    printDocument.PrinterSettings = printdialog.PrinterSettings;
                    printDocument.Print();
                }
                printdialog.Dispose();
            } catch(Exception ex) {
                var log = LogManager.GetLogger(GetType());
                log.Error(ex.Message, ex);
                MessageBox.Show(ex.Message, "印刷エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public void PrintInit() {
            printRownum = 0;
            printClassIndex = 0;
            printPage = 1;
        }

        /// <summary>
        /// Draws one page: a title, a header row and as many entries of the current class as fit.
        /// When rows remain, it sets HasMorePages and returns with printRownum kept, so the next
        /// call continues in the same class; when the class is done, it moves on to the next class
        /// on a fresh page.
        /// </summary>
        public void PrintPage(Object sender, PrintPageEventArgs e) {
            // Cancels the job when there is nothing (left) to print, e.g. an empty entry list.
            if (this.printClassIndex >= this.printEntryClass.Count) {
                e.Cancel = true;
                return;
            }

            // 現在出力中のエントリクラスとその一覧を設定する
            currentEntryClass = printEntryClass[printClassIndex];
            currentEntryList = printListMap[currentEntryClass];

            int y = printTitle(e);

            var rowFont = new Font("ＭＳ 明朝", 12);
            var headFont = new Font("ＭＳ 明朝", 13);
            var truetype = TextRenderer.MeasureText("サイズ用", headFont);
            // The row height is the measured text height plus a fifth, e.g. 20 becomes 24.
            truetype.Height = truetype.Height + (truetype.Height / 5);
            var itemPen = new Pen(Color.Black, 1);

            int paperwidth = e.MarginBounds.Width;
            // ID, name and tag columns take 10%, 50% and 20% of the printable width, placed left
            // to right from the left margin.
            int idw = (int)(paperwidth * 0.1);
            int namew = (int)(paperwidth * 0.5);
            int tagw = (int)(paperwidth * 0.2);

            int x = e.MarginBounds.Left;
            var rect_id = new Rectangle(x, y, idw, truetype.Height);
            x = x + idw;
            var rect_name = new Rectangle(x, y, namew, truetype.Height);
            x = x + namew;
            var rect_tag = new Rectangle(x, y, tagw, truetype.Height);
            x = x + tagw;

            var line = new Rectangle(
                                        e.MarginBounds.Left, y,
                                        x, truetype.Height);

            var sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            var sf2 = new StringFormat();
            sf2.Alignment = StringAlignment.Far;
            var sf3 = new StringFormat();
            sf3.Alignment = StringAlignment.Center;


            int head = 0 + y;
            // Number of row slots between the title and the bottom margin, e.g. (1069 - 150) / 24
            // = 38; the header takes one slot, so 37 entries fit on a page.
            int maxline = (e.MarginBounds.Bottom - head) / truetype.Height;
            int cnt = 0;
            // 見出し
            head = ((cnt + 1) * truetype.Height) + y;
            line.Y = head;
            rect_id.Y = head;
            rect_name.Y = head;
            rect_tag.Y = head;
            cnt = cnt + 1;
            e.Graphics.DrawString("ID", rowFont, Brushes.Black, rect_id,sf3);
            e.Graphics.DrawString("Name",rowFont, Brushes.Black, rect_name, sf);
            e.Graphics.DrawString("Tag",rowFont, Brushes.Black, rect_tag, sf);
            line.Height = truetype.Height;
            e.Graphics.DrawLine(itemPen,
                                            line.Left, line.Bottom,
                                            line.Right, line.Bottom);

            while (printRownum < this.currentEntryList.Count) {
                // When the page is full, the page number goes up and the same class continues on
                // the next page from printRownum.
                if (cnt >= maxline) {
                    printPage++;

                    e.HasMorePages = true;
                    return;
                }

                var tag = currentEntryList[this.printRownum];

                head = ((cnt + 1) * truetype.Height) + y;
                line.Y = head;
                rect_id.Y = head;
                rect_name.Y = head;
                rect_tag.Y = head;
                cnt = cnt + 1;
                e.Graphics.DrawString(tag.Userid, rowFont, Brushes.Black, rect_id, sf3);
                e.Graphics.DrawString(tag.Carname, rowFont, Brushes.Black, rect_name, sf);
                e.Graphics.DrawString(tag.Tagid, rowFont, Brushes.Black, rect_tag, sf);
                line.Height = truetype.Height;
                e.Graphics.DrawLine(itemPen, line.Left, line.Bottom, line.Right, line.Bottom);

                printRownum++;
            }

            printClassIndex++;
            if (printClassIndex >= printEntryClass.Count) {
                e.HasMorePages = false;
            } else { 
                // The next class restarts its row index and page number, so each class is numbered
                // from page 1.
                printRownum = 0;
                printPage = 1;
                e.HasMorePages = true;
            }
        }
        /// <summary>
        /// Draws the class name at the top left in 16 point and the current time with the page
        /// number in brackets right-aligned in 10 point. It then draws a 3-pixel rule a tenth of
        /// the title height below the title and returns the y under the title, where PrintPage
        /// starts its rows.
        /// </summary>
        private int printTitle(PrintPageEventArgs e) {
            string title = currentEntryClass;
            string tsubtitle = DateTime.Now.ToString("yyyy年 MM月 dd日 HH:mm:ss") + "[" + printPage.ToString() + "]";
            var f = new Font("ＭＳ 明朝", 16);
            e.Graphics.DrawString(title, f, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top, new StringFormat());
            f = new Font("ＭＳ 明朝", 10);

            var sf = new StringFormat();
            sf.Alignment = StringAlignment.Far;
            var titleSize = TextRenderer.MeasureText(tsubtitle, f);
            var rect = new Rectangle(e.MarginBounds.Left, e.MarginBounds.Top, e.MarginBounds.Width, titleSize.Height);
            e.Graphics.DrawString(tsubtitle, f, Brushes.Black, rect, sf);

            f = new Font("ＭＳ 明朝", 16);
            titleSize = TextRenderer.MeasureText(title, f);

            int y = e.MarginBounds.Top + titleSize.Height;
            var p = new Pen(Color.Black, 3);
            e.Graphics.DrawLine(p,
                                            e.MarginBounds.Left, y + (titleSize.Height / 10),
                                            e.MarginBounds.Right, y + (titleSize.Height / 10));
            return y;
        }
    }
}

/*
 * Shows race results in a window with one tab per race, each tab holding a ResultControl in its
 * Tag and carrying the race ID as its Name; every lookup here depends on that pairing. Races
 * arrive through NewRace, addRace (also used by the load button) and AddRaceData, and
 * GetRaceResults and GetResultControl read them back in tab order. Printing runs in two stages:
 * PrintInit takes a snapshot of the selected tab's control and data rows into shared fields and
 * resets the row and page counters. Each PrintPage event then picks one of three table layouts by
 * round and race mode and consumes rows from those counters until none remain. CSV export writes
 * the selected tab's rows as a fixed 23-field file, and a close by the user only hides the window.
 */
namespace QuasaTo.RaceResult
{
    using System.Text;

    /// <summary>
    /// レース結果
    /// </summary>
    public class FrmRaceResult : System.Windows.Forms.Form
    {
        /// <summary>
        /// レース結果
        /// </summary>
        private RaceResults printRaceResults;
        /// <summary>
        /// 印刷時のレース結果行
        /// </summary>
        private System.Data.DataRow[] printDataRow;
        /// <summary>
        /// レース結果制御
        /// </summary>
        private ResultControl printResultCtrl;
        /// <summary>
        /// プリンター設定
        /// </summary>
        private System.Drawing.Printing.PrinterSettings printerSettings;
        /// <summary>
        /// レース設定
        /// </summary>
        private RaceConfig raceConfig;

        /// <summary>
        /// 印刷時のレース結果行番号
        /// </summary>
        private int printRownum = -1;
        /// <summary>
        /// 印刷時のページ
        /// </summary>
        private int printPage = -1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// タブコントロール
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;

        /// <summary>
        /// ボタンパネル
        /// </summary>
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// printButton
        /// </summary>
        private System.Windows.Forms.Button button1;

        /// <summary>
        /// 読込
        /// </summary>
        private System.Windows.Forms.Button btnLoad;

        /// <summary>
        /// 削除ボタン
        /// </summary>
        private System.Windows.Forms.Button btnPrint;

        /// <summary>
        /// CSV保存ボタン
        /// </summary>
        private System.Windows.Forms.Button btnCsv;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="raceConfig">レース設定</param>
        public FrmRaceResult(RaceConfig raceConfig)
        {
            // The designer code builds the window with one placeholder tab; every tab that remains
            // afterwards is added by NewRace or addRace.
            this.InitializeComponent();
            // Removing the placeholder keeps the rule that every tab's Tag holds a ResultControl.
            // The placeholder has no Tag, so leaving it in would make the casts in addRace,
            // GetRaceResults, GetResultControl and the print and CSV handlers yield null and fail
            // on first use.
            this.tabControl1.TabPages.RemoveAt(0);
            // Kept so that every ResultControl this form creates receives the same race settings
            // object.
            this.raceConfig = raceConfig;
        }

        /// <summary>
        /// 新規レースタブ作成
        /// </summary>
        /// <param name="raceName">レース名称</param>
        /// <returns>レースID</returns>
        public string NewRace(string raceName)
        {
            // A new RaceResults supplies the race ID that this method returns; the ID is read from
            // that object and is not made here.
            RaceResults raceResults = new RaceResults();
            // The name goes into the results object as well as onto the tab, so the printed title
            // and the CSV file name use it too.
            raceResults.RaceName = raceName;

            // The control wraps the new results together with the shared settings; it is created
            // before the tab so it can be placed in the tab right away.
            ResultControl resultControl = new ResultControl(raceResults, this.raceConfig);

            System.Windows.Forms.TabPage tabPage = new System.Windows.Forms.TabPage(raceName);
            tabPage.Controls.Add(resultControl);
            // Fill docking makes the control take the whole tab area and resize with the window.
            resultControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // The Tag is the only link from a tab to its control; every other method gets the
            // control by casting this value.
            tabPage.Tag = resultControl;
            // Naming the tab by race ID lets AddRaceData find it through the TabPages string
            // indexer. Unlike addRace, this method makes no duplicate check and does not call
            // UpdateRaceData.
            tabPage.Name = raceResults.RaceID;
            tabPage.Text = raceName;
            this.tabControl1.TabPages.Add(tabPage);
            // Callers keep this ID to address the tab later through AddRaceData.
            return raceResults.RaceID;
        }

        /// <summary>
        /// レース結果登録
        /// </summary>
        /// <param name="raceResults">登録するレースの結果</param>
        /// <returns>登録済のレースID 未登録はnull</returns>
        public string addRace(RaceResults raceResults)
        {
            // Duplicate check: each open tab's race ID is compared with the incoming one, so
            // adding a race that is already open leaves the tab list unchanged.
            foreach(System.Windows.Forms.TabPage tab in this.tabControl1.TabPages)
            {
                // The cast depends on every tab carrying a ResultControl in its Tag, which holds
                // once the constructor has removed the placeholder.
                ResultControl rc = (ResultControl)tab.Tag;
                if (rc.RaceResults.RaceID.Equals(raceResults.RaceID))
                {
                    // Null means the race was already open; btnLoad_Click ignores the return
                    // value, so duplicates are skipped there without a message.
                    return null;
                }
            }
            ResultControl resultControl = new ResultControl(raceResults, this.raceConfig);
            resultControl.Dock = System.Windows.Forms.DockStyle.Fill;

            // The tab text and Name come from the loaded results rather than a caller-supplied
            // name, so the tab is titled with the stored race name.
            System.Windows.Forms.TabPage tabPage = new System.Windows.Forms.TabPage(raceResults.RaceName);
            tabPage.Controls.Add(resultControl);
            tabPage.Tag = resultControl;
            tabPage.Name = raceResults.RaceID;
            tabPage.Text = raceResults.RaceName;
            this.tabControl1.TabPages.Add(tabPage);
            // Called after the tab is added so the control shows the loaded results as soon as it
            // appears; NewRace makes no such call.
            resultControl.UpdateRaceData();

            return raceResults.RaceID;
        }

        /// <summary>
        /// レース結果追加
        /// </summary>
        /// <param name="raceid">レースID</param>
        /// <param name="roundid">加算ラウンドID</param>
        /// <param name="raceResultDatas">レース結果データ</param>
        public void AddRaceData(string raceid, string roundid, System.Collections.Generic.List<RaceResultData> raceResultDatas)
        {
            // The string indexer matches the tab Name set from the race ID and returns null when
            // no tab has that name. In that case the data is dropped without any message.
            System.Windows.Forms.TabPage tabPage = this.tabControl1.TabPages[raceid];
            if (tabPage != null)
            {
                try
                {
                    // The control is found through the tab's Tag, the same pairing set up in
                    // NewRace and addRace.
                    ResultControl resultControl = (ResultControl)tabPage.Tag;
                    // Any exception from the control is logged and shown under a registration
                    // error title; it does not reach the caller.
                    resultControl.AddRaceData(roundid, raceResultDatas);
                    // Selecting the tab brings the race that just received data to the front.
                    this.tabControl1.SelectedTab = tabPage;
                }
                catch (System.Exception ex)
                {
                    // The exception is logged with its stack before the message box, so the
                    // details stay in the log after the box is closed.
                    log4net.LogManager.GetLogger(this.GetType()).Error(ex.Message, ex);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "登録エラー");
                }
            }
        }

        /// <summary>
        /// レース結果取得
        /// </summary>
        /// <returns>表示しているレース結果のリスト</returns>
        public System.Collections.Generic.List<RaceResults> GetRaceResults()
        {
            // The list follows tab order, which is the order races were added, minus any tabs
            // removed since.
            System.Collections.Generic.List<RaceResults> list = new System.Collections.Generic.List<RaceResults>();
            foreach (System.Windows.Forms.TabPage tab in this.tabControl1.TabPages)
            {
                // Each entry is the results object owned by the control, not a copy made here.
                ResultControl rc = (ResultControl)tab.Tag;
                list.Add(rc.RaceResults);
            }
            return list;
        }

        /// <summary>
        /// レース結果コントロール取得
        /// </summary>
        /// <returns>表示しているレース結果コントロールのリスト</returns>
        public System.Collections.Generic.List<ResultControl> GetResultControl()
        {
            // Same walk as GetRaceResults, but it returns the controls themselves, so callers can
            // reach both their results and their display.
            System.Collections.Generic.List<ResultControl> list = new System.Collections.Generic.List<ResultControl>();
            foreach (System.Windows.Forms.TabPage tab in this.tabControl1.TabPages)
            {
                ResultControl rc = (ResultControl)tab.Tag;
                list.Add(rc);
            }
            return list;
        }

        /// <summary>
        /// ウインドウ閉じる際
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">イベント</param>
        private void FrmRaceResult_FormClosing(
            object sender, 
            System.Windows.Forms.FormClosingEventArgs e)
        {
            // Only a close started by the user becomes a hide, so the form and its tabs survive
            // and can be shown again. Other close reasons, such as application shutdown, let the
            // form close normally.
            if(e.CloseReason == System.Windows.Forms.CloseReason.UserClosing)
            {
                e.Cancel = true;
                // Hiding after cancelling keeps every open race and the stored printer settings in
                // memory.
                this.Hide();
            }
        }

        /// <summary>
        /// 読込
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">イベント</param>
        private void btnLoad_Click(object sender, System.EventArgs e)
        {
            try
            {
                // レース一覧
                FrmRaceList frmRaceList = new FrmRaceList();
                // Races are added only when the list dialog returns OK; any other result just
                // closes the dialog.
                if (frmRaceList.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    // The selection is read before the dialog is closed and disposed below.
                    System.Collections.Generic.List<RaceResults> list = frmRaceList.GetSelectRaceResults();
                    // Reversing the list means tabs are created in the opposite order to the one
                    // GetSelectRaceResults returned: a selection A, B, C appears as tabs C, B, A.
                    list.Reverse();
                    foreach (RaceResults raceResults in list)
                    {
                        // Races that are already open are skipped by the race ID check in addRace.
                        this.addRace(raceResults);
                    }
                }
                // The dialog is shown modally, so it is closed and disposed here after its
                // selection has been used.
                frmRaceList.Close();
                frmRaceList.Dispose();
            }
            catch (System.Exception ex)
            {
                // Any failure while listing or adding races is logged and shown under a load error
                // title.
                log4net.LogManager.GetLogger(this.GetType()).Error(ex.Message, ex);
                System.Windows.Forms.MessageBox.Show(ex.Message, "読み込みエラー");
            }
        }

        /// <summary>
        /// 削除ボタン押下
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">イベント</param>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // With no tab selected the button does nothing.
            if (this.tabControl1.SelectedTab != null)
            {
                System.Windows.Forms.TabPage tabPage = this.tabControl1.SelectedTab;
                try
                {
                    // The control is taken before the dialog opens so it stays reachable after its
                    // tab is removed.
                    ResultControl resultControl = (ResultControl)tabPage.Tag;

                    // This handler, wired to btnPrint, removes the selected race. The dialog is
                    // shown the tab text as the race name.
                    FrmDeleteRaceTab frmDeleteRaceTab = new FrmDeleteRaceTab();
                    frmDeleteRaceTab.Racename = tabPage.Text;

                    // Nothing changes unless the user confirms with OK.
                    if (frmDeleteRaceTab.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        // The tab is removed first. The stored results are deleted only when the
                        // dialog's file-delete option is set; otherwise the race leaves the window
                        // but its data remains.
                        this.tabControl1.TabPages.Remove(tabPage);

                        if (frmDeleteRaceTab.IsFileDelete)
                        {
                            // Deletion goes through the results object kept in the removed tab's
                            // control.
                            resultControl.RaceResults.delete();
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Errors from the dialog or from the deletion are logged and shown under a
                    // delete error title.
                    log4net.LogManager.GetLogger(this.GetType()).Error(ex.Message, ex);
                    System.Windows.Forms.MessageBox.Show(ex.Message, "削除エラー");
                }
            }
        }

        /// <summary>
        /// 印刷ボタン押下
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">イベント</param>
        private void button1_Click(object sender, System.EventArgs e)
        {
            try
            {
                // A new PrintDocument is made on each click; its PrintPage handlers run once for
                // each page during Print.
                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                // Under Mono, libgdiplus clips text drawn in a rectangle in points but places it in
                // page units: the pages work in points, 0.72 to the hundredth of an inch (a transform,
                // as libgdiplus ignores PageScale).
                if (System.Type.GetType("Mono.Runtime") != null) pd.PrintPage += (s, pe) => { pe.Graphics.PageUnit = System.Drawing.GraphicsUnit.Point; pe.Graphics.ScaleTransform(0.72f, 0.72f); };

                // Added after the Mono handler, so on Mono the unit and scale are already set on
                // each page's Graphics when the layout code draws.
                pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintPage);

                // 印刷したいデータを読込

                this.PrintInit();


                // PrintInit has already captured the selected tab's rows and reset the counters,
                // so this dialog only picks the printer.
                System.Windows.Forms.PrintDialog pdlg = new System.Windows.Forms.PrintDialog();
                pdlg.Document = pd;
                // Page ranges, selection, current page and print-to-file are all switched off
                // because the page handlers always print from the first row to the last.
                pdlg.AllowCurrentPage = false;
                pdlg.AllowPrintToFile = false;
                pdlg.AllowSelection = false;
                pdlg.AllowSomePages = false;
                // Reusing the last accepted settings keeps the user's printer choice between print
                // runs while this form exists.
                if (this.printerSettings != null)
                {
                    pdlg.PrinterSettings = this.printerSettings;
                }

                // 用紙の向きを設定
                if (this.tabControl1.SelectedTab != null)
                {
                    // Round 0 is the overall table, whose wide layouts print in landscape; a
                    // single round prints in portrait. This is set on every click, so it overrides
                    // whatever orientation the stored settings held.
                    ResultControl resultControl = (ResultControl)this.tabControl1.SelectedTab.Tag;
                    if (resultControl.Round == 0)
                    {
                        pdlg.PrinterSettings.DefaultPageSettings.Landscape = true;
                    }
                    else
                    {
                        pdlg.PrinterSettings.DefaultPageSettings.Landscape = false;
                    }
                }

                // ダイアログを表示
                if (pdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // 印刷が実行される
                    this.printerSettings = pdlg.PrinterSettings;
                    // The accepted settings are stored before printing so the next click starts
                    // from them, then copied to the document that actually prints.
                    pd.PrinterSettings = pdlg.PrinterSettings;
                    // Print raises PrintPage again and again until a page sets HasMorePages to
                    // false or cancels.
                    pd.Print();
                }
                // The dialog is disposed only on this path; the document is left to the garbage
                // collector.
                pdlg.Dispose();
            }
            catch (System.Exception ex)
            {
                log4net.LogManager.GetLogger(this.GetType()).Error(ex.Message, ex);
                // Print failures, including exceptions thrown by the page handlers, are logged and
                // shown with an error icon.
                System.Windows.Forms.MessageBox.Show(
                    ex.Message, "印刷エラー",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 印刷の初期処理
        /// </summary>
        public void PrintInit()
        {
            // 印刷用の行を初期化
            this.printRownum = 0;
            // printRownum is the index of the next row to print, and printPage is the number shown
            // in the next page header. Both are reset here, so every print run starts at row 0 and
            // page 1.
            this.printPage = 1;
            if (this.tabControl1.SelectedTab != null)
            {
                // The selected tab at this moment decides what is printed, even if the user
                // changes tabs while the dialog is open.
                ResultControl ctrl = (ResultControl)this.tabControl1.SelectedTab.Tag;

                // The control's data is refreshed before the rows are taken, so the printout
                // reflects the current results.
                ctrl.UpdateRaceData();
                // The control is kept so the page handlers can read its Round, RaceMode and
                // EnableRoundCount on each page.
                this.printResultCtrl = ctrl;
                this.printRaceResults = ctrl.RaceResults;
                // The rows are held in a field so that each PrintPage call continues through the
                // same array by way of printRownum.
                this.printDataRow = ctrl.GetDataRow();
            }
            else
            {
                // With no selected tab all snapshot fields are cleared, which makes PrintPage
                // cancel the job.
                this.printResultCtrl = null;
                this.printRaceResults = null;
                this.printDataRow = null;
            }
        }

        /// <summary>
        /// 印刷
        /// セッションごと
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">イベント</param>
        public void PrintPage(
            object sender, 
            System.Drawing.Printing.PrintPageEventArgs e)
        {
            // When PrintInit found no tab, the job is cancelled before anything is drawn.
            if (this.printResultCtrl == null)
            {
                e.Cancel = true;
                // Returning right away keeps the layout methods from reading the null snapshot
                // fields.
                return;
            }
            // Round 0 prints an overall table. BestLap and BestTime use the lap and time table, and
            // every other mode uses the points table with two lines per entry.
            if (this.printResultCtrl.Round == 0)
            {
                // Round and RaceMode are read from the control on every page; PrintInit does not
                // capture them.
                if (this.printResultCtrl.RaceMode == RaceModeEnum.BestLap
                    || this.printResultCtrl.RaceMode == RaceModeEnum.BestTime)
                {
                    // 合計印刷　ベストラップ
                    PrintTotalPage(sender, e);
                }
                else
                {

                    // 合計印刷　ポイント
                    PrintTotalPointPage(sender, e);
                }
            }
            else
            {
                // ラウンド印刷
                PrintRoundPage(sender, e);
            }
        }

        /// <summary>
        /// ラウンドタイトル表示
        /// </summary>
        /// <param name="e">印刷ページイベントハンドラ</param>
        /// <returns>行位置</returns>
        private int printTitleRound(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The round title appends the control's Round number to the race name: a race named
            // Cup in round 3 prints as "Cup Round.3".
            string printTitle = this.printRaceResults.RaceName + " "
                + "Round." + this.printResultCtrl.Round;


            // The timestamp is taken anew for each page, so the pages of one job can show
            // different seconds.
            string datestring = System.DateTime.Now.ToString("yyyy年 MM月 dd日 HH:mm:ss");

            // The bracketed number is printPage, so page 2 ends its date line with "[2]".
            datestring += "[" + this.printPage + "]";

            // The title is drawn at the top-left margin corner in 16 point; the date is then
            // right-aligned in the same top band, so both share the first line.
            System.Drawing.Font titleFont = new System.Drawing.Font("ＭＳ 明朝", 16);
            e.Graphics.DrawString(
                printTitle, titleFont,
                System.Drawing.Brushes.Black,
                e.MarginBounds.Left,
                (float)e.MarginBounds.Top,
                new System.Drawing.StringFormat());

            // The date uses a smaller 10-point font than the title.
            titleFont = new System.Drawing.Font("ＭＳ 明朝", 10);
            System.Drawing.StringFormat formatDate = new System.Drawing.StringFormat();
            // Far alignment combined with the full-width rectangle pushes the date against the
            // right margin.
            formatDate.Alignment = System.Drawing.StringAlignment.Far;

            // Only the date's height is taken from the measurement; the width of its rectangle is
            // the whole printable width.
            System.Drawing.Size dateSize = System.Windows.Forms.TextRenderer.MeasureText(datestring, titleFont);
            System.Drawing.Rectangle dateRect = new System.Drawing.Rectangle(e.MarginBounds.Left, e.MarginBounds.Top, e.MarginBounds.Width, dateSize.Height);
            e.Graphics.DrawString(
                datestring, titleFont,
                System.Drawing.Brushes.Black,
                dateRect,
                formatDate);


            // The title is measured with a new 16-point font to find how far down the content must
            // start.
            titleFont = new System.Drawing.Font("ＭＳ 明朝", 16);
            dateSize = System.Windows.Forms.TextRenderer.MeasureText(printTitle, titleFont);

            // pageY is the first free vertical position below the title: with a top margin of 100
            // and a measured title height of 30 it is 130.
            int pageY = e.MarginBounds.Top + dateSize.Height;

            System.Drawing.Pen indentLine = new System.Drawing.Pen(System.Drawing.Color.Black, 3);
            // The rule, 3 units wide, sits a tenth of the title height below pageY (133 for the
            // figures above) and spans the whole printable width.
            e.Graphics.DrawLine(indentLine, e.MarginBounds.Left, pageY + dateSize.Height / 10,
                                    e.MarginBounds.Right, pageY + dateSize.Height / 10);
            // Each table layout starts its own drawing from this value.
            return pageY;
        }

        /// <summary>
        /// ラウンド印刷
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">イベント</param>
        public void PrintRoundPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The round table uses the title that includes the round number.
            int pageY = this.printTitleRound(e);

            // All body text uses one 10-point font, and the row height below is measured with it.
            System.Drawing.Font printFont = new System.Drawing.Font("ＭＳ 明朝", 10);
            // 行の高さ
            System.Drawing.Size rowSize = System.Windows.Forms.TextRenderer.MeasureText("サイズ用", printFont);
            // 余白の調整
            rowSize.Height += rowSize.Height / 5;

            // The row height is the measured height of a sample text plus a fifth of it by integer
            // division, so a measured 15 becomes 18; every vertical step in this table uses that
            // one value.
            System.Drawing.Pen indentLine = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
            // Half a row separates the title rule from the mode line: with a row height of 18,
            // pageY moves down by 9.
            pageY += rowSize.Height / 2;
            // Three alignments are prepared once and reused for every cell on the page: left for
            // names, right for times and decimals, centre for short figures.
            System.Drawing.StringFormat formatLeft = new System.Drawing.StringFormat();
            formatLeft.Alignment = System.Drawing.StringAlignment.Near;
            // 右寄せ
            System.Drawing.StringFormat formatRight = new System.Drawing.StringFormat();
            formatRight.Alignment = System.Drawing.StringAlignment.Far;
            // 中寄せ
            System.Drawing.StringFormat formatCenter = new System.Drawing.StringFormat();
            formatCenter.Alignment = System.Drawing.StringAlignment.Center;


            // A full-width strip one row high holds the race name and the mode label.
            System.Drawing.Rectangle printArea = new System.Drawing.Rectangle(
                e.MarginBounds.Left,
                pageY,
                e.MarginBounds.Width,
                rowSize.Height);

            // All three best-lap modes get the best-lap label; any other mode, BestTime included,
            // gets the best-time label.
            if (this.printResultCtrl.RaceMode == RaceModeEnum.BestLap
                || this.printResultCtrl.RaceMode == RaceModeEnum.BestLap_Point
                || this.printResultCtrl.RaceMode == RaceModeEnum.BestLap_FinalPoint)
            {
                e.Graphics.DrawString(
                    this.printRaceResults.RaceName + "　ベストラップ", printFont,
                    System.Drawing.Brushes.Black,
                    printArea,
                    formatLeft);
            }
            else
            {
                e.Graphics.DrawString(
                    this.printRaceResults.RaceName + "　ベストタイム", printFont,
                    System.Drawing.Brushes.Black,
                    printArea,
                    formatLeft);
            }
            // The column headings start one row below the mode line.
            pageY += rowSize.Height;

            // 列の幅の設定
            double marginWidth = e.MarginBounds.Width;
            // Column widths are fractions of the printable width truncated to whole units, and
            // together they cover 93 percent, so the rest of each row stays empty. For a width of
            // 650, the number column is 32 (32.5 truncated) and the name column 260.
            int colNoWidth = (int)(marginWidth * 0.05);
            int colNameWidth = (int)(marginWidth * 0.4);
            int colPointWidth = (int)(marginWidth * 0.08);
            int colRoundWidth = (int)(marginWidth * 0.05);
            int colLapWidth = (int)(marginWidth * 0.15);
            int colTimeWidth = (int)(marginWidth * 0.1);
            int colBestTimeWidth = (int)(marginWidth * 0.1);
            // 列のタイトル表示
            int posX = e.MarginBounds.Left;
            // Each rectangle begins where the previous one ended, as posX walks left to right; the
            // same rectangles are reused for every data row with only their Y changed.
            System.Drawing.Rectangle colTitleNo =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colNoWidth,
                    rowSize.Height);
            posX += colNoWidth;
            System.Drawing.Rectangle colTitleName =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colNameWidth,
                    rowSize.Height);
            posX += colNameWidth;
            System.Drawing.Rectangle colTitlePoint =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colPointWidth,
                    rowSize.Height);
            posX += colPointWidth;
            System.Drawing.Rectangle colTitleRound =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colRoundWidth,
                    rowSize.Height);
            posX += colRoundWidth;
            System.Drawing.Rectangle colTitleLaps =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colLapWidth,
                    rowSize.Height);
            posX += colLapWidth;
            System.Drawing.Rectangle colTitleTime =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colTimeWidth,
                    rowSize.Height);
            posX += colTimeWidth;
            System.Drawing.Rectangle colTitleBestTime =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colBestTimeWidth,
                    rowSize.Height);
            posX += colBestTimeWidth;
            // The row-wide rectangle starts at the left margin with posX as its width; its Bottom
            // is where each separator line is drawn.
            System.Drawing.Rectangle headerRectListStd =
                new System.Drawing.Rectangle(
                    e.MarginBounds.Left,
                    pageY,
                    posX,
                    rowSize.Height);
            e.Graphics.DrawString(
                "No.", printFont, System.Drawing.Brushes.Black,
                colTitleNo, formatCenter);
            e.Graphics.DrawString(
                "Name", printFont, System.Drawing.Brushes.Black,
                colTitleName, formatLeft);
            e.Graphics.DrawString(
                "Point", printFont, System.Drawing.Brushes.Black,
                colTitlePoint, formatCenter);
            // The headings do not match the rectangle names: Lap goes into colTitleRound, Time
            // into colTitleLaps, Best into colTitleTime and Ave into colTitleBestTime. Data rows
            // fill the same rectangles in the same order, so every value stays under its heading.
            e.Graphics.DrawString(
                "Lap", printFont, System.Drawing.Brushes.Black,
                colTitleRound, formatCenter);
            e.Graphics.DrawString(
                "Time", printFont, System.Drawing.Brushes.Black,
                colTitleLaps, formatCenter);
            e.Graphics.DrawString(
                "Best", printFont, System.Drawing.Brushes.Black,
                colTitleTime, formatCenter);
            e.Graphics.DrawString(
                "Ave", printFont, System.Drawing.Brushes.Black,
                colTitleBestTime, formatCenter);

            // タイトル下の区切り
            e.Graphics.DrawLine(indentLine, headerRectListStd.Left, headerRectListStd.Bottom,
                            headerRectListStd.Right - headerRectListStd.Left, headerRectListStd.Bottom);
            // リザルトの一覧

            // フッター位置を表示。フッターを除いた部分に１段表示
            int bodyTop = rowSize.Height + pageY;

            // 縦の行数
            int rowCount =
                (e.MarginBounds.Bottom - bodyTop) / rowSize.Height;

            // rowCount is how many whole rows fit between the first body row and the bottom
            // margin: with a bottom of 1000, a first row at 200 and rows of 18 it is 44. The loop
            // stops at that count or at the end of the snapshot, whichever comes first, and
            // printRownum carries on to the next page.
            for (int rowno = 0; rowno < rowCount && this.printRownum < this.printDataRow.Length; rowno++)
            {
                // Row n of this page sits n+1 rows below the heading line, so the first data row
                // starts directly under the headings.
                bodyTop = ((rowno + 1) * rowSize.Height) + pageY;
                headerRectListStd.Y = bodyTop;
                colTitleNo.Y = bodyTop;
                colTitleName.Y = bodyTop;
                colTitlePoint.Y = bodyTop;
                colTitleRound.Y = bodyTop;
                colTitleLaps.Y = bodyTop;
                colTitleTime.Y = bodyTop;
                colTitleBestTime.Y = bodyTop;

                // The row comes from the shared index, not from the loop counter, so a new page
                // resumes where the previous one stopped.
                System.Data.DataRow data = this.printDataRow[this.printRownum];
                string no = "";
                string name = "";
                string point = "";
                string round = "";
                string lap = "";
                string best = "";
                string ave = "";

                // These casts unbox, so no must be stored as a short and entryName as a string;
                // any other type, or DBNull, throws and ends the print run in the handler of
                // button1_Click.
                no = ((short)data["no"]).ToString();
                name = (string)data["entryName"];

                // Each optional value is checked for DBNull and becomes an empty cell when
                // missing. Point is printed with ToString, so any type works there.
                if (data["resultPoint"] != System.DBNull.Value)
                {
                    point = data["resultPoint"].ToString();
                }

                // When present, resultLap must be an int and resultTime a TimeSpan, because both
                // are unboxed directly.
                if (data["resultLap"] != System.DBNull.Value)
                {
                    round = ((int)data["resultLap"]).ToString();
                }
                if (data["resultTime"] != System.DBNull.Value)
                {
                    System.TimeSpan spanTime = (System.TimeSpan)data["resultTime"];
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();

                    // The time string leaves out leading zero units: 1 h 2 min 3.004 s prints as
                    // 1:02:03.004, 75.5 s as 1:15.500 and 9.05 s as 9.050. Only the largest unit
                    // shown is left without padding.
                    if (spanTime.Hours > 0)
                    {
                        sb.AppendFormat(
                            "{0}:{1}:{2}.{3}",
                            spanTime.Hours.ToString("0"),
                            spanTime.Minutes.ToString("00"),
                            spanTime.Seconds.ToString("00"),
                            spanTime.Milliseconds.ToString("000"));
                    }
                    else if (spanTime.Minutes > 0)
                    {
                        sb.AppendFormat(
                            "{0}:{1}.{2}",
                            spanTime.Minutes.ToString("0"),
                            spanTime.Seconds.ToString("00"),
                            spanTime.Milliseconds.ToString("000"));
                    }
                    else
                    {
                        sb.AppendFormat(
                            "{0}.{1}",
                            spanTime.Seconds.ToString("0"),
                            spanTime.Milliseconds.ToString("000"));
                    }
                    // The formatted time is kept in the variable lap, which fills the rectangle
                    // under the Time heading.
                    lap = sb.ToString();
                }
                if (data["resultBest"] != System.DBNull.Value)
                {
                    // Best and average must be doubles, and they are printed with three decimals,
                    // such as 12.345.
                    best = ((double)data["resultBest"]).ToString("0.000");
                }
                if (data["resultAve"] != System.DBNull.Value)
                {
                    ave = ((double)data["resultAve"]).ToString("0.000");
                }
                // Figures are centred and times and decimals are right-aligned, so numbers of
                // different lengths line up on their last digit.
                e.Graphics.DrawString(
                    no, printFont, System.Drawing.Brushes.Black,
                    colTitleNo, formatCenter);
                e.Graphics.DrawString(
                    name, printFont, System.Drawing.Brushes.Black,
                    colTitleName, formatLeft);
                e.Graphics.DrawString(
                    point, printFont, System.Drawing.Brushes.Black,
                    colTitlePoint, formatCenter);
                e.Graphics.DrawString(
                    round, printFont, System.Drawing.Brushes.Black,
                    colTitleRound, formatCenter);
                e.Graphics.DrawString(
                    lap, printFont, System.Drawing.Brushes.Black,
                    colTitleLaps, formatRight);
                e.Graphics.DrawString(
                    best, printFont, System.Drawing.Brushes.Black,
                    colTitleTime, formatRight);
                e.Graphics.DrawString(
                    ave, printFont, System.Drawing.Brushes.Black,
                    colTitleBestTime, formatRight);

                // 行全体の長さ計算
                headerRectListStd.Height = rowSize.Height;
                // Each row ends with a thin separator along the bottom of the row-wide rectangle,
                // whose Y has already been moved to this row.
                e.Graphics.DrawLine(indentLine,
                    headerRectListStd.Left,
                    headerRectListStd.Bottom,
                    headerRectListStd.Right - headerRectListStd.Left,
                    headerRectListStd.Bottom);
                // Advancing the shared index here is what lets the next page resume after the last
                // row printed.
                this.printRownum++;
            }

            // Rows left over ask for another page and raise the page number shown in its header.
            // With 100 rows and 44 per page, pages 1 to 3 print and the last holds 12 rows.
            if (this.printRownum < this.printDataRow.Length)
            {
                this.printPage++;
                e.HasMorePages = true;
            }
            else
            {
                // Setting false ends the job; printRownum then equals the row count until
                // PrintInit resets it.
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// トータル印刷
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">イベント</param>
        public void PrintTotalPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The overall tables use the plain race name as their title, without a round number.
            int pageY = this.printTitle(e);

            System.Drawing.Font printFont = new System.Drawing.Font("ＭＳ 明朝", 10);
            // 行の高さ
            System.Drawing.Size rowSize = System.Windows.Forms.TextRenderer.MeasureText("サイズ用", printFont);
            // 余白の調整
            rowSize.Height += rowSize.Height / 5;

            System.Drawing.Pen indentLine = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
            // The same measured row height and half-row gap as the round table keep the layout
            // consistent across the overall tables.
            pageY += rowSize.Height / 2;
            System.Drawing.StringFormat formatLeft = new System.Drawing.StringFormat();
            formatLeft.Alignment = System.Drawing.StringAlignment.Near;
            // 右寄せ
            System.Drawing.StringFormat formatRight = new System.Drawing.StringFormat();
            formatRight.Alignment = System.Drawing.StringAlignment.Far;
            // 中寄せ
            System.Drawing.StringFormat formatCenter = new System.Drawing.StringFormat();
            formatCenter.Alignment = System.Drawing.StringAlignment.Center;


            System.Drawing.Rectangle printArea = new System.Drawing.Rectangle(
                e.MarginBounds.Left,
                pageY,
                e.MarginBounds.Width,
                rowSize.Height);

            // Only BestLap is labelled best lap here. BestTime, the other mode that reaches this
            // table, is labelled best time.
            if (this.printResultCtrl.RaceMode == RaceModeEnum.BestLap)
            {
                e.Graphics.DrawString(
                    this.printRaceResults.RaceName + "　ベストラップ", printFont,
                    System.Drawing.Brushes.Black,
                    printArea,
                    formatLeft);
            }
            else
            {
                e.Graphics.DrawString(
                    this.printRaceResults.RaceName + "　ベストタイム", printFont,
                    System.Drawing.Brushes.Black,
                    printArea,
                    formatLeft);
            }
            pageY += rowSize.Height;

            // 列の幅の設定
            double marginWidth = e.MarginBounds.Width;
            // The widths cover 94 percent of the printable width, and half of it goes to the
            // per-round summary column at the end.
            int colNoWidth = (int)(marginWidth * 0.03);
            int colNameWidth = (int)(marginWidth * 0.2);
            int colRoundWidth = (int)(marginWidth * 0.03);
            int colLapWidth = (int)(marginWidth * 0.03);
            int colTimeWidth = (int)(marginWidth * 0.09);
            int colBestTimeWidth = (int)(marginWidth * 0.06);
            int colRoundTimeWidth = (int)(marginWidth * 0.5);
            // 列のタイトル表示
            int posX = e.MarginBounds.Left;
            // The rectangles are laid out left to right and reused for every data row with only
            // their Y changed, as in the round table.
            System.Drawing.Rectangle colTitleNo =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colNoWidth,
                    rowSize.Height);
            posX += colNoWidth;
            System.Drawing.Rectangle colTitleName =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colNameWidth,
                    rowSize.Height);
            posX += colNameWidth;
            System.Drawing.Rectangle colTitleRound =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colRoundWidth,
                    rowSize.Height);
            posX += colRoundWidth;
            System.Drawing.Rectangle colTitleLap =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colLapWidth,
                    rowSize.Height);
            posX += colLapWidth;
            System.Drawing.Rectangle colTitleTime =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colTimeWidth,
                    rowSize.Height);
            posX += colTimeWidth;
            System.Drawing.Rectangle colTitleBestTime =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colBestTimeWidth,
                    rowSize.Height);
            posX += colBestTimeWidth;
            System.Drawing.Rectangle colTitleRoundTime =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colRoundTimeWidth,
                    rowSize.Height);
            posX += colRoundTimeWidth;
            System.Drawing.Rectangle headerRectListStd =
                new System.Drawing.Rectangle(
                    e.MarginBounds.Left,
                    pageY,
                    posX,
                    rowSize.Height);
            // Six headings are drawn; the per-round summary column has none.
            e.Graphics.DrawString(
                "No.", printFont, System.Drawing.Brushes.Black,
                colTitleNo, formatCenter);
            e.Graphics.DrawString(
                "Name", printFont, System.Drawing.Brushes.Black,
                colTitleName, formatLeft);
            e.Graphics.DrawString(
                "Rd.", printFont, System.Drawing.Brushes.Black,
                colTitleRound, formatCenter);
            e.Graphics.DrawString(
                "Lap", printFont, System.Drawing.Brushes.Black,
                colTitleLap, formatCenter);
            e.Graphics.DrawString(
                "Time", printFont, System.Drawing.Brushes.Black,
                colTitleTime, formatCenter);
            e.Graphics.DrawString(
                "Best", printFont, System.Drawing.Brushes.Black,
                colTitleBestTime, formatCenter);

            // タイトル下の区切り
            e.Graphics.DrawLine(indentLine, headerRectListStd.Left, headerRectListStd.Bottom,
                            headerRectListStd.Right - headerRectListStd.Left, headerRectListStd.Bottom);
            // リザルトの一覧

            // フッター位置を表示。フッターを除いた部分に１段表示
            int bodyTop = rowSize.Height + pageY;
            // 縦の行数
            int rowCount =
                (e.MarginBounds.Bottom - bodyTop) / rowSize.Height;

            // The paging rule is the same as in the round table: whole rows that fit below the
            // headings, stopping early when the snapshot runs out.
            for (int rowno = 0; rowno < rowCount && this.printRownum < this.printDataRow.Length; rowno++)
            {
                bodyTop = ((rowno + 1) * rowSize.Height) + pageY;
                headerRectListStd.Y = bodyTop;
                colTitleNo.Y = bodyTop;
                colTitleName.Y = bodyTop;
                colTitleRound.Y = bodyTop;
                colTitleLap.Y = bodyTop;
                colTitleTime.Y = bodyTop;
                colTitleBestTime.Y = bodyTop;
                colTitleRoundTime.Y = bodyTop;

                System.Data.DataRow data = this.printDataRow[this.printRownum];
                string no = "";
                string name = "";
                string round = "";
                string lap = "";
                string time = "";
                string best = "";

                // As in the round table, no and entryName must be a short and a string.
                no = ((short)data["no"]).ToString();
                name = (string)data["entryName"];

                // bestRound is printed with ToString, so its type is free; resultLap and
                // resultTime must be an int and a TimeSpan.
                if (data["bestRound"] != System.DBNull.Value)
                {
                    round = data["bestRound"].ToString();
                }

                if (data["resultLap"] != System.DBNull.Value)
                {
                    lap = ((int)data["resultLap"]).ToString();
                }
                if (data["resultTime"] != System.DBNull.Value)
                {
                    System.TimeSpan spanTime = (System.TimeSpan)data["resultTime"];
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();

                    if (spanTime.Hours > 0)
                    {
                        sb.AppendFormat(
                            "{0}:{1}:{2}.{3}",
                            spanTime.Hours.ToString("0"),
                            spanTime.Minutes.ToString("00"),
                            spanTime.Seconds.ToString("00"),
                            spanTime.Milliseconds.ToString("000"));
                    }
                    else if (spanTime.Minutes > 0)
                    {
                        sb.AppendFormat(
                            "{0}:{1}.{2}",
                            spanTime.Minutes.ToString("0"),
                            spanTime.Seconds.ToString("00"),
                            spanTime.Milliseconds.ToString("000"));
                    }
                    else
                    {
                        sb.AppendFormat(
                            "{0}.{1}",
                            spanTime.Seconds.ToString("0"),
                            spanTime.Milliseconds.ToString("000"));
                    }
                    time = sb.ToString();
                }
                if (data["resultBest"] != System.DBNull.Value)
                {
                    best = ((double)data["resultBest"]).ToString("0.000");
                }
                // The summary gathers up to four round results into one line of text for the last
                // column.
                StringBuilder sbRound = new StringBuilder();

                for (int i = 1; i <= 4; ++i)
                {

                    // Column names are built from the round index, so the table must have
                    // resultRound1 to resultRound4 and result1Lap to result4Lap with matching Time
                    // and Best columns, or the row lookup throws.
                    string strResultRound = "resultRound" + i.ToString();
                    string strResultLap = "result" + i.ToString() + "Lap";
                    string strResultTime = "result" + i.ToString() + "Time";
                    string strResultBest = "result" + i.ToString() + "Best";

                    // A round is listed only when its lap column has a value. Then BestLap unboxes
                    // the best column as a double and other modes unbox the time column as a
                    // TimeSpan, so those must be filled whenever the lap is.
                    if (data[strResultLap] != System.DBNull.Value)
                    {
                        if (this.printResultCtrl.RaceMode == RaceModeEnum.BestLap)
                        {
                            // A BestLap entry for round 2 with a best of 12.345 appends " R2
                            // 12.345".
                            sbRound.Append(" R");
                            sbRound.Append(data[strResultRound].ToString());
                            sbRound.Append(" ");
                            sbRound.Append(((double)data[strResultBest]).ToString("0.000"));
                        }
                        else
                        {
                            // Other modes append round, laps and time, for example " R1 15
                            // 1:15.500" for 15 laps in 75.5 seconds.
                            sbRound.Append(" R");
                            sbRound.Append(data[strResultRound].ToString());
                            sbRound.Append(" ");
                            sbRound.Append(data[strResultLap].ToString());
                            sbRound.Append(" ");

                            System.TimeSpan spanTime = (System.TimeSpan)data[strResultTime];
                            if (spanTime.Hours > 0)
                            {
                                sbRound.AppendFormat(
                                    "{0}:{1}:{2}.{3}",
                                    spanTime.Hours.ToString("0"),
                                    spanTime.Minutes.ToString("00"),
                                    spanTime.Seconds.ToString("00"),
                                    spanTime.Milliseconds.ToString("000"));
                            }
                            else if (spanTime.Minutes > 0)
                            {
                                sbRound.AppendFormat(
                                    "{0}:{1}.{2}",
                                    spanTime.Minutes.ToString("0"),
                                    spanTime.Seconds.ToString("00"),
                                    spanTime.Milliseconds.ToString("000"));
                            }
                            else
                            {
                                sbRound.AppendFormat(
                                    "{0}.{1}",
                                    spanTime.Seconds.ToString("0"),
                                    spanTime.Milliseconds.ToString("000"));
                            }
                        }
                    }
                }
                // Rounds with no lap value add nothing, so an entry with no rounds gets an empty
                // summary.
                string roundtimestring = sbRound.ToString();

                e.Graphics.DrawString(
                    no, printFont, System.Drawing.Brushes.Black,
                    colTitleNo, formatCenter);
                e.Graphics.DrawString(
                    name, printFont, System.Drawing.Brushes.Black,
                    colTitleName, formatLeft);
                e.Graphics.DrawString(
                    round, printFont, System.Drawing.Brushes.Black,
                    colTitleRound, formatCenter);
                e.Graphics.DrawString(
                    lap, printFont, System.Drawing.Brushes.Black,
                    colTitleLap, formatCenter);
                e.Graphics.DrawString(
                    time, printFont, System.Drawing.Brushes.Black,
                    colTitleTime, formatRight);
                e.Graphics.DrawString(
                    best, printFont, System.Drawing.Brushes.Black,
                    colTitleBestTime, formatRight);
                // The summary is left-aligned in the wide last column.
                e.Graphics.DrawString(
                    roundtimestring, printFont, System.Drawing.Brushes.Black,
                    colTitleRoundTime, formatLeft);

                // 行全体の長さ計算
                headerRectListStd.Height = rowSize.Height;
                // The separator under each row is drawn the same way as in the round table.
                e.Graphics.DrawLine(indentLine,
                    headerRectListStd.Left,
                    headerRectListStd.Bottom,
                    headerRectListStd.Right - headerRectListStd.Left,
                    headerRectListStd.Bottom);
                this.printRownum++;
            }

            // Paging ends when the last snapshot row has been drawn; otherwise the page number
            // goes up for the next header.
            if (this.printRownum < this.printDataRow.Length)
            {
                this.printPage++;
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// トータルポイント印刷
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">イベント</param>
        public void PrintTotalPointPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The points table uses the same plain title as the overall lap table.
            int pageY = this.printTitle(e);

            System.Drawing.Font printFont = new System.Drawing.Font("ＭＳ 明朝", 10);
            // 行の高さ
            System.Drawing.Size rowSize = System.Windows.Forms.TextRenderer.MeasureText("サイズ用", printFont);
            // 余白の調整
            rowSize.Height += rowSize.Height / 5;

            System.Drawing.Pen indentLine = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
            pageY += rowSize.Height / 2;
            System.Drawing.StringFormat formatLeft = new System.Drawing.StringFormat();
            formatLeft.Alignment = System.Drawing.StringAlignment.Near;
            // 右寄せ
            System.Drawing.StringFormat formatRight = new System.Drawing.StringFormat();
            formatRight.Alignment = System.Drawing.StringAlignment.Far;
            // 中寄せ
            System.Drawing.StringFormat formatCenter = new System.Drawing.StringFormat();
            formatCenter.Alignment = System.Drawing.StringAlignment.Center;


            System.Drawing.Rectangle printArea = new System.Drawing.Rectangle(
                e.MarginBounds.Left,
                pageY,
                e.MarginBounds.Width,
                rowSize.Height);

            // Only the two best-lap point modes get the best-lap label here; every other mode that
            // reaches this table gets the best-time label.
            if (this.printResultCtrl.RaceMode == RaceModeEnum.BestLap_Point
                || this.printResultCtrl.RaceMode == RaceModeEnum.BestLap_FinalPoint)
            {
                e.Graphics.DrawString(
                    this.printRaceResults.RaceName + "　ベストラップ", printFont,
                    System.Drawing.Brushes.Black,
                    printArea,
                    formatLeft);
            }
            else
            {
                e.Graphics.DrawString(
                    this.printRaceResults.RaceName + "　ベストタイム", printFont,
                    System.Drawing.Brushes.Black,
                    printArea,
                    formatLeft);
            }
            pageY += rowSize.Height;

            // 列の幅の設定
            double marginWidth = e.MarginBounds.Width;
            // Widths are number 3, name 15, total points 5, six round columns of 9 each and the
            // run summary 20, which together cover 97 percent of the printable width.
            int colNoWidth = (int)(marginWidth * 0.03);
            int colNameWidth = (int)(marginWidth * 0.15);
            int colPointWidth = (int)(marginWidth * 0.05);
            int colR1PointWidth = (int)(marginWidth * 0.09);
            int colR2PointWidth = (int)(marginWidth * 0.09);
            int colR3PointWidth = (int)(marginWidth * 0.09);
            int colR4PointWidth = (int)(marginWidth * 0.09);
            int colR5PointWidth = (int)(marginWidth * 0.09);
            int colR6PointWidth = (int)(marginWidth * 0.09);

            int colRoundTimeWidth = (int)(marginWidth * 0.2);
            // 列のタイトル表示
            int posX = e.MarginBounds.Left;
            System.Drawing.Rectangle colTitleNo =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colNoWidth,
                    rowSize.Height);
            posX += colNoWidth;
            System.Drawing.Rectangle colTitleName =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colNameWidth,
                    rowSize.Height);
            posX += colNameWidth;
            System.Drawing.Rectangle colTitlePoint =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colPointWidth,
                    rowSize.Height);
            posX += colPointWidth;

            System.Drawing.Rectangle colTitleR1Point =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colR1PointWidth,
                    rowSize.Height);
            posX += colR1PointWidth;
            System.Drawing.Rectangle colTitleR2Point =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colR2PointWidth,
                    rowSize.Height);
            posX += colR2PointWidth;
            System.Drawing.Rectangle colTitleR3Point =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colR3PointWidth,
                    rowSize.Height);
            posX += colR3PointWidth;
            System.Drawing.Rectangle colTitleR4Point =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colR4PointWidth,
                    rowSize.Height);
            posX += colR4PointWidth;
            System.Drawing.Rectangle colTitleR5Point =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colR5PointWidth,
                    rowSize.Height);
            posX += colR5PointWidth;
            System.Drawing.Rectangle colTitleR6Point =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colR6PointWidth,
                    rowSize.Height);
            posX += colR6PointWidth;

            // The summary rectangle is two rows high so its text, which breaks after the third
            // entry, fills both lines of an entry.
            System.Drawing.Rectangle colTitleRoundTime =
                new System.Drawing.Rectangle(
                    posX,
                    pageY,
                    colRoundTimeWidth,
                    rowSize.Height * 2);
            posX += colRoundTimeWidth;
            // The row-wide rectangle is one row high for the heading line and is later made two
            // rows high for the entries.
            System.Drawing.Rectangle headerRectListStd =
                new System.Drawing.Rectangle(
                    e.MarginBounds.Left,
                    pageY,
                    posX,
                    rowSize.Height);

            // 列のタイトル
            e.Graphics.DrawString(
                "No.", printFont, System.Drawing.Brushes.Black,
                colTitleNo, formatCenter);
            e.Graphics.DrawString(
                "Name", printFont, System.Drawing.Brushes.Black,
                colTitleName, formatLeft);
            e.Graphics.DrawString(
                "Point", printFont, System.Drawing.Brushes.Black,
                colTitlePoint, formatLeft);
            e.Graphics.DrawString(
                "Round1", printFont, System.Drawing.Brushes.Black,
                colTitleR1Point, formatLeft);
            e.Graphics.DrawString(
                "Round2", printFont, System.Drawing.Brushes.Black,
                colTitleR2Point, formatLeft);
            e.Graphics.DrawString(
                "Round3", printFont, System.Drawing.Brushes.Black,
                colTitleR3Point, formatLeft);
            e.Graphics.DrawString(
                "Round4", printFont, System.Drawing.Brushes.Black,
                colTitleR4Point, formatLeft);
            e.Graphics.DrawString(
                "Round5", printFont, System.Drawing.Brushes.Black,
                colTitleR5Point, formatLeft);
            e.Graphics.DrawString(
                "Round6", printFont, System.Drawing.Brushes.Black,
                colTitleR6Point, formatLeft);
            e.Graphics.DrawString(
                "Points per Run", printFont, System.Drawing.Brushes.Black,
                colTitleRoundTime, formatLeft);
            // タイトル下の区切り
            e.Graphics.DrawLine(indentLine, headerRectListStd.Left, headerRectListStd.Bottom,
                            headerRectListStd.Right - headerRectListStd.Left, headerRectListStd.Bottom);
            // リザルトの一覧

            // フッター位置を表示。フッターを除いた部分に１段表示
            int bodyTop = rowSize.Height + pageY;
            // 縦の行数
            int rowCount =
                (e.MarginBounds.Bottom - bodyTop) / (rowSize.Height * 2);

            // Each entry takes two rows, so rowCount divides the free height by twice the row
            // height: with 800 free units and rows of 18, 22 entries fit.
            for (int rowno = 0; rowno < rowCount && this.printRownum < this.printDataRow.Length; rowno++)
            {
                // bodyTop is pageY plus one row plus two rows for each earlier entry: with pageY
                // 100 and rows of 18, entry 0 starts at 118 and entry 1 at 154.
                bodyTop = ((rowno + 1) * (rowSize.Height * 2)) - rowSize.Height + pageY;
                headerRectListStd.Y = bodyTop;
                // Number, name and total move down half a row so they sit in the middle of the
                // two-line block; the round columns begin on its first line.
                colTitleNo.Y = bodyTop + (rowSize.Height / 2);
                colTitleName.Y = bodyTop + (rowSize.Height / 2);
                colTitlePoint.Y = bodyTop + (rowSize.Height / 2);
                colTitleR1Point.Y = bodyTop;
                colTitleR2Point.Y = bodyTop;
                colTitleR3Point.Y = bodyTop;
                colTitleR4Point.Y = bodyTop;
                colTitleR5Point.Y = bodyTop;
                colTitleR6Point.Y = bodyTop;
                // The summary rectangle stays at the top of the block so its two lines cover the
                // whole entry.
                colTitleRoundTime.Y = bodyTop;

                System.Data.DataRow data = this.printDataRow[this.printRownum];
                string no = "";
                string name = "";
                string point = "";

                // Round columns with no result keep a dash on both of their lines.
                string[] r = new string[6] { "-", "-", "-", "-", "-", "-" };
                string[] rp = new string[6] { "-", "-", "-", "-", "-", "-" };

                // As in the other tables, no and entryName must be a short and a string.
                no = ((short)data["no"]).ToString();
                name = (string)data["entryName"];

                if (data["resultPoint"] != System.DBNull.Value)
                {
                    point = data["resultPoint"].ToString();
                }

                // リザルトラウンドのリストを取得
                string strResultTagId = data["userid"].ToString();

                // The row's userid value is the key into the per-entry result lists kept by
                // RaceResults; the round figures come from those lists, not from the row.
                System.Collections.Generic.List<RaceResultData> rankingRes =
                    this.printResultCtrl.RaceResults.RaceResultDataByTagid[strResultTagId];

                System.Collections.Generic.List<RaceResultData> rankingRes2
                    = new System.Collections.Generic.List<RaceResultData>();
                // Entries from index 1 onward fill the six round columns, with entry i going to
                // column i-1; index 0 is never placed in them. A list of 4 fills columns 1 to 3
                // and leaves 4 to 6 as dashes, and entries past index 6 are not shown.
                for (int i = 1; i < rankingRes.Count && i <= 6; i++)
                {
                    RaceResultData rankRes = rankingRes[i];
                    // Only the entries shown in the columns are collected for the sorted summary.
                    rankingRes2.Add(rankRes);
                    StringBuilder sbRound = new StringBuilder();
                    // The best-lap point modes show the best time with three decimals; other modes
                    // show laps and elapsed time in the same three-form format as the other
                    // tables.
                    if (this.printResultCtrl.RaceMode == RaceModeEnum.BestLap_Point
                        || this.printResultCtrl.RaceMode == RaceModeEnum.BestLap_FinalPoint)
                    {
                        sbRound.Append(rankRes.Basttime.ToString("0.000"));
                        r[i - 1] = sbRound.ToString();
                    }
                    else
                    {
                        // For example, 15 laps in 75.5 seconds gives "15 1:15.500" on the first
                        // line of that round's column.
                        sbRound.Append(rankRes.Laps);
                        sbRound.Append(" ");

                        System.TimeSpan spanTime = rankRes.Time;
                        if (spanTime.Hours > 0)
                        {
                            sbRound.AppendFormat(
                                "{0}:{1}:{2}.{3}",
                                spanTime.Hours.ToString("0"),
                                spanTime.Minutes.ToString("00"),
                                spanTime.Seconds.ToString("00"),
                                spanTime.Milliseconds.ToString("000"));
                        }
                        else if (spanTime.Minutes > 0)
                        {
                            sbRound.AppendFormat(
                                "{0}:{1}.{2}",
                                spanTime.Minutes.ToString("0"),
                                spanTime.Seconds.ToString("00"),
                                spanTime.Milliseconds.ToString("000"));
                        }
                        else
                        {
                            sbRound.AppendFormat(
                                "{0}.{1}",
                                spanTime.Seconds.ToString("0"),
                                spanTime.Milliseconds.ToString("000"));
                        }
                        r[i - 1] = sbRound.ToString();
                    }
                    // The second line of each round column shows its points in brackets, such as
                    // "[10]".
                    sbRound = new StringBuilder();
                    sbRound.Append("[");
                    sbRound.Append(rankRes.Point);
                    sbRound.Append("]");
                    rp[i - 1] = sbRound.ToString();
                }

                // ポイントの高い順に
                rankingRes2.Sort(new SortPoint());

                // ポイントソート

                int enableCount = this.printResultCtrl.EnableRoundCount;
                // After the points sort, the first EnableRoundCount entries are bracketed. With
                // EnableRoundCount 2 and rounds 3, 1, 2, 4 scoring 10, 8, 6, 4, the text is "
                // 3:[10] 1:[8] 2:6", a line break, then " 4:4".
                StringBuilder sb = new StringBuilder();
                int count = 1;
                foreach (RaceResultData rd in rankingRes2)
                {
                    sb.Append(" ");
                    sb.Append(rd.Round);
                    sb.Append(":");
                    if (count <= enableCount)
                    {
                        sb.Append("[");
                        sb.Append(rd.Point);
                        sb.Append("]");
                    }
                    else
                    {
                        sb.Append(rd.Point);
                    }
                    // The break after the third entry splits the summary over the two lines of the
                    // entry block.
                    if(count == 3)
                    {
                        sb.Append("\n");
                    }
                    count++;
                }
                string roundpoints = sb.ToString();

                e.Graphics.DrawString(
                    no, printFont, System.Drawing.Brushes.Black,
                    colTitleNo, formatCenter);
                e.Graphics.DrawString(
                    name, printFont, System.Drawing.Brushes.Black,
                    colTitleName, formatLeft);
                // The total is centred under a heading that is drawn left-aligned.
                e.Graphics.DrawString(
                    point, printFont, System.Drawing.Brushes.Black,
                    colTitlePoint, formatCenter);
                e.Graphics.DrawString(
                    r[0], printFont, System.Drawing.Brushes.Black,
                    colTitleR1Point, formatLeft);
                e.Graphics.DrawString(
                    r[1], printFont, System.Drawing.Brushes.Black,
                    colTitleR2Point, formatLeft);
                e.Graphics.DrawString(
                    r[2], printFont, System.Drawing.Brushes.Black,
                    colTitleR3Point, formatLeft);
                e.Graphics.DrawString(
                    r[3], printFont, System.Drawing.Brushes.Black,
                    colTitleR4Point, formatLeft);
                e.Graphics.DrawString(
                    r[4], printFont, System.Drawing.Brushes.Black,
                    colTitleR5Point, formatLeft);
                e.Graphics.DrawString(
                    r[5], printFont, System.Drawing.Brushes.Black,
                    colTitleR6Point, formatLeft);
                // Moving the round rectangles down one row places the bracketed points under each
                // round's time.
                colTitleR1Point.Y = bodyTop + rowSize.Height;
                colTitleR2Point.Y = bodyTop + rowSize.Height;
                colTitleR3Point.Y = bodyTop + rowSize.Height;
                colTitleR4Point.Y = bodyTop + rowSize.Height;
                colTitleR5Point.Y = bodyTop + rowSize.Height;
                colTitleR6Point.Y = bodyTop + rowSize.Height;
                e.Graphics.DrawString(
                    rp[0], printFont, System.Drawing.Brushes.Black,
                    colTitleR1Point, formatLeft);
                e.Graphics.DrawString(
                    rp[1], printFont, System.Drawing.Brushes.Black,
                    colTitleR2Point, formatLeft);
                e.Graphics.DrawString(
                    rp[2], printFont, System.Drawing.Brushes.Black,
                    colTitleR3Point, formatLeft);
                e.Graphics.DrawString(
                    rp[3], printFont, System.Drawing.Brushes.Black,
                    colTitleR4Point, formatLeft);
                e.Graphics.DrawString(
                    rp[4], printFont, System.Drawing.Brushes.Black,
                    colTitleR5Point, formatLeft);
                e.Graphics.DrawString(
                    rp[5], printFont, System.Drawing.Brushes.Black,
                    colTitleR6Point, formatLeft);
                e.Graphics.DrawString(
                    roundpoints, printFont, System.Drawing.Brushes.Black,
                    colTitleRoundTime, formatLeft);

                // 行全体の長さ計算
                headerRectListStd.Height = rowSize.Height * 2;
                // The separator sits at the bottom of the two-row block, because the row-wide
                // rectangle has just been made twice the row height.
                e.Graphics.DrawLine(indentLine,
                    headerRectListStd.Left,
                    headerRectListStd.Bottom,
                    headerRectListStd.Right - headerRectListStd.Left,
                    headerRectListStd.Bottom);
                this.printRownum++;
            }

            // Each page consumes two-row entries from the shared index until none remain.
            if (this.printRownum < this.printDataRow.Length)
            {
                this.printPage++;
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// 印刷　タイトル
        /// </summary>
        /// <param name="e">イベント</param>
        /// <returns>行位置</returns>
        private int printTitle(System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The layout is the same as in printTitleRound, with only the race name as title.
            string printTitle = this.printRaceResults.RaceName;

            // The timestamp and the bracketed page number are rebuilt for each page, as in the
            // round title.
            string datestring = System.DateTime.Now.ToString("yyyy年 MM月 dd日 HH:mm:ss");

            datestring += "[" + this.printPage + "]";

            System.Drawing.Font titleFont = new System.Drawing.Font("ＭＳ 明朝", 16);
            e.Graphics.DrawString(
                printTitle, titleFont,
                System.Drawing.Brushes.Black,
                e.MarginBounds.Left,
                (float)e.MarginBounds.Top,
                new System.Drawing.StringFormat());

            titleFont = new System.Drawing.Font("ＭＳ 明朝", 10);
            System.Drawing.StringFormat formatDate = new System.Drawing.StringFormat();
            formatDate.Alignment = System.Drawing.StringAlignment.Far;

            System.Drawing.Size dateSize = System.Windows.Forms.TextRenderer.MeasureText(datestring, titleFont);
            System.Drawing.Rectangle dateRect = new System.Drawing.Rectangle(e.MarginBounds.Left, e.MarginBounds.Top, e.MarginBounds.Width, dateSize.Height);
            e.Graphics.DrawString(
                datestring, titleFont,
                System.Drawing.Brushes.Black,
                dateRect,
                formatDate);


            titleFont = new System.Drawing.Font("ＭＳ 明朝", 16);
            dateSize = System.Windows.Forms.TextRenderer.MeasureText(printTitle, titleFont);

            // The returned position is the top of the title height plus the measured 16-point
            // title height, as in the round title.
            int pageY = e.MarginBounds.Top + dateSize.Height;

            System.Drawing.Pen indentLine = new System.Drawing.Pen(System.Drawing.Color.Black, 3);
            e.Graphics.DrawLine(indentLine, e.MarginBounds.Left, pageY + dateSize.Height / 10,
                                    e.MarginBounds.Right, pageY + dateSize.Height / 10);
            return pageY;
        }

        /// <summary>
        /// CSV保存
        /// </summary>
        /// <param name="sender">引数</param>
        /// <param name="e">イベント</param>
        private void btnCsv_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With no selected tab the handler returns without any message.
                if (this.tabControl1.SelectedTab == null)
                {
                    return;
                }

                // レース表示中コントロール
                ResultControl resultCtrl = (ResultControl)this.tabControl1.SelectedTab.Tag;

                // The race name forms part of the suggested file name.
                string racename = resultCtrl.RaceResults.RaceName;

                System.Windows.Forms.SaveFileDialog fileDialog = new System.Windows.Forms.SaveFileDialog();
                // 保存ダイアログ設定
                fileDialog.FileName = System.DateTime.Now.ToString("yyyyMMdd_HHmm") + " " + racename + ".csv";
                // The suggested name is the current time formatted as yyyyMMdd_HHmm, a space, the
                // race name and ".csv"; the filter shows CSV files first.
                fileDialog.Filter = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
                fileDialog.FilterIndex = 1;
                fileDialog.Title = "保存先のファイルを選択してください";
                fileDialog.RestoreDirectory = true; // ダイアログの前のフォルダを記憶
                // OverwritePrompt asks before an existing file is replaced, and exportCsv then
                // overwrites it in full.
                fileDialog.OverwritePrompt = true;
                fileDialog.CheckPathExists = true;
                if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The rows come straight from the control's GetDataRow; unlike printing,
                    // UpdateRaceData is not called first.
                    exportCsv(fileDialog.FileName, resultCtrl.GetDataRow());
                }
                fileDialog.Dispose();

            }
            catch (System.Exception ex)
            {
                // Errors from the dialog or from writing the file are logged and shown with an
                // error icon.
                log4net.LogManager.GetLogger(this.GetType()).Error(ex.Message, ex);
                System.Windows.Forms.MessageBox.Show(ex.Message, "ファイル保存エラー",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// CSV保存
        /// </summary>
        public void exportCsv(string filename, System.Data.DataRow[] rows)
        {
            // csvのデータ
            StringBuilder csvsb = new StringBuilder();
            // The header has 23 fields: number, name, then overall point, round, lap, time and
            // best, then point, lap, time and best for each of rounds 1 to 4. Every data row must
            // produce the same number of fields.
            csvsb
                .AppendFormat("No,Name,Point,Round,Lap,Time,Best,1-Point,1-Lap,1-Time,1-Best,2-Point,2-Lap,2-Time,2-Best,3-Point,3-Lap,3-Time,3-Best,4-Point,4-Lap,4-Time,4-Best")
                .AppendLine();
            foreach (System.Data.DataRow row in rows)
            {
                string no = "";
                string name = "";
                // As in printing, no must be a short and entryName a string, or the cast throws
                // and the export stops in the button handler.
                no = ((short)row["no"]).ToString();
                name = (string)row["entryName"];
                csvsb.Append(no);
                csvsb.Append(",");
                csvsb.Append(name);
                csvsb.Append(",");

                // The overall block passes a bestRound column and so writes five fields; each
                // round block passes null for it and writes four. 2 + 5 + 4×4 gives the 23 header
                // fields.
                this.exportCsv(csvsb,
                               row,
                               "resultPoint",
                               "bestRound",
                               "resultLap",
                               "resultTime",
                               "resultBest");
                // The helper writes no leading or trailing comma, so the separators between blocks
                // are added here.
                csvsb.Append(",");
                this.exportCsv(csvsb,
                               row,
                               "result1Point",
                               null,
                               "result1Lap",
                               "result1Time",
                               "result1Best");
                csvsb.Append(",");
                this.exportCsv(csvsb,
                               row,
                               "result2Point",
                               null,
                               "result2Lap",
                               "result2Time",
                               "result2Best");
                csvsb.Append(",");
                this.exportCsv(csvsb,
                               row,
                               "result3Point",
                               null,
                               "result3Lap",
                               "result3Time",
                               "result3Best");
                csvsb.Append(",");
                this.exportCsv(csvsb,
                               row,
                               "result4Point",
                               null,
                               "result4Lap",
                               "result4Time",
                               "result4Best");

                // 改行
                csvsb.AppendLine();
            }

            // CSVファイルを開く予定の場所に保存します
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(
                filename, false, Encoding.GetEncoding("shift_jis")))
            {
                // The whole file is built in memory and written in one call with Shift_JIS
                // encoding, replacing any existing file because append is false.
                sw.Write(csvsb);
            }

        }

        /// <summary>
        /// CSV書き込み
        /// </summary>
        /// <param name="csvsb">書込み先</param>
        /// <param name="row">行</param>
        /// <param name="resultPoint">ポイント列名</param>
        /// <param name="bestRound">ベストラウンド列名</param>
        /// <param name="resultLap">周回数列名</param>
        /// <param name="resultTime">経過時間列名</param>
        /// <param name="resultBest">ベストラップ列名</param>
        public void exportCsv(System.Text.StringBuilder csvsb,
            System.Data.DataRow row,
            string resultPoint,
            string bestRound,
            string resultLap,
            string resultTime,
            string resultBest)
        {
            // Builds one block of fields from the given column names, leaving a field empty when
            // its column holds DBNull.
            string point = "";
            string lap = "";
            string time = "";
            string best = "";

            if (row[resultPoint] != System.DBNull.Value)
            {
                point = row[resultPoint].ToString();
            }
            string round = "";
            // A null column name for bestRound means the block has no round field at all, not an
            // empty one.
            if (bestRound != null)
            {
                if (row[bestRound] != System.DBNull.Value)
                {
                    round = row[bestRound].ToString();
                }
            }
            // Lap is written with ToString here, while the print tables unbox it as an int.
            if (row[resultLap] != System.DBNull.Value)
            {
                lap = row[resultLap].ToString();
            }
            if (row[resultTime] != System.DBNull.Value)
            {
                System.TimeSpan spanTime = (System.TimeSpan)row[resultTime];
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                // The time uses the same three forms as printing: 1:02:03.004, 1:15.500 or 9.050.
                if (spanTime.Hours > 0)
                {
                    sb.AppendFormat(
                        "{0}:{1}:{2}.{3}",
                        spanTime.Hours.ToString("0"),
                        spanTime.Minutes.ToString("00"),
                        spanTime.Seconds.ToString("00"),
                        spanTime.Milliseconds.ToString("000"));
                }
                else if (spanTime.Minutes > 0)
                {
                    sb.AppendFormat(
                        "{0}:{1}.{2}",
                        spanTime.Minutes.ToString("0"),
                        spanTime.Seconds.ToString("00"),
                        spanTime.Milliseconds.ToString("000"));
                }
                else
                {
                    sb.AppendFormat(
                        "{0}.{1}",
                        spanTime.Seconds.ToString("0"),
                        spanTime.Milliseconds.ToString("000"));
                }
                time = sb.ToString();
            }
            if (row[resultBest] != System.DBNull.Value)
            {
                // Best must be a double and is written with three decimals.
                best = ((double)row[resultBest]).ToString("0.000");
            }

            // The field order is point, optional round, lap, time and best, matching the header
            // order for each block.
            csvsb.Append(point);
            csvsb.Append(",");
            // The round field and its comma are written only for blocks that have a round column.
            if (bestRound != null)
            {
                if (row[bestRound] != System.DBNull.Value)
                {
                    round = row[bestRound].ToString();
                }
                csvsb.Append(round);
                csvsb.Append(",");
            }
            csvsb.Append(lap);
            csvsb.Append(",");
            csvsb.Append(time);
            csvsb.Append(",");
            csvsb.Append(best);

        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit Dispose; the base form then
            // cleans up its own controls.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TabPage tabPage1 = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCsv = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            tabPage1.Location = new System.Drawing.Point(4, 25);
            tabPage1.Margin = new System.Windows.Forms.Padding(4);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(4);
            tabPage1.Size = new System.Drawing.Size(1104, 365);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "tabPage1";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(0, 58);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1112, 394);
            this.tabControl1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.btnCsv);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btnLoad);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Location = new System.Drawing.Point(0, 2);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1112, 48);
            this.panel1.TabIndex = 1;
            // 
            // btnCsv
            // 
            this.btnCsv.Location = new System.Drawing.Point(352, 4);
            this.btnCsv.Margin = new System.Windows.Forms.Padding(4);
            this.btnCsv.Name = "btnCsv";
            this.btnCsv.Size = new System.Drawing.Size(101, 40);
            this.btnCsv.TabIndex = 3;
            this.btnCsv.Text = "CSV保存";
            this.btnCsv.UseVisualStyleBackColor = true;
            this.btnCsv.Click += new System.EventHandler(this.btnCsv_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(239, 4);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(101, 40);
            this.button1.TabIndex = 2;
            this.button1.Text = "順位印刷";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(5, 4);
            this.btnLoad.Margin = new System.Windows.Forms.Padding(4);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(101, 40);
            this.btnLoad.TabIndex = 1;
            this.btnLoad.Text = "レース読込";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(115, 4);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(101, 40);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "レース削除";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // FrmRaceResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1112, 451);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(1128, 115);
            this.Name = "FrmRaceResult";
            this.Text = "レース結果";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmRaceResult_FormClosing);
            this.tabControl1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// ポイントでソート
        /// </summary>
        private class SortPoint : System.Collections.Generic.IComparer<RaceResultData>
        {
            /// <summary>
            /// ポイントの高い順でソートする
            /// </summary>
            public int Compare(RaceResultData x, RaceResultData y)
            {
                // Orders entries by points, highest first, with equal points passed to
                // SortBestTime; an entry with 10 points sorts before one with 8.
                if (x.Point > y.Point)
                {
                    return -1;
                }
                if (x.Point < y.Point)
                {
                    return 1;
                }
                else
                {
                    // A new comparer is made for each tie; it holds no state, so every instance
                    // compares the same way.
                    return new SortBestTime().Compare(x, y);
                }
            }
        }

        /// <summary>
        /// タイムでソート
        /// </summary>
        private class SortBestTime : System.Collections.Generic.IComparer<RaceResultData>
        {
            /// <summary>
            /// 周回数の多い順、タイムの短い順でソートする
            /// </summary>
            public int Compare(RaceResultData x, RaceResultData y)
            {
                // More laps rank first, then the shorter time, and an exact tie returns 0.
                // List.Sort is unstable, so such ties can come out in either order. For example,
                // 15 laps in 80 s sorts before 14 laps in 60 s, and 15 laps in 75 s sorts before
                // 15 laps in 80 s.
                if (x.Laps > y.Laps)
                {
                    return -1;
                }
                if (x.Laps < y.Laps)
                {
                    return 1;
                }
                if (x.Time < y.Time)
                {
                    return -1;
                }
                if (x.Time > y.Time)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }

    }
}

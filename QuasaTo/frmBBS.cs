/*
 * Shows lap data from two tables in one window: a free-run list and a race list, only one of which
 * is normally visible, with a title box above the race list. SetDataSet takes the tables and
 * starts a 500 ms timer whose ticks call ViewReflesh. Each refresh filters, sorts and binds the
 * visible grid's view, and marks rows whose time is under 500 ms old. SetColor and resize take
 * colours, visible columns, margins and font sizes from the RaceConfig given to the constructor,
 * and resize scales the fonts by the form's width. setMode changes how the race list is ranked and
 * makes the next refresh build a new race view.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using System.Text;

namespace QuasaTo
{
    public partial class frmBBS : Form
    {
        /// <summary>
        /// Read on every refresh and resize, so changes to this shared config show up on the next
        /// tick or resize without a new form.
        /// </summary>
        private RaceConfig raceConfig;

        /// <summary>
        /// Built from freeRunDataTable on the first refresh and kept bound to the free-run grid.
        /// Null means the next ViewReflesh builds it again.
        /// </summary>
        private DataView freeRunLapView;
        private DataTable freeRunDataTable;

        /// <summary>
        /// Built from raceDataTable on the first refresh and used for its filter and sort. The race
        /// grid is bound to a copy of it, not to the view itself.
        /// </summary>
        private DataView raceLapView;
        private DataTable raceDataTable;

        /// <summary>
        /// Only the value 4 is checked. It ranks the race list by best laps; any other value ranks
        /// by laps and total time.
        /// </summary>
        private int mode;

        public frmBBS(RaceConfig raceConfig)
        {
            this.raceConfig = raceConfig;

            InitializeComponent();

            // DoubleBuffered is a protected property of DataGridView, so it is reached through
            // reflection. This lets both grids paint off-screen while the timer rebinds and
            // recolours them twice a second.
            System.Reflection.PropertyInfo dgvPropertyInfo =
            typeof(DataGridView).GetProperty("DoubleBuffered", 
            System.Reflection.BindingFlags.Instance | 
            System.Reflection.BindingFlags.NonPublic);
            dgvPropertyInfo.SetValue(freeRunDataGridView, true, null);
            dgvPropertyInfo.SetValue(raceDataGridView, true, null);

            SetColor();
            resize();
        }

        //背景画像プロパティ
        public override Image BackgroundImage
        {
            // The board's background image is stored on the free-run grid, not on the form. This
            // means the Image.FromFile call in SetColor changes that grid.
            get { return freeRunDataGridView.BackgroundImage; }
            set { freeRunDataGridView.BackgroundImage = value; }
        }

        #region BBSセット
        /// <summary>
        /// Shows the free-run grid and hides the race grid and its title. The next tick then
        /// refreshes only the free-run list.
        /// </summary>
        public void viewFreeLap()
        {
            freeRunDataGridView.Visible = true;
            raceDataGridView.Visible = false;
            txtTitle.Visible = false;
        }

        /// <summary>
        /// Shows the race grid and its title. The race view is still built lazily on the next
        /// ViewReflesh.
        /// </summary>
        public void viewRaceLap()
        {
            freeRunDataGridView.Visible = false;
            raceDataGridView.Visible = true;
            txtTitle.Visible = true;
        }

        public void setTime(string time)
        {
            txtTitle.Text = time;
        }

        /// <summary>
        /// Nulling the race view makes ViewReflesh rebuild it. The refresh runs at once, so the new
        /// ranking appears without waiting for the timer.
        /// </summary>
        public void setMode(int mode)
        {
            this.mode = mode;
            raceLapView = null;
            ViewReflesh();
        }

        /// <summary>
        /// Pauses or resumes the periodic refresh without touching the bound tables or views.
        /// </summary>
        public void ViewRefleshEnable(bool enabled)
        {
            timer1.Enabled = enabled;
        }

        /// <summary>
        /// Swaps in new tables and clears both views, so ViewReflesh binds the free-run grid to a
        /// view of the new table. It then restarts the 500 ms refresh.
        /// </summary>
        public void SetDataSet(DataTable freeRunDataTable, DataTable raceDataTable)
        {
            // Free-run mode becomes the visible list, but the title box keeps whatever visibility
            // it had.
            if (!this.freeRunDataGridView.Visible)
            {
                this.freeRunDataGridView.Visible = true;
                this.raceDataGridView.Visible = false;
            }

            try
            {
                freeRunDataGridView.AutoGenerateColumns = false;
                raceDataGridView.AutoGenerateColumns = false;

                this.freeRunDataTable = freeRunDataTable;
                this.raceDataTable = raceDataTable;
                // Both views must be cleared here. Otherwise they would keep filtering and sorting
                // the old tables.
                freeRunLapView = null;
                raceLapView = null;

                ViewReflesh();

                // The 500 ms interval matches the 500 ms window that ViewReflesh uses to highlight
                // fresh rows. A row read just before a tick is marked on that tick and cleared on
                // the next one.
                timer1.Interval = 500;
                timer1.Enabled = true;
            }
            catch (Exception e)
            {
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(e.Message, e);
            }
        }

        /// <summary>
        /// Applies colours, column visibility, margins and the background image from the config,
        /// then runs resize. An exception stops the rest of the try block, but it is only logged,
        /// and resize still runs after it.
        /// </summary>
        public void SetColor()
        {
            try
            {
                this.freeRunDataGridView.EnableHeadersVisualStyles = false;
                this.raceDataGridView.EnableHeadersVisualStyles = false;

                // ColorTranslator.FromHtml accepts values such as "#RRGGBB" or a colour name. A
                // string it cannot parse throws and ends the remaining setup.
                this.BackColor = ColorTranslator.FromHtml(raceConfig.BbsColorConfig.MainBC);
                this.ForeColor = ColorTranslator.FromHtml(raceConfig.BbsColorConfig.MainFC);
                this.txtTitle.BackColor = ColorTranslator.FromHtml(raceConfig.BbsColorConfig.MainBC);
                this.txtTitle.ForeColor = ColorTranslator.FromHtml(raceConfig.BbsColorConfig.MainFC);

                // Both grids take their colours from the same FreeListColotConfig entries. The
                // race list has no colour set of its own.
                this.freeRunDataGridView.BackgroundColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListBC);
                this.freeRunDataGridView.DefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListEntryBC);
                this.freeRunDataGridView.DefaultCellStyle.SelectionForeColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListEntryFC);
                this.freeRunDataGridView.GridColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListGridC);

                this.freeRunDataGridView.ColumnHeadersDefaultCellStyle.BackColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListTitleBC);
                this.freeRunDataGridView.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListTitleFC);

                this.freeRunDataGridView.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListEntryBC);
                this.freeRunDataGridView.RowsDefaultCellStyle.ForeColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListEntryFC);
                // Empty row-level selection colours inherit from DefaultCellStyle, whose selection
                // colours were just set to the entry colours. As a result, a selected cell looks
                // like an ordinary entry cell.
                this.freeRunDataGridView.RowsDefaultCellStyle.SelectionBackColor = Color.Empty;
                this.freeRunDataGridView.RowsDefaultCellStyle.SelectionForeColor = Color.Empty;

                // Odd-numbered rows use ListEntry2BC and even-numbered rows use ListEntryBC, so
                // alternate rows have a different background.
                this.freeRunDataGridView.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListEntry2BC);
                this.freeRunDataGridView.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.Empty;

                this.raceDataGridView.BackgroundColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListBC);
                this.raceDataGridView.DefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListEntryBC);
                this.raceDataGridView.DefaultCellStyle.SelectionForeColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListEntryFC);
                this.raceDataGridView.GridColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListGridC);

                this.raceDataGridView.ColumnHeadersDefaultCellStyle.BackColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListTitleBC);
                this.raceDataGridView.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListTitleFC);

                this.raceDataGridView.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListEntryBC);
                this.raceDataGridView.RowsDefaultCellStyle.ForeColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListEntryFC);
                this.raceDataGridView.RowsDefaultCellStyle.SelectionBackColor = Color.Empty;
                this.raceDataGridView.RowsDefaultCellStyle.SelectionForeColor = Color.Empty;

                this.raceDataGridView.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml(raceConfig.MonitorConfig.FreeListColotConfig.ListEntry2BC);
                this.raceDataGridView.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.Empty;

                // 項目の表示非表示
                freeRunDataGridView.Columns["colBest1"].Visible = raceConfig.MonitorConfig.Best1;
                freeRunDataGridView.Columns["colBest2"].Visible = raceConfig.MonitorConfig.Best2;
                freeRunDataGridView.Columns["colBest3"].Visible = raceConfig.MonitorConfig.Best3;
                freeRunDataGridView.Columns["colLaptime"].Visible = raceConfig.MonitorConfig.Lastlap;

                raceDataGridView.Columns["dataGridViewBest"].Visible = raceConfig.MonitorConfig.Best;
                raceDataGridView.Columns["dataGridViewTime"].Visible = raceConfig.MonitorConfig.Totaltime;
                raceDataGridView.Columns["dataGridViewLasttime"].Visible = raceConfig.MonitorConfig.Lastlap2;
                raceDataGridView.Columns["timediff"].Visible = raceConfig.MonitorConfig.Timediff;
                raceDataGridView.Columns["topdiff"].Visible = raceConfig.MonitorConfig.Topdiff;

                // Example: with a 863x567 client area and a margin of 10, the free-run grid is
                // placed at (10,10) with size 843x547 and anchored on all four sides to follow
                // later resizes.
                int margin = raceConfig.MonitorConfig.Margin;
                freeRunDataGridView.Location = new Point(margin, margin);
                freeRunDataGridView.Size = new Size(this.ClientSize.Width - margin * 2, this.ClientSize.Height - margin * 2);
                freeRunDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

                txtTitle.Location = new Point(margin,margin);
                txtTitle.Size = new Size(this.ClientSize.Width - margin * 2, txtTitle.Height);

                // The race grid starts right under the title. For example, a title at y=10 that is
                // 19 high gives y=29, and a height of 567-29-20 = 518.
                raceDataGridView.Location = new Point(margin, txtTitle.Bottom);
                raceDataGridView.Size = new Size(this.ClientSize.Width - margin * 2, this.ClientSize.Height - txtTitle.Bottom - margin * 2);
                raceDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

                if (!string.IsNullOrEmpty(raceConfig.MonitorConfig.Image))
                {
                    // A file that cannot be loaded throws here. The exception is logged, and only
                    // the remaining steps of this block are skipped.
                    this.BackgroundImage = Image.FromFile(raceConfig.MonitorConfig.Image);
                }
            }
            catch (Exception e)
            {
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(e.Message, e);
            }

            resize();
        }

        /// <summary>
        /// Errors in a refresh are logged, and the timer keeps running, so the next tick tries
        /// again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                ViewReflesh();
            }
            catch (Exception ex)
            {
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(ex.Message, ex);
            }
        }

        private void frmBBS_Resize(object sender, EventArgs e)
        {
            resize();
        }

        /// <summary>
        /// Scales every font by form width relative to 800 pixels, then lays out the title and race
        /// grid again. Any exception is logged, and the layout stays as it was.
        /// </summary>
        private void resize()
        {
            try
            {
                // Narrow forms are skipped, so tiny or minimised sizes do not produce very small
                // or zero font sizes.
                if (this.Width > 100)
                {
                    // Example: a configured size of 12 on a form 1200 wide gives 12*1200/800 = 18
                    // points.
                    double FreeHeaderFontSize = raceConfig.MonitorConfig.FreeHeaderFontSize * ((double)this.Width / 800.0);
                    double RaceHeaderFontSize = raceConfig.MonitorConfig.RaceHeaderFontSize * ((double)this.Width / 800.0);
                    // A race size of 0 in the config scales to 0, so the race grid falls back to
                    // the free-run size.
                    if (RaceHeaderFontSize == 0) RaceHeaderFontSize = FreeHeaderFontSize;
                    Font freeHeaderFont = this.freeRunDataGridView.Font;
                    this.freeRunDataGridView.Font = new Font(freeHeaderFont.Name, (float)FreeHeaderFontSize);
                    freeHeaderFont = this.raceDataGridView.Font;
                    this.raceDataGridView.Font = new Font(freeHeaderFont.Name, (float)RaceHeaderFontSize);

                    double FreeFontSize = raceConfig.MonitorConfig.FreeRowFontSize * ((double)this.Width / 800.0);
                    double RaceFontSize = raceConfig.MonitorConfig.RaceRowFontSize * ((double)this.Width / 800.0);
                    if (RaceFontSize == 0) RaceFontSize = FreeFontSize;
                    freeHeaderFont = this.freeRunDataGridView.DefaultCellStyle.Font;
                    this.freeRunDataGridView.DefaultCellStyle.Font = new Font(freeHeaderFont.Name, (float)FreeFontSize);
                    this.freeRunDataGridView.RowsDefaultCellStyle.Font = new Font(freeHeaderFont.Name, (float)FreeFontSize);
                    freeHeaderFont = this.raceDataGridView.DefaultCellStyle.Font;
                    this.raceDataGridView.DefaultCellStyle.Font = new Font(freeHeaderFont.Name, (float)RaceFontSize);
                    this.raceDataGridView.RowsDefaultCellStyle.Font = new Font(freeHeaderFont.Name, (float)RaceFontSize);
                    // New rows are made tall enough for the row font (font height + 9), as
                    // AutoSizeRowsMode does where the grid sizes bound rows itself (not Mono).
                    this.freeRunDataGridView.RowTemplate.Height = this.freeRunDataGridView.RowsDefaultCellStyle.Font.Height + 9;
                    this.raceDataGridView.RowTemplate.Height = this.raceDataGridView.RowsDefaultCellStyle.Font.Height + 9;

                    int margin = raceConfig.MonitorConfig.Margin;
                    double FreeTitleFontSize = raceConfig.MonitorConfig.FreeTitleFontSize * ((double)this.Width / 800.0);
                    // freeHeaderFont now holds the race grid's cell font. So the title takes that
                    // font's family, with the title size scaled the same way.
                    txtTitle.Font = new Font(freeHeaderFont.Name, (float)(FreeTitleFontSize) * 1f);
                    // txtTitle.Height is read after the new font is set, because the title box
                    // changes height to fit its font. The race grid below is placed from that
                    // height.
                    txtTitle.Size = new Size(this.ClientSize.Width - margin * 2, txtTitle.Height);

                    // Only the race grid is positioned again here. The free-run grid follows the
                    // form through the anchors set in SetColor.
                    raceDataGridView.Location = new Point(margin, txtTitle.Bottom);
                    raceDataGridView.Size = new Size(this.ClientSize.Width - margin * 2, this.ClientSize.Height - txtTitle.Bottom - margin * 2);
                    raceDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    freeRunDataGridView.Invalidate();
                    raceDataGridView.Invalidate();
                }

            }
            catch (Exception e)
            {
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(e.Message, e);
            }
        }

        /// <summary>
        /// Marks the name cell blue in every row of the visible grid whose tagid equals dataid. The
        /// timer refresh clears the mark again once the row's time or nowtime is more than 500 ms
        /// old.
        /// </summary>
        public void ViewReflesh(String dataid)
        {
            // A grid without a view has no bound rows yet. Each DataBoundItem is cast to
            // DataRowView, so the grid must be bound to a view or a table.
            if (freeRunDataGridView.Visible && freeRunLapView != null)
            {
                foreach (DataGridViewRow row in freeRunDataGridView.Rows)
                {
                    String entryDataId = (String) ((DataRowView) row.DataBoundItem).Row["tagid"];
                    if (dataid.Equals(entryDataId))
                    {
                        // 反応したレーサーを際立たせる
                        row.Cells["colName"].Style.BackColor = Color.Blue;
                    }
                }
            }
            if (raceDataGridView.Visible && raceLapView != null)
            {
                foreach (DataGridViewRow row in raceDataGridView.Rows)
                {
                    String entryDataId = (String) ((DataRowView) row.DataBoundItem).Row["tagid"];
                    if (dataid.Equals(entryDataId))
                    {
                        // 反応したレーサーを際立たせる
                        row.Cells["dataGridViewName"].Style.BackColor = Color.Blue;
                    }
                }
            }
        }

        /// <summary>
        /// Called by each timer tick and by setMode and SetDataSet. It only works on grids that are
        /// visible. Each part builds its view on first use, then applies the filter and sort,
        /// recolours rows and fits column widths.
        /// </summary>
        public void ViewReflesh()
        {
            try
            {
                // FreeRun用
                if (freeRunDataGridView.Visible)
                {
                    /* エントリー 経過処理 */
                    String time;
                    // When enabled, entries whose last time is older than EntryTimedel minutes
                    // drop off the list. For example, 5 keeps only rows timed within the last five
                    // minutes.
                    if (raceConfig.MonitorConfig.BEntryTimedel)
                    {
                        time = DateTime.Now.AddMinutes(-1 * raceConfig.MonitorConfig.EntryTimedel).ToString();
                    }
                    else
                    {
                        // DateTime.MinValue works as a cutoff that hides no row that has a time.
                        time = DateTime.MinValue.ToString();
                    }

                    if (freeRunLapView == null)
                    {
                        freeRunLapView = new DataView(freeRunDataTable);
                        this.freeRunDataGridView.DataSource = freeRunLapView;
                    }
                    // The cutoff is rebuilt from the current time on each tick, so old entries
                    // drop out without any change to the table.
                    freeRunLapView.RowFilter = "time > '" + time + "'";

                    // Index 0 and any unknown index sort by the three best laps, then entry
                    // number. Index 1 sorts by name, index 2 by number, and index 3 by most laps
                    // first.
                    if (raceConfig.MonitorConfig.SortIndex == 0)
                    {
                        freeRunLapView.Sort = "bast,bast2,bast3,no";
                    }
                    else if (raceConfig.MonitorConfig.SortIndex == 1)
                    {
                        freeRunLapView.Sort = "name,no";
                    }
                    else if (raceConfig.MonitorConfig.SortIndex == 2)
                    {
                        freeRunLapView.Sort = "no";
                    }
                    else if (raceConfig.MonitorConfig.SortIndex == 3)
                    {
                        freeRunLapView.Sort = "lap DESC";
                    }
                    else
                    {
                        freeRunLapView.Sort = "bast,bast2,bast3,no";
                    }

                    // The free-run grid stays bound to the same view, so cell styles last from
                    // tick to tick. A row turns blue when its time is under 500 ms old and loses
                    // the colour on a later tick. For example, a time at .200 read at .400 is 200
                    // ms old and turns blue; at .900 it is 700 ms old and is cleared.
                    foreach (DataGridViewRow row in freeRunDataGridView.Rows)
                    {
                        DataGridViewCell cells = row.Cells["colName"];
                        if (cells.Style.BackColor != Color.Empty)
                        {
                            DateTime tagid = (DateTime)((DataRowView)row.DataBoundItem).Row["time"];
                            TimeSpan ts = DateTime.Now.Subtract(tagid);
                            if (ts.TotalMilliseconds > 500)
                            {
                                cells.Style.BackColor = Color.Empty;
                            }
                        }
                        else
                        {
                            DateTime tagid = (DateTime)((DataRowView)row.DataBoundItem).Row["time"];
                            TimeSpan ts = DateTime.Now.Subtract(tagid);
                            if (ts.TotalMilliseconds < 500)
                            {
                                cells.Style.BackColor = Color.Blue;
                            }
                        }
                    }
                    // Widths are fitted to the rows and the row font, here and for the race grid.
                    // Under Windows the columns' AutoSizeMode does this on its own; Mono sizes
                    // columns only when they are made.
                    freeRunDataGridView.AutoResizeColumns();
                }

                // 決勝レース用
                if (raceDataGridView.Visible)
                {
                    // The view is only a filter and sort over raceDataTable. Each tick the race
                    // grid gets a new table, so all row styles below start empty again.
                    if (raceLapView == null)
                    {
                        raceLapView = new DataView(raceDataTable);
                    }
                    // Mode 4 ranks by best laps, cars with none yet last, as on the main grid; other
                    // modes rank by laps, most first, then the earlier total time, then entry. Both
                    // show only type 10 rows. The grid is bound each tick to a copy, as the main
                    // grids are, so a start that clears the laps never changes its rows under it.
                    if (mode == 4)
                    {
                        raceLapView.RowFilter = "type = 10";
                        raceLapView.Sort = "bast,bast2,bast3,lap desc,entry";
                        this.raceDataGridView.DataSource = RaceTableDAO.NoBestLast(raceLapView);
                    }
                    else
                    {
                        raceLapView.RowFilter = "type = 10";
                        raceLapView.Sort = "lap desc,time,entry";
                        this.raceDataGridView.DataSource = raceLapView.ToTable();
                    }
                    // No cell is current, so none is open for editing over its position.
                    raceDataGridView.CurrentCell = null;

                    // Rank numbers start at 1 and follow display order. The rank column has no
                    // DataPropertyName, so the rank is written into the cells after binding, never
                    // taken from the table.
                    int offset = 1;
                    foreach (DataGridViewRow row in raceDataGridView.Rows)
                    {
                        DataRowView drv = (DataRowView) row.DataBoundItem;

                        // タグ読み取り時ハイライト
                        DataGridViewCell cells = row.Cells["dataGridViewName"];
                        if (cells.Style.BackColor != Color.Empty)
                        {
                            DateTime tagid = (DateTime)drv.Row["nowtime"];
                            TimeSpan ts = DateTime.Now.Subtract(tagid);
                            if (ts.TotalMilliseconds > 500)
                            {
                                cells.Style.BackColor = Color.Empty;
                            }
                        }
                        else
                        {
                            DateTime tagid = (DateTime)drv.Row["nowtime"];
                            TimeSpan ts = DateTime.Now.Subtract(tagid);
                            if (ts.TotalMilliseconds < 500)
                            {
                                cells.Style.BackColor = Color.Blue;
                            }
                        }
                        // DNF
                        row.DefaultCellStyle.ForeColor = Color.Empty;
                        // A null flg counts as false. Only a true value paints the whole row red.
                        if (drv["flg"] != DBNull.Value && (bool)drv["flg"])
                        {
                            row.DefaultCellStyle.ForeColor = Color.Red;
                        }

                        // 順位
                        row.Cells["dataGridViewRaceNo"].Value = offset;
                        // For example, the third displayed row gets rank 3.
                        offset++;
                    }
                    // The rank values are written after binding, so the widths are fitted again to
                    // include them.
                    raceDataGridView.AutoResizeColumns();
                }
            }
            catch (Exception e)
            {
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(e.Message, e);
            }
        }

        /// <summary>
        /// Formats TimeSpan totals with only as many fields as needed, for example 1:02:03.045,
        /// 1:05.200 or 9.050. When this handler sets FormattingApplied, the column's own Format
        /// string is not used.
        /// </summary>
        private void raceDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The column is found by its header text, so renaming the "TotalTime" header would
            // turn this formatting off.
            if (((DataGridView)sender).Columns[e.ColumnIndex].HeaderText.Equals("TotalTime"))
            {
                if (e.Value != null && e.Value != DBNull.Value && e.Value is TimeSpan)
                {
                    TimeSpan value = (TimeSpan)e.Value;
                    StringBuilder sb = new StringBuilder();

                    // Minutes and seconds are zero-padded only after a larger field. The leading
                    // field is not padded, and milliseconds always have three digits.
                    if (value.Hours > 0)
                    {
                        sb.AppendFormat("{0}:{1}:{2}.{3}", value.Hours.ToString("0"), value.Minutes.ToString("00"), value.Seconds.ToString("00"), value.Milliseconds.ToString("000"));
                    }
                    else if (value.Minutes > 0)
                    {
                        sb.AppendFormat("{0}:{1}.{2}", value.Minutes.ToString("0"), value.Seconds.ToString("00"), value.Milliseconds.ToString("000"));
                    }
                    else
                    {
                        sb.AppendFormat("{0}.{1}", value.Seconds.ToString("0"), value.Milliseconds.ToString("000"));
                    }
                    // Marking the formatting as applied makes the grid show this string as it is,
                    // instead of formatting the raw value.
                    e.Value = sb.ToString();
                    e.FormattingApplied = true;
                }
            }
        }

        private void freeRunDataGridView_Leave(object sender, EventArgs e)
        {
        }
        #endregion

    }
}

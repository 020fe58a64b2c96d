/*
 * Builds the main lap-timing window and sets up the objects the rest of the program reaches
 * through it. The constructor loads the race configuration and creates the shared CommonData with
 * the configured minimum lap. It registers names for ARC and AMB tag IDs in that data, then hands
 * both objects to ThreadColtrol before styling the grids and preparing the signal window. A
 * BackgroundWorker may wait for a second screen, and its completion handler opens the frmBBS board
 * on the configured monitor. The static instance and the Get methods let other code reach the
 * form, its CommonData, ThreadColtrol and result window.
 */
using System;
using System.Collections.Generic;
using System.IO.Pipes;
using System.ComponentModel;
using System.Data; 
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using System.Media;
using System.Net;
using System.Net.Sockets;
using log4net;
using System.Reflection;
using System.Drawing.Printing;
using Microsoft.DirectX.DirectSound;
using QuasaTo.RaceResult;

namespace QuasaTo
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class FrmMain : Form
    {
        private ThreadColtrol threadColtrol;
        private CommonData commonData;
        private TrainingMode trainingMode;
        private TrainingMode2 trainingMode2;
        private TrainingModeBest trainingModeBest;
        private TrainingModeStager trainingModeStager;
        private PrinterSettings printerSettings;
        /// <summary>
        /// Each of these three maps is keyed by string and holds a list of doubles. sampledLapMap
        /// below uses these list objects themselves as keys, and LinkedList compares by reference.
        /// A list that is replaced by a new instance therefore loses its recorded lap.
        /// </summary>
        private Dictionary<string, LinkedList<double>> entry5LapMap2 = new Dictionary<string, LinkedList<double>>();
        private Dictionary<string, LinkedList<double>> entry5LapMap4 = new Dictionary<string, LinkedList<double>>();
        private Dictionary<string, LinkedList<double>> entry5LapMap10 = new Dictionary<string, LinkedList<double>>();
        // The lap each of those lists last took a sample at, so a refresh without a new lap adds none.
        private Dictionary<LinkedList<double>, int> sampledLapMap = new Dictionary<LinkedList<double>, int>();
        private FreeMode freeMode;
        private FreeAveMode freeAveMode;
        private ClientThred clientThred;
        private RaceConfig raceConfig;
        private frmBBS frmBbs;
        private FrmRaceProgram frmRaceProgram;
        private DataView freeRunLapView;
        private object[] printSettings;
        private FrmRaceResult frmRaceResult;
        private FrmSelectRace frmSelectRace;
        private FrmSignal frmSignal;
        private bool bStatusFlg = false;
        /// <summary>
        /// ラップ計測画面
        /// </summary>
        private static FrmMain frmMainInstance = null;
        private RpkSpeech rpkSpeech;
        private bool traning24View = true;
        /// <summary>
        /// Seven slots filled by signalUpdate. Index 0 comes from SignalStart, indexes 1 to 5 from
        /// Signal1 to Signal5, and index 6 from Signal10. A slot stays null when its configured
        /// path is empty.
        /// </summary>
        private Image[] signalImages = new Image[7];
        private int selectRow = -1;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbMode;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView raceDataGridView;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView freeRunDataGridView;
        public System.Data.DataSet dataSet1;
        private System.Data.DataTable raceDataTable;
        private System.Data.DataColumn raceColNo;
        private System.Data.DataTable freeRunDataTable;
        private System.Data.DataColumn raceColCarName;
        private System.Data.DataColumn raceColLap;
        private System.Data.DataColumn raceColBest;
        private System.Data.DataColumn raceColTime;
        private System.Data.DataColumn raceColAve;
        private System.Data.DataColumn freeRunColNO;
        private System.Data.DataColumn freeRunColCarName;
        private System.Data.DataColumn freeRunColLap;
        private System.Data.DataColumn freeRunColBest1;
        private System.Data.DataColumn freeRunColBest2;
        private System.Data.DataColumn freeRunColBest3;
        private System.Data.DataColumn freeRunColAve;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnRaceConfig;
        private System.Windows.Forms.CheckBox chkTest;
        private System.Windows.Forms.Button btnTestAdd;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnEntry;
        private System.Windows.Forms.Label label3;
        private System.Data.DataColumn raceColTagID;
        private System.Data.DataColumn raceColHit;
        private System.Data.DataColumn raceColLaptime;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblName10;
        private System.Windows.Forms.DataGridView traning10DataGridView;
        private System.Windows.Forms.Label lblName4;
        private System.Windows.Forms.DataGridView traning4DataGridView;
        private System.Windows.Forms.Label lblName2;
        private System.Windows.Forms.DataGridView traning2DataGridView;
        private System.Data.DataColumn raceColType;
        private System.Data.DataTable freeLapDataTable;
        private System.Data.DataColumn raceColAvetime;
        private System.Windows.Forms.ListBox listBox1;
        private System.Data.DataColumn freeRunColLastLap;
        private System.Data.DataColumn freeRunTagid;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtRecoedTime;
        private System.Data.DataColumn freeRunAveTime;
        private System.Data.DataColumn freeRunTime;
        private System.Data.DataColumn freeRunAveLap;
        private System.Data.DataColumn freeRunID;
        private System.Data.DataColumn lapDataTableId;
        private System.Data.DataColumn lapDataTableTime;
        private System.Data.DataColumn lapDataTableHit;
        private System.Data.DataColumn lapDataTableLap;
        private System.Data.DataTable raceLapDataTable;
        private System.Data.DataColumn raceLapTagig;
        private System.Data.DataColumn raceLapLap;
        private System.Data.DataColumn raceLapTime;
        private System.Data.DataColumn raceLapHit;
        private System.Windows.Forms.Button btnCuresTimeClear;
        private System.Windows.Forms.Button btnCarList;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Timer timer1;
        private System.Data.DataColumn dataColumn1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnPrint;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn freeRunVoice;
        private System.Windows.Forms.DataGridViewCheckBoxColumn voice;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn no;
        private System.Windows.Forms.DataGridViewTextBoxColumn freeRunColName;
        private System.Windows.Forms.DataGridViewTextBoxColumn lapDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn bastDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn bast2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bast3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn laptime;
        private System.Windows.Forms.DataGridViewTextBoxColumn aveDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn freeRunColTagid;
        private System.Windows.Forms.DataGridViewButtonColumn clear;
        private System.Windows.Forms.Timer timer2;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button btnResultView;
        private System.Windows.Forms.NumericUpDown numRaceTime;
        private System.Windows.Forms.Label lblRaceTime;
        private System.Windows.Forms.Button btnResultCopy;
        private System.Windows.Forms.DataGridViewTextBoxColumn noDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lapDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bastDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aveDataGridViewTextBoxColumn;
        private System.Data.DataColumn raceColTimediff;
        private System.Data.DataColumn raceColTopdiff;
        private System.Data.DataColumn raceColBest2;
        private System.Data.DataColumn raceColBest3;
        private System.Windows.Forms.Button btnHistory;
        private System.Data.DataColumn dataColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn traning4DataGridEntry;
        private System.Windows.Forms.DataGridViewTextBoxColumn traning4DataGridNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig4DataGridNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig4DataGridLap;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig4DataGridTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig4DataGridAve;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig4DataGridLastTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig4DataGrid5Lap;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig4DataGridYLap;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig4DataGridTagid;
        private System.Windows.Forms.DataGridViewTextBoxColumn traning2DataGridEntry;
        private System.Windows.Forms.DataGridViewTextBoxColumn traning2DataGridNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig2DataGridNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig2DataGridLastTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig2DataGrid5Lap;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig2DataGridYLap;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig2DataGridTagid;
        private System.Windows.Forms.Button button1;
        private System.Data.DataColumn raceColUserid;
        private System.Windows.Forms.TextBox txtRaceTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig2DataGridLap;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig2DataGridTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig2DataGridAve;
        private System.Data.DataColumn raceColDbon;
        private System.Data.DataColumn raceColSplash;
        private System.Data.DataColumn raceColLap2;
        private System.Data.DataColumn raceColLap3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem lap1Dec;
        private System.Windows.Forms.ToolStripMenuItem lap1Inc;
        private System.Windows.Forms.ToolStripTextBox toolStripTitle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Data.DataColumn raceColLap4;
        private System.Windows.Forms.DataGridViewTextBoxColumn traning10DataGridEntry;
        private System.Windows.Forms.DataGridViewTextBoxColumn traning10DataGridNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig10DataGridNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig10DataGridLap;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig10DataGridLap4;
        private System.Windows.Forms.DataGridViewTextBoxColumn lap2;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig10DataGridDobon;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig10DataGridSplash;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig10DataGridBast2;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig10DataGridBast3;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig10DataGridTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig10DataGridAve;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig10DataGridLastTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn timediff;
        private System.Windows.Forms.DataGridViewTextBoxColumn topdiff;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig10DataGrid5Lap;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig10DataGridYLap;
        private System.Windows.Forms.DataGridViewTextBoxColumn trainig10DataGridTagid;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmMain()
        {
            // Must run first, because every later step touches designer-created controls such as
            // the grids, numRaceTime and backgroundWorker1.
            InitializeComponent();
            // Assigned before the try block, so GetInstance returns this form from here on. A
            // later FrmMain construction replaces it.
            frmMainInstance = this;

            try
            {
                // Loaded first because every later step reads raceConfig, including the colors,
                // monitor numbers and signal image paths.
                raceConfig = RaceConfig.load();
                rpkSpeech = RpkSpeech.getInstance(raceConfig, this);
                commonData = new CommonData();
                // MinLap is copied into commonData here, so the value is already set when the same
                // commonData is handed to ThreadColtrol below.
                commonData.MinLap = raceConfig.MinLaptime;

                // Needs commonData, so it must follow its creation. Failures inside are logged
                // there and do not stop construction.
                updateArcTagid();

                freeRunDataGridView.Dock = DockStyle.Fill;
                panel2.Dock = DockStyle.Fill;

                // ThreadColtrol receives the same commonData instance that this form exposes
                // through GetCommonData, so both refer to one object.
                threadColtrol = new ThreadColtrol(commonData, raceConfig);

                // Reads RemoteConfig and RaceVoiceConfig, so it also relies on raceConfig being
                // loaded.
                setFormTitle();



                // Any color string that ColorTranslator.FromHtml cannot parse throws here, which
                // the catch below logs and rethrows.
                setScrrenColor();



                // Starts the monitor wait on a worker thread. backgroundWorker1_RunWorkerCompleted
                // then runs on the UI thread once DoWork returns. DoWork returns at once unless
                // the board is set to monitor 1.
                backgroundWorker1.RunWorkerAsync();
                // NumericUpDown throws ArgumentOutOfRangeException if the configured race time
                // lies outside its Minimum and Maximum, which ends construction through the catch
                // below.
                numRaceTime.Value = raceConfig.RaceTime;

                // These three windows are only created here and are not shown at this point.
                frmSelectRace = new FrmSelectRace();
                frmRaceResult = new FrmRaceResult(raceConfig);
                frmRaceProgram = new FrmRaceProgram();
                // Must follow RaceConfig.load, since it reads SignalConfig. A missing image file
                // makes Image.FromFile throw into the catch below.
                signalUpdate();

                // Clears any binding set in the designer, so these three grids start unbound.
                traning2DataGridView.DataSource = null;
                traning4DataGridView.DataSource = null;
                traning10DataGridView.DataSource = null;

                // DoubleBuffered is protected on DataGridView, so reflection with the NonPublic
                // and Instance flags is used to switch it on. Buffering reduces flicker when a
                // grid repaints often. The same is done for all five grids.
                typeof(DataGridView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).
                    SetValue(freeRunDataGridView, true, null);

                typeof(DataGridView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).
                    SetValue(raceDataGridView, true, null);

                typeof(DataGridView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).
                SetValue(traning2DataGridView, true, null);

                typeof(DataGridView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).
                   SetValue(traning4DataGridView, true, null);

                typeof(DataGridView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).
                   SetValue(traning10DataGridView, true, null);
            }
            catch (Exception ex)
            {
                // Logs with the exception object so its stack trace is recorded, then rethrows so
                // the caller sees the construction failure.
                ILog log = LogManager.GetLogger(this.GetType());
                log.Error(ex.Message, ex);
                throw ex;
            }

        }




        /// <summary>
        /// Runs on the worker thread, and only for MonitorNo 1 does it wait. It polls once a second
        /// for a second screen, with i counting sleeps and a screen check after each sleep. The
        /// loop gives up when i reaches 121, so at most about 121 seconds pass and 120 checks are
        /// made. The first check comes after one second even if a second screen is already
        /// attached.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {

            if (raceConfig.MonitorConfig.MonitorNo == 1)
            {
                int i = 0;
                while (true)
                {
                    System.Threading.Thread.Sleep(1000);
                    i++;
                    if (i > 120)
                    {
                        break;
                    }
                    // 画面の数を取得
                    if (Screen.AllScreens.Length > 1)
                    {
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Runs on the UI thread after DoWork finishes, which is why it can create and show frmBBS.
        /// MonitorNo 1 takes the first non-primary screen found. If DoWork timed out with one
        /// screen, none is found and no board opens. MonitorNo 0 or below opens nothing.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            if (raceConfig.MonitorConfig.MonitorNo == 1)
            {
                // 画面の数を取得
                foreach (Screen scr in Screen.AllScreens)
                {
                    if (scr.Primary == false)
                    {
                        // プライマリでないなら2画面目を表示する。
                        frmBbs = new frmBBS(raceConfig);
                        // Hands the board the free-run and race tables before it is shown.
                        frmBbs.SetDataSet(freeRunDataTable, raceDataTable);
                        // フォームの枠を非表示にする
                        frmBbs.FormBorderStyle = FormBorderStyle.None;
                        //  フォームの左上をスクリーンの左上に合わせる
                        frmBbs.Location = scr.Bounds.Location;
                        //  フォームのクライアント領域が実行客器ノディスプレイと同じ大きさになるようにする
                        frmBbs.Size = scr.Bounds.Size;
                        // 表示
                        frmBbs.Show();

                        // Stops after the first non-primary screen, so this branch opens at most
                        // one board window.
                        break;
                    }
                }
            }
            else if (raceConfig.MonitorConfig.MonitorNo > 1)
            {
                // Numbers from 2 upward select a screen by position in Screen.AllScreens: 2 gives
                // index 0, 3 gives index 1, and so on. The offset differs from SignalConfig in
                // signalUpdate, where 1 gives index 0.
                int scrno = raceConfig.MonitorConfig.MonitorNo - 2;
                // An index past the last screen opens no board. For example, MonitorNo 4 with two
                // screens gives index 2, which fails this test.
                if (scrno < Screen.AllScreens.Length)
                {
                    // Screen.AllScreens is ordered by the system, so the number picks a position
                    // in that list rather than a physical placement.
                    Screen scr = Screen.AllScreens[scrno];
                    frmBbs = new frmBBS(raceConfig);
                    frmBbs.SetDataSet(freeRunDataTable, raceDataTable);
                    // On a non-primary screen the board is borderless and covers the whole screen.
                    // On the primary screen it stays a normal window with a taskbar entry,
                    // maximise enabled and no control box.
                    if (scr.Primary == false)
                    {
                        // プライマリでないなら2画面目を表示する。
                        // フォームの枠を非表示にする
                        frmBbs.FormBorderStyle = FormBorderStyle.None;
                        //  フォームの左上を指定のスクリーンの左上に合わせる
                        frmBbs.Location = scr.Bounds.Location;
                        //  フォームのクライアント領域が実行客器ノディスプレイと同じ大きさになるようにする
                        frmBbs.Size = scr.Bounds.Size;
                    }
                    else
                    {
                        frmBbs.ShowInTaskbar = true;
                        frmBbs.ControlBox = false;
                        frmBbs.MaximizeBox = true;
                    }
                    //  生成したフォームを表示する
                    frmBbs.Show();
                }
            }
        }

        /// <summary>
        /// シグナル用イメージオブジェクトを更新する。
        /// </summary>
        private void signalUpdate()
        {
            //ファイル名から信号（画像）データを取得する。
            for (int i = 0; i < this.signalImages.Length; i++)
            {
                // Disposes images from any earlier call before reloading. Image.FromFile keeps the
                // file open until the image is disposed, so skipping this would hold the old files
                // locked and keep their GDI handles.
                if (this.signalImages[i] != null)
                {
                    this.signalImages[i].Dispose();
                    this.signalImages[i] = null;
                }
            }

            // Each slot loads only when its path is non-empty. A path to a missing or unreadable
            // file throws from Image.FromFile, leaving the remaining slots unloaded.
            if (!String.IsNullOrEmpty(this.raceConfig.SignalConfig.SignalStart))
            {
                signalImages[0] = Image.FromFile(this.raceConfig.SignalConfig.SignalStart);
            }
            if (!String.IsNullOrEmpty(this.raceConfig.SignalConfig.Signal1))
            {
                signalImages[1] = Image.FromFile(this.raceConfig.SignalConfig.Signal1);
            }
            if (!String.IsNullOrEmpty(this.raceConfig.SignalConfig.Signal2))
            {
                signalImages[2] = Image.FromFile(this.raceConfig.SignalConfig.Signal2);
            }
            if (!String.IsNullOrEmpty(this.raceConfig.SignalConfig.Signal3))
            {
                signalImages[3] = Image.FromFile(this.raceConfig.SignalConfig.Signal3);
            }
            if (!String.IsNullOrEmpty(this.raceConfig.SignalConfig.Signal4))
            {
                signalImages[4] = Image.FromFile(this.raceConfig.SignalConfig.Signal4);
            }
            if (!String.IsNullOrEmpty(this.raceConfig.SignalConfig.Signal5))
            {
                signalImages[5] = Image.FromFile(this.raceConfig.SignalConfig.Signal5);
            }            
            if (!String.IsNullOrEmpty(this.raceConfig.SignalConfig.Signal10))
            {
                signalImages[6] = Image.FromFile(this.raceConfig.SignalConfig.Signal10);
            }

            // Any existing signal window is closed and disposed first, so a repeated call replaces
            // the old window rather than adding a second one.
            if (this.frmSignal != null)
            {
                this.frmSignal.Close();
                this.frmSignal.Dispose();
                this.frmSignal = null;
            }


            // SignalConfig.MonitorNo counts from 1: 1 gives Screen.AllScreens[0] and 2 gives index
            // 1. A value of 0 or less, or a number past the last screen, leaves frmSignal null.
            if (this.raceConfig.SignalConfig.MonitorNo >= 1)
            {
                int scrno = raceConfig.SignalConfig.MonitorNo - 1;
                if (scrno < Screen.AllScreens.Length)
                {
                    Screen scr = Screen.AllScreens[scrno];
                    this.frmSignal = new FrmSignal();
                    this.frmSignal.Location = scr.Bounds.Location;
                    this.frmSignal.Size = scr.Bounds.Size;
                    // The window is sized to cover the chosen screen and kept above other windows,
                    // but it is not shown here.
                    this.frmSignal.TopLevel = true;
                    this.frmSignal.TopMost = true;
                }
            }
        }

        /// <summary>
        /// フォームタイトルを更新する。
        /// </summary>
        private void setFormTitle()
        {
            // Stays empty if the DNS lookup fails or finds no IPv4 address. In that case the title
            // shows empty brackets when remote access is enabled.
            String ipaddr = "";

            try
            {
                // Takes the first IPv4 (InterNetwork) address resolved for the local host name and
                // skips IPv6 addresses. Any exception is swallowed so the title is still set.
                IPAddress[] addresses = Dns.GetHostAddresses(Dns.GetHostName());
                foreach (IPAddress wAddr in addresses)
                {
                    if (wAddr.AddressFamily == AddressFamily.InterNetwork)
                    {
                        ipaddr = wAddr.ToString();
                        break;
                    }
                }
            }
            catch (Exception)
            {

            }

            String ver = Application.ProductVersion;
            // The title uses the entry assembly's Version, which Version.ToString prints with all
            // four parts: major, minor, build and revision.
            Version v = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;

            String nw = Application.ProductName;
            // A non-empty NetworkName replaces the product name in the title.
            if (this.raceConfig.RemoteConfig.NetworkName.Length > 0)
            {
                nw = this.raceConfig.RemoteConfig.NetworkName;
            }


            // The address is appended in brackets only when remote access is enabled. The title
            // then reads: name, " ver.", version, bracketed address.
            if (this.raceConfig.RemoteConfig.Enable)
            {
                this.Text = nw + " ver." + v.ToString() + " [" + ipaddr + "]";
            }
            else
            {
                this.Text = nw + " ver." + v.ToString();
            }

            // The splash and dobon columns of traning10DataGridView are visible only while
            // DobonSoundFlg is set, and are hidden otherwise.
            if (this.raceConfig.RaceVoiceConfig.DobonSoundFlg)
            {
                this.trainig10DataGridSplash.Visible = true;
                this.trainig10DataGridDobon.Visible = true;
            }
            else 
            {
                this.trainig10DataGridSplash.Visible = false;
                this.trainig10DataGridDobon.Visible = false;
            }
        }

        /// <summary>
        /// ARC、AMBのタグ情報を更新する。
        /// </summary>
        private void updateArcTagid()
        {
            // Registers a name and entry ID for every configured ARC and AMB slot, in the order
            // ARC1, AMB1, ARC2, AMB2. The key is a prefix plus Id padded to two digits. For
            // example, Id 3 in ArcConfig1.ArcModeEntry becomes "ARC1-03", Id 12 in
            // ArcConfig2.AmbModeEntry becomes "AMB2-12", and Id 123 keeps all three digits. An
            // exception stops the remaining registrations but is only logged, so the constructor
            // carries on.
            try
            {
                foreach (ArcConfig.ArcEntryData data in raceConfig.ArcConfig1.ArcModeEntry)
                {
                    commonData.UpdateCarName("ARC1-" + data.Id.ToString("00"), data.Name, data.Entryid, "", null, null);
                }

                foreach (ArcConfig.ArcEntryData data in raceConfig.ArcConfig1.AmbModeEntry)
                {
                    commonData.UpdateCarName("AMB1-" + data.Id.ToString("00"), data.Name, data.Entryid, "", null, null);
                }

                foreach (ArcConfig.ArcEntryData data in raceConfig.ArcConfig2.ArcModeEntry)
                {
                    commonData.UpdateCarName("ARC2-" + data.Id.ToString("00"), data.Name, data.Entryid, "", null, null);
                }

                foreach (ArcConfig.ArcEntryData data in raceConfig.ArcConfig2.AmbModeEntry)
                {
                    commonData.UpdateCarName("AMB2-" + data.Id.ToString("00"), data.Name, data.Entryid, "", null, null);
                }
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(this.GetType());
                log.Error(ex.Message, ex);
            }

        }

        /// <summary>
        /// フォーム等を初期化する
        /// </summary>
        private void setScrrenColor()
        {
            // Main form colors come from MainBC and MainFC. Every color in this method goes
            // through ColorTranslator.FromHtml, which accepts forms such as "#RRGGBB" and named
            // colors.
            this.BackColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.MainBC);
            this.ForeColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.MainFC);

            // Header visual styles must be off, or the column header colors set below are replaced
            // by the system theme.
            this.freeRunDataGridView.EnableHeadersVisualStyles = false;
            // The free-run grid uses FreeListColotConfig, while the three training grids and the
            // race grid below all share RaceListColotConfig.
            this.freeRunDataGridView.BackgroundColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.FreeListColotConfig.ListBC);
            this.freeRunDataGridView.GridColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.FreeListColotConfig.ListGridC);

            this.freeRunDataGridView.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.FreeListColotConfig.ListTitleBC);
            this.freeRunDataGridView.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.FreeListColotConfig.ListTitleFC);

            this.freeRunDataGridView.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.FreeListColotConfig.ListEntryBC);
            this.freeRunDataGridView.RowsDefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.FreeListColotConfig.ListEntryFC);
            // Color.Empty means unset, so the selection colors are inherited from the grid's
            // DefaultCellStyle rather than taken from the list colors.
            this.freeRunDataGridView.RowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.Empty;
            this.freeRunDataGridView.RowsDefaultCellStyle.SelectionForeColor = System.Drawing.Color.Empty;

            // Only BackColor is set for alternating rows, so their text keeps the ListEntryFC
            // color inherited from RowsDefaultCellStyle.
            this.freeRunDataGridView.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.FreeListColotConfig.ListEntry2BC);
            this.freeRunDataGridView.AlternatingRowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.Empty;

            // The same five steps as for the free-run grid: header styles off, then background and
            // grid line, header, rows, and alternating rows.
            this.traning2DataGridView.EnableHeadersVisualStyles = false;
            this.traning2DataGridView.BackgroundColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListBC);
            this.traning2DataGridView.GridColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListGridC);

            this.traning2DataGridView.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListTitleBC);
            this.traning2DataGridView.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListTitleFC);

            this.traning2DataGridView.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListEntryBC);
            this.traning2DataGridView.RowsDefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListEntryFC);
            this.traning2DataGridView.RowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.Empty;
            this.traning2DataGridView.RowsDefaultCellStyle.SelectionForeColor = System.Drawing.Color.Empty;

            this.traning2DataGridView.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListEntry2BC);
            this.traning2DataGridView.AlternatingRowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.Empty;

            this.traning4DataGridView.EnableHeadersVisualStyles = false;
            this.traning4DataGridView.BackgroundColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListBC);
            this.traning4DataGridView.GridColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListGridC);

            this.traning4DataGridView.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListTitleBC);
            this.traning4DataGridView.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListTitleFC);

            this.traning4DataGridView.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListEntryBC);
            this.traning4DataGridView.RowsDefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListEntryFC);
            this.traning4DataGridView.RowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.Empty;
            this.traning4DataGridView.RowsDefaultCellStyle.SelectionForeColor = System.Drawing.Color.Empty;

            this.traning4DataGridView.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListEntry2BC);
            this.traning4DataGridView.AlternatingRowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.Empty;

            this.traning10DataGridView.EnableHeadersVisualStyles = false;
            this.traning10DataGridView.BackgroundColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListBC);
            this.traning10DataGridView.GridColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListGridC);

            this.traning10DataGridView.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListTitleBC);
            this.traning10DataGridView.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListTitleFC);

            this.traning10DataGridView.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListEntryBC);
            this.traning10DataGridView.RowsDefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListEntryFC);
            this.traning10DataGridView.RowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.Empty;
            this.traning10DataGridView.RowsDefaultCellStyle.SelectionForeColor = System.Drawing.Color.Empty;

            this.traning10DataGridView.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListEntry2BC);
            this.traning10DataGridView.AlternatingRowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.Empty;

            this.raceDataGridView.EnableHeadersVisualStyles = false;
            this.raceDataGridView.BackgroundColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListBC);
            this.raceDataGridView.GridColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListGridC);

            this.raceDataGridView.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListTitleBC);
            this.raceDataGridView.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListTitleFC);

            this.raceDataGridView.RowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListEntryBC);
            this.raceDataGridView.RowsDefaultCellStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListEntryFC);
            this.raceDataGridView.RowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.Empty;
            this.raceDataGridView.RowsDefaultCellStyle.SelectionForeColor = System.Drawing.Color.Empty;

            this.raceDataGridView.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.ColorTranslator.FromHtml(this.raceConfig.BbsColorConfig.RaceListColotConfig.ListEntry2BC);
            this.raceDataGridView.AlternatingRowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.Empty;
            // Called last, once every grid color is in place.
            this.resize();
        }

        /// <summary>
        /// Returns the form most recently constructed, or null before the first FrmMain constructor
        /// has run.
        /// </summary>
        public static FrmMain GetInstance()
        {
            return frmMainInstance;
        }

        /// <summary>
        /// メニューよりモードを選択したときに使用する。
        /// </summary>
        /// <param name="index"></param>
        public void SetMode(int index)
        {
            // Setting SelectedIndex raises cmbMode's SelectedIndexChanged event when the index
            // changes, just as a user choice does. A value outside -1 to Items.Count - 1 throws
            // ArgumentOutOfRangeException.
            cmbMode.SelectedIndex = index;
        }

        /// <summary>
        /// レース結果画面のインスタンス
        /// </summary>
        /// <returns></returns>
        public FrmRaceResult GetfrmRaceResult()
        {
            // Returns the frmRaceResult field, which the constructor creates with the loaded
            // raceConfig.
            return frmRaceResult;
        }

        /// <summary>
        /// レース時間情報を更新する。
        /// </summary>
        /// <param name="time"></param>
        public void SetRaceTime(int time)
        {
            // NumericUpDown raises ValueChanged when the value changes, and throws
            // ArgumentOutOfRangeException for a time outside its Minimum and Maximum.
            numRaceTime.Value = time;
        }

        /// <summary>
        /// 共通データを取得する。
        /// </summary>
        /// <returns></returns>
        public CommonData GetCommonData()
        {
            // The same object given to ThreadColtrol in the constructor, so changes made through
            // either reference are seen through the other.
            return commonData;
        }

        /// <summary>
        /// Returns the controller the constructor built over commonData and raceConfig.
        /// </summary>
        public ThreadColtrol GetThreadColtrol()
        {
            return threadColtrol;
        }
    }
}

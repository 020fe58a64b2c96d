namespace QuasaTo
{
    partial class FrmMain
    {
        /// <summary>
        /// 使用中のすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataSet1 = new System.Data.DataSet();
            this.raceDataTable = new System.Data.DataTable();
            this.raceColType = new System.Data.DataColumn();
            this.raceColTagID = new System.Data.DataColumn();
            this.raceColNo = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.raceColCarName = new System.Data.DataColumn();
            this.raceColUserid = new System.Data.DataColumn();
            this.raceColHit = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.raceColLap = new System.Data.DataColumn();
            this.raceColLap2 = new System.Data.DataColumn();
            this.raceColLap3 = new System.Data.DataColumn();
            this.raceColLap4 = new System.Data.DataColumn();
            this.raceColDbon = new System.Data.DataColumn();
            this.raceColSplash = new System.Data.DataColumn();
            this.raceColBest = new System.Data.DataColumn();
            this.raceColBest2 = new System.Data.DataColumn();
            this.raceColBest3 = new System.Data.DataColumn();
            this.raceColTime = new System.Data.DataColumn();
            this.raceColAve = new System.Data.DataColumn();
            this.raceColLaptime = new System.Data.DataColumn();
            this.raceColAvetime = new System.Data.DataColumn();
            this.raceColTimediff = new System.Data.DataColumn();
            this.raceColTopdiff = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.freeRunDataTable = new System.Data.DataTable();
            this.freeRunColNO = new System.Data.DataColumn();
            this.freeRunColCarName = new System.Data.DataColumn();
            this.freeRunColLap = new System.Data.DataColumn();
            this.freeRunColBest1 = new System.Data.DataColumn();
            this.freeRunColBest2 = new System.Data.DataColumn();
            this.freeRunColBest3 = new System.Data.DataColumn();
            this.freeRunColAve = new System.Data.DataColumn();
            this.freeRunColLastLap = new System.Data.DataColumn();
            this.freeRunTagid = new System.Data.DataColumn();
            this.freeRunAveTime = new System.Data.DataColumn();
            this.freeRunTime = new System.Data.DataColumn();
            this.freeRunAveLap = new System.Data.DataColumn();
            this.freeRunID = new System.Data.DataColumn();
            this.freeRunVoice = new System.Data.DataColumn();
            this.freeLapDataTable = new System.Data.DataTable();
            this.lapDataTableId = new System.Data.DataColumn();
            this.lapDataTableLap = new System.Data.DataColumn();
            this.lapDataTableTime = new System.Data.DataColumn();
            this.lapDataTableHit = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.raceLapDataTable = new System.Data.DataTable();
            this.raceLapTagig = new System.Data.DataColumn();
            this.raceLapLap = new System.Data.DataColumn();
            this.raceLapTime = new System.Data.DataColumn();
            this.raceLapHit = new System.Data.DataColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.chkTest = new System.Windows.Forms.CheckBox();
            this.lblRaceTime = new System.Windows.Forms.Label();
            this.numRaceTime = new System.Windows.Forms.NumericUpDown();
            this.lblStatus = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnEntry = new System.Windows.Forms.Button();
            this.btnResultCopy = new System.Windows.Forms.Button();
            this.btnResultView = new System.Windows.Forms.Button();
            this.btnHistory = new System.Windows.Forms.Button();
            this.btnRaceConfig = new System.Windows.Forms.Button();
            this.btnCarList = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnTestAdd = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txtRaceTitle = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRecoedTime = new System.Windows.Forms.TextBox();
            this.btnCuresTimeClear = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblName2 = new System.Windows.Forms.Label();
            this.lblName4 = new System.Windows.Forms.Label();
            this.lblName10 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.freeRunDataGridView = new System.Windows.Forms.DataGridView();
            this.voice = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.freeRunColName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lapDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bastDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bast2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bast3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.laptime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aveDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.freeRunColTagid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clear = new System.Windows.Forms.DataGridViewButtonColumn();
            this.traning2DataGridView = new System.Windows.Forms.DataGridView();
            this.traning2DataGridEntry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.traning2DataGridNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig2DataGridNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig2DataGridLap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig2DataGridTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig2DataGridAve = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig2DataGridLastTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig2DataGrid5Lap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig2DataGridYLap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig2DataGridTagid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.traning4DataGridView = new System.Windows.Forms.DataGridView();
            this.traning4DataGridEntry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.traning4DataGridNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig4DataGridNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig4DataGridLap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig4DataGridTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig4DataGridAve = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig4DataGridLastTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig4DataGrid5Lap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig4DataGridYLap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig4DataGridTagid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.traning10DataGridView = new System.Windows.Forms.DataGridView();
            this.traning10DataGridEntry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.traning10DataGridNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig10DataGridNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig10DataGridLap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig10DataGridLap4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lap2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig10DataGridDobon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig10DataGridSplash = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig10DataGridBast2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig10DataGridBast3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig10DataGridTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig10DataGridAve = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig10DataGridLastTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timediff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.topdiff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig10DataGrid5Lap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig10DataGridYLap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trainig10DataGridTagid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.raceDataGridView = new System.Windows.Forms.DataGridView();
            this.noDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lapDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bastDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aveDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripTitle = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.lap1Dec = new System.Windows.Forms.ToolStripMenuItem();
            this.lap1Inc = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.raceDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.freeRunDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.freeLapDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.raceLapDataTable)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRaceTime)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.freeRunDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.traning2DataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.traning4DataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.traning10DataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.raceDataGridView)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.raceDataTable,
            this.freeRunDataTable,
            this.freeLapDataTable,
            this.raceLapDataTable});
            // 
            // raceDataTable
            // 
            this.raceDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.raceColType,
            this.raceColTagID,
            this.raceColNo,
            this.dataColumn3,
            this.raceColCarName,
            this.raceColUserid,
            this.raceColHit,
            this.dataColumn1,
            this.raceColLap,
            this.raceColLap2,
            this.raceColLap3,
            this.raceColLap4,
            this.raceColDbon,
            this.raceColSplash,
            this.raceColBest,
            this.raceColBest2,
            this.raceColBest3,
            this.raceColTime,
            this.raceColAve,
            this.raceColLaptime,
            this.raceColAvetime,
            this.raceColTimediff,
            this.raceColTopdiff,
            this.dataColumn4});
            this.raceDataTable.TableName = "RaceTable";
            // 
            // raceColType
            // 
            this.raceColType.ColumnName = "type";
            this.raceColType.DataType = typeof(int);
            // 
            // raceColTagID
            // 
            this.raceColTagID.ColumnName = "tagid";
            // 
            // raceColNo
            // 
            this.raceColNo.ColumnName = "no";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "entry";
            this.dataColumn3.DataType = typeof(short);
            // 
            // raceColCarName
            // 
            this.raceColCarName.ColumnName = "name";
            // 
            // raceColUserid
            // 
            this.raceColUserid.ColumnName = "userid";
            // 
            // raceColHit
            // 
            this.raceColHit.ColumnName = "hit";
            this.raceColHit.DataType = typeof(int);
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "nowtime";
            this.dataColumn1.DataType = typeof(System.DateTime);
            // 
            // raceColLap
            // 
            this.raceColLap.ColumnName = "lap";
            this.raceColLap.DataType = typeof(int);
            // 
            // raceColLap2
            // 
            this.raceColLap2.ColumnName = "lap2";
            this.raceColLap2.DataType = typeof(int);
            // 
            // raceColLap3
            // 
            this.raceColLap3.ColumnName = "lap3";
            this.raceColLap3.DataType = typeof(int);
            // 
            // raceColLap4
            // 
            this.raceColLap4.ColumnName = "lap4";
            this.raceColLap4.DataType = typeof(int);
            // 
            // raceColDbon
            // 
            this.raceColDbon.ColumnName = "dbon";
            this.raceColDbon.DataType = typeof(int);
            // 
            // raceColSplash
            // 
            this.raceColSplash.ColumnName = "splash";
            this.raceColSplash.DataType = typeof(int);
            // 
            // raceColBest
            // 
            this.raceColBest.ColumnName = "bast";
            this.raceColBest.DataType = typeof(double);
            // 
            // raceColBest2
            // 
            this.raceColBest2.ColumnName = "bast2";
            this.raceColBest2.DataType = typeof(double);
            // 
            // raceColBest3
            // 
            this.raceColBest3.ColumnName = "bast3";
            this.raceColBest3.DataType = typeof(double);
            // 
            // raceColTime
            // 
            this.raceColTime.ColumnName = "time";
            this.raceColTime.DataType = typeof(System.TimeSpan);
            // 
            // raceColAve
            // 
            this.raceColAve.ColumnName = "ave";
            this.raceColAve.DataType = typeof(double);
            // 
            // raceColLaptime
            // 
            this.raceColLaptime.ColumnName = "laptime";
            this.raceColLaptime.DataType = typeof(double);
            // 
            // raceColAvetime
            // 
            this.raceColAvetime.ColumnName = "avetime";
            this.raceColAvetime.DataType = typeof(double);
            // 
            // raceColTimediff
            // 
            this.raceColTimediff.ColumnName = "timediff";
            // 
            // raceColTopdiff
            // 
            this.raceColTopdiff.ColumnName = "topdiff";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "flg";
            this.dataColumn4.DataType = typeof(bool);
            // 
            // freeRunDataTable
            // 
            this.freeRunDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.freeRunColNO,
            this.freeRunColCarName,
            this.freeRunColLap,
            this.freeRunColBest1,
            this.freeRunColBest2,
            this.freeRunColBest3,
            this.freeRunColAve,
            this.freeRunColLastLap,
            this.freeRunTagid,
            this.freeRunAveTime,
            this.freeRunTime,
            this.freeRunAveLap,
            this.freeRunID,
            this.freeRunVoice});
            this.freeRunDataTable.TableName = "FreeRunTable";
            // 
            // freeRunColNO
            // 
            this.freeRunColNO.ColumnName = "no";
            // 
            // freeRunColCarName
            // 
            this.freeRunColCarName.ColumnName = "name";
            // 
            // freeRunColLap
            // 
            this.freeRunColLap.ColumnName = "lap";
            this.freeRunColLap.DataType = typeof(int);
            // 
            // freeRunColBest1
            // 
            this.freeRunColBest1.ColumnName = "bast";
            this.freeRunColBest1.DataType = typeof(double);
            // 
            // freeRunColBest2
            // 
            this.freeRunColBest2.ColumnName = "bast2";
            this.freeRunColBest2.DataType = typeof(double);
            // 
            // freeRunColBest3
            // 
            this.freeRunColBest3.ColumnName = "bast3";
            this.freeRunColBest3.DataType = typeof(double);
            // 
            // freeRunColAve
            // 
            this.freeRunColAve.ColumnName = "ave";
            this.freeRunColAve.DataType = typeof(double);
            // 
            // freeRunColLastLap
            // 
            this.freeRunColLastLap.ColumnName = "laptime";
            this.freeRunColLastLap.DataType = typeof(double);
            // 
            // freeRunTagid
            // 
            this.freeRunTagid.ColumnName = "tagid";
            // 
            // freeRunAveTime
            // 
            this.freeRunAveTime.ColumnName = "avetime";
            this.freeRunAveTime.DataType = typeof(double);
            // 
            // freeRunTime
            // 
            this.freeRunTime.ColumnName = "time";
            this.freeRunTime.DataType = typeof(System.DateTime);
            // 
            // freeRunAveLap
            // 
            this.freeRunAveLap.ColumnName = "avelap";
            this.freeRunAveLap.DataType = typeof(int);
            // 
            // freeRunID
            // 
            this.freeRunID.ColumnName = "id";
            this.freeRunID.DataType = typeof(int);
            // 
            // freeRunVoice
            // 
            this.freeRunVoice.ColumnName = "voice";
            this.freeRunVoice.DataType = typeof(bool);
            this.freeRunVoice.DefaultValue = true;
            // 
            // freeLapDataTable
            // 
            this.freeLapDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.lapDataTableId,
            this.lapDataTableLap,
            this.lapDataTableTime,
            this.lapDataTableHit,
            this.dataColumn2});
            this.freeLapDataTable.TableName = "FreeLapTable";
            // 
            // lapDataTableId
            // 
            this.lapDataTableId.ColumnName = "tagid";
            // 
            // lapDataTableLap
            // 
            this.lapDataTableLap.ColumnName = "lap";
            this.lapDataTableLap.DataType = typeof(int);
            // 
            // lapDataTableTime
            // 
            this.lapDataTableTime.ColumnName = "time";
            this.lapDataTableTime.DataType = typeof(double);
            // 
            // lapDataTableHit
            // 
            this.lapDataTableHit.ColumnName = "hit";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "timedate";
            this.dataColumn2.DataType = typeof(long);
            // 
            // raceLapDataTable
            // 
            this.raceLapDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.raceLapTagig,
            this.raceLapLap,
            this.raceLapTime,
            this.raceLapHit});
            this.raceLapDataTable.TableName = "RaceLapTable";
            // 
            // raceLapTagig
            // 
            this.raceLapTagig.ColumnName = "tagid";
            // 
            // raceLapLap
            // 
            this.raceLapLap.ColumnName = "lap";
            this.raceLapLap.DataType = typeof(int);
            // 
            // raceLapTime
            // 
            this.raceLapTime.ColumnName = "time";
            this.raceLapTime.DataType = typeof(double);
            // 
            // raceLapHit
            // 
            this.raceLapHit.ColumnName = "hit";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCuresTimeClear);
            this.panel1.Controls.Add(this.txtRecoedTime);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtRaceTitle);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 104);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblStatus);
            this.groupBox1.Controls.Add(this.numRaceTime);
            this.groupBox1.Controls.Add(this.lblRaceTime);
            this.groupBox1.Controls.Add(this.chkTest);
            this.groupBox1.Controls.Add(this.cmbMode);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(4, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 70);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "計測";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "モード";
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.FormattingEnabled = true;
            this.cmbMode.Items.AddRange(new object[] {
            "フリーラン",
            "レースタイム",
            "フリーラン平均",
            "周回数",
            "BAST練習",
            "STAGER"});
            this.cmbMode.Location = new System.Drawing.Point(56, 16);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(130, 20);
            this.cmbMode.TabIndex = 1;
            this.cmbMode.SelectedIndexChanged += new System.EventHandler(this.cmbMode_SelectedIndexChanged);
            // 
            // chkTest
            // 
            this.chkTest.AutoSize = true;
            this.chkTest.Location = new System.Drawing.Point(200, 18);
            this.chkTest.Name = "chkTest";
            this.chkTest.Size = new System.Drawing.Size(55, 16);
            this.chkTest.TabIndex = 2;
            this.chkTest.Text = "テスト";
            this.chkTest.UseVisualStyleBackColor = true;
            this.chkTest.CheckedChanged += new System.EventHandler(this.chkTest_CheckedChanged);
            // 
            // lblRaceTime
            // 
            this.lblRaceTime.AutoSize = true;
            this.lblRaceTime.Location = new System.Drawing.Point(8, 46);
            this.lblRaceTime.Name = "lblRaceTime";
            this.lblRaceTime.Size = new System.Drawing.Size(85, 12);
            this.lblRaceTime.TabIndex = 3;
            this.lblRaceTime.Text = "レース時間(分)";
            // 
            // numRaceTime
            // 
            this.numRaceTime.Location = new System.Drawing.Point(100, 43);
            this.numRaceTime.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numRaceTime.Name = "numRaceTime";
            this.numRaceTime.Size = new System.Drawing.Size(60, 19);
            this.numRaceTime.TabIndex = 4;
            this.numRaceTime.ValueChanged += new System.EventHandler(this.numRaceTime_ValueChanged);
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Green;
            this.lblStatus.ForeColor = System.Drawing.Color.White;
            this.lblStatus.Location = new System.Drawing.Point(200, 42);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(92, 20);
            this.lblStatus.TabIndex = 5;
            this.lblStatus.Text = "計測停止";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnTestAdd);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Controls.Add(this.btnPrint);
            this.groupBox2.Controls.Add(this.btnCarList);
            this.groupBox2.Controls.Add(this.btnRaceConfig);
            this.groupBox2.Controls.Add(this.btnHistory);
            this.groupBox2.Controls.Add(this.btnResultView);
            this.groupBox2.Controls.Add(this.btnResultCopy);
            this.groupBox2.Controls.Add(this.btnEntry);
            this.groupBox2.Controls.Add(this.btnStop);
            this.groupBox2.Controls.Add(this.btnStart);
            this.groupBox2.Location = new System.Drawing.Point(308, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(560, 70);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "操作";
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(6, 16);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(88, 24);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "開始(F4)";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(97, 16);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(88, 24);
            this.btnStop.TabIndex = 1;
            this.btnStop.Text = "停止(F5)";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnEntry
            // 
            this.btnEntry.Location = new System.Drawing.Point(188, 16);
            this.btnEntry.Name = "btnEntry";
            this.btnEntry.Size = new System.Drawing.Size(88, 24);
            this.btnEntry.TabIndex = 2;
            this.btnEntry.Text = "エントリー(F7)";
            this.btnEntry.UseVisualStyleBackColor = true;
            this.btnEntry.Click += new System.EventHandler(this.btnEntry_Click);
            // 
            // btnResultCopy
            // 
            this.btnResultCopy.Location = new System.Drawing.Point(279, 16);
            this.btnResultCopy.Name = "btnResultCopy";
            this.btnResultCopy.Size = new System.Drawing.Size(88, 24);
            this.btnResultCopy.TabIndex = 3;
            this.btnResultCopy.Text = "結果転送(F6)";
            this.btnResultCopy.UseVisualStyleBackColor = true;
            this.btnResultCopy.Click += new System.EventHandler(this.btnResultCopy_Click);
            // 
            // btnResultView
            // 
            this.btnResultView.Location = new System.Drawing.Point(370, 16);
            this.btnResultView.Name = "btnResultView";
            this.btnResultView.Size = new System.Drawing.Size(88, 24);
            this.btnResultView.TabIndex = 4;
            this.btnResultView.Text = "結果表示";
            this.btnResultView.UseVisualStyleBackColor = true;
            this.btnResultView.Click += new System.EventHandler(this.btnResultView_Click);
            // 
            // btnHistory
            // 
            this.btnHistory.Location = new System.Drawing.Point(461, 16);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(88, 24);
            this.btnHistory.TabIndex = 5;
            this.btnHistory.Text = "履歴読込";
            this.btnHistory.UseVisualStyleBackColor = true;
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // btnRaceConfig
            // 
            this.btnRaceConfig.Location = new System.Drawing.Point(6, 42);
            this.btnRaceConfig.Name = "btnRaceConfig";
            this.btnRaceConfig.Size = new System.Drawing.Size(88, 24);
            this.btnRaceConfig.TabIndex = 6;
            this.btnRaceConfig.Text = "設定";
            this.btnRaceConfig.UseVisualStyleBackColor = true;
            this.btnRaceConfig.Click += new System.EventHandler(this.btnRaceConfig_Click);
            // 
            // btnCarList
            // 
            this.btnCarList.Location = new System.Drawing.Point(97, 42);
            this.btnCarList.Name = "btnCarList";
            this.btnCarList.Size = new System.Drawing.Size(88, 24);
            this.btnCarList.TabIndex = 7;
            this.btnCarList.Text = "車両リスト";
            this.btnCarList.UseVisualStyleBackColor = true;
            this.btnCarList.Click += new System.EventHandler(this.btnCarList_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(188, 42);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(88, 24);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.Text = "印刷";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(279, 42);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(88, 24);
            this.button2.TabIndex = 9;
            this.button2.Text = "CSV保存";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(370, 42);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(88, 24);
            this.button1.TabIndex = 10;
            this.button1.Text = "レース進行";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnTestAdd
            // 
            this.btnTestAdd.Location = new System.Drawing.Point(461, 42);
            this.btnTestAdd.Name = "btnTestAdd";
            this.btnTestAdd.Size = new System.Drawing.Size(88, 24);
            this.btnTestAdd.TabIndex = 11;
            this.btnTestAdd.Text = "テスト送信";
            this.btnTestAdd.UseVisualStyleBackColor = true;
            this.btnTestAdd.Click += new System.EventHandler(this.btnTestAdd_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(874, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "残り時間";
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox1.Location = new System.Drawing.Point(874, 24);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(120, 28);
            this.textBox1.TabIndex = 3;
            this.textBox1.TabStop = false;
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtRaceTitle
            // 
            this.txtRaceTitle.Location = new System.Drawing.Point(8, 78);
            this.txtRaceTitle.Name = "txtRaceTitle";
            this.txtRaceTitle.ReadOnly = true;
            this.txtRaceTitle.Size = new System.Drawing.Size(450, 19);
            this.txtRaceTitle.TabIndex = 4;
            this.txtRaceTitle.TabStop = false;
            this.txtRaceTitle.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 81);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "コースレコード";
            // 
            // txtRecoedTime
            // 
            this.txtRecoedTime.Location = new System.Drawing.Point(96, 78);
            this.txtRecoedTime.Name = "txtRecoedTime";
            this.txtRecoedTime.ReadOnly = true;
            this.txtRecoedTime.Size = new System.Drawing.Size(300, 19);
            this.txtRecoedTime.TabIndex = 6;
            this.txtRecoedTime.TabStop = false;
            // 
            // btnCuresTimeClear
            // 
            this.btnCuresTimeClear.Location = new System.Drawing.Point(400, 76);
            this.btnCuresTimeClear.Name = "btnCuresTimeClear";
            this.btnCuresTimeClear.Size = new System.Drawing.Size(58, 23);
            this.btnCuresTimeClear.TabIndex = 7;
            this.btnCuresTimeClear.Text = "クリア";
            this.btnCuresTimeClear.UseVisualStyleBackColor = true;
            this.btnCuresTimeClear.Click += new System.EventHandler(this.btnCuresTimeClear_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 104);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.freeRunDataGridView);
            this.splitContainer1.Panel1.Controls.Add(this.panel2);
            this.splitContainer1.Panel1.Controls.Add(this.raceDataGridView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.listBox1);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Size = new System.Drawing.Size(1000, 556);
            this.splitContainer1.SplitterDistance = 812;
            this.splitContainer1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.traning10DataGridView);
            this.panel2.Controls.Add(this.lblName10);
            this.panel2.Controls.Add(this.traning4DataGridView);
            this.panel2.Controls.Add(this.lblName4);
            this.panel2.Controls.Add(this.traning2DataGridView);
            this.panel2.Controls.Add(this.lblName2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(812, 556);
            this.panel2.TabIndex = 1;
            this.panel2.SizeChanged += new System.EventHandler(this.panel2_SizeChanged);
            // 
            // lblName2
            // 
            this.lblName2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblName2.Location = new System.Drawing.Point(0, 0);
            this.lblName2.Name = "lblName2";
            this.lblName2.Size = new System.Drawing.Size(812, 20);
            this.lblName2.TabIndex = 0;
            this.lblName2.Text = "3分";
            this.lblName2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName4
            // 
            this.lblName4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblName4.Location = new System.Drawing.Point(0, 185);
            this.lblName4.Name = "lblName4";
            this.lblName4.Size = new System.Drawing.Size(812, 20);
            this.lblName4.TabIndex = 2;
            this.lblName4.Text = "4分";
            this.lblName4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName10
            // 
            this.lblName10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName10.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblName10.Location = new System.Drawing.Point(0, 370);
            this.lblName10.Name = "lblName10";
            this.lblName10.Size = new System.Drawing.Size(812, 20);
            this.lblName10.TabIndex = 4;
            this.lblName10.Text = "10分";
            this.lblName10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblName10.DoubleClick += new System.EventHandler(this.lblName10_DoubleClick);
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(184, 18);
            this.label3.TabIndex = 0;
            this.label3.Text = "受信";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.IntegralHeight = false;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(0, 18);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(184, 538);
            this.listBox1.TabIndex = 1;
            // 
            // freeRunDataGridView
            // 
            this.freeRunDataGridView.AllowUserToAddRows = false;
            this.freeRunDataGridView.AllowUserToDeleteRows = false;
            this.freeRunDataGridView.AutoGenerateColumns = false;
            this.freeRunDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.freeRunDataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.freeRunDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.freeRunDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.voice,
            this.id,
            this.no,
            this.freeRunColName,
            this.lapDataGridViewTextBoxColumn1,
            this.bastDataGridViewTextBoxColumn1,
            this.bast2DataGridViewTextBoxColumn,
            this.bast3DataGridViewTextBoxColumn,
            this.laptime,
            this.aveDataGridViewTextBoxColumn1,
            this.freeRunColTagid,
            this.clear});
            this.freeRunDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.freeRunDataGridView.Location = new System.Drawing.Point(0, 0);
            this.freeRunDataGridView.MultiSelect = false;
            this.freeRunDataGridView.Name = "freeRunDataGridView";
            this.freeRunDataGridView.ReadOnly = true;
            this.freeRunDataGridView.RowHeadersVisible = false;
            this.freeRunDataGridView.RowTemplate.Height = 44;
            this.freeRunDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.freeRunDataGridView.Size = new System.Drawing.Size(812, 556);
            this.freeRunDataGridView.TabIndex = 0;
            this.freeRunDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.freeRunDataGridView_CellContentClick);
            this.freeRunDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.freeRunDataGridView_CellDoubleClick);
            this.freeRunDataGridView.Resize += new System.EventHandler(this.freeRunDataGridView_Resize);
            // 
            // voice
            // 
            this.voice.DataPropertyName = "voice";
            this.voice.FillWeight = 40F;
            this.voice.HeaderText = "音声";
            this.voice.Name = "voice";
            this.voice.ReadOnly = true;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // no
            // 
            this.no.DataPropertyName = "no";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.no.DefaultCellStyle = dataGridViewCellStyle1;
            this.no.FillWeight = 50F;
            this.no.HeaderText = "NO";
            this.no.Name = "no";
            this.no.ReadOnly = true;
            // 
            // freeRunColName
            // 
            this.freeRunColName.DataPropertyName = "name";
            this.freeRunColName.FillWeight = 200F;
            this.freeRunColName.HeaderText = "名前";
            this.freeRunColName.Name = "freeRunColName";
            this.freeRunColName.ReadOnly = true;
            // 
            // lapDataGridViewTextBoxColumn1
            // 
            this.lapDataGridViewTextBoxColumn1.DataPropertyName = "lap";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lapDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.lapDataGridViewTextBoxColumn1.FillWeight = 60F;
            this.lapDataGridViewTextBoxColumn1.HeaderText = "周回";
            this.lapDataGridViewTextBoxColumn1.Name = "lapDataGridViewTextBoxColumn1";
            this.lapDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // bastDataGridViewTextBoxColumn1
            // 
            this.bastDataGridViewTextBoxColumn1.DataPropertyName = "bast";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N3";
            this.bastDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.bastDataGridViewTextBoxColumn1.HeaderText = "ベスト１";
            this.bastDataGridViewTextBoxColumn1.Name = "bastDataGridViewTextBoxColumn1";
            this.bastDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // bast2DataGridViewTextBoxColumn
            // 
            this.bast2DataGridViewTextBoxColumn.DataPropertyName = "bast2";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N3";
            this.bast2DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.bast2DataGridViewTextBoxColumn.HeaderText = "ベスト２";
            this.bast2DataGridViewTextBoxColumn.Name = "bast2DataGridViewTextBoxColumn";
            this.bast2DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bast3DataGridViewTextBoxColumn
            // 
            this.bast3DataGridViewTextBoxColumn.DataPropertyName = "bast3";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N3";
            this.bast3DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.bast3DataGridViewTextBoxColumn.HeaderText = "ベスト３";
            this.bast3DataGridViewTextBoxColumn.Name = "bast3DataGridViewTextBoxColumn";
            this.bast3DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // laptime
            // 
            this.laptime.DataPropertyName = "laptime";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N3";
            this.laptime.DefaultCellStyle = dataGridViewCellStyle6;
            this.laptime.HeaderText = "ラストラップ";
            this.laptime.Name = "laptime";
            this.laptime.ReadOnly = true;
            // 
            // aveDataGridViewTextBoxColumn1
            // 
            this.aveDataGridViewTextBoxColumn1.DataPropertyName = "ave";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N3";
            this.aveDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle7;
            this.aveDataGridViewTextBoxColumn1.HeaderText = "平均";
            this.aveDataGridViewTextBoxColumn1.Name = "aveDataGridViewTextBoxColumn1";
            this.aveDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // freeRunColTagid
            // 
            this.freeRunColTagid.DataPropertyName = "tagid";
            this.freeRunColTagid.HeaderText = "タグID";
            this.freeRunColTagid.Name = "freeRunColTagid";
            this.freeRunColTagid.ReadOnly = true;
            this.freeRunColTagid.Visible = false;
            // 
            // clear
            // 
            this.clear.FillWeight = 90F;
            this.clear.HeaderText = "クリア";
            this.clear.Name = "clear";
            this.clear.ReadOnly = true;
            this.clear.Text = "クリア";
            this.clear.UseColumnTextForButtonValue = true;
            // 
            // traning2DataGridView
            // 
            this.traning2DataGridView.AllowUserToAddRows = false;
            this.traning2DataGridView.AllowUserToDeleteRows = false;
            this.traning2DataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.traning2DataGridView.AutoGenerateColumns = false;
            this.traning2DataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.traning2DataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.traning2DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.traning2DataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.traning2DataGridEntry,
            this.traning2DataGridNo,
            this.trainig2DataGridNo,
            this.dataGridViewTextBoxColumn2,
            this.trainig2DataGridLap,
            this.dataGridViewTextBoxColumn4,
            this.trainig2DataGridTime,
            this.trainig2DataGridAve,
            this.trainig2DataGridLastTime,
            this.trainig2DataGrid5Lap,
            this.trainig2DataGridYLap,
            this.trainig2DataGridTagid});
            this.traning2DataGridView.Location = new System.Drawing.Point(0, 20);
            this.traning2DataGridView.MultiSelect = false;
            this.traning2DataGridView.Name = "traning2DataGridView";
            this.traning2DataGridView.ReadOnly = true;
            this.traning2DataGridView.RowHeadersVisible = false;
            this.traning2DataGridView.RowTemplate.Height = 21;
            this.traning2DataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.traning2DataGridView.Size = new System.Drawing.Size(812, 165);
            this.traning2DataGridView.TabIndex = 1;
            this.traning2DataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.traning2DataGridView_CellDoubleClick);
            this.traning2DataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.raceDataGridView_CellFormatting);
            // 
            // traning2DataGridEntry
            // 
            this.traning2DataGridEntry.DataPropertyName = "entry";
            this.traning2DataGridEntry.HeaderText = "エントリー";
            this.traning2DataGridEntry.Name = "traning2DataGridEntry";
            this.traning2DataGridEntry.ReadOnly = true;
            this.traning2DataGridEntry.Visible = false;
            // 
            // traning2DataGridNo
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.traning2DataGridNo.DefaultCellStyle = dataGridViewCellStyle8;
            this.traning2DataGridNo.FillWeight = 50F;
            this.traning2DataGridNo.HeaderText = "順位";
            this.traning2DataGridNo.Name = "traning2DataGridNo";
            this.traning2DataGridNo.ReadOnly = true;
            // 
            // trainig2DataGridNo
            // 
            this.trainig2DataGridNo.DataPropertyName = "no";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.trainig2DataGridNo.DefaultCellStyle = dataGridViewCellStyle9;
            this.trainig2DataGridNo.FillWeight = 50F;
            this.trainig2DataGridNo.HeaderText = "NO";
            this.trainig2DataGridNo.Name = "trainig2DataGridNo";
            this.trainig2DataGridNo.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "name";
            this.dataGridViewTextBoxColumn2.FillWeight = 200F;
            this.dataGridViewTextBoxColumn2.HeaderText = "名前";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // trainig2DataGridLap
            // 
            this.trainig2DataGridLap.DataPropertyName = "lap";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.trainig2DataGridLap.DefaultCellStyle = dataGridViewCellStyle10;
            this.trainig2DataGridLap.FillWeight = 60F;
            this.trainig2DataGridLap.HeaderText = "周回";
            this.trainig2DataGridLap.Name = "trainig2DataGridLap";
            this.trainig2DataGridLap.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "bast";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N3";
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn4.HeaderText = "ベスト";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // trainig2DataGridTime
            // 
            this.trainig2DataGridTime.DataPropertyName = "time";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.trainig2DataGridTime.DefaultCellStyle = dataGridViewCellStyle12;
            this.trainig2DataGridTime.HeaderText = "トータルタイム";
            this.trainig2DataGridTime.Name = "trainig2DataGridTime";
            this.trainig2DataGridTime.ReadOnly = true;
            // 
            // trainig2DataGridAve
            // 
            this.trainig2DataGridAve.DataPropertyName = "ave";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N3";
            this.trainig2DataGridAve.DefaultCellStyle = dataGridViewCellStyle13;
            this.trainig2DataGridAve.HeaderText = "平均";
            this.trainig2DataGridAve.Name = "trainig2DataGridAve";
            this.trainig2DataGridAve.ReadOnly = true;
            // 
            // trainig2DataGridLastTime
            // 
            this.trainig2DataGridLastTime.DataPropertyName = "laptime";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N3";
            this.trainig2DataGridLastTime.DefaultCellStyle = dataGridViewCellStyle14;
            this.trainig2DataGridLastTime.HeaderText = "ラストラップ";
            this.trainig2DataGridLastTime.Name = "trainig2DataGridLastTime";
            this.trainig2DataGridLastTime.ReadOnly = true;
            // 
            // trainig2DataGrid5Lap
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.trainig2DataGrid5Lap.DefaultCellStyle = dataGridViewCellStyle15;
            this.trainig2DataGrid5Lap.HeaderText = "5周平均";
            this.trainig2DataGrid5Lap.Name = "trainig2DataGrid5Lap";
            this.trainig2DataGrid5Lap.ReadOnly = true;
            // 
            // trainig2DataGridYLap
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.trainig2DataGridYLap.DefaultCellStyle = dataGridViewCellStyle16;
            this.trainig2DataGridYLap.HeaderText = "予想周回";
            this.trainig2DataGridYLap.Name = "trainig2DataGridYLap";
            this.trainig2DataGridYLap.ReadOnly = true;
            // 
            // trainig2DataGridTagid
            // 
            this.trainig2DataGridTagid.DataPropertyName = "tagid";
            this.trainig2DataGridTagid.HeaderText = "タグID";
            this.trainig2DataGridTagid.Name = "trainig2DataGridTagid";
            this.trainig2DataGridTagid.ReadOnly = true;
            this.trainig2DataGridTagid.Visible = false;
            // 
            // traning4DataGridView
            // 
            this.traning4DataGridView.AllowUserToAddRows = false;
            this.traning4DataGridView.AllowUserToDeleteRows = false;
            this.traning4DataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.traning4DataGridView.AutoGenerateColumns = false;
            this.traning4DataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.traning4DataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.traning4DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.traning4DataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.traning4DataGridEntry,
            this.traning4DataGridNo,
            this.trainig4DataGridNO,
            this.dataGridViewTextBoxColumn8,
            this.trainig4DataGridLap,
            this.dataGridViewTextBoxColumn10,
            this.trainig4DataGridTime,
            this.trainig4DataGridAve,
            this.trainig4DataGridLastTime,
            this.trainig4DataGrid5Lap,
            this.trainig4DataGridYLap,
            this.trainig4DataGridTagid});
            this.traning4DataGridView.Location = new System.Drawing.Point(0, 205);
            this.traning4DataGridView.MultiSelect = false;
            this.traning4DataGridView.Name = "traning4DataGridView";
            this.traning4DataGridView.ReadOnly = true;
            this.traning4DataGridView.RowHeadersVisible = false;
            this.traning4DataGridView.RowTemplate.Height = 21;
            this.traning4DataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.traning4DataGridView.Size = new System.Drawing.Size(812, 165);
            this.traning4DataGridView.TabIndex = 3;
            this.traning4DataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.traning4DataGridView_CellDoubleClick);
            this.traning4DataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.raceDataGridView_CellFormatting);
            // 
            // traning4DataGridEntry
            // 
            this.traning4DataGridEntry.DataPropertyName = "entry";
            this.traning4DataGridEntry.HeaderText = "エントリー";
            this.traning4DataGridEntry.Name = "traning4DataGridEntry";
            this.traning4DataGridEntry.ReadOnly = true;
            this.traning4DataGridEntry.Visible = false;
            // 
            // traning4DataGridNo
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.traning4DataGridNo.DefaultCellStyle = dataGridViewCellStyle17;
            this.traning4DataGridNo.FillWeight = 50F;
            this.traning4DataGridNo.HeaderText = "順位";
            this.traning4DataGridNo.Name = "traning4DataGridNo";
            this.traning4DataGridNo.ReadOnly = true;
            // 
            // trainig4DataGridNO
            // 
            this.trainig4DataGridNO.DataPropertyName = "no";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.trainig4DataGridNO.DefaultCellStyle = dataGridViewCellStyle18;
            this.trainig4DataGridNO.FillWeight = 50F;
            this.trainig4DataGridNO.HeaderText = "NO";
            this.trainig4DataGridNO.Name = "trainig4DataGridNO";
            this.trainig4DataGridNO.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.DataPropertyName = "name";
            this.dataGridViewTextBoxColumn8.FillWeight = 200F;
            this.dataGridViewTextBoxColumn8.HeaderText = "名前";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // trainig4DataGridLap
            // 
            this.trainig4DataGridLap.DataPropertyName = "lap";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.trainig4DataGridLap.DefaultCellStyle = dataGridViewCellStyle19;
            this.trainig4DataGridLap.FillWeight = 60F;
            this.trainig4DataGridLap.HeaderText = "周回";
            this.trainig4DataGridLap.Name = "trainig4DataGridLap";
            this.trainig4DataGridLap.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "bast";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N3";
            this.dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridViewTextBoxColumn10.HeaderText = "ベスト";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            // 
            // trainig4DataGridTime
            // 
            this.trainig4DataGridTime.DataPropertyName = "time";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.trainig4DataGridTime.DefaultCellStyle = dataGridViewCellStyle21;
            this.trainig4DataGridTime.HeaderText = "トータルタイム";
            this.trainig4DataGridTime.Name = "trainig4DataGridTime";
            this.trainig4DataGridTime.ReadOnly = true;
            // 
            // trainig4DataGridAve
            // 
            this.trainig4DataGridAve.DataPropertyName = "ave";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Format = "N3";
            this.trainig4DataGridAve.DefaultCellStyle = dataGridViewCellStyle22;
            this.trainig4DataGridAve.HeaderText = "平均";
            this.trainig4DataGridAve.Name = "trainig4DataGridAve";
            this.trainig4DataGridAve.ReadOnly = true;
            // 
            // trainig4DataGridLastTime
            // 
            this.trainig4DataGridLastTime.DataPropertyName = "laptime";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle23.Format = "N3";
            this.trainig4DataGridLastTime.DefaultCellStyle = dataGridViewCellStyle23;
            this.trainig4DataGridLastTime.HeaderText = "ラストラップ";
            this.trainig4DataGridLastTime.Name = "trainig4DataGridLastTime";
            this.trainig4DataGridLastTime.ReadOnly = true;
            // 
            // trainig4DataGrid5Lap
            // 
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.trainig4DataGrid5Lap.DefaultCellStyle = dataGridViewCellStyle24;
            this.trainig4DataGrid5Lap.HeaderText = "5周平均";
            this.trainig4DataGrid5Lap.Name = "trainig4DataGrid5Lap";
            this.trainig4DataGrid5Lap.ReadOnly = true;
            // 
            // trainig4DataGridYLap
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.trainig4DataGridYLap.DefaultCellStyle = dataGridViewCellStyle25;
            this.trainig4DataGridYLap.HeaderText = "予想周回";
            this.trainig4DataGridYLap.Name = "trainig4DataGridYLap";
            this.trainig4DataGridYLap.ReadOnly = true;
            // 
            // trainig4DataGridTagid
            // 
            this.trainig4DataGridTagid.DataPropertyName = "tagid";
            this.trainig4DataGridTagid.HeaderText = "タグID";
            this.trainig4DataGridTagid.Name = "trainig4DataGridTagid";
            this.trainig4DataGridTagid.ReadOnly = true;
            this.trainig4DataGridTagid.Visible = false;
            // 
            // traning10DataGridView
            // 
            this.traning10DataGridView.AllowUserToAddRows = false;
            this.traning10DataGridView.AllowUserToDeleteRows = false;
            this.traning10DataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.traning10DataGridView.AutoGenerateColumns = false;
            this.traning10DataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.traning10DataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.traning10DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.traning10DataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.traning10DataGridEntry,
            this.traning10DataGridNo,
            this.trainig10DataGridNO,
            this.dataGridViewTextBoxColumn14,
            this.trainig10DataGridLap,
            this.trainig10DataGridLap4,
            this.lap2,
            this.trainig10DataGridDobon,
            this.trainig10DataGridSplash,
            this.dataGridViewTextBoxColumn16,
            this.trainig10DataGridBast2,
            this.trainig10DataGridBast3,
            this.trainig10DataGridTime,
            this.trainig10DataGridAve,
            this.trainig10DataGridLastTime,
            this.timediff,
            this.topdiff,
            this.trainig10DataGrid5Lap,
            this.trainig10DataGridYLap,
            this.trainig10DataGridTagid});
            this.traning10DataGridView.ContextMenuStrip = this.contextMenuStrip1;
            this.traning10DataGridView.Location = new System.Drawing.Point(0, 390);
            this.traning10DataGridView.MultiSelect = false;
            this.traning10DataGridView.Name = "traning10DataGridView";
            this.traning10DataGridView.ReadOnly = true;
            this.traning10DataGridView.RowHeadersVisible = false;
            this.traning10DataGridView.RowTemplate.Height = 21;
            this.traning10DataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.traning10DataGridView.Size = new System.Drawing.Size(812, 165);
            this.traning10DataGridView.TabIndex = 5;
            this.traning10DataGridView.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.traning10DataGridView_CellContextMenuStripNeeded);
            this.traning10DataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.traning10DataGridView_CellDoubleClick);
            this.traning10DataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.traning10DataGridView_CellMouseDown);
            this.traning10DataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.raceDataGridView_CellFormatting);
            this.traning10DataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.traning10DataGridView_ColumnHeaderMouseClick);
            this.traning10DataGridView.Resize += new System.EventHandler(this.traning10DataGridView_Resize);
            // 
            // traning10DataGridEntry
            // 
            this.traning10DataGridEntry.DataPropertyName = "entry";
            this.traning10DataGridEntry.HeaderText = "エントリー";
            this.traning10DataGridEntry.Name = "traning10DataGridEntry";
            this.traning10DataGridEntry.ReadOnly = true;
            this.traning10DataGridEntry.Visible = false;
            // 
            // traning10DataGridNo
            // 
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.traning10DataGridNo.DefaultCellStyle = dataGridViewCellStyle26;
            this.traning10DataGridNo.FillWeight = 50F;
            this.traning10DataGridNo.HeaderText = "順位";
            this.traning10DataGridNo.Name = "traning10DataGridNo";
            this.traning10DataGridNo.ReadOnly = true;
            // 
            // trainig10DataGridNO
            // 
            this.trainig10DataGridNO.DataPropertyName = "no";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.trainig10DataGridNO.DefaultCellStyle = dataGridViewCellStyle27;
            this.trainig10DataGridNO.FillWeight = 50F;
            this.trainig10DataGridNO.HeaderText = "NO";
            this.trainig10DataGridNO.Name = "trainig10DataGridNO";
            this.trainig10DataGridNO.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.DataPropertyName = "name";
            this.dataGridViewTextBoxColumn14.FillWeight = 200F;
            this.dataGridViewTextBoxColumn14.HeaderText = "名前";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            // 
            // trainig10DataGridLap
            // 
            this.trainig10DataGridLap.DataPropertyName = "lap";
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.trainig10DataGridLap.DefaultCellStyle = dataGridViewCellStyle28;
            this.trainig10DataGridLap.FillWeight = 60F;
            this.trainig10DataGridLap.HeaderText = "周回";
            this.trainig10DataGridLap.Name = "trainig10DataGridLap";
            this.trainig10DataGridLap.ReadOnly = true;
            // 
            // trainig10DataGridLap4
            // 
            this.trainig10DataGridLap4.DataPropertyName = "lap4";
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.trainig10DataGridLap4.DefaultCellStyle = dataGridViewCellStyle29;
            this.trainig10DataGridLap4.FillWeight = 50F;
            this.trainig10DataGridLap4.HeaderText = "超過";
            this.trainig10DataGridLap4.Name = "trainig10DataGridLap4";
            this.trainig10DataGridLap4.ReadOnly = true;
            // 
            // lap2
            // 
            this.lap2.DataPropertyName = "lap2";
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lap2.DefaultCellStyle = dataGridViewCellStyle30;
            this.lap2.FillWeight = 50F;
            this.lap2.HeaderText = "補正";
            this.lap2.Name = "lap2";
            this.lap2.ReadOnly = true;
            // 
            // trainig10DataGridDobon
            // 
            this.trainig10DataGridDobon.DataPropertyName = "dbon";
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.trainig10DataGridDobon.DefaultCellStyle = dataGridViewCellStyle31;
            this.trainig10DataGridDobon.FillWeight = 50F;
            this.trainig10DataGridDobon.HeaderText = "ドボン";
            this.trainig10DataGridDobon.Name = "trainig10DataGridDobon";
            this.trainig10DataGridDobon.ReadOnly = true;
            // 
            // trainig10DataGridSplash
            // 
            this.trainig10DataGridSplash.DataPropertyName = "splash";
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.trainig10DataGridSplash.DefaultCellStyle = dataGridViewCellStyle32;
            this.trainig10DataGridSplash.FillWeight = 50F;
            this.trainig10DataGridSplash.HeaderText = "スプラッシュ";
            this.trainig10DataGridSplash.Name = "trainig10DataGridSplash";
            this.trainig10DataGridSplash.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.DataPropertyName = "bast";
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle33.Format = "N3";
            this.dataGridViewTextBoxColumn16.DefaultCellStyle = dataGridViewCellStyle33;
            this.dataGridViewTextBoxColumn16.HeaderText = "ベスト";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            // 
            // trainig10DataGridBast2
            // 
            this.trainig10DataGridBast2.DataPropertyName = "bast2";
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle34.Format = "N3";
            this.trainig10DataGridBast2.DefaultCellStyle = dataGridViewCellStyle34;
            this.trainig10DataGridBast2.HeaderText = "ベスト２";
            this.trainig10DataGridBast2.Name = "trainig10DataGridBast2";
            this.trainig10DataGridBast2.ReadOnly = true;
            this.trainig10DataGridBast2.Visible = false;
            // 
            // trainig10DataGridBast3
            // 
            this.trainig10DataGridBast3.DataPropertyName = "bast3";
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle35.Format = "N3";
            this.trainig10DataGridBast3.DefaultCellStyle = dataGridViewCellStyle35;
            this.trainig10DataGridBast3.HeaderText = "ベスト３";
            this.trainig10DataGridBast3.Name = "trainig10DataGridBast3";
            this.trainig10DataGridBast3.ReadOnly = true;
            this.trainig10DataGridBast3.Visible = false;
            // 
            // trainig10DataGridTime
            // 
            this.trainig10DataGridTime.DataPropertyName = "time";
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.trainig10DataGridTime.DefaultCellStyle = dataGridViewCellStyle36;
            this.trainig10DataGridTime.HeaderText = "トータルタイム";
            this.trainig10DataGridTime.Name = "trainig10DataGridTime";
            this.trainig10DataGridTime.ReadOnly = true;
            // 
            // trainig10DataGridAve
            // 
            this.trainig10DataGridAve.DataPropertyName = "ave";
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle37.Format = "N3";
            this.trainig10DataGridAve.DefaultCellStyle = dataGridViewCellStyle37;
            this.trainig10DataGridAve.HeaderText = "平均";
            this.trainig10DataGridAve.Name = "trainig10DataGridAve";
            this.trainig10DataGridAve.ReadOnly = true;
            // 
            // trainig10DataGridLastTime
            // 
            this.trainig10DataGridLastTime.DataPropertyName = "laptime";
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle38.Format = "N3";
            this.trainig10DataGridLastTime.DefaultCellStyle = dataGridViewCellStyle38;
            this.trainig10DataGridLastTime.HeaderText = "ラストラップ";
            this.trainig10DataGridLastTime.Name = "trainig10DataGridLastTime";
            this.trainig10DataGridLastTime.ReadOnly = true;
            // 
            // timediff
            // 
            this.timediff.DataPropertyName = "timediff";
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.timediff.DefaultCellStyle = dataGridViewCellStyle39;
            this.timediff.HeaderText = "タイム差";
            this.timediff.Name = "timediff";
            this.timediff.ReadOnly = true;
            // 
            // topdiff
            // 
            this.topdiff.DataPropertyName = "topdiff";
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.topdiff.DefaultCellStyle = dataGridViewCellStyle40;
            this.topdiff.HeaderText = "トップ差";
            this.topdiff.Name = "topdiff";
            this.topdiff.ReadOnly = true;
            // 
            // trainig10DataGrid5Lap
            // 
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.trainig10DataGrid5Lap.DefaultCellStyle = dataGridViewCellStyle41;
            this.trainig10DataGrid5Lap.HeaderText = "5周平均";
            this.trainig10DataGrid5Lap.Name = "trainig10DataGrid5Lap";
            this.trainig10DataGrid5Lap.ReadOnly = true;
            // 
            // trainig10DataGridYLap
            // 
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.trainig10DataGridYLap.DefaultCellStyle = dataGridViewCellStyle42;
            this.trainig10DataGridYLap.HeaderText = "予想周回";
            this.trainig10DataGridYLap.Name = "trainig10DataGridYLap";
            this.trainig10DataGridYLap.ReadOnly = true;
            // 
            // trainig10DataGridTagid
            // 
            this.trainig10DataGridTagid.DataPropertyName = "tagid";
            this.trainig10DataGridTagid.HeaderText = "タグID";
            this.trainig10DataGridTagid.Name = "trainig10DataGridTagid";
            this.trainig10DataGridTagid.ReadOnly = true;
            this.trainig10DataGridTagid.Visible = false;
            // 
            // raceDataGridView
            // 
            this.raceDataGridView.AllowUserToAddRows = false;
            this.raceDataGridView.AllowUserToDeleteRows = false;
            this.raceDataGridView.AutoGenerateColumns = false;
            this.raceDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.raceDataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.raceDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.raceDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.noDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.lapDataGridViewTextBoxColumn,
            this.bastDataGridViewTextBoxColumn,
            this.timeDataGridViewTextBoxColumn,
            this.aveDataGridViewTextBoxColumn});
            this.raceDataGridView.Location = new System.Drawing.Point(0, 0);
            this.raceDataGridView.MultiSelect = false;
            this.raceDataGridView.Name = "raceDataGridView";
            this.raceDataGridView.ReadOnly = true;
            this.raceDataGridView.RowHeadersVisible = false;
            this.raceDataGridView.RowTemplate.Height = 21;
            this.raceDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.raceDataGridView.Size = new System.Drawing.Size(240, 120);
            this.raceDataGridView.TabIndex = 2;
            this.raceDataGridView.Visible = false;
            this.raceDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.raceDataGridView_CellFormatting);
            // 
            // noDataGridViewTextBoxColumn
            // 
            this.noDataGridViewTextBoxColumn.DataPropertyName = "no";
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.noDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle43;
            this.noDataGridViewTextBoxColumn.FillWeight = 50F;
            this.noDataGridViewTextBoxColumn.HeaderText = "NO";
            this.noDataGridViewTextBoxColumn.Name = "noDataGridViewTextBoxColumn";
            this.noDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "name";
            this.nameDataGridViewTextBoxColumn.FillWeight = 200F;
            this.nameDataGridViewTextBoxColumn.HeaderText = "名前";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // lapDataGridViewTextBoxColumn
            // 
            this.lapDataGridViewTextBoxColumn.DataPropertyName = "lap";
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lapDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle44;
            this.lapDataGridViewTextBoxColumn.FillWeight = 60F;
            this.lapDataGridViewTextBoxColumn.HeaderText = "周回";
            this.lapDataGridViewTextBoxColumn.Name = "lapDataGridViewTextBoxColumn";
            this.lapDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bastDataGridViewTextBoxColumn
            // 
            this.bastDataGridViewTextBoxColumn.DataPropertyName = "bast";
            dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle45.Format = "N3";
            this.bastDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle45;
            this.bastDataGridViewTextBoxColumn.HeaderText = "ベスト";
            this.bastDataGridViewTextBoxColumn.Name = "bastDataGridViewTextBoxColumn";
            this.bastDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // timeDataGridViewTextBoxColumn
            // 
            this.timeDataGridViewTextBoxColumn.DataPropertyName = "time";
            dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.timeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle46;
            this.timeDataGridViewTextBoxColumn.HeaderText = "トータルタイム";
            this.timeDataGridViewTextBoxColumn.Name = "timeDataGridViewTextBoxColumn";
            this.timeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // aveDataGridViewTextBoxColumn
            // 
            this.aveDataGridViewTextBoxColumn.DataPropertyName = "ave";
            dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle47.Format = "N3";
            this.aveDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle47;
            this.aveDataGridViewTextBoxColumn.HeaderText = "平均";
            this.aveDataGridViewTextBoxColumn.Name = "aveDataGridViewTextBoxColumn";
            this.aveDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTitle,
            this.toolStripSeparator1,
            this.lap1Dec,
            this.lap1Inc});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(161, 79);
            // 
            // toolStripTitle
            // 
            this.toolStripTitle.Name = "toolStripTitle";
            this.toolStripTitle.ReadOnly = true;
            this.toolStripTitle.Size = new System.Drawing.Size(100, 19);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // lap1Dec
            // 
            this.lap1Dec.Name = "lap1Dec";
            this.lap1Dec.Size = new System.Drawing.Size(160, 22);
            this.lap1Dec.Text = "周回 -1";
            this.lap1Dec.Click += new System.EventHandler(this.lap1Dec_Click);
            // 
            // lap1Inc
            // 
            this.lap1Inc.Name = "lap1Inc";
            this.lap1Inc.Size = new System.Drawing.Size(160, 22);
            this.lap1Inc.Text = "周回 +1";
            this.lap1Inc.Click += new System.EventHandler(this.lap1Inc_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 660);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "FrmMain";
            this.Text = "QuasaTo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.raceDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.freeRunDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.freeLapDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.raceLapDataTable)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRaceTime)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.freeRunDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.traning2DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.traning4DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.traning10DataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.raceDataGridView)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

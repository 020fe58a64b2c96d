namespace QuasaTo.RaceResult
{
    partial class ResultControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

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
            this.colRaceID = new System.Data.DataColumn();
            this.colTagID = new System.Data.DataColumn();
            this.colEntryName = new System.Data.DataColumn();
            this.colResultLap = new System.Data.DataColumn();
            this.colResultBest = new System.Data.DataColumn();
            this.colResultTime = new System.Data.DataColumn();
            this.colResult1Lap = new System.Data.DataColumn();
            this.colResult1Best = new System.Data.DataColumn();
            this.colResult1Time = new System.Data.DataColumn();
            this.colResult2Lap = new System.Data.DataColumn();
            this.colResult2Best = new System.Data.DataColumn();
            this.colResult2Time = new System.Data.DataColumn();
            this.colResult3Lap = new System.Data.DataColumn();
            this.colResult3Best = new System.Data.DataColumn();
            this.colResult3Time = new System.Data.DataColumn();
            this.colResult4Lap = new System.Data.DataColumn();
            this.colResult4Best = new System.Data.DataColumn();
            this.colResult4Time = new System.Data.DataColumn();
            this.RaceDataSet = new System.Data.DataSet();
            this.raceRsultTable = new System.Data.DataTable();
            this.colBestRound = new System.Data.DataColumn();
            this.colNo = new System.Data.DataColumn();
            this.colResultPoint = new System.Data.DataColumn();
            this.colResult1Point = new System.Data.DataColumn();
            this.colResult2Point = new System.Data.DataColumn();
            this.colResult3Point = new System.Data.DataColumn();
            this.colResult4Point = new System.Data.DataColumn();
            this.colRound1id = new System.Data.DataColumn();
            this.colRound2id = new System.Data.DataColumn();
            this.colRound3id = new System.Data.DataColumn();
            this.colRound4id = new System.Data.DataColumn();
            this.colResultRound1 = new System.Data.DataColumn();
            this.colResultRound2 = new System.Data.DataColumn();
            this.colResultRound3 = new System.Data.DataColumn();
            this.colResultRound4 = new System.Data.DataColumn();
            this.colUserid = new System.Data.DataColumn();
            this.colResultAve = new System.Data.DataColumn();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnRoundDel = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuEditResult = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.dataGridViewEx1 = new DataGridViewEx();
            this.RaceNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.raceidDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tagid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.entryNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultPoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bestRound = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultLapDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultBestDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultAve = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultRound1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.result1Point = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.result1LapDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.result1TimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.result1BestDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultRound2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.result2Point = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.result2LapDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.result2TimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.result2BestDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultRound3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.result3Point = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.result3LapDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.result3TimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.result3BestDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultRound4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.result4Point = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.result4LapDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.result4TimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.result4BestDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.round1id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.round2id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.round3id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.round4id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.RaceDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.raceRsultTable)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // colRaceID
            // 
            this.colRaceID.Caption = "RaceID";
            this.colRaceID.ColumnName = "raceid";
            this.colRaceID.DataType = typeof(int);
            // 
            // colTagID
            // 
            this.colTagID.Caption = "TagID";
            this.colTagID.ColumnName = "tagid";
            // 
            // colEntryName
            // 
            this.colEntryName.Caption = "EntryName";
            this.colEntryName.ColumnName = "entryName";
            // 
            // colResultLap
            // 
            this.colResultLap.Caption = "Result Lap";
            this.colResultLap.ColumnName = "resultLap";
            this.colResultLap.DataType = typeof(int);
            // 
            // colResultBest
            // 
            this.colResultBest.Caption = "Result Best";
            this.colResultBest.ColumnName = "resultBest";
            this.colResultBest.DataType = typeof(double);
            // 
            // colResultTime
            // 
            this.colResultTime.Caption = "Result Time";
            this.colResultTime.ColumnName = "resultTime";
            this.colResultTime.DataType = typeof(System.TimeSpan);
            // 
            // colResult1Lap
            // 
            this.colResult1Lap.Caption = "Result1 Lap";
            this.colResult1Lap.ColumnName = "result1Lap";
            this.colResult1Lap.DataType = typeof(int);
            // 
            // colResult1Best
            // 
            this.colResult1Best.Caption = "Result1 Best";
            this.colResult1Best.ColumnName = "result1Best";
            this.colResult1Best.DataType = typeof(double);
            // 
            // colResult1Time
            // 
            this.colResult1Time.ColumnName = "result1Time";
            this.colResult1Time.DataType = typeof(System.TimeSpan);
            // 
            // colResult2Lap
            // 
            this.colResult2Lap.Caption = "Result2 Lap";
            this.colResult2Lap.ColumnName = "result2Lap";
            // 
            // colResult2Best
            // 
            this.colResult2Best.Caption = "Result2 Best";
            this.colResult2Best.ColumnName = "result2Best";
            this.colResult2Best.DataType = typeof(double);
            // 
            // colResult2Time
            // 
            this.colResult2Time.Caption = "Result2 Time";
            this.colResult2Time.ColumnName = "result2Time";
            this.colResult2Time.DataType = typeof(System.TimeSpan);
            // 
            // colResult3Lap
            // 
            this.colResult3Lap.Caption = "Result3 Lap";
            this.colResult3Lap.ColumnName = "result3Lap";
            // 
            // colResult3Best
            // 
            this.colResult3Best.Caption = "Result3 Best";
            this.colResult3Best.ColumnName = "result3Best";
            this.colResult3Best.DataType = typeof(double);
            // 
            // colResult3Time
            // 
            this.colResult3Time.Caption = "Result3 Time";
            this.colResult3Time.ColumnName = "result3Time";
            this.colResult3Time.DataType = typeof(System.TimeSpan);
            // 
            // colResult4Lap
            // 
            this.colResult4Lap.Caption = "Result4 Lap";
            this.colResult4Lap.ColumnName = "result4Lap";
            // 
            // colResult4Best
            // 
            this.colResult4Best.Caption = "Result4 Best";
            this.colResult4Best.ColumnName = "result4Best";
            this.colResult4Best.DataType = typeof(double);
            // 
            // colResult4Time
            // 
            this.colResult4Time.Caption = "Result4 Time";
            this.colResult4Time.ColumnName = "result4Time";
            this.colResult4Time.DataType = typeof(System.TimeSpan);
            // 
            // RaceDataSet
            // 
            this.RaceDataSet.DataSetName = "NewDataSet";
            this.RaceDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.raceRsultTable});
            // 
            // raceRsultTable
            // 
            this.raceRsultTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.colRaceID,
            this.colTagID,
            this.colEntryName,
            this.colResultLap,
            this.colResultBest,
            this.colResultTime,
            this.colResult1Lap,
            this.colResult1Best,
            this.colResult1Time,
            this.colResult2Lap,
            this.colResult2Best,
            this.colResult2Time,
            this.colResult3Lap,
            this.colResult3Best,
            this.colResult3Time,
            this.colResult4Lap,
            this.colResult4Best,
            this.colResult4Time,
            this.colBestRound,
            this.colNo,
            this.colResultPoint,
            this.colResult1Point,
            this.colResult2Point,
            this.colResult3Point,
            this.colResult4Point,
            this.colRound1id,
            this.colRound2id,
            this.colRound3id,
            this.colRound4id,
            this.colResultRound1,
            this.colResultRound2,
            this.colResultRound3,
            this.colResultRound4,
            this.colUserid,
            this.colResultAve});
            this.raceRsultTable.TableName = "RaceTable";
            // 
            // colBestRound
            // 
            this.colBestRound.ColumnName = "bestRound";
            // 
            // colNo
            // 
            this.colNo.AutoIncrement = true;
            this.colNo.AutoIncrementSeed = ((long)(1));
            this.colNo.ColumnName = "no";
            this.colNo.DataType = typeof(short);
            // 
            // colResultPoint
            // 
            this.colResultPoint.ColumnName = "resultPoint";
            this.colResultPoint.DataType = typeof(short);
            // 
            // colResult1Point
            // 
            this.colResult1Point.ColumnName = "result1Point";
            this.colResult1Point.DataType = typeof(short);
            // 
            // colResult2Point
            // 
            this.colResult2Point.ColumnName = "result2Point";
            this.colResult2Point.DataType = typeof(short);
            // 
            // colResult3Point
            // 
            this.colResult3Point.ColumnName = "result3Point";
            this.colResult3Point.DataType = typeof(short);
            // 
            // colResult4Point
            // 
            this.colResult4Point.ColumnName = "result4Point";
            this.colResult4Point.DataType = typeof(short);
            // 
            // colRound1id
            // 
            this.colRound1id.ColumnName = "round1id";
            // 
            // colRound2id
            // 
            this.colRound2id.ColumnName = "round2id";
            // 
            // colRound3id
            // 
            this.colRound3id.ColumnName = "round3id";
            // 
            // colRound4id
            // 
            this.colRound4id.ColumnName = "round4id";
            // 
            // colResultRound1
            // 
            this.colResultRound1.Caption = "1-Round";
            this.colResultRound1.ColumnName = "resultRound1";
            this.colResultRound1.DataType = typeof(short);
            // 
            // colResultRound2
            // 
            this.colResultRound2.Caption = "2-Round";
            this.colResultRound2.ColumnName = "resultRound2";
            // 
            // colResultRound3
            // 
            this.colResultRound3.Caption = "3-Round";
            this.colResultRound3.ColumnName = "resultRound3";
            // 
            // colResultRound4
            // 
            this.colResultRound4.Caption = "4-Round";
            this.colResultRound4.ColumnName = "resultRound4";
            // 
            // colUserid
            // 
            this.colUserid.ColumnName = "userid";
            // 
            // colResultAve
            // 
            this.colResultAve.ColumnName = "resultAve";
            this.colResultAve.DataType = typeof(double);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "ベストタイム",
            "ベストラップ",
            "ポイント制-ベストタイム(予選)",
            "ポイント制-ベストラップ(予選)",
            "ポイント制-ベストタイム(決勝)",
            "ポイント制-ベストラップ(決勝)"});
            this.comboBox1.Location = new System.Drawing.Point(204, 5);
            this.comboBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(319, 24);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(141, 10);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "モード";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(988, 6);
            this.button1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(84, 25);
            this.button1.TabIndex = 3;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(1080, 6);
            this.button2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(84, 25);
            this.button2.TabIndex = 4;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(1172, 6);
            this.button3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(84, 25);
            this.button3.TabIndex = 5;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // comboBox2
            // 
            this.comboBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "ベストタイム",
            "ベストラップ",
            "ポイント制-ベストタイム",
            "ポイント制-ベストラップ"});
            this.comboBox2.Location = new System.Drawing.Point(943, 9);
            this.comboBox2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(156, 23);
            this.comboBox2.TabIndex = 6;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(864, 13);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 15);
            this.label2.TabIndex = 7;
            this.label2.Text = "レース履歴";
            // 
            // btnRoundDel
            // 
            this.btnRoundDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRoundDel.Location = new System.Drawing.Point(1107, 6);
            this.btnRoundDel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnRoundDel.Name = "btnRoundDel";
            this.btnRoundDel.Size = new System.Drawing.Size(137, 30);
            this.btnRoundDel.TabIndex = 8;
            this.btnRoundDel.Text = "選択履歴の削除";
            this.btnRoundDel.UseVisualStyleBackColor = true;
            this.btnRoundDel.Click += new System.EventHandler(this.btnRoundDel_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuEditResult,
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 32);
            // 
            // menuEditResult
            // 
            this.menuEditResult.Name = "menuEditResult";
            this.menuEditResult.Size = new System.Drawing.Size(124, 22);
            this.menuEditResult.Text = "結果修正";
            this.menuEditResult.Click += new System.EventHandler(this.menuEditResult_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(121, 6);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(532, 10);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 16);
            this.label3.TabIndex = 9;
            this.label3.Text = "有効ラウンド";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numericUpDown1.Location = new System.Drawing.Point(627, 7);
            this.numericUpDown1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(53, 23);
            this.numericUpDown1.TabIndex = 10;
            this.numericUpDown1.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Items.AddRange(new object[] {
            "総合結果"});
            this.comboBox3.Location = new System.Drawing.Point(9, 5);
            this.comboBox3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(125, 24);
            this.comboBox3.TabIndex = 11;
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // dataGridViewEx1
            // 
            this.dataGridViewEx1.AllowUserToAddRows = false;
            this.dataGridViewEx1.AllowUserToDeleteRows = false;
            this.dataGridViewEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewEx1.AutoGenerateColumns = false;
            this.dataGridViewEx1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewEx1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEx1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RaceNo,
            this.userid,
            this.raceidDataGridViewTextBoxColumn,
            this.tagid,
            this.entryNameDataGridViewTextBoxColumn,
            this.resultPoint,
            this.bestRound,
            this.resultLapDataGridViewTextBoxColumn,
            this.resultTimeDataGridViewTextBoxColumn,
            this.resultBestDataGridViewTextBoxColumn,
            this.resultAve,
            this.resultRound1,
            this.result1Point,
            this.result1LapDataGridViewTextBoxColumn,
            this.result1TimeDataGridViewTextBoxColumn,
            this.result1BestDataGridViewTextBoxColumn,
            this.resultRound2,
            this.result2Point,
            this.result2LapDataGridViewTextBoxColumn,
            this.result2TimeDataGridViewTextBoxColumn,
            this.result2BestDataGridViewTextBoxColumn,
            this.resultRound3,
            this.result3Point,
            this.result3LapDataGridViewTextBoxColumn,
            this.result3TimeDataGridViewTextBoxColumn,
            this.result3BestDataGridViewTextBoxColumn,
            this.resultRound4,
            this.result4Point,
            this.result4LapDataGridViewTextBoxColumn,
            this.result4TimeDataGridViewTextBoxColumn,
            this.result4BestDataGridViewTextBoxColumn,
            this.round1id,
            this.round2id,
            this.round3id,
            this.round4id});
            this.dataGridViewEx1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewEx1.DataMember = "RaceTable";
            this.dataGridViewEx1.DataSource = this.RaceDataSet;
            this.dataGridViewEx1.Location = new System.Drawing.Point(0, 42);
            this.dataGridViewEx1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dataGridViewEx1.MultiSelect = false;
            this.dataGridViewEx1.Name = "dataGridViewEx1";
            this.dataGridViewEx1.ReadOnly = true;
            this.dataGridViewEx1.RowTemplate.Height = 21;
            this.dataGridViewEx1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewEx1.ShowCellErrors = false;
            this.dataGridViewEx1.ShowCellToolTips = false;
            this.dataGridViewEx1.ShowEditingIcon = false;
            this.dataGridViewEx1.ShowRowErrors = false;
            this.dataGridViewEx1.Size = new System.Drawing.Size(1248, 152);
            this.dataGridViewEx1.TabIndex = 0;
            this.dataGridViewEx1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEx1_CellContentClick);
            this.dataGridViewEx1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewEx1_CellFormatting);
            this.dataGridViewEx1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewEx1_CellMouseDoubleClick);
            // 
            // RaceNo
            // 
            this.RaceNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.RaceNo.DataPropertyName = "no";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RaceNo.DefaultCellStyle = dataGridViewCellStyle1;
            this.RaceNo.HeaderText = "No";
            this.RaceNo.Name = "RaceNo";
            this.RaceNo.ReadOnly = true;
            this.RaceNo.Width = 50;
            // 
            // userid
            // 
            this.userid.DataPropertyName = "userid";
            this.userid.HeaderText = "userid";
            this.userid.Name = "userid";
            this.userid.ReadOnly = true;
            this.userid.Visible = false;
            // 
            // raceidDataGridViewTextBoxColumn
            // 
            this.raceidDataGridViewTextBoxColumn.DataPropertyName = "raceid";
            this.raceidDataGridViewTextBoxColumn.HeaderText = "raceid";
            this.raceidDataGridViewTextBoxColumn.Name = "raceidDataGridViewTextBoxColumn";
            this.raceidDataGridViewTextBoxColumn.ReadOnly = true;
            this.raceidDataGridViewTextBoxColumn.Visible = false;
            this.raceidDataGridViewTextBoxColumn.Width = 40;
            // 
            // tagid
            // 
            this.tagid.DataPropertyName = "tagid";
            this.tagid.HeaderText = "tagid";
            this.tagid.Name = "tagid";
            this.tagid.ReadOnly = true;
            this.tagid.Visible = false;
            // 
            // entryNameDataGridViewTextBoxColumn
            // 
            this.entryNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.entryNameDataGridViewTextBoxColumn.DataPropertyName = "entryName";
            this.entryNameDataGridViewTextBoxColumn.HeaderText = "EntryName";
            this.entryNameDataGridViewTextBoxColumn.Name = "entryNameDataGridViewTextBoxColumn";
            this.entryNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.entryNameDataGridViewTextBoxColumn.Width = 101;
            // 
            // resultPoint
            // 
            this.resultPoint.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.resultPoint.DataPropertyName = "resultPoint";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Blue;
            this.resultPoint.DefaultCellStyle = dataGridViewCellStyle2;
            this.resultPoint.HeaderText = "Point";
            this.resultPoint.Name = "resultPoint";
            this.resultPoint.ReadOnly = true;
            this.resultPoint.Width = 65;
            // 
            // bestRound
            // 
            this.bestRound.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.bestRound.DataPropertyName = "bestRound";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Blue;
            this.bestRound.DefaultCellStyle = dataGridViewCellStyle3;
            this.bestRound.HeaderText = "Rd";
            this.bestRound.Name = "bestRound";
            this.bestRound.ReadOnly = true;
            this.bestRound.Width = 48;
            // 
            // resultLapDataGridViewTextBoxColumn
            // 
            this.resultLapDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.resultLapDataGridViewTextBoxColumn.DataPropertyName = "resultLap";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Blue;
            this.resultLapDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.resultLapDataGridViewTextBoxColumn.HeaderText = "Lap";
            this.resultLapDataGridViewTextBoxColumn.Name = "resultLapDataGridViewTextBoxColumn";
            this.resultLapDataGridViewTextBoxColumn.ReadOnly = true;
            this.resultLapDataGridViewTextBoxColumn.Width = 54;
            // 
            // resultTimeDataGridViewTextBoxColumn
            // 
            this.resultTimeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.resultTimeDataGridViewTextBoxColumn.DataPropertyName = "resultTime";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle5.Format = "mm:ss\\.FF";
            dataGridViewCellStyle5.NullValue = "-";
            this.resultTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.resultTimeDataGridViewTextBoxColumn.HeaderText = "Time";
            this.resultTimeDataGridViewTextBoxColumn.Name = "resultTimeDataGridViewTextBoxColumn";
            this.resultTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.resultTimeDataGridViewTextBoxColumn.Width = 63;
            // 
            // resultBestDataGridViewTextBoxColumn
            // 
            this.resultBestDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.resultBestDataGridViewTextBoxColumn.DataPropertyName = "resultBest";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.resultBestDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.resultBestDataGridViewTextBoxColumn.HeaderText = "Best";
            this.resultBestDataGridViewTextBoxColumn.Name = "resultBestDataGridViewTextBoxColumn";
            this.resultBestDataGridViewTextBoxColumn.ReadOnly = true;
            this.resultBestDataGridViewTextBoxColumn.Width = 62;
            // 
            // resultAve
            // 
            this.resultAve.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.resultAve.DataPropertyName = "resultAve";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle7.Format = "N2";
            this.resultAve.DefaultCellStyle = dataGridViewCellStyle7;
            this.resultAve.HeaderText = "Ave";
            this.resultAve.Name = "resultAve";
            this.resultAve.ReadOnly = true;
            this.resultAve.Width = 56;
            // 
            // resultRound1
            // 
            this.resultRound1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.resultRound1.DataPropertyName = "resultRound1";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.resultRound1.DefaultCellStyle = dataGridViewCellStyle8;
            this.resultRound1.HeaderText = "1.Rd";
            this.resultRound1.Name = "resultRound1";
            this.resultRound1.ReadOnly = true;
            this.resultRound1.Width = 59;
            // 
            // result1Point
            // 
            this.result1Point.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.result1Point.DataPropertyName = "result1Point";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.result1Point.DefaultCellStyle = dataGridViewCellStyle9;
            this.result1Point.HeaderText = "Point";
            this.result1Point.Name = "result1Point";
            this.result1Point.ReadOnly = true;
            this.result1Point.Width = 65;
            // 
            // result1LapDataGridViewTextBoxColumn
            // 
            this.result1LapDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.result1LapDataGridViewTextBoxColumn.DataPropertyName = "result1Lap";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.result1LapDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.result1LapDataGridViewTextBoxColumn.HeaderText = "Lap";
            this.result1LapDataGridViewTextBoxColumn.Name = "result1LapDataGridViewTextBoxColumn";
            this.result1LapDataGridViewTextBoxColumn.ReadOnly = true;
            this.result1LapDataGridViewTextBoxColumn.Width = 54;
            // 
            // result1TimeDataGridViewTextBoxColumn
            // 
            this.result1TimeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.result1TimeDataGridViewTextBoxColumn.DataPropertyName = "result1Time";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopRight;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle11.Format = "mm:ss\\.FF";
            this.result1TimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle11;
            this.result1TimeDataGridViewTextBoxColumn.HeaderText = "Time";
            this.result1TimeDataGridViewTextBoxColumn.Name = "result1TimeDataGridViewTextBoxColumn";
            this.result1TimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.result1TimeDataGridViewTextBoxColumn.Width = 63;
            // 
            // result1BestDataGridViewTextBoxColumn
            // 
            this.result1BestDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.result1BestDataGridViewTextBoxColumn.DataPropertyName = "result1Best";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle12.Format = "N2";
            dataGridViewCellStyle12.NullValue = null;
            this.result1BestDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle12;
            this.result1BestDataGridViewTextBoxColumn.HeaderText = "Best";
            this.result1BestDataGridViewTextBoxColumn.Name = "result1BestDataGridViewTextBoxColumn";
            this.result1BestDataGridViewTextBoxColumn.ReadOnly = true;
            this.result1BestDataGridViewTextBoxColumn.Width = 62;
            // 
            // resultRound2
            // 
            this.resultRound2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.resultRound2.DataPropertyName = "resultRound2";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.resultRound2.DefaultCellStyle = dataGridViewCellStyle13;
            this.resultRound2.HeaderText = "2.Rd";
            this.resultRound2.Name = "resultRound2";
            this.resultRound2.ReadOnly = true;
            this.resultRound2.Width = 59;
            // 
            // result2Point
            // 
            this.result2Point.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.result2Point.DataPropertyName = "result2Point";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.result2Point.DefaultCellStyle = dataGridViewCellStyle14;
            this.result2Point.HeaderText = "Point";
            this.result2Point.Name = "result2Point";
            this.result2Point.ReadOnly = true;
            this.result2Point.Width = 65;
            // 
            // result2LapDataGridViewTextBoxColumn
            // 
            this.result2LapDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.result2LapDataGridViewTextBoxColumn.DataPropertyName = "result2Lap";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.result2LapDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle15;
            this.result2LapDataGridViewTextBoxColumn.HeaderText = "Lap";
            this.result2LapDataGridViewTextBoxColumn.Name = "result2LapDataGridViewTextBoxColumn";
            this.result2LapDataGridViewTextBoxColumn.ReadOnly = true;
            this.result2LapDataGridViewTextBoxColumn.Width = 54;
            // 
            // result2TimeDataGridViewTextBoxColumn
            // 
            this.result2TimeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.result2TimeDataGridViewTextBoxColumn.DataPropertyName = "result2Time";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle16.Format = "mm:ss\\.FF";
            this.result2TimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle16;
            this.result2TimeDataGridViewTextBoxColumn.HeaderText = "Time";
            this.result2TimeDataGridViewTextBoxColumn.Name = "result2TimeDataGridViewTextBoxColumn";
            this.result2TimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.result2TimeDataGridViewTextBoxColumn.Width = 63;
            // 
            // result2BestDataGridViewTextBoxColumn
            // 
            this.result2BestDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.result2BestDataGridViewTextBoxColumn.DataPropertyName = "result2Best";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle17.Format = "N2";
            dataGridViewCellStyle17.NullValue = null;
            this.result2BestDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle17;
            this.result2BestDataGridViewTextBoxColumn.HeaderText = "Best";
            this.result2BestDataGridViewTextBoxColumn.Name = "result2BestDataGridViewTextBoxColumn";
            this.result2BestDataGridViewTextBoxColumn.ReadOnly = true;
            this.result2BestDataGridViewTextBoxColumn.Width = 62;
            // 
            // resultRound3
            // 
            this.resultRound3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.resultRound3.DataPropertyName = "resultRound3";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.resultRound3.DefaultCellStyle = dataGridViewCellStyle18;
            this.resultRound3.HeaderText = "3.Rd";
            this.resultRound3.Name = "resultRound3";
            this.resultRound3.ReadOnly = true;
            this.resultRound3.Width = 59;
            // 
            // result3Point
            // 
            this.result3Point.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.result3Point.DataPropertyName = "result3Point";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.result3Point.DefaultCellStyle = dataGridViewCellStyle19;
            this.result3Point.HeaderText = "Point";
            this.result3Point.Name = "result3Point";
            this.result3Point.ReadOnly = true;
            this.result3Point.Width = 65;
            // 
            // result3LapDataGridViewTextBoxColumn
            // 
            this.result3LapDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.result3LapDataGridViewTextBoxColumn.DataPropertyName = "result3Lap";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.result3LapDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle20;
            this.result3LapDataGridViewTextBoxColumn.HeaderText = "Lap";
            this.result3LapDataGridViewTextBoxColumn.Name = "result3LapDataGridViewTextBoxColumn";
            this.result3LapDataGridViewTextBoxColumn.ReadOnly = true;
            this.result3LapDataGridViewTextBoxColumn.Width = 54;
            // 
            // result3TimeDataGridViewTextBoxColumn
            // 
            this.result3TimeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.result3TimeDataGridViewTextBoxColumn.DataPropertyName = "result3Time";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle21.Format = "mm:ss\\.FF";
            this.result3TimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle21;
            this.result3TimeDataGridViewTextBoxColumn.HeaderText = "Time";
            this.result3TimeDataGridViewTextBoxColumn.Name = "result3TimeDataGridViewTextBoxColumn";
            this.result3TimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.result3TimeDataGridViewTextBoxColumn.Width = 63;
            // 
            // result3BestDataGridViewTextBoxColumn
            // 
            this.result3BestDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.result3BestDataGridViewTextBoxColumn.DataPropertyName = "result3Best";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle22.Format = "N2";
            this.result3BestDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle22;
            this.result3BestDataGridViewTextBoxColumn.HeaderText = "Best";
            this.result3BestDataGridViewTextBoxColumn.Name = "result3BestDataGridViewTextBoxColumn";
            this.result3BestDataGridViewTextBoxColumn.ReadOnly = true;
            this.result3BestDataGridViewTextBoxColumn.Width = 62;
            // 
            // resultRound4
            // 
            this.resultRound4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.resultRound4.DataPropertyName = "resultRound4";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.resultRound4.DefaultCellStyle = dataGridViewCellStyle23;
            this.resultRound4.HeaderText = "4.Rd";
            this.resultRound4.Name = "resultRound4";
            this.resultRound4.ReadOnly = true;
            this.resultRound4.Width = 59;
            // 
            // result4Point
            // 
            this.result4Point.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.result4Point.DataPropertyName = "result4Point";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.result4Point.DefaultCellStyle = dataGridViewCellStyle24;
            this.result4Point.HeaderText = "Point";
            this.result4Point.Name = "result4Point";
            this.result4Point.ReadOnly = true;
            this.result4Point.Width = 65;
            // 
            // result4LapDataGridViewTextBoxColumn
            // 
            this.result4LapDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.result4LapDataGridViewTextBoxColumn.DataPropertyName = "result4Lap";
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.result4LapDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle25;
            this.result4LapDataGridViewTextBoxColumn.HeaderText = "Lap";
            this.result4LapDataGridViewTextBoxColumn.Name = "result4LapDataGridViewTextBoxColumn";
            this.result4LapDataGridViewTextBoxColumn.ReadOnly = true;
            this.result4LapDataGridViewTextBoxColumn.Width = 54;
            // 
            // result4TimeDataGridViewTextBoxColumn
            // 
            this.result4TimeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.result4TimeDataGridViewTextBoxColumn.DataPropertyName = "result4Time";
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle26.Format = "mm:ss\\.FF";
            this.result4TimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle26;
            this.result4TimeDataGridViewTextBoxColumn.HeaderText = "Time";
            this.result4TimeDataGridViewTextBoxColumn.Name = "result4TimeDataGridViewTextBoxColumn";
            this.result4TimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.result4TimeDataGridViewTextBoxColumn.Width = 63;
            // 
            // result4BestDataGridViewTextBoxColumn
            // 
            this.result4BestDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.result4BestDataGridViewTextBoxColumn.DataPropertyName = "result4Best";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle27.Format = "N2";
            this.result4BestDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle27;
            this.result4BestDataGridViewTextBoxColumn.HeaderText = "Best";
            this.result4BestDataGridViewTextBoxColumn.Name = "result4BestDataGridViewTextBoxColumn";
            this.result4BestDataGridViewTextBoxColumn.ReadOnly = true;
            this.result4BestDataGridViewTextBoxColumn.Width = 62;
            // 
            // round1id
            // 
            this.round1id.DataPropertyName = "round1id";
            this.round1id.HeaderText = "round1id";
            this.round1id.Name = "round1id";
            this.round1id.ReadOnly = true;
            this.round1id.Visible = false;
            // 
            // round2id
            // 
            this.round2id.DataPropertyName = "round2id";
            this.round2id.HeaderText = "round2id";
            this.round2id.Name = "round2id";
            this.round2id.ReadOnly = true;
            this.round2id.Visible = false;
            // 
            // round3id
            // 
            this.round3id.DataPropertyName = "round3id";
            this.round3id.HeaderText = "round3id";
            this.round3id.Name = "round3id";
            this.round3id.ReadOnly = true;
            this.round3id.Visible = false;
            // 
            // round4id
            // 
            this.round4id.DataPropertyName = "round4id";
            this.round4id.HeaderText = "round4id";
            this.round4id.Name = "round4id";
            this.round4id.ReadOnly = true;
            this.round4id.Visible = false;
            // 
            // ResultControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnRoundDel);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.dataGridViewEx1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "ResultControl";
            this.Size = new System.Drawing.Size(1248, 195);
            ((System.ComponentModel.ISupportInitialize)(this.RaceDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.raceRsultTable)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DataGridViewEx dataGridViewEx1;
        private System.Data.DataSet RaceDataSet;
        private System.Data.DataTable raceRsultTable;
        private System.Data.DataColumn colRaceID;
        private System.Data.DataColumn colTagID;
        private System.Data.DataColumn colEntryName;
        private System.Data.DataColumn colResultLap;
        private System.Data.DataColumn colResultBest;
        private System.Data.DataColumn colResultTime;
        private System.Data.DataColumn colResult1Lap;
        private System.Data.DataColumn colResult1Best;
        private System.Data.DataColumn colResult1Time;
        private System.Data.DataColumn colResult2Lap;
        private System.Data.DataColumn colResult2Best;
        private System.Data.DataColumn colResult2Time;
        private System.Data.DataColumn colResult3Lap;
        private System.Data.DataColumn colResult3Best;
        private System.Data.DataColumn colResult3Time;
        private System.Data.DataColumn colResult4Lap;
        private System.Data.DataColumn colResult4Best;
        private System.Data.DataColumn colResult4Time;
        private System.Data.DataColumn colBestRound;
        private System.Data.DataColumn colNo;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label1;
        private System.Data.DataColumn colResultPoint;
        private System.Data.DataColumn colResult1Point;
        private System.Data.DataColumn colResult2Point;
        private System.Data.DataColumn colResult3Point;
        private System.Data.DataColumn colResult4Point;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnRoundDel;
        private System.Data.DataColumn colRound1id;
        private System.Data.DataColumn colRound2id;
        private System.Data.DataColumn colRound3id;
        private System.Data.DataColumn colRound4id;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuEditResult;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Data.DataColumn colResultRound1;
        private System.Data.DataColumn colResultRound2;
        private System.Data.DataColumn colResultRound3;
        private System.Data.DataColumn colResultRound4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Data.DataColumn colUserid;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Data.DataColumn colResultAve;
        private System.Windows.Forms.DataGridViewTextBoxColumn RaceNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn userid;
        private System.Windows.Forms.DataGridViewTextBoxColumn raceidDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tagid;
        private System.Windows.Forms.DataGridViewTextBoxColumn entryNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultPoint;
        private System.Windows.Forms.DataGridViewTextBoxColumn bestRound;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultLapDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultBestDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultAve;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultRound1;
        private System.Windows.Forms.DataGridViewTextBoxColumn result1Point;
        private System.Windows.Forms.DataGridViewTextBoxColumn result1LapDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn result1TimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn result1BestDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultRound2;
        private System.Windows.Forms.DataGridViewTextBoxColumn result2Point;
        private System.Windows.Forms.DataGridViewTextBoxColumn result2LapDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn result2TimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn result2BestDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultRound3;
        private System.Windows.Forms.DataGridViewTextBoxColumn result3Point;
        private System.Windows.Forms.DataGridViewTextBoxColumn result3LapDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn result3TimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn result3BestDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultRound4;
        private System.Windows.Forms.DataGridViewTextBoxColumn result4Point;
        private System.Windows.Forms.DataGridViewTextBoxColumn result4LapDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn result4TimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn result4BestDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn round1id;
        private System.Windows.Forms.DataGridViewTextBoxColumn round2id;
        private System.Windows.Forms.DataGridViewTextBoxColumn round3id;
        private System.Windows.Forms.DataGridViewTextBoxColumn round4id;
    }
}

namespace QuasaTo
{
    partial class FrmConfig
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.label107.Location = new System.Drawing.Point(14, 106);
            this.label107.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(122, 13);
            this.label107.TabIndex = 30;
            this.label107.Text = "最大ラップタイム(秒)";
            // 
            // numMaxTime
            // 
            this.numMaxTime.DecimalPlaces = 1;
            this.numMaxTime.Location = new System.Drawing.Point(200, 101);
            this.numMaxTime.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.numMaxTime.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numMaxTime.Name = "numMaxTime";
            this.numMaxTime.Size = new System.Drawing.Size(90, 20);
            this.numMaxTime.TabIndex = 29;
            this.numMaxTime.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.chkPrintLapTime);
            this.groupBox16.Location = new System.Drawing.Point(14, 168);
            this.groupBox16.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox16.Size = new System.Drawing.Size(572, 50);
            this.groupBox16.TabIndex = 28;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "印刷";
            // 
            // chkPrintLapTime
            // 
            this.chkPrintLapTime.AutoSize = true;
            this.chkPrintLapTime.Location = new System.Drawing.Point(14, 20);
            this.chkPrintLapTime.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkPrintLapTime.Name = "chkPrintLapTime";
            this.chkPrintLapTime.Size = new System.Drawing.Size(184, 17);
            this.chkPrintLapTime.TabIndex = 0;
            this.chkPrintLapTime.Text = "結果にラップタイムも印刷する";
            this.chkPrintLapTime.UseVisualStyleBackColor = true;
            // 
            // numSignalCount
            // 
            this.numSignalCount.Location = new System.Drawing.Point(200, 41);
            this.numSignalCount.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.numSignalCount.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numSignalCount.Name = "numSignalCount";
            this.numSignalCount.Size = new System.Drawing.Size(90, 20);
            this.numSignalCount.TabIndex = 27;
            this.numSignalCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Location = new System.Drawing.Point(14, 46);
            this.label128.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(124, 13);
            this.label128.TabIndex = 26;
            this.label128.Text = "スタートシグナルの数";
            // 
            // numRaceTime
            // 
            this.numRaceTime.Location = new System.Drawing.Point(200, 71);
            this.numRaceTime.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.numRaceTime.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numRaceTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRaceTime.Name = "numRaceTime";
            this.numRaceTime.Size = new System.Drawing.Size(90, 20);
            this.numRaceTime.TabIndex = 25;
            this.numRaceTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(14, 76);
            this.label26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(59, 13);
            this.label26.TabIndex = 24;
            this.label26.Text = "レース時間";
            // 
            // numStartRundTime
            // 
            this.numStartRundTime.DecimalPlaces = 1;
            this.numStartRundTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numStartRundTime.Location = new System.Drawing.Point(200, 131);
            this.numStartRundTime.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.numStartRundTime.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numStartRundTime.Name = "numStartRundTime";
            this.numStartRundTime.Size = new System.Drawing.Size(90, 20);
            this.numStartRundTime.TabIndex = 23;
            this.numStartRundTime.Value = new decimal(new int[] {
            15,
            0,
            0,
            65536});
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(14, 136);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(150, 13);
            this.label15.TabIndex = 22;
            this.label15.Text = "スタートのランダム待ち時間";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(297, 136);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 13);
            this.label14.TabIndex = 21;
            this.label14.Text = "秒(最大)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(297, 76);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(20, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "分";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkRaceVoiceLapTime);
            this.groupBox2.Controls.Add(this.chkAn24LapAve);
            this.groupBox2.Controls.Add(this.chkAn24Lap);
            this.groupBox2.Location = new System.Drawing.Point(14, 408);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox2.Size = new System.Drawing.Size(572, 100);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "周回のアナウンス";
            // 
            // chkRaceVoiceLapTime
            // 
            this.chkRaceVoiceLapTime.AutoSize = true;
            this.chkRaceVoiceLapTime.Location = new System.Drawing.Point(14, 70);
            this.chkRaceVoiceLapTime.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkRaceVoiceLapTime.Name = "chkRaceVoiceLapTime";
            this.chkRaceVoiceLapTime.Size = new System.Drawing.Size(196, 17);
            this.chkRaceVoiceLapTime.TabIndex = 2;
            this.chkRaceVoiceLapTime.Text = "通過毎にラップタイムを読み上げる";
            this.chkRaceVoiceLapTime.UseVisualStyleBackColor = true;
            // 
            // chkAn24LapAve
            // 
            this.chkAn24LapAve.AutoSize = true;
            this.chkAn24LapAve.Location = new System.Drawing.Point(34, 45);
            this.chkAn24LapAve.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkAn24LapAve.Name = "chkAn24LapAve";
            this.chkAn24LapAve.Size = new System.Drawing.Size(160, 17);
            this.chkAn24LapAve.TabIndex = 1;
            this.chkAn24LapAve.Text = "アベレージも読み上げる";
            this.chkAn24LapAve.UseVisualStyleBackColor = true;
            // 
            // chkAn24Lap
            // 
            this.chkAn24Lap.AutoSize = true;
            this.chkAn24Lap.Location = new System.Drawing.Point(14, 20);
            this.chkAn24Lap.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkAn24Lap.Name = "chkAn24Lap";
            this.chkAn24Lap.Size = new System.Drawing.Size(220, 17);
            this.chkAn24Lap.TabIndex = 0;
            this.chkAn24Lap.Text = "3分・4分経過時の周回数を読み上げる";
            this.chkAn24Lap.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkAnTimeEntry);
            this.groupBox1.Controls.Add(this.chkAnTime24Nop);
            this.groupBox1.Controls.Add(this.chkAnTimeRanking);
            this.groupBox1.Controls.Add(this.chkAnTimeLapAve);
            this.groupBox1.Controls.Add(this.chkAnTimeLap);
            this.groupBox1.Controls.Add(this.chkAnTime);
            this.groupBox1.Location = new System.Drawing.Point(14, 226);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox1.Size = new System.Drawing.Size(572, 176);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "残り時間のアナウンス";
            // 
            // chkAnTimeEntry
            // 
            this.chkAnTimeEntry.AutoSize = true;
            this.chkAnTimeEntry.Location = new System.Drawing.Point(34, 145);
            this.chkAnTimeEntry.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkAnTimeEntry.Name = "chkAnTimeEntry";
            this.chkAnTimeEntry.Size = new System.Drawing.Size(244, 17);
            this.chkAnTimeEntry.TabIndex = 5;
            this.chkAnTimeEntry.Text = "番号の代わりにエントリー名を読み上げる";
            this.chkAnTimeEntry.UseVisualStyleBackColor = true;
            // 
            // chkAnTime24Nop
            // 
            this.chkAnTime24Nop.AutoSize = true;
            this.chkAnTime24Nop.Location = new System.Drawing.Point(34, 120);
            this.chkAnTime24Nop.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkAnTime24Nop.Name = "chkAnTime24Nop";
            this.chkAnTime24Nop.Size = new System.Drawing.Size(196, 17);
            this.chkAnTime24Nop.TabIndex = 4;
            this.chkAnTime24Nop.Text = "2分・4分経過時は順位を読み上げない";
            this.chkAnTime24Nop.UseVisualStyleBackColor = true;
            // 
            // chkAnTimeRanking
            // 
            this.chkAnTimeRanking.AutoSize = true;
            this.chkAnTimeRanking.Location = new System.Drawing.Point(34, 70);
            this.chkAnTimeRanking.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkAnTimeRanking.Name = "chkAnTimeRanking";
            this.chkAnTimeRanking.Size = new System.Drawing.Size(112, 17);
            this.chkAnTimeRanking.TabIndex = 2;
            this.chkAnTimeRanking.Text = "順位も読み上げる";
            this.chkAnTimeRanking.UseVisualStyleBackColor = true;
            // 
            // chkAnTimeLapAve
            // 
            this.chkAnTimeLapAve.AutoSize = true;
            this.chkAnTimeLapAve.Location = new System.Drawing.Point(34, 95);
            this.chkAnTimeLapAve.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkAnTimeLapAve.Name = "chkAnTimeLapAve";
            this.chkAnTimeLapAve.Size = new System.Drawing.Size(160, 17);
            this.chkAnTimeLapAve.TabIndex = 3;
            this.chkAnTimeLapAve.Text = "アベレージも読み上げる";
            this.chkAnTimeLapAve.UseVisualStyleBackColor = true;
            // 
            // chkAnTimeLap
            // 
            this.chkAnTimeLap.AutoSize = true;
            this.chkAnTimeLap.Location = new System.Drawing.Point(14, 45);
            this.chkAnTimeLap.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkAnTimeLap.Name = "chkAnTimeLap";
            this.chkAnTimeLap.Size = new System.Drawing.Size(196, 17);
            this.chkAnTimeLap.TabIndex = 1;
            this.chkAnTimeLap.Text = "1分毎に周回数を読み上げる";
            this.chkAnTimeLap.UseVisualStyleBackColor = true;
            // 
            // chkAnTime
            // 
            this.chkAnTime.AutoSize = true;
            this.chkAnTime.Location = new System.Drawing.Point(14, 20);
            this.chkAnTime.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkAnTime.Name = "chkAnTime";
            this.chkAnTime.Size = new System.Drawing.Size(160, 17);
            this.chkAnTime.TabIndex = 0;
            this.chkAnTime.Text = "残り時間を読み上げる";
            this.chkAnTime.UseVisualStyleBackColor = true;
            // 
            // numCountDown
            // 
            this.numCountDown.Location = new System.Drawing.Point(200, 11);
            this.numCountDown.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.numCountDown.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numCountDown.Name = "numCountDown";
            this.numCountDown.Size = new System.Drawing.Size(90, 20);
            this.numCountDown.TabIndex = 1;
            this.numCountDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 16);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(122, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "カウントダウン(秒)";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox14);
            this.tabPage2.Controls.Add(this.groupBox10);
            this.tabPage2.Controls.Add(this.groupBox7);
            this.tabPage2.Controls.Add(this.groupBox8);
            this.tabPage2.Location = new System.Drawing.Point(4, 42);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPage2.Size = new System.Drawing.Size(612, 533);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "フリー走行";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.txtClassCategory);
            this.groupBox14.Controls.Add(this.btnClassCategoryDel);
            this.groupBox14.Controls.Add(this.btnClassCategoryAdd);
            this.groupBox14.Controls.Add(this.listClassCategory);
            this.groupBox14.Location = new System.Drawing.Point(7, 372);
            this.groupBox14.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox14.Size = new System.Drawing.Size(596, 154);
            this.groupBox14.TabIndex = 3;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "クラス";
            this.groupBox14.Enter += new System.EventHandler(this.groupBox14_Enter);
            // 
            // txtClassCategory
            // 
            this.txtClassCategory.Location = new System.Drawing.Point(14, 20);
            this.txtClassCategory.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtClassCategory.Name = "txtClassCategory";
            this.txtClassCategory.Size = new System.Drawing.Size(200, 20);
            this.txtClassCategory.TabIndex = 0;
            // 
            // btnClassCategoryDel
            // 
            this.btnClassCategoryDel.Location = new System.Drawing.Point(222, 48);
            this.btnClassCategoryDel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnClassCategoryDel.Name = "btnClassCategoryDel";
            this.btnClassCategoryDel.Size = new System.Drawing.Size(75, 23);
            this.btnClassCategoryDel.TabIndex = 3;
            this.btnClassCategoryDel.Text = "削除";
            this.btnClassCategoryDel.UseVisualStyleBackColor = true;
            this.btnClassCategoryDel.Click += new System.EventHandler(this.btnClassCategoryDel_Click);
            // 
            // btnClassCategoryAdd
            // 
            this.btnClassCategoryAdd.Location = new System.Drawing.Point(222, 18);
            this.btnClassCategoryAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnClassCategoryAdd.Name = "btnClassCategoryAdd";
            this.btnClassCategoryAdd.Size = new System.Drawing.Size(75, 23);
            this.btnClassCategoryAdd.TabIndex = 1;
            this.btnClassCategoryAdd.Text = "追加";
            this.btnClassCategoryAdd.UseVisualStyleBackColor = true;
            this.btnClassCategoryAdd.Click += new System.EventHandler(this.btnClassCategoryAdd_Click);
            // 
            // listClassCategory
            // 
            this.listClassCategory.FormattingEnabled = true;
            this.listClassCategory.ItemHeight = 13;
            this.listClassCategory.Location = new System.Drawing.Point(14, 48);
            this.listClassCategory.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.listClassCategory.Name = "listClassCategory";
            this.listClassCategory.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listClassCategory.Size = new System.Drawing.Size(200, 95);
            this.listClassCategory.TabIndex = 2;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.cmbSort);
            this.groupBox10.Controls.Add(this.label102);
            this.groupBox10.Controls.Add(this.chkBBSDel);
            this.groupBox10.Controls.Add(this.label19);
            this.groupBox10.Controls.Add(this.numMonitorDelTime);
            this.groupBox10.Location = new System.Drawing.Point(7, 6);
            this.groupBox10.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox10.Size = new System.Drawing.Size(596, 106);
            this.groupBox10.TabIndex = 0;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "表示";
            // 
            // cmbSort
            // 
            this.cmbSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSort.FormattingEnabled = true;
            this.cmbSort.Items.AddRange(new object[] {
            "ベストラップ順",
            "名前順",
            "CarNo順(BBSID)",
            "周回数順"});
            this.cmbSort.Location = new System.Drawing.Point(104, 18);
            this.cmbSort.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbSort.Name = "cmbSort";
            this.cmbSort.Size = new System.Drawing.Size(166, 21);
            this.cmbSort.TabIndex = 1;
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(14, 22);
            this.label102.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(46, 13);
            this.label102.TabIndex = 0;
            this.label102.Text = "並び順";
            // 
            // chkBBSDel
            // 
            this.chkBBSDel.AutoSize = true;
            this.chkBBSDel.Location = new System.Drawing.Point(14, 48);
            this.chkBBSDel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkBBSDel.Name = "chkBBSDel";
            this.chkBBSDel.Size = new System.Drawing.Size(256, 17);
            this.chkBBSDel.TabIndex = 2;
            this.chkBBSDel.Text = "一定時間走行していないエントリを削除する";
            this.chkBBSDel.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(34, 76);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(80, 13);
            this.label19.TabIndex = 3;
            this.label19.Text = "経過時間(分)";
            // 
            // numMonitorDelTime
            // 
            this.numMonitorDelTime.Location = new System.Drawing.Point(140, 73);
            this.numMonitorDelTime.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.numMonitorDelTime.Name = "numMonitorDelTime";
            this.numMonitorDelTime.Size = new System.Drawing.Size(91, 20);
            this.numMonitorDelTime.TabIndex = 4;
            this.numMonitorDelTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.numFreeAveLapCount);
            this.groupBox7.Controls.Add(this.label16);
            this.groupBox7.Location = new System.Drawing.Point(7, 118);
            this.groupBox7.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox7.Size = new System.Drawing.Size(596, 50);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "アベレージ";
            // 
            // numFreeAveLapCount
            // 
            this.numFreeAveLapCount.Location = new System.Drawing.Point(140, 18);
            this.numFreeAveLapCount.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.numFreeAveLapCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFreeAveLapCount.Name = "numFreeAveLapCount";
            this.numFreeAveLapCount.Size = new System.Drawing.Size(91, 20);
            this.numFreeAveLapCount.TabIndex = 1;
            this.numFreeAveLapCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(14, 22);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(111, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "アベレージの周回数";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.numMaxVoiceTime);
            this.groupBox8.Controls.Add(this.label100);
            this.groupBox8.Controls.Add(this.btnBbsVoiceDef);
            this.groupBox8.Controls.Add(this.btnBBSCBastCall);
            this.groupBox8.Controls.Add(this.txtBBSCBastCall);
            this.groupBox8.Controls.Add(this.chkBBSCBastCall);
            this.groupBox8.Controls.Add(this.btnBBSBastCall);
            this.groupBox8.Controls.Add(this.txtBBSBastCall);
            this.groupBox8.Controls.Add(this.chkBBSBastCall);
            this.groupBox8.Controls.Add(this.chkBBSCBastWav);
            this.groupBox8.Controls.Add(this.chkBBSBastWav);
            this.groupBox8.Location = new System.Drawing.Point(7, 174);
            this.groupBox8.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox8.Size = new System.Drawing.Size(596, 192);
            this.groupBox8.TabIndex = 2;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "ベストラップ・コースレコード";
            this.groupBox8.Enter += new System.EventHandler(this.groupBox8_Enter);
            // 
            // numMaxVoiceTime
            // 
            this.numMaxVoiceTime.DecimalPlaces = 1;
            this.numMaxVoiceTime.Location = new System.Drawing.Point(212, 157);
            this.numMaxVoiceTime.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.numMaxVoiceTime.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numMaxVoiceTime.Name = "numMaxVoiceTime";
            this.numMaxVoiceTime.Size = new System.Drawing.Size(91, 20);
            this.numMaxVoiceTime.TabIndex = 9;
            this.numMaxVoiceTime.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(14, 161);
            this.label100.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(190, 13);
            this.label100.TabIndex = 8;
            this.label100.Text = "読み上げる最大ラップタイム(秒)";
            // 
            // btnBbsVoiceDef
            // 
            this.btnBbsVoiceDef.Location = new System.Drawing.Point(480, 155);
            this.btnBbsVoiceDef.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBbsVoiceDef.Name = "btnBbsVoiceDef";
            this.btnBbsVoiceDef.Size = new System.Drawing.Size(104, 23);
            this.btnBbsVoiceDef.TabIndex = 10;
            this.btnBbsVoiceDef.Text = "デフォルト設定";
            this.btnBbsVoiceDef.UseVisualStyleBackColor = true;
            this.btnBbsVoiceDef.Click += new System.EventHandler(this.btnBbsVoiceDef_Click);
            // 
            // btnBBSCBastCall
            // 
            this.btnBBSCBastCall.Location = new System.Drawing.Point(480, 124);
            this.btnBBSCBastCall.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBBSCBastCall.Name = "btnBBSCBastCall";
            this.btnBBSCBastCall.Size = new System.Drawing.Size(104, 23);
            this.btnBBSCBastCall.TabIndex = 7;
            this.btnBBSCBastCall.Text = "しゃべる";
            this.btnBBSCBastCall.UseVisualStyleBackColor = true;
            this.btnBBSCBastCall.Click += new System.EventHandler(this.btnBBSCBastCall_Click);
            // 
            // txtBBSCBastCall
            // 
            this.txtBBSCBastCall.Location = new System.Drawing.Point(34, 125);
            this.txtBBSCBastCall.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBBSCBastCall.Name = "txtBBSCBastCall";
            this.txtBBSCBastCall.Size = new System.Drawing.Size(438, 20);
            this.txtBBSCBastCall.TabIndex = 6;
            // 
            // chkBBSCBastCall
            // 
            this.chkBBSCBastCall.AutoSize = true;
            this.chkBBSCBastCall.Location = new System.Drawing.Point(14, 102);
            this.chkBBSCBastCall.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkBBSCBastCall.Name = "chkBBSCBastCall";
            this.chkBBSCBastCall.Size = new System.Drawing.Size(196, 17);
            this.chkBBSCBastCall.TabIndex = 5;
            this.chkBBSCBastCall.Text = "コースレコードを読み上げる";
            this.chkBBSCBastCall.UseVisualStyleBackColor = true;
            // 
            // btnBBSBastCall
            // 
            this.btnBBSBastCall.Location = new System.Drawing.Point(480, 69);
            this.btnBBSBastCall.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBBSBastCall.Name = "btnBBSBastCall";
            this.btnBBSBastCall.Size = new System.Drawing.Size(104, 23);
            this.btnBBSBastCall.TabIndex = 4;
            this.btnBBSBastCall.Text = "しゃべる";
            this.btnBBSBastCall.UseVisualStyleBackColor = true;
            this.btnBBSBastCall.Click += new System.EventHandler(this.btnBBSBastCall_Click);
            // 
            // txtBBSBastCall
            // 
            this.txtBBSBastCall.Location = new System.Drawing.Point(34, 70);
            this.txtBBSBastCall.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBBSBastCall.Name = "txtBBSBastCall";
            this.txtBBSBastCall.Size = new System.Drawing.Size(438, 20);
            this.txtBBSBastCall.TabIndex = 3;
            // 
            // chkBBSBastCall
            // 
            this.chkBBSBastCall.AutoSize = true;
            this.chkBBSBastCall.Location = new System.Drawing.Point(14, 47);
            this.chkBBSBastCall.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkBBSBastCall.Name = "chkBBSBastCall";
            this.chkBBSBastCall.Size = new System.Drawing.Size(172, 17);
            this.chkBBSBastCall.TabIndex = 2;
            this.chkBBSBastCall.Text = "ベストラップを読み上げる";
            this.chkBBSBastCall.UseVisualStyleBackColor = true;
            // 
            // chkBBSCBastWav
            // 
            this.chkBBSCBastWav.AutoSize = true;
            this.chkBBSCBastWav.Location = new System.Drawing.Point(220, 20);
            this.chkBBSCBastWav.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkBBSCBastWav.Name = "chkBBSCBastWav";
            this.chkBBSCBastWav.Size = new System.Drawing.Size(172, 17);
            this.chkBBSCBastWav.TabIndex = 1;
            this.chkBBSCBastWav.Text = "コースレコード音を鳴らす";
            this.chkBBSCBastWav.UseVisualStyleBackColor = true;
            // 
            // chkBBSBastWav
            // 
            this.chkBBSBastWav.AutoSize = true;
            this.chkBBSBastWav.Location = new System.Drawing.Point(14, 20);
            this.chkBBSBastWav.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkBBSBastWav.Name = "chkBBSBastWav";
            this.chkBBSBastWav.Size = new System.Drawing.Size(160, 17);
            this.chkBBSBastWav.TabIndex = 0;
            this.chkBBSBastWav.Text = "ベストラップ音を鳴らす";
            this.chkBBSBastWav.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.chkUseICTag2);
            this.tabPage4.Controls.Add(this.btnUpdateKei);
            this.tabPage4.Controls.Add(this.btnUpdateTaku);
            this.tabPage4.Controls.Add(this.btnInitFtdi);
            this.tabPage4.Controls.Add(this.chkUseICTag);
            this.tabPage4.Location = new System.Drawing.Point(4, 42);
            this.tabPage4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPage4.Size = new System.Drawing.Size(612, 533);
            this.tabPage4.TabIndex = 2;
            this.tabPage4.Text = "ICタグ";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // chkUseICTag2
            // 
            this.chkUseICTag2.AutoSize = true;
            this.chkUseICTag2.Location = new System.Drawing.Point(14, 40);
            this.chkUseICTag2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkUseICTag2.Name = "chkUseICTag2";
            this.chkUseICTag2.Size = new System.Drawing.Size(172, 17);
            this.chkUseICTag2.TabIndex = 1;
            this.chkUseICTag2.Text = "ICタグ計測機2を使う";
            this.chkUseICTag2.UseVisualStyleBackColor = true;
            // 
            // btnUpdateKei
            // 
            this.btnUpdateKei.Location = new System.Drawing.Point(14, 154);
            this.btnUpdateKei.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUpdateKei.Name = "btnUpdateKei";
            this.btnUpdateKei.Size = new System.Drawing.Size(200, 30);
            this.btnUpdateKei.TabIndex = 4;
            this.btnUpdateKei.Text = "計測機を計測用に設定";
            this.btnUpdateKei.UseVisualStyleBackColor = true;
            this.btnUpdateKei.Click += new System.EventHandler(this.btnUpdateKei_Click);
            // 
            // btnUpdateTaku
            // 
            this.btnUpdateTaku.Location = new System.Drawing.Point(14, 118);
            this.btnUpdateTaku.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUpdateTaku.Name = "btnUpdateTaku";
            this.btnUpdateTaku.Size = new System.Drawing.Size(200, 30);
            this.btnUpdateTaku.TabIndex = 3;
            this.btnUpdateTaku.Text = "計測機を卓上用に設定";
            this.btnUpdateTaku.UseVisualStyleBackColor = true;
            this.btnUpdateTaku.Click += new System.EventHandler(this.btnUpdateTaku_Click);
            // 
            // btnInitFtdi
            // 
            this.btnInitFtdi.Location = new System.Drawing.Point(14, 72);
            this.btnInitFtdi.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnInitFtdi.Name = "btnInitFtdi";
            this.btnInitFtdi.Size = new System.Drawing.Size(200, 30);
            this.btnInitFtdi.TabIndex = 2;
            this.btnInitFtdi.Text = "計測機を再接続";
            this.btnInitFtdi.UseVisualStyleBackColor = true;
            this.btnInitFtdi.Click += new System.EventHandler(this.btnInitFtdi_Click);
            // 
            // chkUseICTag
            // 
            this.chkUseICTag.AutoSize = true;
            this.chkUseICTag.Location = new System.Drawing.Point(14, 14);
            this.chkUseICTag.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkUseICTag.Name = "chkUseICTag";
            this.chkUseICTag.Size = new System.Drawing.Size(160, 17);
            this.chkUseICTag.TabIndex = 0;
            this.chkUseICTag.Text = "ICタグ計測機を使う";
            this.chkUseICTag.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel2);
            this.tabPage3.Location = new System.Drawing.Point(4, 42);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPage3.Size = new System.Drawing.Size(612, 533);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "ARC1";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.radARC1Mylap);
            this.panel2.Controls.Add(this.label99);
            this.panel2.Controls.Add(this.groupBox6);
            this.panel2.Controls.Add(this.groupBox5);
            this.panel2.Controls.Add(this.radARC1arc);
            this.panel2.Controls.Add(this.radARC1amb);
            this.panel2.Controls.Add(this.chkARC1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(4, 3);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(604, 527);
            this.panel2.TabIndex = 0;
            // 
            // radARC1Mylap
            // 
            this.radARC1Mylap.AutoSize = true;
            this.radARC1Mylap.Location = new System.Drawing.Point(176, 100);
            this.radARC1Mylap.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radARC1Mylap.Name = "radARC1Mylap";
            this.radARC1Mylap.Size = new System.Drawing.Size(57, 17);
            this.radARC1Mylap.TabIndex = 4;
            this.radARC1Mylap.TabStop = true;
            this.radARC1Mylap.Text = "Mylap";
            this.radARC1Mylap.UseVisualStyleBackColor = true;
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Location = new System.Drawing.Point(14, 128);
            this.label99.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(220, 13);
            this.label99.TabIndex = 5;
            this.label99.Text = "有効にしたIDを計測機に登録します";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.dataGridViewArc1);
            this.groupBox6.Location = new System.Drawing.Point(14, 148);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox6.Size = new System.Drawing.Size(572, 366);
            this.groupBox6.TabIndex = 6;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "エントリー";
            // 
            // dataGridViewArc1
            // 
            this.dataGridViewArc1.AllowUserToAddRows = false;
            this.dataGridViewArc1.AllowUserToDeleteRows = false;
            this.dataGridViewArc1.AutoGenerateColumns = false;
            this.dataGridViewArc1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewArc1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ArcEnable,
            this.bandDataGridViewTextBoxColumn,
            this.entryIDDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn});
            this.dataGridViewArc1.DataMember = "ArcTable";
            this.dataGridViewArc1.DataSource = this.dataSet1;
            this.dataGridViewArc1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewArc1.Location = new System.Drawing.Point(4, 16);
            this.dataGridViewArc1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dataGridViewArc1.Name = "dataGridViewArc1";
            this.dataGridViewArc1.RowHeadersVisible = false;
            this.dataGridViewArc1.RowTemplate.Height = 21;
            this.dataGridViewArc1.Size = new System.Drawing.Size(564, 347);
            this.dataGridViewArc1.TabIndex = 0;
            // 
            // ArcEnable
            // 
            this.ArcEnable.DataPropertyName = "ArcEnable";
            this.ArcEnable.HeaderText = "有効";
            this.ArcEnable.Name = "ArcEnable";
            this.ArcEnable.Width = 40;
            // 
            // bandDataGridViewTextBoxColumn
            // 
            this.bandDataGridViewTextBoxColumn.DataPropertyName = "band";
            this.bandDataGridViewTextBoxColumn.HeaderText = "バンド";
            this.bandDataGridViewTextBoxColumn.Name = "bandDataGridViewTextBoxColumn";
            this.bandDataGridViewTextBoxColumn.ReadOnly = true;
            this.bandDataGridViewTextBoxColumn.Width = 90;
            // 
            // entryIDDataGridViewTextBoxColumn
            // 
            this.entryIDDataGridViewTextBoxColumn.DataPropertyName = "entryid";
            this.entryIDDataGridViewTextBoxColumn.HeaderText = "エントリーID";
            this.entryIDDataGridViewTextBoxColumn.Name = "entryIDDataGridViewTextBoxColumn";
            this.entryIDDataGridViewTextBoxColumn.Width = 90;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "名前";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.ArcTable,
            this.ArcTable2});
            // 
            // ArcTable
            // 
            this.ArcTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.arcId,
            this.arcBand,
            this.arcName,
            this.arcEntryID,
            this.arcType,
            this.dataColumn1});
            this.ArcTable.TableName = "ArcTable";
            // 
            // arcId
            // 
            this.arcId.ColumnName = "id";
            this.arcId.DataType = typeof(short);
            // 
            // arcBand
            // 
            this.arcBand.ColumnName = "band";
            // 
            // arcName
            // 
            this.arcName.ColumnName = "name";
            // 
            // arcEntryID
            // 
            this.arcEntryID.ColumnName = "entryid";
            // 
            // arcType
            // 
            this.arcType.ColumnName = "type";
            this.arcType.DataType = typeof(int);
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "ArcEnable";
            this.dataColumn1.DataType = typeof(bool);
            // 
            // ArcTable2
            // 
            this.ArcTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.arc2Id,
            this.arc2Band,
            this.arc2Name,
            this.arc2EntryID,
            this.arc2Type,
            this.arc2Enable});
            this.ArcTable2.TableName = "ArcTable2";
            // 
            // arc2Id
            // 
            this.arc2Id.ColumnName = "id";
            this.arc2Id.DataType = typeof(short);
            // 
            // arc2Band
            // 
            this.arc2Band.ColumnName = "band";
            // 
            // arc2Name
            // 
            this.arc2Name.ColumnName = "name";
            // 
            // arc2EntryID
            // 
            this.arc2EntryID.ColumnName = "entryid";
            // 
            // arc2Type
            // 
            this.arc2Type.ColumnName = "type";
            this.arc2Type.DataType = typeof(int);
            // 
            // arc2Enable
            // 
            this.arc2Enable.ColumnName = "ArcEnable";
            this.arc2Enable.DataType = typeof(bool);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cmbArc1Port);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Location = new System.Drawing.Point(14, 38);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox5.Size = new System.Drawing.Size(280, 52);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "接続";
            // 
            // cmbArc1Port
            // 
            this.cmbArc1Port.FormattingEnabled = true;
            this.cmbArc1Port.Location = new System.Drawing.Point(64, 18);
            this.cmbArc1Port.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbArc1Port.Name = "cmbArc1Port";
            this.cmbArc1Port.Size = new System.Drawing.Size(160, 21);
            this.cmbArc1Port.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(14, 22);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(38, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "ポート";
            // 
            // radARC1arc
            // 
            this.radARC1arc.AutoSize = true;
            this.radARC1arc.Location = new System.Drawing.Point(14, 100);
            this.radARC1arc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radARC1arc.Name = "radARC1arc";
            this.radARC1arc.Size = new System.Drawing.Size(48, 17);
            this.radARC1arc.TabIndex = 2;
            this.radARC1arc.TabStop = true;
            this.radARC1arc.Text = "ARC";
            this.radARC1arc.UseVisualStyleBackColor = true;
            this.radARC1arc.CheckedChanged += new System.EventHandler(this.radARC1arc_CheckedChanged);
            // 
            // radARC1amb
            // 
            this.radARC1amb.AutoSize = true;
            this.radARC1amb.Location = new System.Drawing.Point(95, 100);
            this.radARC1amb.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radARC1amb.Name = "radARC1amb";
            this.radARC1amb.Size = new System.Drawing.Size(48, 17);
            this.radARC1amb.TabIndex = 3;
            this.radARC1amb.TabStop = true;
            this.radARC1amb.Text = "AMB";
            this.radARC1amb.UseVisualStyleBackColor = true;
            this.radARC1amb.CheckedChanged += new System.EventHandler(this.radARC1amb_CheckedChanged);
            // 
            // chkARC1
            // 
            this.chkARC1.AutoSize = true;
            this.chkARC1.Location = new System.Drawing.Point(14, 12);
            this.chkARC1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkARC1.Name = "chkARC1";
            this.chkARC1.Size = new System.Drawing.Size(136, 17);
            this.chkARC1.TabIndex = 0;
            this.chkARC1.Text = "ARC計測機1を使う";
            this.chkARC1.UseVisualStyleBackColor = true;
            // 
            // tabPage14
            // 
            this.tabPage14.Controls.Add(this.panel3);
            this.tabPage14.Location = new System.Drawing.Point(4, 42);
            this.tabPage14.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPage14.Size = new System.Drawing.Size(612, 533);
            this.tabPage14.TabIndex = 8;
            this.tabPage14.Text = "ARC2";
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.label98);
            this.panel3.Controls.Add(this.groupBox3);
            this.panel3.Controls.Add(this.groupBox9);
            this.panel3.Controls.Add(this.radARC2arc);
            this.panel3.Controls.Add(this.radARC2amb);
            this.panel3.Controls.Add(this.chkARC2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(4, 3);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(604, 527);
            this.panel3.TabIndex = 0;
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(14, 128);
            this.label98.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(220, 13);
            this.label98.TabIndex = 4;
            this.label98.Text = "有効にしたIDを計測機に登録します";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dataGridViewArc2);
            this.groupBox3.Location = new System.Drawing.Point(14, 148);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox3.Size = new System.Drawing.Size(572, 366);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "エントリー";
            // 
            // dataGridViewArc2
            // 
            this.dataGridViewArc2.AllowUserToAddRows = false;
            this.dataGridViewArc2.AllowUserToDeleteRows = false;
            this.dataGridViewArc2.AutoGenerateColumns = false;
            this.dataGridViewArc2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewArc2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn2,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6});
            this.dataGridViewArc2.DataMember = "ArcTable2";
            this.dataGridViewArc2.DataSource = this.dataSet1;
            this.dataGridViewArc2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewArc2.Location = new System.Drawing.Point(4, 16);
            this.dataGridViewArc2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dataGridViewArc2.Name = "dataGridViewArc2";
            this.dataGridViewArc2.RowHeadersVisible = false;
            this.dataGridViewArc2.RowTemplate.Height = 21;
            this.dataGridViewArc2.Size = new System.Drawing.Size(564, 347);
            this.dataGridViewArc2.TabIndex = 0;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.DataPropertyName = "ArcEnable";
            this.dataGridViewCheckBoxColumn2.HeaderText = "有効";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.Width = 40;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "band";
            this.dataGridViewTextBoxColumn4.HeaderText = "バンド";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 90;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "entryid";
            this.dataGridViewTextBoxColumn5.HeaderText = "エントリーID";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Width = 90;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn6.DataPropertyName = "name";
            this.dataGridViewTextBoxColumn6.HeaderText = "名前";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.cmbArc2Port);
            this.groupBox9.Controls.Add(this.label97);
            this.groupBox9.Location = new System.Drawing.Point(14, 38);
            this.groupBox9.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox9.Size = new System.Drawing.Size(280, 52);
            this.groupBox9.TabIndex = 1;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "接続";
            // 
            // cmbArc2Port
            // 
            this.cmbArc2Port.FormattingEnabled = true;
            this.cmbArc2Port.Location = new System.Drawing.Point(64, 18);
            this.cmbArc2Port.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbArc2Port.Name = "cmbArc2Port";
            this.cmbArc2Port.Size = new System.Drawing.Size(160, 21);
            this.cmbArc2Port.TabIndex = 1;
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(14, 22);
            this.label97.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(38, 13);
            this.label97.TabIndex = 0;
            this.label97.Text = "ポート";
            // 
            // radARC2arc
            // 
            this.radARC2arc.AutoSize = true;
            this.radARC2arc.Location = new System.Drawing.Point(14, 100);
            this.radARC2arc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radARC2arc.Name = "radARC2arc";
            this.radARC2arc.Size = new System.Drawing.Size(48, 17);
            this.radARC2arc.TabIndex = 2;
            this.radARC2arc.TabStop = true;
            this.radARC2arc.Text = "ARC";
            this.radARC2arc.UseVisualStyleBackColor = true;
            this.radARC2arc.CheckedChanged += new System.EventHandler(this.radARC2arc_CheckedChanged);
            // 
            // radARC2amb
            // 
            this.radARC2amb.AutoSize = true;
            this.radARC2amb.Location = new System.Drawing.Point(95, 100);
            this.radARC2amb.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radARC2amb.Name = "radARC2amb";
            this.radARC2amb.Size = new System.Drawing.Size(48, 17);
            this.radARC2amb.TabIndex = 3;
            this.radARC2amb.TabStop = true;
            this.radARC2amb.Text = "AMB";
            this.radARC2amb.UseVisualStyleBackColor = true;
            this.radARC2amb.CheckedChanged += new System.EventHandler(this.radARC2amb_CheckedChanged);
            // 
            // chkARC2
            // 
            this.chkARC2.AutoSize = true;
            this.chkARC2.Location = new System.Drawing.Point(14, 12);
            this.chkARC2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkARC2.Name = "chkARC2";
            this.chkARC2.Size = new System.Drawing.Size(136, 17);
            this.chkARC2.TabIndex = 0;
            this.chkARC2.Text = "ARC計測機2を使う";
            this.chkARC2.UseVisualStyleBackColor = true;
            // 
            // tabPage17
            // 
            this.tabPage17.Controls.Add(this.groupBox13);
            this.tabPage17.Controls.Add(this.label83);
            this.tabPage17.Controls.Add(this.groupBox11);
            this.tabPage17.Location = new System.Drawing.Point(4, 42);
            this.tabPage17.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPage17.Name = "tabPage17";
            this.tabPage17.Size = new System.Drawing.Size(612, 533);
            this.tabPage17.TabIndex = 6;
            this.tabPage17.Text = "フリー走行音";
            this.tabPage17.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.label135);
            this.groupBox13.Controls.Add(this.trackBBSCBastWavVol);
            this.groupBox13.Controls.Add(this.label133);
            this.groupBox13.Controls.Add(this.trackBBSBast2WavVol);
            this.groupBox13.Controls.Add(this.label131);
            this.groupBox13.Controls.Add(this.trackBBSBastWavVol);
            this.groupBox13.Controls.Add(this.label129);
            this.groupBox13.Controls.Add(this.trackBBSPassWavVol);
            this.groupBox13.Controls.Add(this.btnFindBast2LapSound);
            this.groupBox13.Controls.Add(this.btnPlayBast2LapSound);
            this.groupBox13.Controls.Add(this.txtBBSBast2Wav);
            this.groupBox13.Controls.Add(this.label101);
            this.groupBox13.Controls.Add(this.btnFindLapSound);
            this.groupBox13.Controls.Add(this.btnPlayLapSound);
            this.groupBox13.Controls.Add(this.label21);
            this.groupBox13.Controls.Add(this.txtBBSPassWav);
            this.groupBox13.Controls.Add(this.btnFindCourseSound);
            this.groupBox13.Controls.Add(this.btnPlayCourseSound);
            this.groupBox13.Controls.Add(this.txtBBSCBastWav);
            this.groupBox13.Controls.Add(this.label18);
            this.groupBox13.Controls.Add(this.btnFindBastLapSound);
            this.groupBox13.Controls.Add(this.btnPlayBastLapSound);
            this.groupBox13.Controls.Add(this.txtBBSBastWav);
            this.groupBox13.Controls.Add(this.label20);
            this.groupBox13.Location = new System.Drawing.Point(7, 15);
            this.groupBox13.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox13.Size = new System.Drawing.Size(452, 250);
            this.groupBox13.TabIndex = 0;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "フリー走行の効果音";
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(87, 215);
            this.label135.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(33, 13);
            this.label135.TabIndex = 22;
            this.label135.Text = "音量";
            // 
            // trackBBSCBastWavVol
            // 
            this.trackBBSCBastWavVol.AutoSize = false;
            this.trackBBSCBastWavVol.LargeChange = 10;
            this.trackBBSCBastWavVol.Location = new System.Drawing.Point(126, 212);
            this.trackBBSCBastWavVol.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.trackBBSCBastWavVol.Maximum = 0;
            this.trackBBSCBastWavVol.Minimum = -100;
            this.trackBBSCBastWavVol.Name = "trackBBSCBastWavVol";
            this.trackBBSCBastWavVol.Size = new System.Drawing.Size(210, 22);
            this.trackBBSCBastWavVol.TabIndex = 23;
            this.trackBBSCBastWavVol.TickFrequency = 10;
            // 
            // label133
            // 
            this.label133.AutoSize = true;
            this.label133.Location = new System.Drawing.Point(87, 159);
            this.label133.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(33, 13);
            this.label133.TabIndex = 16;
            this.label133.Text = "音量";
            // 
            // trackBBSBast2WavVol
            // 
            this.trackBBSBast2WavVol.AutoSize = false;
            this.trackBBSBast2WavVol.LargeChange = 10;
            this.trackBBSBast2WavVol.Location = new System.Drawing.Point(126, 156);
            this.trackBBSBast2WavVol.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.trackBBSBast2WavVol.Maximum = 0;
            this.trackBBSBast2WavVol.Minimum = -100;
            this.trackBBSBast2WavVol.Name = "trackBBSBast2WavVol";
            this.trackBBSBast2WavVol.Size = new System.Drawing.Size(210, 22);
            this.trackBBSBast2WavVol.TabIndex = 17;
            this.trackBBSBast2WavVol.TickFrequency = 10;
            // 
            // label131
            // 
            this.label131.AutoSize = true;
            this.label131.Location = new System.Drawing.Point(87, 103);
            this.label131.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(33, 13);
            this.label131.TabIndex = 10;
            this.label131.Text = "音量";
            // 
            // trackBBSBastWavVol
            // 
            this.trackBBSBastWavVol.AutoSize = false;
            this.trackBBSBastWavVol.LargeChange = 10;
            this.trackBBSBastWavVol.Location = new System.Drawing.Point(126, 100);
            this.trackBBSBastWavVol.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.trackBBSBastWavVol.Maximum = 0;
            this.trackBBSBastWavVol.Minimum = -100;
            this.trackBBSBastWavVol.Name = "trackBBSBastWavVol";
            this.trackBBSBastWavVol.Size = new System.Drawing.Size(210, 22);
            this.trackBBSBastWavVol.TabIndex = 11;
            this.trackBBSBastWavVol.TickFrequency = 10;
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Location = new System.Drawing.Point(87, 47);
            this.label129.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(33, 13);
            this.label129.TabIndex = 4;
            this.label129.Text = "音量";
            // 
            // trackBBSPassWavVol
            // 
            this.trackBBSPassWavVol.AutoSize = false;
            this.trackBBSPassWavVol.LargeChange = 10;
            this.trackBBSPassWavVol.Location = new System.Drawing.Point(126, 44);
            this.trackBBSPassWavVol.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.trackBBSPassWavVol.Maximum = 0;
            this.trackBBSPassWavVol.Minimum = -100;
            this.trackBBSPassWavVol.Name = "trackBBSPassWavVol";
            this.trackBBSPassWavVol.Size = new System.Drawing.Size(210, 22);
            this.trackBBSPassWavVol.TabIndex = 5;
            this.trackBBSPassWavVol.TickFrequency = 10;
            // 
            // btnFindBast2LapSound
            // 
            this.btnFindBast2LapSound.Location = new System.Drawing.Point(276, 129);
            this.btnFindBast2LapSound.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFindBast2LapSound.Name = "btnFindBast2LapSound";
            this.btnFindBast2LapSound.Size = new System.Drawing.Size(52, 26);
            this.btnFindBast2LapSound.TabIndex = 14;
            this.btnFindBast2LapSound.Text = "参照";
            this.btnFindBast2LapSound.UseVisualStyleBackColor = true;
            this.btnFindBast2LapSound.Click += new System.EventHandler(this.btnFindBast2LapSound_Click);
            // 
            // btnPlayBast2LapSound
            // 
            this.btnPlayBast2LapSound.Location = new System.Drawing.Point(332, 129);
            this.btnPlayBast2LapSound.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPlayBast2LapSound.Name = "btnPlayBast2LapSound";
            this.btnPlayBast2LapSound.Size = new System.Drawing.Size(52, 26);
            this.btnPlayBast2LapSound.TabIndex = 15;
            this.btnPlayBast2LapSound.Text = "再生";
            this.btnPlayBast2LapSound.UseVisualStyleBackColor = true;
            this.btnPlayBast2LapSound.Click += new System.EventHandler(this.btnPlayBast2LapSound_Click);
            // 
            // txtBBSBast2Wav
            // 
            this.txtBBSBast2Wav.Location = new System.Drawing.Point(120, 132);
            this.txtBBSBast2Wav.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBBSBast2Wav.Name = "txtBBSBast2Wav";
            this.txtBBSBast2Wav.Size = new System.Drawing.Size(150, 20);
            this.txtBBSBast2Wav.TabIndex = 13;
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(13, 135);
            this.label101.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(101, 13);
            this.label101.TabIndex = 12;
            this.label101.Text = "ベストラップ音２";
            // 
            // btnFindLapSound
            // 
            this.btnFindLapSound.Location = new System.Drawing.Point(276, 17);
            this.btnFindLapSound.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFindLapSound.Name = "btnFindLapSound";
            this.btnFindLapSound.Size = new System.Drawing.Size(52, 26);
            this.btnFindLapSound.TabIndex = 2;
            this.btnFindLapSound.Text = "参照";
            this.btnFindLapSound.UseVisualStyleBackColor = true;
            this.btnFindLapSound.Click += new System.EventHandler(this.btnFindLapSound_Click_1);
            // 
            // btnPlayLapSound
            // 
            this.btnPlayLapSound.Location = new System.Drawing.Point(332, 17);
            this.btnPlayLapSound.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPlayLapSound.Name = "btnPlayLapSound";
            this.btnPlayLapSound.Size = new System.Drawing.Size(52, 26);
            this.btnPlayLapSound.TabIndex = 3;
            this.btnPlayLapSound.Text = "再生";
            this.btnPlayLapSound.UseVisualStyleBackColor = true;
            this.btnPlayLapSound.Click += new System.EventHandler(this.btnPlayLapSound_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(13, 23);
            this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(46, 13);
            this.label21.TabIndex = 0;
            this.label21.Text = "通過音";
            // 
            // txtBBSPassWav
            // 
            this.txtBBSPassWav.Location = new System.Drawing.Point(120, 20);
            this.txtBBSPassWav.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBBSPassWav.Name = "txtBBSPassWav";
            this.txtBBSPassWav.Size = new System.Drawing.Size(150, 20);
            this.txtBBSPassWav.TabIndex = 1;
            // 
            // btnFindCourseSound
            // 
            this.btnFindCourseSound.Location = new System.Drawing.Point(276, 185);
            this.btnFindCourseSound.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFindCourseSound.Name = "btnFindCourseSound";
            this.btnFindCourseSound.Size = new System.Drawing.Size(52, 26);
            this.btnFindCourseSound.TabIndex = 20;
            this.btnFindCourseSound.Text = "参照";
            this.btnFindCourseSound.UseVisualStyleBackColor = true;
            this.btnFindCourseSound.Click += new System.EventHandler(this.btnFindCourseSound_Click);
            // 
            // btnPlayCourseSound
            // 
            this.btnPlayCourseSound.Location = new System.Drawing.Point(332, 185);
            this.btnPlayCourseSound.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPlayCourseSound.Name = "btnPlayCourseSound";
            this.btnPlayCourseSound.Size = new System.Drawing.Size(52, 26);
            this.btnPlayCourseSound.TabIndex = 21;
            this.btnPlayCourseSound.Text = "再生";
            this.btnPlayCourseSound.UseVisualStyleBackColor = true;
            this.btnPlayCourseSound.Click += new System.EventHandler(this.btnPlayCourseSound_Click);
            // 
            // txtBBSCBastWav
            // 
            this.txtBBSCBastWav.Location = new System.Drawing.Point(120, 188);
            this.txtBBSCBastWav.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBBSCBastWav.Name = "txtBBSCBastWav";
            this.txtBBSCBastWav.Size = new System.Drawing.Size(150, 20);
            this.txtBBSCBastWav.TabIndex = 19;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(13, 191);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(101, 13);
            this.label18.TabIndex = 18;
            this.label18.Text = "コースレコード音";
            // 
            // btnFindBastLapSound
            // 
            this.btnFindBastLapSound.Location = new System.Drawing.Point(276, 73);
            this.btnFindBastLapSound.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFindBastLapSound.Name = "btnFindBastLapSound";
            this.btnFindBastLapSound.Size = new System.Drawing.Size(52, 26);
            this.btnFindBastLapSound.TabIndex = 8;
            this.btnFindBastLapSound.Text = "参照";
            this.btnFindBastLapSound.UseVisualStyleBackColor = true;
            this.btnFindBastLapSound.Click += new System.EventHandler(this.btnFindBastLapSound_Click);
            // 
            // btnPlayBastLapSound
            // 
            this.btnPlayBastLapSound.Location = new System.Drawing.Point(332, 73);
            this.btnPlayBastLapSound.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnPlayBastLapSound.Name = "btnPlayBastLapSound";
            this.btnPlayBastLapSound.Size = new System.Drawing.Size(52, 26);
            this.btnPlayBastLapSound.TabIndex = 9;
            this.btnPlayBastLapSound.Text = "再生";
            this.btnPlayBastLapSound.UseVisualStyleBackColor = true;
            this.btnPlayBastLapSound.Click += new System.EventHandler(this.btnPlayBastLapSound_Click);
            // 
            // txtBBSBastWav
            // 
            this.txtBBSBastWav.Location = new System.Drawing.Point(120, 76);
            this.txtBBSBastWav.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtBBSBastWav.Name = "txtBBSBastWav";
            this.txtBBSBastWav.Size = new System.Drawing.Size(150, 20);
            this.txtBBSBastWav.TabIndex = 7;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(13, 79);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(90, 13);
            this.label20.TabIndex = 6;
            this.label20.Text = "ベストラップ音";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(13, 342);
            this.label83.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(250, 13);
            this.label83.TabIndex = 2;
            this.label83.Text = "各音の音量には全体の音量が加わります";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label118);
            this.groupBox11.Controls.Add(this.trackSoundVol);
            this.groupBox11.Location = new System.Drawing.Point(7, 275);
            this.groupBox11.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox11.Size = new System.Drawing.Size(452, 58);
            this.groupBox11.TabIndex = 1;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "全体の音量";
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(87, 25);
            this.label118.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(33, 13);
            this.label118.TabIndex = 0;
            this.label118.Text = "音量";
            // 
            // trackSoundVol
            // 
            this.trackSoundVol.AutoSize = false;
            this.trackSoundVol.LargeChange = 10;
            this.trackSoundVol.Location = new System.Drawing.Point(126, 22);
            this.trackSoundVol.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.trackSoundVol.Maximum = 0;
            this.trackSoundVol.Minimum = -100;
            this.trackSoundVol.Name = "trackSoundVol";
            this.trackSoundVol.Size = new System.Drawing.Size(210, 22);
            this.trackSoundVol.TabIndex = 1;
            this.trackSoundVol.TickFrequency = 10;
            // 
            // tabPage20
            // 
            this.tabPage20.Controls.Add(this.groupBox12);
            this.tabPage20.Location = new System.Drawing.Point(4, 42);
            this.tabPage20.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPage20.Name = "tabPage20";
            this.tabPage20.Size = new System.Drawing.Size(612, 533);
            this.tabPage20.TabIndex = 11;
            this.tabPage20.Text = "レース音";
            this.tabPage20.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label127);
            this.groupBox12.Controls.Add(this.trackRaceSignal2WavVol);
            this.groupBox12.Controls.Add(this.btnFindRaceSignal2Wav);
            this.groupBox12.Controls.Add(this.label125);
            this.groupBox12.Controls.Add(this.label85);
            this.groupBox12.Controls.Add(this.trackRaceSignal1WavVol);
            this.groupBox12.Controls.Add(this.btnPlayRaceSignal2Wav);
            this.groupBox12.Controls.Add(this.txtRaceSignal2Wav);
            this.groupBox12.Controls.Add(this.label123);
            this.groupBox12.Controls.Add(this.trackRaceEntryWavVol);
            this.groupBox12.Controls.Add(this.label120);
            this.groupBox12.Controls.Add(this.btnFindRaceSignal1Wav);
            this.groupBox12.Controls.Add(this.trackRacePassWavVol);
            this.groupBox12.Controls.Add(this.btnPlayRaceSignal1Wav);
            this.groupBox12.Controls.Add(this.label84);
            this.groupBox12.Controls.Add(this.txtRaceSignal1Wav);
        }

        #endregion

        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label221;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.NumericUpDown numMaxTime;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.CheckBox chkPrintLapTime;
        private System.Windows.Forms.NumericUpDown numSignalCount;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.NumericUpDown numRaceTime;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.NumericUpDown numStartRundTime;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkRaceVoiceLapTime;
        private System.Windows.Forms.CheckBox chkAn24LapAve;
        private System.Windows.Forms.CheckBox chkAn24Lap;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkAnTimeEntry;
        private System.Windows.Forms.CheckBox chkAnTime24Nop;
        private System.Windows.Forms.CheckBox chkAnTimeRanking;
        private System.Windows.Forms.CheckBox chkAnTimeLapAve;
        private System.Windows.Forms.CheckBox chkAnTimeLap;
        private System.Windows.Forms.CheckBox chkAnTime;
        private System.Windows.Forms.NumericUpDown numCountDown;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.TextBox txtClassCategory;
        private System.Windows.Forms.Button btnClassCategoryDel;
        private System.Windows.Forms.Button btnClassCategoryAdd;
        private System.Windows.Forms.ListBox listClassCategory;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.ComboBox cmbSort;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.CheckBox chkBBSDel;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.NumericUpDown numMonitorDelTime;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.NumericUpDown numFreeAveLapCount;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.NumericUpDown numMaxVoiceTime;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Button btnBbsVoiceDef;
        private System.Windows.Forms.Button btnBBSCBastCall;
        private System.Windows.Forms.TextBox txtBBSCBastCall;
        private System.Windows.Forms.CheckBox chkBBSCBastCall;
        private System.Windows.Forms.Button btnBBSBastCall;
        private System.Windows.Forms.TextBox txtBBSBastCall;
        private System.Windows.Forms.CheckBox chkBBSBastCall;
        private System.Windows.Forms.CheckBox chkBBSCBastWav;
        private System.Windows.Forms.CheckBox chkBBSBastWav;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.CheckBox chkUseICTag2;
        private System.Windows.Forms.Button btnUpdateKei;
        private System.Windows.Forms.Button btnUpdateTaku;
        private System.Windows.Forms.Button btnInitFtdi;
        private System.Windows.Forms.CheckBox chkUseICTag;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radARC1Mylap;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.DataGridView dataGridViewArc1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ArcEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn bandDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn entryIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Data.DataSet dataSet1;
        private System.Data.DataTable ArcTable;
        private System.Data.DataColumn arcId;
        private System.Data.DataColumn arcBand;
        private System.Data.DataColumn arcName;
        private System.Data.DataColumn arcEntryID;
        private System.Data.DataColumn arcType;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataTable ArcTable2;
        private System.Data.DataColumn arc2Id;
        private System.Data.DataColumn arc2Band;
        private System.Data.DataColumn arc2Name;
        private System.Data.DataColumn arc2EntryID;
        private System.Data.DataColumn arc2Type;
        private System.Data.DataColumn arc2Enable;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ComboBox cmbArc1Port;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.RadioButton radARC1arc;
        private System.Windows.Forms.RadioButton radARC1amb;
        private System.Windows.Forms.CheckBox chkARC1;
        private System.Windows.Forms.TabPage tabPage14;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dataGridViewArc2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.ComboBox cmbArc2Port;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.RadioButton radARC2arc;
        private System.Windows.Forms.RadioButton radARC2amb;
        private System.Windows.Forms.CheckBox chkARC2;
        private System.Windows.Forms.TabPage tabPage17;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.TrackBar trackBBSCBastWavVol;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.TrackBar trackBBSBast2WavVol;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.TrackBar trackBBSBastWavVol;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.TrackBar trackBBSPassWavVol;
        private System.Windows.Forms.Button btnFindBast2LapSound;
        private System.Windows.Forms.Button btnPlayBast2LapSound;
        private System.Windows.Forms.TextBox txtBBSBast2Wav;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Button btnFindLapSound;
        private System.Windows.Forms.Button btnPlayLapSound;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtBBSPassWav;
        private System.Windows.Forms.Button btnFindCourseSound;
        private System.Windows.Forms.Button btnPlayCourseSound;
        private System.Windows.Forms.TextBox txtBBSCBastWav;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnFindBastLapSound;
        private System.Windows.Forms.Button btnPlayBastLapSound;
        private System.Windows.Forms.TextBox txtBBSBastWav;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.TrackBar trackSoundVol;
        private System.Windows.Forms.TabPage tabPage20;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.TrackBar trackRaceSignal2WavVol;
        private System.Windows.Forms.Button btnFindRaceSignal2Wav;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.TrackBar trackRaceSignal1WavVol;
        private System.Windows.Forms.Button btnPlayRaceSignal2Wav;
        private System.Windows.Forms.TextBox txtRaceSignal2Wav;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.TrackBar trackRaceEntryWavVol;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Button btnFindRaceSignal1Wav;
        private System.Windows.Forms.TrackBar trackRacePassWavVol;
        private System.Windows.Forms.Button btnPlayRaceSignal1Wav;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.TextBox txtRaceSignal1Wav;
        private System.Windows.Forms.TextBox txtRacePassWav;
        private System.Windows.Forms.Button btnPlayRacePassWav;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Button btnFindRacePassWav;
        private System.Windows.Forms.TextBox txtRaceEntryWav;
        private System.Windows.Forms.Button btnPlayRaceEntryWav;
        private System.Windows.Forms.Button btnFindRaceEntryWav;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.TabPage tabPage21;
        private System.Windows.Forms.TextBox txtSplashCallEntry;
        private System.Windows.Forms.TextBox txtRaceDobonCallEntry;
        private System.Windows.Forms.Button btnSplashCallNumber;
        private System.Windows.Forms.Button btnSplashCallEntry;
        private System.Windows.Forms.Button btnRaceDobonCallNumber;
        private System.Windows.Forms.Button btnRaceDobonCallEntry;
        private System.Windows.Forms.CheckBox checkDobonEnable;
        private System.Windows.Forms.Label label189;
        private System.Windows.Forms.TrackBar trackRaceSplashWavVol;
        private System.Windows.Forms.Button btnFindRaceSplashWav;
        private System.Windows.Forms.Label label190;
        private System.Windows.Forms.Button btnPlayRaceSplashWav;
        private System.Windows.Forms.TextBox txtRaceSplashWav;
        private System.Windows.Forms.Label label188;
        private System.Windows.Forms.NumericUpDown numSplashCallParam;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TextBox txtSplashCall;
        private System.Windows.Forms.NumericUpDown numSplashTime;
        private System.Windows.Forms.Label label187;
        private System.Windows.Forms.NumericUpDown numJustTime2;
        private System.Windows.Forms.NumericUpDown numJustTime1;
        private System.Windows.Forms.Label label186;
        private System.Windows.Forms.Label label185;
        private System.Windows.Forms.Label label184;
        private System.Windows.Forms.CheckBox chkSplash;
        private System.Windows.Forms.Label label183;
        private System.Windows.Forms.NumericUpDown numDobonCallParam;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox txtRaceDobonCall;
        private System.Windows.Forms.Label label182;
        private System.Windows.Forms.NumericUpDown numDObonTime;
        private System.Windows.Forms.Label label180;
        private System.Windows.Forms.TrackBar trackRaceDobonSafeWavVol;
        private System.Windows.Forms.Button btnFindRaceDobonSafeWav;
        private System.Windows.Forms.Label label181;
        private System.Windows.Forms.Button btnPlayRaceDobonSafeWav;
        private System.Windows.Forms.TextBox txtRaceDobonSafeWav;
        private System.Windows.Forms.Label label178;
        private System.Windows.Forms.TrackBar trackRaceDobonJustWavVol;
        private System.Windows.Forms.Button btnFindRaceDobonJustWav;
        private System.Windows.Forms.Label label179;
        private System.Windows.Forms.Button btnPlayRaceDobonJustWav;
        private System.Windows.Forms.TextBox txtRaceDobonJustWav;
        private System.Windows.Forms.CheckBox checkDobonSound;
        private System.Windows.Forms.Label label176;
        private System.Windows.Forms.TrackBar trackRaceDobonWavVol;
        private System.Windows.Forms.Button btnFindRaceDobonWav;
        private System.Windows.Forms.Label label177;
        private System.Windows.Forms.Button btnPlayRaceDobonWav;
        private System.Windows.Forms.TextBox txtRaceDobonWav;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.Button btnRaceCallAllGoll;
        private System.Windows.Forms.Label label212;
        private System.Windows.Forms.TextBox txtRaceCallAllGoll;
        private System.Windows.Forms.Button btnRaceCallGollNumber;
        private System.Windows.Forms.Button btnRaceCallGollEntry;
        private System.Windows.Forms.TextBox txtRaceCallGollEntry;
        private System.Windows.Forms.Label label211;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.NumericUpDown numEntryCallParam;
        private System.Windows.Forms.Button btnEntryCall;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.TextBox txtEntryCall;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.NumericUpDown numRaceRsult2Param;
        private System.Windows.Forms.Button btnRaceRsult2;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.TextBox txtRaceRsult2;
        private System.Windows.Forms.Button btnSetDefVoice1;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.NumericUpDown numRaceRsult1Param3;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.NumericUpDown numRaceRsult1Param1;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.NumericUpDown numRaceRsult1Param2;
        private System.Windows.Forms.Button btnRaceRsult1;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.TextBox txtRaceRsult1;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.NumericUpDown numRaceCallGoll;
        private System.Windows.Forms.Button btnRaceCallGoll;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.TextBox txtRaceCallGoll;
        private System.Windows.Forms.Button btnTimeUp;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox txtTimeUp;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.NumericUpDown numTimeCall2Param;
        private System.Windows.Forms.Button btnTimeCall2;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox txtTimeCall2;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.NumericUpDown numTimeCall1Param;
        private System.Windows.Forms.Button btnTimeCall1;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox txtTimeCall1;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.NumericUpDown numStartCallParm;
        private System.Windows.Forms.Button btnStartCall;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox txtStartCall;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.Label label147;
        private System.Windows.Forms.TrackBar trcStaggerSignal;
        private System.Windows.Forms.RadioButton radStaggerSpeek;
        private System.Windows.Forms.RadioButton radStaggerSignal;
        private System.Windows.Forms.Button btnFindStaggerSignal;
        private System.Windows.Forms.Button btnPlayStaggerSignal;
        private System.Windows.Forms.TextBox txtStaggerSignal;
        private System.Windows.Forms.NumericUpDown numStakerCallTiming;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.NumericUpDown numStakerCall;
        private System.Windows.Forms.TrackBar trkStakerCallSpeed;
        private System.Windows.Forms.Button btnStakerCall;
        private System.Windows.Forms.TextBox txtStakerCall;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.Button btnSetDefVoice2;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.NumericUpDown numRaceCallAveParam;
        private System.Windows.Forms.Button btnRaceCallAve;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.TextBox txtRaceCallAve;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.NumericUpDown numRaceCallLapParam;
        private System.Windows.Forms.Button btnRaceCallLap;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TextBox txtRaceCallLap;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.NumericUpDown numRaceCallNoParam;
        private System.Windows.Forms.Button btnRaceCallNo;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox txtRaceCallNo;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.NumericUpDown numRaceCallRank2Param;
        private System.Windows.Forms.Button btnRaceCallRank2;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox txtRaceCallRank2;
        private System.Windows.Forms.Button btnRaceCallRank1;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox txtRaceCallRank1;
        private System.Windows.Forms.TabPage tabPage24;
        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.NumericUpDown numVoiceBoostSpeed2;
        private System.Windows.Forms.Label label218;
        private System.Windows.Forms.Label label219;
        private System.Windows.Forms.NumericUpDown numVoiceBoostCount2;
        private System.Windows.Forms.Label label220;
        private System.Windows.Forms.NumericUpDown numVoiceBoostSpeed1;
        private System.Windows.Forms.Label label217;
        private System.Windows.Forms.Label label216;
        private System.Windows.Forms.NumericUpDown numVoiceBoostCount1;
        private System.Windows.Forms.Label label215;
        private System.Windows.Forms.Label label214;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.ComboBox cmbSpeekLib;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtSpTest;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TrackBar speedBar;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.Button btnLapRaceCallFinal;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.TextBox txtLapRaceCallFinal;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.TextBox txtLapRaceCallLap;
        private System.Windows.Forms.NumericUpDown numLapRaceCallLap;
        private System.Windows.Forms.Button btnLapRaceCallLap;
        private System.Windows.Forms.TabPage tabPage19;
        private System.Windows.Forms.NumericUpDown numArcType4Interval;
        private System.Windows.Forms.Label label173;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.Label label172;
        private System.Windows.Forms.Label label162;
        private System.Windows.Forms.Label label163;
        private System.Windows.Forms.Label label164;
        private System.Windows.Forms.Label label165;
        private System.Windows.Forms.Label label166;
        private System.Windows.Forms.NumericUpDown numArc4_20;
        private System.Windows.Forms.NumericUpDown numArc4_19;
        private System.Windows.Forms.NumericUpDown numArc4_18;
        private System.Windows.Forms.NumericUpDown numArc4_17;
        private System.Windows.Forms.NumericUpDown numArc4_16;
        private System.Windows.Forms.Label label167;
        private System.Windows.Forms.Label label168;
        private System.Windows.Forms.Label label169;
        private System.Windows.Forms.Label label170;
        private System.Windows.Forms.Label label171;
        private System.Windows.Forms.NumericUpDown numArc4_15;
        private System.Windows.Forms.NumericUpDown numArc4_14;
        private System.Windows.Forms.NumericUpDown numArc4_13;
        private System.Windows.Forms.NumericUpDown numArc4_12;
        private System.Windows.Forms.NumericUpDown numArc4_11;
        private System.Windows.Forms.ComboBox cmbArcType4Com2;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.Label label158;
        private System.Windows.Forms.Label label159;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.Label label161;
        private System.Windows.Forms.NumericUpDown numArc4_10;
        private System.Windows.Forms.NumericUpDown numArc4_09;
        private System.Windows.Forms.NumericUpDown numArc4_08;
        private System.Windows.Forms.NumericUpDown numArc4_07;
        private System.Windows.Forms.NumericUpDown numArc4_06;
        private System.Windows.Forms.Label label156;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.Label label153;
        private System.Windows.Forms.Label label152;
        private System.Windows.Forms.NumericUpDown numArc4_05;
        private System.Windows.Forms.NumericUpDown numArc4_04;
        private System.Windows.Forms.NumericUpDown numArc4_03;
        private System.Windows.Forms.NumericUpDown numArc4_02;
        private System.Windows.Forms.NumericUpDown numArc4_01;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.ComboBox cmbArcType4Com1;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.TabPage tabPage22;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.TextBox txtKLMCount;
        private System.Windows.Forms.Label label199;
        private System.Windows.Forms.Button btnKLMTagClear;
        private System.Windows.Forms.TextBox txtKLMTagRssiMax;
        private System.Windows.Forms.TextBox txtKLMTagRssiMin;
        private System.Windows.Forms.Label label197;
        private System.Windows.Forms.Label label196;
        private System.Windows.Forms.TextBox txtKLMTagRssi;
        private System.Windows.Forms.TextBox txtKLMTagid;
        private System.Windows.Forms.Label label195;
        private System.Windows.Forms.Label label194;
        private System.Windows.Forms.Button btnKLMStart;
        private System.Windows.Forms.Button btnKLMStop;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.NumericUpDown numKLMInterval;
        private System.Windows.Forms.Label label201;
        private System.Windows.Forms.NumericUpDown numKLMPower;
        private System.Windows.Forms.Label label200;
        private System.Windows.Forms.NumericUpDown numKLMRssiLevel;
        private System.Windows.Forms.Label label198;
        private System.Windows.Forms.ComboBox cmbKLMAmpGain;
        private System.Windows.Forms.ComboBox cmbKLMGain;
        private System.Windows.Forms.Label label193;
        private System.Windows.Forms.Label label192;
        private System.Windows.Forms.ComboBox cmbKLMRFch;
        private System.Windows.Forms.Label label191;
        private System.Windows.Forms.ComboBox cmbKLMPort;
        private System.Windows.Forms.Label label202;
        private System.Windows.Forms.TabPage tabPage13;
        private System.Windows.Forms.CheckBox chkRemoteClient;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.TextBox txtNetworkname;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.CheckBox chkRemoteServer;
        private System.Windows.Forms.TabPage tabPage23;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.ComboBox cmbPNPort;
        private System.Windows.Forms.Label label213;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numMinTime;
        private System.Windows.Forms.TextBox txtLapSound;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TabControl tabColor;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button btnSelColMainFC;
        private System.Windows.Forms.Button btnSelColMainBC;
        private System.Windows.Forms.PictureBox picMainFC;
        private System.Windows.Forms.PictureBox picMainBC;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.NumericUpDown numFreeFontRows;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.NumericUpDown numFreeFontHeaders;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Button btnFreeListGrid;
        private System.Windows.Forms.PictureBox picFreeListGrid;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Button btnFreeListBC;
        private System.Windows.Forms.PictureBox picFreeListBC;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Button btnFreeEntryFC;
        private System.Windows.Forms.Button btnFreeEntry2BC;
        private System.Windows.Forms.Button btnFreeEntryBC;
        private System.Windows.Forms.Button btnFreeTitleFC;
        private System.Windows.Forms.Button btnFreeTitleBC;
        private System.Windows.Forms.PictureBox picFreeEntryFC;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.PictureBox picFreeTitleFC;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.PictureBox picFreeTitleBC;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.PictureBox picFreeEntry2BC;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.PictureBox picFreeEntryBC;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.NumericUpDown numRaceFontRows;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.NumericUpDown numRaceFontHeaders;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Button btnRaceListGrid;
        private System.Windows.Forms.PictureBox picRaceListGrid;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Button btnRaceListBC;
        private System.Windows.Forms.PictureBox picRaceListBC;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Button btnRaceEntryFC;
        private System.Windows.Forms.Button btnRaceEntry2BC;
        private System.Windows.Forms.Button btnRaceEntryBC;
        private System.Windows.Forms.Button btnRaceTitleFC;
        private System.Windows.Forms.Button btnRaceTitleBC;
        private System.Windows.Forms.PictureBox picRaceEntryFC;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.PictureBox picRaceTitleFC;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.PictureBox picRaceTitleBC;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.PictureBox picRaceEntry2BC;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.PictureBox picRaceEntryBC;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TabPage tabPage16;
        private System.Windows.Forms.Label label175;
        private System.Windows.Forms.NumericUpDown numSubFontTitle;
        private System.Windows.Forms.Label label174;
        private System.Windows.Forms.NumericUpDown numSubMargin;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.Button btnSubImage;
        private System.Windows.Forms.TextBox txtSubImage;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Button btnSubListGrid;
        private System.Windows.Forms.PictureBox picSubListGrid;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Button btnSubListBC;
        private System.Windows.Forms.PictureBox picSubListBC;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Button btnSubEntryFC;
        private System.Windows.Forms.Button btnSubEntry2BC;
        private System.Windows.Forms.Button btnSubEntryBC;
        private System.Windows.Forms.Button btnSubTitleFC;
        private System.Windows.Forms.Button btnSubTitleBC;
        private System.Windows.Forms.PictureBox picSubEntryFC;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.PictureBox picSubTitleFC;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.PictureBox picSubTitleBC;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.PictureBox picSubEntry2BC;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.PictureBox picSubEntryBC;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.Label label209;
        private System.Windows.Forms.NumericUpDown numSubRaceFontHeaders;
        private System.Windows.Forms.Label label210;
        private System.Windows.Forms.Label label207;
        private System.Windows.Forms.NumericUpDown numSubFontHeaders;
        private System.Windows.Forms.Label label208;
        private System.Windows.Forms.Label label205;
        private System.Windows.Forms.NumericUpDown numSubRaceFontRows;
        private System.Windows.Forms.Label label206;
        private System.Windows.Forms.Label label203;
        private System.Windows.Forms.NumericUpDown numSubFontRows;
        private System.Windows.Forms.Label label204;
        private System.Windows.Forms.CheckBox chkRaceSubTopTime;
        private System.Windows.Forms.CheckBox chkRaceSubTime;
        private System.Windows.Forms.CheckBox chkRaceSubLastLap;
        private System.Windows.Forms.CheckBox chkRaceSubTotal;
        private System.Windows.Forms.CheckBox chkRaceSubBest;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.CheckBox chkFreeSubLastLap;
        private System.Windows.Forms.CheckBox chkFreeSubBest3;
        private System.Windows.Forms.CheckBox chkFreeSubBest2;
        private System.Windows.Forms.CheckBox chkFreeSubBest1;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.Button button22;
        private System.Windows.Forms.Button button23;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.PictureBox pictureBox15;
        private System.Windows.Forms.PictureBox pictureBox16;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabPage15;
        private System.Windows.Forms.CheckBox chkMonitorDel;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.ComboBox cmbMonitorSort;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.ComboBox cmbSelectMonitor;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Button btnCntTest;
        private System.Windows.Forms.TextBox txtUploadURL;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.NumericUpDown numUploadInterval;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.TextBox txtUploadAuth;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.TextBox txtUploadCourse;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnNewCorce;
        private System.Windows.Forms.TextBox txtUploadCourseid;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox txtUploadID;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.CheckBox chkUploadLap;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.ComboBox cmbExtBBSType;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.ComboBox cmbExtBbsViewType;
        private System.Windows.Forms.NumericUpDown numExtBbsPort;
        private System.Windows.Forms.TextBox txtExtBbsIPAdress;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkExtBbsON;
        private System.Windows.Forms.TabPage tabPage18;
        private System.Windows.Forms.CheckBox chkSignalMute;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.TextBox txtSignal5;
        private System.Windows.Forms.Button btnSignal5;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.TextBox txtSignal10;
        private System.Windows.Forms.Button btnSignal10;
        private System.Windows.Forms.Button btnSignalStart;
        private System.Windows.Forms.Button btnSignal1;
        private System.Windows.Forms.Button btnSignal2;
        private System.Windows.Forms.Button btnSignal3;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.TextBox txtSignal4;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.TextBox txtSignalStart;
        private System.Windows.Forms.TextBox txtSignal1;
        private System.Windows.Forms.TextBox txtSignal2;
        private System.Windows.Forms.Button btnSignal4;
        private System.Windows.Forms.TextBox txtSignal3;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.ComboBox cmboSignalMoni;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label96;
        private System.Speech.Synthesis.SpeechSynthesizer synthesizer;
        private ZonPlaySound soundPlayer1;
        private ZonPlaySound soundPlayer2;
        private ZonPlaySound soundPlayer3;
        private ZonPlaySound soundPlayer4;
        private ZonPlaySound soundPlayer5;
        private ZonPlaySound soundPlayer6;
        private ZonPlaySound soundPlayer7;
        private ICTagThred icTagThred;
        private KLM900Thred klm900Thred;
    }
}

/*
 * Lays out voice-call, serial-threshold and tag-test tab pages, setting default values and wiring
 * button handlers.
 */
namespace QuasaTo
{
    /// <summary>
    /// コンフィグ
    /// </summary>
    public partial class FrmConfig : System.Windows.Forms.Form, ICTagRecvInf
    {
        #region コンポーネント
        /// <summary>
        /// Each decimal array holds the value and scale: {1021,0,0,131072} is 1021 with scale 2, so
        /// 10.21.
        /// </summary>
        private void InitializeComponentPart4()
        {
            tabPage11.Controls.Add (label66);
            tabPage11.Controls.Add (numRaceCallLapParam);
            tabPage11.Controls.Add (btnRaceCallLap);
            tabPage11.Controls.Add (label67);
            tabPage11.Controls.Add (txtRaceCallLap);
            tabPage11.Controls.Add (label64);
            tabPage11.Controls.Add (numRaceCallNoParam);
            tabPage11.Controls.Add (btnRaceCallNo);
            tabPage11.Controls.Add (label65);
            tabPage11.Controls.Add (txtRaceCallNo);
            tabPage11.Controls.Add (label61);
            tabPage11.Controls.Add (numRaceCallRank2Param);
            tabPage11.Controls.Add (btnRaceCallRank2);
            tabPage11.Controls.Add (label63);
            tabPage11.Controls.Add (txtRaceCallRank2);
            tabPage11.Controls.Add (btnRaceCallRank1);
            tabPage11.Controls.Add (label62);
            tabPage11.Controls.Add (txtRaceCallRank1);
            tabPage11.Location = new System.Drawing.Point (4, 42);
            tabPage11.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            tabPage11.Name = "tabPage11";
            tabPage11.Size = new System.Drawing.Size (612, 533);
            tabPage11.TabIndex = 5;
            tabPage11.Text = "ボイス設定２";
            tabPage11.UseVisualStyleBackColor = true;

            this.groupBox15.Controls.Add (this.label147);
            this.groupBox15.Controls.Add (this.trcStaggerSignal);
            this.groupBox15.Controls.Add (this.radStaggerSpeek);
            this.groupBox15.Controls.Add (this.radStaggerSignal);
            this.groupBox15.Controls.Add (this.btnFindStaggerSignal);
            this.groupBox15.Controls.Add (this.btnPlayStaggerSignal);
            this.groupBox15.Controls.Add (this.txtStaggerSignal);
            this.groupBox15.Controls.Add (this.numStakerCallTiming);
            this.groupBox15.Controls.Add (this.label148);
            this.groupBox15.Controls.Add (this.label144);
            this.groupBox15.Controls.Add (this.label142);
            this.groupBox15.Controls.Add (this.label146);
            this.groupBox15.Controls.Add (this.numStakerCall);
            this.groupBox15.Controls.Add (this.trkStakerCallSpeed);
            this.groupBox15.Controls.Add (this.btnStakerCall);
            this.groupBox15.Controls.Add (this.txtStakerCall);
            this.groupBox15.Location = new System.Drawing.Point (10, 260);
            this.groupBox15.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Padding = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.groupBox15.Size = new System.Drawing.Size (382, 231);
            this.groupBox15.TabIndex = 98;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "スタッガースタートコール";

            this.label147.AutoSize = true;
            this.label147.Location = new System.Drawing.Point (112, 69);
            this.label147.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size (33, 13);
            this.label147.TabIndex = 107;
            this.label147.Text = "音量";

            this.trcStaggerSignal.AutoSize = false;
            this.trcStaggerSignal.LargeChange = 10;
            this.trcStaggerSignal.Location = new System.Drawing.Point (151, 66);
            this.trcStaggerSignal.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.trcStaggerSignal.Maximum = 0;
            this.trcStaggerSignal.Minimum = -100;
            this.trcStaggerSignal.Name = "trcStaggerSignal";
            this.trcStaggerSignal.Size = new System.Drawing.Size (223, 22);
            this.trcStaggerSignal.TabIndex = 106;
            this.trcStaggerSignal.TickFrequency = 10;
            this.trcStaggerSignal.Scroll += new System.EventHandler (this.trackBar1_Scroll_1);

            this.radStaggerSpeek.AutoSize = true;
            this.radStaggerSpeek.Checked = true;
            this.radStaggerSpeek.Location = new System.Drawing.Point (10, 98);
            this.radStaggerSpeek.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.radStaggerSpeek.Name = "radStaggerSpeek";
            this.radStaggerSpeek.Size = new System.Drawing.Size (51, 17);
            this.radStaggerSpeek.TabIndex = 105;
            this.radStaggerSpeek.TabStop = true;
            this.radStaggerSpeek.Text = "音声";
            this.radStaggerSpeek.UseVisualStyleBackColor = true;

            this.radStaggerSignal.AutoSize = true;
            this.radStaggerSignal.Location = new System.Drawing.Point (10, 41);
            this.radStaggerSignal.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.radStaggerSignal.Name = "radStaggerSignal";
            this.radStaggerSignal.Size = new System.Drawing.Size (80, 17);
            this.radStaggerSignal.TabIndex = 104;
            this.radStaggerSignal.Text = "シグナル音";
            this.radStaggerSignal.UseVisualStyleBackColor = true;

            this.btnFindStaggerSignal.Location = new System.Drawing.Point (272, 37);
            this.btnFindStaggerSignal.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.btnFindStaggerSignal.Name = "btnFindStaggerSignal";
            this.btnFindStaggerSignal.Size = new System.Drawing.Size (52, 26);
            this.btnFindStaggerSignal.TabIndex = 103;
            this.btnFindStaggerSignal.Text = "参照";
            this.btnFindStaggerSignal.UseVisualStyleBackColor = true;
            this.btnFindStaggerSignal.Click += new System.EventHandler (this.btnFindStaggerSignal_Click);

            this.btnPlayStaggerSignal.Location = new System.Drawing.Point (326, 37);
            this.btnPlayStaggerSignal.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.btnPlayStaggerSignal.Name = "btnPlayStaggerSignal";
            this.btnPlayStaggerSignal.Size = new System.Drawing.Size (52, 26);
            this.btnPlayStaggerSignal.TabIndex = 102;
            this.btnPlayStaggerSignal.Text = "再生";
            this.btnPlayStaggerSignal.UseVisualStyleBackColor = true;
            this.btnPlayStaggerSignal.Click += new System.EventHandler (this.btnPlayStaggerSignal_Click);

            this.txtStaggerSignal.Location = new System.Drawing.Point (108, 40);
            this.txtStaggerSignal.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.txtStaggerSignal.Name = "txtStaggerSignal";
            this.txtStaggerSignal.Size = new System.Drawing.Size (159, 20);
            this.txtStaggerSignal.TabIndex = 101;

            this.numStakerCallTiming.DecimalPlaces = 1;
            this.numStakerCallTiming.Location = new System.Drawing.Point (108, 17);
            this.numStakerCallTiming.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numStakerCallTiming.Name = "numStakerCallTiming";
            this.numStakerCallTiming.Size = new System.Drawing.Size (66, 20);
            this.numStakerCallTiming.TabIndex = 99;
            this.numStakerCallTiming.Value = new decimal (new int[] {
            1,
            0,
            0,
            0});

            this.label148.AutoSize = true;
            this.label148.Location = new System.Drawing.Point (7, 20);
            this.label148.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size (91, 13);
            this.label148.TabIndex = 98;
            this.label148.Text = "コール間隔（秒）";
            this.label148.Click += new System.EventHandler (this.label148_Click);

            this.label144.AutoSize = true;
            this.label144.Location = new System.Drawing.Point (353, 190);
            this.label144.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size (27, 13);
            this.label144.TabIndex = 97;
            this.label144.Text = "早く";

            this.label142.AutoSize = true;
            this.label142.Location = new System.Drawing.Point (172, 127);
            this.label142.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size (27, 13);
            this.label142.TabIndex = 93;
            this.label142.Text = "{0}=";

            this.label146.AutoSize = true;
            this.label146.Location = new System.Drawing.Point (108, 190);
            this.label146.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size (27, 13);
            this.label146.TabIndex = 96;
            this.label146.Text = "遅く";

            this.numStakerCall.Location = new System.Drawing.Point (204, 124);
            this.numStakerCall.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numStakerCall.Name = "numStakerCall";
            this.numStakerCall.Size = new System.Drawing.Size (66, 20);
            this.numStakerCall.TabIndex = 92;
            this.numStakerCall.Value = new decimal (new int[] {
            1,
            0,
            0,
            0});

            this.trkStakerCallSpeed.Location = new System.Drawing.Point (111, 151);
            this.trkStakerCallSpeed.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.trkStakerCallSpeed.Minimum = -10;
            this.trkStakerCallSpeed.Name = "trkStakerCallSpeed";
            this.trkStakerCallSpeed.Size = new System.Drawing.Size (263, 45);
            this.trkStakerCallSpeed.TabIndex = 94;
            this.trkStakerCallSpeed.Scroll += new System.EventHandler (this.trackBar1_Scroll);

            this.btnStakerCall.Location = new System.Drawing.Point (276, 121);
            this.btnStakerCall.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.btnStakerCall.Name = "btnStakerCall";
            this.btnStakerCall.Size = new System.Drawing.Size (99, 25);
            this.btnStakerCall.TabIndex = 91;
            this.btnStakerCall.Text = "しゃべる";
            this.btnStakerCall.UseVisualStyleBackColor = true;
            this.btnStakerCall.Click += new System.EventHandler (this.btnStakerCall_Click);

            this.txtStakerCall.Location = new System.Drawing.Point (109, 98);
            this.txtStakerCall.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.txtStakerCall.Name = "txtStakerCall";
            this.txtStakerCall.Size = new System.Drawing.Size (266, 20);
            this.txtStakerCall.TabIndex = 89;
            this.txtStakerCall.Text = "{0}ばん,すたーと";

            this.label143.AutoSize = true;
            this.label143.Location = new System.Drawing.Point (7, 261);
            this.label143.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size (0, 13);
            this.label143.TabIndex = 90;

            this.btnSetDefVoice2.Location = new System.Drawing.Point (400, 465);
            this.btnSetDefVoice2.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.btnSetDefVoice2.Name = "btnSetDefVoice2";
            this.btnSetDefVoice2.Size = new System.Drawing.Size (99, 26);
            this.btnSetDefVoice2.TabIndex = 88;
            this.btnSetDefVoice2.Text = "デフォルト設定";
            this.btnSetDefVoice2.UseVisualStyleBackColor = true;
            this.btnSetDefVoice2.Click += new System.EventHandler (this.btnSetDefVoice2_Click);

            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point (179, 237);
            this.label70.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size (27, 13);
            this.label70.TabIndex = 87;
            this.label70.Text = "{0}=";

            this.numRaceCallAveParam.DecimalPlaces = 2;
            this.numRaceCallAveParam.Location = new System.Drawing.Point (209, 233);
            this.numRaceCallAveParam.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numRaceCallAveParam.Name = "numRaceCallAveParam";
            this.numRaceCallAveParam.Size = new System.Drawing.Size (66, 20);
            this.numRaceCallAveParam.TabIndex = 86;
            this.numRaceCallAveParam.Value = new decimal (new int[] {
            1021,
            0,
            0,
            131072});

            this.btnRaceCallAve.Location = new System.Drawing.Point (281, 233);
            this.btnRaceCallAve.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.btnRaceCallAve.Name = "btnRaceCallAve";
            this.btnRaceCallAve.Size = new System.Drawing.Size (99, 23);
            this.btnRaceCallAve.TabIndex = 85;
            this.btnRaceCallAve.Text = "しゃべる";
            this.btnRaceCallAve.UseVisualStyleBackColor = true;
            this.btnRaceCallAve.Click += new System.EventHandler (this.btnRaceCallAve_Click);

            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point (6, 192);
            this.label71.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size (89, 13);
            this.label71.TabIndex = 84;
            this.label71.Text = "平均ラップタイム";

            this.txtRaceCallAve.Location = new System.Drawing.Point (8, 210);
            this.txtRaceCallAve.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.txtRaceCallAve.Name = "txtRaceCallAve";
            this.txtRaceCallAve.Size = new System.Drawing.Size (372, 20);
            this.txtRaceCallAve.TabIndex = 83;
            this.txtRaceCallAve.Text = "あべ{0}";

            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point (179, 190);
            this.label66.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size (27, 13);
            this.label66.TabIndex = 77;
            this.label66.Text = "{0}=";

            this.numRaceCallLapParam.Location = new System.Drawing.Point (209, 185);
            this.numRaceCallLapParam.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numRaceCallLapParam.Name = "numRaceCallLapParam";
            this.numRaceCallLapParam.Size = new System.Drawing.Size (66, 20);
            this.numRaceCallLapParam.TabIndex = 76;
            this.numRaceCallLapParam.Value = new decimal (new int[] {
            2,
            0,
            0,
            0});

            this.btnRaceCallLap.Location = new System.Drawing.Point (281, 185);
            this.btnRaceCallLap.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.btnRaceCallLap.Name = "btnRaceCallLap";
            this.btnRaceCallLap.Size = new System.Drawing.Size (99, 23);
            this.btnRaceCallLap.TabIndex = 75;
            this.btnRaceCallLap.Text = "しゃべる";
            this.btnRaceCallLap.UseVisualStyleBackColor = true;
            this.btnRaceCallLap.Click += new System.EventHandler (this.btnRaceCallLap_Click);

            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point (6, 144);
            this.label67.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size (46, 13);
            this.label67.TabIndex = 74;
            this.label67.Text = "周回数";

            this.txtRaceCallLap.Location = new System.Drawing.Point (8, 163);
            this.txtRaceCallLap.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.txtRaceCallLap.Name = "txtRaceCallLap";
            this.txtRaceCallLap.Size = new System.Drawing.Size (372, 20);
            this.txtRaceCallLap.TabIndex = 73;
            this.txtRaceCallLap.Text = "{0}しゅう";

            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point (179, 144);
            this.label64.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size (27, 13);
            this.label64.TabIndex = 72;
            this.label64.Text = "{0}=";

            this.numRaceCallNoParam.Location = new System.Drawing.Point (209, 138);
            this.numRaceCallNoParam.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numRaceCallNoParam.Name = "numRaceCallNoParam";
            this.numRaceCallNoParam.Size = new System.Drawing.Size (66, 20);
            this.numRaceCallNoParam.TabIndex = 71;
            this.numRaceCallNoParam.Value = new decimal (new int[] {
            2,
            0,
            0,
            0});

            this.btnRaceCallNo.Location = new System.Drawing.Point (281, 138);
            this.btnRaceCallNo.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.btnRaceCallNo.Name = "btnRaceCallNo";
            this.btnRaceCallNo.Size = new System.Drawing.Size (99, 23);
            this.btnRaceCallNo.TabIndex = 70;
            this.btnRaceCallNo.Text = "しゃべる";
            this.btnRaceCallNo.UseVisualStyleBackColor = true;
            this.btnRaceCallNo.Click += new System.EventHandler (this.btnRaceCallNo_Click);

            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point (6, 98);
            this.label65.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size (81, 13);
            this.label65.TabIndex = 69;
            this.label65.Text = "エントリー番号";

            this.txtRaceCallNo.Location = new System.Drawing.Point (8, 116);
            this.txtRaceCallNo.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.txtRaceCallNo.Name = "txtRaceCallNo";
            this.txtRaceCallNo.Size = new System.Drawing.Size (372, 20);
            this.txtRaceCallNo.TabIndex = 68;
            this.txtRaceCallNo.Text = "{0}ばん";

            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point (179, 97);
            this.label61.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size (27, 13);
            this.label61.TabIndex = 67;
            this.label61.Text = "{0}=";

            this.numRaceCallRank2Param.Location = new System.Drawing.Point (209, 92);
            this.numRaceCallRank2Param.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numRaceCallRank2Param.Name = "numRaceCallRank2Param";
            this.numRaceCallRank2Param.Size = new System.Drawing.Size (66, 20);
            this.numRaceCallRank2Param.TabIndex = 66;
            this.numRaceCallRank2Param.Value = new decimal (new int[] {
            2,
            0,
            0,
            0});

            this.btnRaceCallRank2.Location = new System.Drawing.Point (281, 92);
            this.btnRaceCallRank2.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.btnRaceCallRank2.Name = "btnRaceCallRank2";
            this.btnRaceCallRank2.Size = new System.Drawing.Size (99, 23);
            this.btnRaceCallRank2.TabIndex = 65;
            this.btnRaceCallRank2.Text = "しゃべる";
            this.btnRaceCallRank2.UseVisualStyleBackColor = true;
            this.btnRaceCallRank2.Click += new System.EventHandler (this.btnRaceCallRank2_Click);

            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point (6, 51);
            this.label63.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size (95, 13);
            this.label63.TabIndex = 64;
            this.label63.Text = "順位「２位以下」";

            this.txtRaceCallRank2.Location = new System.Drawing.Point (8, 69);
            this.txtRaceCallRank2.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.txtRaceCallRank2.Name = "txtRaceCallRank2";
            this.txtRaceCallRank2.Size = new System.Drawing.Size (372, 20);
            this.txtRaceCallRank2.TabIndex = 63;
            this.txtRaceCallRank2.Text = "{0}い";

            this.btnRaceCallRank1.Location = new System.Drawing.Point (281, 46);
            this.btnRaceCallRank1.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.btnRaceCallRank1.Name = "btnRaceCallRank1";
            this.btnRaceCallRank1.Size = new System.Drawing.Size (99, 23);
            this.btnRaceCallRank1.TabIndex = 62;
            this.btnRaceCallRank1.Text = "しゃべる";
            this.btnRaceCallRank1.UseVisualStyleBackColor = true;
            this.btnRaceCallRank1.Click += new System.EventHandler (this.btnRaceCallRank1_Click);

            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point (6, 5);
            this.label62.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size (74, 13);
            this.label62.TabIndex = 61;
            this.label62.Text = "順位「トップ」";

            this.txtRaceCallRank1.Location = new System.Drawing.Point (8, 23);
            this.txtRaceCallRank1.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.txtRaceCallRank1.Name = "txtRaceCallRank1";
            this.txtRaceCallRank1.Size = new System.Drawing.Size (372, 20);
            this.txtRaceCallRank1.TabIndex = 60;
            this.txtRaceCallRank1.Text = "トップ、";
            //
            //tabPage24
            //
            tabPage24.Controls.Add (this.groupBox23);
            tabPage24.Controls.Add (this.groupBox22);
            this.tabPage24.Location = new System.Drawing.Point (4, 42);
            this.tabPage24.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.tabPage24.Name = "tabPage24";
            this.tabPage24.Padding = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.tabPage24.Size = new System.Drawing.Size (612, 533);
            this.tabPage24.TabIndex = 15;
            this.tabPage24.Text = "ボイス設定３";
            this.tabPage24.UseVisualStyleBackColor = true;
            //
            //groupBox23
            //
            this.groupBox23.Controls.Add (this.numVoiceBoostSpeed2);
            this.groupBox23.Controls.Add (this.label218);
            this.groupBox23.Controls.Add (this.label219);
            this.groupBox23.Controls.Add (this.numVoiceBoostCount2);
            this.groupBox23.Controls.Add (this.label220);
            this.groupBox23.Controls.Add (this.numVoiceBoostSpeed1);
            this.groupBox23.Controls.Add (this.label217);
            this.groupBox23.Controls.Add (this.label216);
            this.groupBox23.Controls.Add (this.numVoiceBoostCount1);
            this.groupBox23.Controls.Add (this.label215);
            this.groupBox23.Controls.Add (this.label214);
            this.groupBox23.Controls.Add (this.label108);
            this.groupBox23.Controls.Add (this.cmbSpeekLib);
            this.groupBox23.Controls.Add (this.label23);
            this.groupBox23.Controls.Add (this.btnTest);
            this.groupBox23.Controls.Add (this.label7);
            this.groupBox23.Controls.Add (this.txtSpTest);
            this.groupBox23.Controls.Add (this.label5);
            this.groupBox23.Controls.Add (this.label4);
            this.groupBox23.Controls.Add (speedBar);
            this.groupBox23.Location = new System.Drawing.Point (8, 12);
            this.groupBox23.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Padding = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.groupBox23.Size = new System.Drawing.Size (440, 314);
            this.groupBox23.TabIndex = 76;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "音声設定";

            this.numVoiceBoostSpeed2.Location = new System.Drawing.Point (270, 256);
            this.numVoiceBoostSpeed2.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numVoiceBoostSpeed2.Maximum = new decimal (new int[] {
            10,
            0,
            0,
            0});
            this.numVoiceBoostSpeed2.Name = "numVoiceBoostSpeed2";
            this.numVoiceBoostSpeed2.Size = new System.Drawing.Size (66, 20);
            this.numVoiceBoostSpeed2.TabIndex = 124;
            this.numVoiceBoostSpeed2.Value = new decimal (new int[] {
            1,
            0,
            0,
            0});

            this.label218.AutoSize = true;
            this.label218.Location = new System.Drawing.Point (204, 259);
            this.label218.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label218.Name = "label218";
            this.label218.Size = new System.Drawing.Size (59, 13);
            this.label218.TabIndex = 123;
            this.label218.Text = "加速速度";

            this.label219.AutoSize = true;
            this.label219.Location = new System.Drawing.Point (71, 259);
            this.label219.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label219.Name = "label219";
            this.label219.Size = new System.Drawing.Size (46, 13);
            this.label219.TabIndex = 122;
            this.label219.Text = "保留数";

            this.numVoiceBoostCount2.Location = new System.Drawing.Point (123, 256);
            this.numVoiceBoostCount2.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numVoiceBoostCount2.Name = "numVoiceBoostCount2";
            this.numVoiceBoostCount2.Size = new System.Drawing.Size (66, 20);
            this.numVoiceBoostCount2.TabIndex = 121;
            this.numVoiceBoostCount2.Value = new decimal (new int[] {
            1,
            0,
            0,
            0});

            this.label220.AutoSize = true;
            this.label220.Location = new System.Drawing.Point (18, 259);
            this.label220.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label220.Name = "label220";
            this.label220.Size = new System.Drawing.Size (42, 13);
            this.label220.TabIndex = 120;
            this.label220.Text = "加速２";

            this.numVoiceBoostSpeed1.Location = new System.Drawing.Point (270, 232);
            this.numVoiceBoostSpeed1.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numVoiceBoostSpeed1.Maximum = new decimal (new int[] {
            10,
            0,
            0,
            0});
            this.numVoiceBoostSpeed1.Name = "numVoiceBoostSpeed1";
            this.numVoiceBoostSpeed1.Size = new System.Drawing.Size (66, 20);
            this.numVoiceBoostSpeed1.TabIndex = 119;
            this.numVoiceBoostSpeed1.Value = new decimal (new int[] {
            1,
            0,
            0,
            0});

            this.label217.AutoSize = true;
            this.label217.Location = new System.Drawing.Point (204, 235);
            this.label217.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label217.Name = "label217";
            this.label217.Size = new System.Drawing.Size (59, 13);
            this.label217.TabIndex = 118;
            this.label217.Text = "加速速度";

            this.label216.AutoSize = true;
            this.label216.Location = new System.Drawing.Point (71, 235);
            this.label216.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label216.Name = "label216";
            this.label216.Size = new System.Drawing.Size (46, 13);
            this.label216.TabIndex = 117;
            this.label216.Text = "保留数";

            this.numVoiceBoostCount1.Location = new System.Drawing.Point (123, 232);
            this.numVoiceBoostCount1.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numVoiceBoostCount1.Name = "numVoiceBoostCount1";
            this.numVoiceBoostCount1.Size = new System.Drawing.Size (66, 20);
            this.numVoiceBoostCount1.TabIndex = 116;
            this.numVoiceBoostCount1.Value = new decimal (new int[] {
            1,
            0,
            0,
            0});

            this.label215.AutoSize = true;
            this.label215.Location = new System.Drawing.Point (18, 235);
            this.label215.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label215.Name = "label215";
            this.label215.Size = new System.Drawing.Size (42, 13);
            this.label215.TabIndex = 115;
            this.label215.Text = "加速１";

            this.label214.AutoSize = true;
            this.label214.Location = new System.Drawing.Point (6, 213);
            this.label214.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label214.Name = "label214";
            this.label214.Size = new System.Drawing.Size (59, 13);
            this.label214.TabIndex = 114;
            this.label214.Text = "音声加速";

            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point (7, 27);
            this.label108.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size (78, 13);
            this.label108.TabIndex = 113;
            this.label108.Text = "音声ライブラリ";

            this.cmbSpeekLib.FormattingEnabled = true;
            this.cmbSpeekLib.Location = new System.Drawing.Point (13, 49);
            this.cmbSpeekLib.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.cmbSpeekLib.Name = "cmbSpeekLib";
            this.cmbSpeekLib.Size = new System.Drawing.Size (365, 21);
            this.cmbSpeekLib.TabIndex = 112;
            this.cmbSpeekLib.SelectedIndexChanged += new System.EventHandler (this.cmbSpeekLib_SelectedIndexChanged);

            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point (298, 137);
            this.label23.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size (27, 13);
            this.label23.TabIndex = 111;
            this.label23.Text = "早く";

            this.btnTest.Location = new System.Drawing.Point (270, 178);
            this.btnTest.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size (99, 23);
            this.btnTest.TabIndex = 110;
            this.btnTest.Text = "しゃべる";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler (this.btnTest_Click);

            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point (7, 163);
            this.label7.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size (62, 13);
            this.label7.TabIndex = 109;
            this.label7.Text = "音声テスト";

            this.txtSpTest.Location = new System.Drawing.Point (7, 179);
            this.txtSpTest.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.txtSpTest.Name = "txtSpTest";
            this.txtSpTest.Size = new System.Drawing.Size (256, 20);
            this.txtSpTest.TabIndex = 108;
            this.txtSpTest.Text = "私は、漢字も読めます。";

            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point (10, 133);
            this.label5.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size (27, 13);
            this.label5.TabIndex = 107;
            this.label5.Text = "遅く";

            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point (7, 83);
            this.label4.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size (59, 13);
            this.label4.TabIndex = 106;
            this.label4.Text = "音声速度";

            this.speedBar.Location = new System.Drawing.Point (10, 101);
            this.speedBar.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.speedBar.Minimum = -10;
            this.speedBar.Name = "speedBar";
            this.speedBar.Size = new System.Drawing.Size (307, 45);
            this.speedBar.TabIndex = 105;
            //
            //groupBox22
            //
            this.groupBox22.Controls.Add (this.btnLapRaceCallFinal);
            this.groupBox22.Controls.Add (this.label105);
            this.groupBox22.Controls.Add (this.txtLapRaceCallFinal);
            this.groupBox22.Controls.Add (this.label106);
            this.groupBox22.Controls.Add (this.txtLapRaceCallLap);
            this.groupBox22.Controls.Add (this.numLapRaceCallLap);
            this.groupBox22.Controls.Add (this.btnLapRaceCallLap);
            this.groupBox22.Location = new System.Drawing.Point (8, 340);
            this.groupBox22.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Padding = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.groupBox22.Size = new System.Drawing.Size (440, 183);
            this.groupBox22.TabIndex = 75;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "周回レースボイス";

            this.btnLapRaceCallFinal.Location = new System.Drawing.Point (283, 131);
            this.btnLapRaceCallFinal.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.btnLapRaceCallFinal.Name = "btnLapRaceCallFinal";
            this.btnLapRaceCallFinal.Size = new System.Drawing.Size (99, 23);
            this.btnLapRaceCallFinal.TabIndex = 76;
            this.btnLapRaceCallFinal.Text = "しゃべる";
            this.btnLapRaceCallFinal.UseVisualStyleBackColor = true;
            this.btnLapRaceCallFinal.Click += new System.EventHandler (this.btnLapRaceCallFinal_Click);

            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point (7, 86);
            this.label105.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size (70, 13);
            this.label105.TabIndex = 75;
            this.label105.Text = "ファイナラップ";

            this.txtLapRaceCallFinal.Location = new System.Drawing.Point (10, 104);
            this.txtLapRaceCallFinal.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.txtLapRaceCallFinal.Name = "txtLapRaceCallFinal";
            this.txtLapRaceCallFinal.Size = new System.Drawing.Size (372, 20);
            this.txtLapRaceCallFinal.TabIndex = 74;
            this.txtLapRaceCallFinal.Text = "ファイナルラップ";

            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point (7, 21);
            this.label106.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size (61, 13);
            this.label106.TabIndex = 71;
            this.label106.Text = "のこり周回";

            this.txtLapRaceCallLap.Location = new System.Drawing.Point (10, 40);
            this.txtLapRaceCallLap.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.txtLapRaceCallLap.Name = "txtLapRaceCallLap";
            this.txtLapRaceCallLap.Size = new System.Drawing.Size (372, 20);
            this.txtLapRaceCallLap.TabIndex = 70;
            this.txtLapRaceCallLap.Text = "残り{0}周";

            this.numLapRaceCallLap.Location = new System.Drawing.Point (210, 62);
            this.numLapRaceCallLap.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numLapRaceCallLap.Name = "numLapRaceCallLap";
            this.numLapRaceCallLap.Size = new System.Drawing.Size (66, 20);
            this.numLapRaceCallLap.TabIndex = 73;
            this.numLapRaceCallLap.Value = new decimal (new int[] {
            2,
            0,
            0,
            0});

            this.btnLapRaceCallLap.Location = new System.Drawing.Point (283, 62);
            this.btnLapRaceCallLap.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.btnLapRaceCallLap.Name = "btnLapRaceCallLap";
            this.btnLapRaceCallLap.Size = new System.Drawing.Size (99, 23);
            this.btnLapRaceCallLap.TabIndex = 72;
            this.btnLapRaceCallLap.Text = "しゃべる";
            this.btnLapRaceCallLap.UseVisualStyleBackColor = true;
            this.btnLapRaceCallLap.Click += new System.EventHandler (this.btnLapRaceCallLap_Click);
            //
            //tabPage19
            //
            this.tabPage19.Controls.Add (this.numArcType4Interval);
            this.tabPage19.Controls.Add (this.label173);
            this.tabPage19.Controls.Add (this.groupBox18);
            this.tabPage19.Controls.Add (this.groupBox17);
            this.tabPage19.Location = new System.Drawing.Point (4, 42);
            this.tabPage19.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.tabPage19.Name = "tabPage19";
            this.tabPage19.Padding = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.tabPage19.Size = new System.Drawing.Size (612, 533);
            this.tabPage19.TabIndex = 10;
            this.tabPage19.Text = "ArcType4";
            this.tabPage19.UseVisualStyleBackColor = true;

            this.numArcType4Interval.Location = new System.Drawing.Point (118, 464);
            this.numArcType4Interval.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numArcType4Interval.Name = "numArcType4Interval";
            this.numArcType4Interval.Size = new System.Drawing.Size (70, 20);
            this.numArcType4Interval.TabIndex = 77;
            this.numArcType4Interval.Value = new decimal (new int[] {
            30,
            0,
            0,
            0});

            this.label173.AutoSize = true;
            this.label173.Location = new System.Drawing.Point (17, 468);
            this.label173.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label173.Name = "label173";
            this.label173.Size = new System.Drawing.Size (83, 13);
            this.label173.TabIndex = 76;
            this.label173.Text = "計測周期(ms)";
            //
            //groupBox18
            //
            this.groupBox18.Controls.Add (this.label172);
            this.groupBox18.Controls.Add (this.label162);
            this.groupBox18.Controls.Add (this.label163);
            this.groupBox18.Controls.Add (this.label164);
            this.groupBox18.Controls.Add (this.label165);
            this.groupBox18.Controls.Add (this.label166);
            this.groupBox18.Controls.Add (this.numArc4_20);
            this.groupBox18.Controls.Add (this.numArc4_19);
            this.groupBox18.Controls.Add (this.numArc4_18);
            this.groupBox18.Controls.Add (this.numArc4_17);
            this.groupBox18.Controls.Add (this.numArc4_16);
            this.groupBox18.Controls.Add (this.label167);
            this.groupBox18.Controls.Add (this.label168);
            this.groupBox18.Controls.Add (this.label169);
            this.groupBox18.Controls.Add (this.label170);
            this.groupBox18.Controls.Add (this.label171);
            this.groupBox18.Controls.Add (this.numArc4_15);
            this.groupBox18.Controls.Add (this.numArc4_14);
            this.groupBox18.Controls.Add (this.numArc4_13);
            this.groupBox18.Controls.Add (this.numArc4_12);
            this.groupBox18.Controls.Add (this.numArc4_11);
            this.groupBox18.Controls.Add (this.cmbArcType4Com2);
            this.groupBox18.Controls.Add (this.label150);
            this.groupBox18.Location = new System.Drawing.Point (8, 233);
            this.groupBox18.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Padding = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.groupBox18.Size = new System.Drawing.Size (382, 218);
            this.groupBox18.TabIndex = 6;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "ARC2 シリアルポート設定";

            this.label172.AutoSize = true;
            this.label172.Location = new System.Drawing.Point (8, 52);
            this.label172.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label172.Name = "label172";
            this.label172.Size = new System.Drawing.Size (59, 13);
            this.label172.TabIndex = 75;
            this.label172.Text = "閾値設定";

            this.label162.AutoSize = true;
            this.label162.Location = new System.Drawing.Point (158, 183);
            this.label162.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size (36, 13);
            this.label162.TabIndex = 74;
            this.label162.Text = "No20";

            this.label163.AutoSize = true;
            this.label163.Location = new System.Drawing.Point (158, 156);
            this.label163.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label163.Name = "label163";
            this.label163.Size = new System.Drawing.Size (36, 13);
            this.label163.TabIndex = 73;
            this.label163.Text = "No19";

            this.label164.AutoSize = true;
            this.label164.Location = new System.Drawing.Point (158, 129);
            this.label164.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size (36, 13);
            this.label164.TabIndex = 72;
            this.label164.Text = "No18";

            this.label165.AutoSize = true;
            this.label165.Location = new System.Drawing.Point (158, 102);
            this.label165.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size (36, 13);
            this.label165.TabIndex = 71;
            this.label165.Text = "No17";

            this.label166.AutoSize = true;
            this.label166.Location = new System.Drawing.Point (158, 77);
            this.label166.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size (36, 13);
            this.label166.TabIndex = 70;
            this.label166.Text = "No16";

            this.numArc4_20.Location = new System.Drawing.Point (199, 181);
            this.numArc4_20.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numArc4_20.Name = "numArc4_20";
            this.numArc4_20.Size = new System.Drawing.Size (70, 20);
            this.numArc4_20.TabIndex = 69;
            this.numArc4_20.Value = new decimal (new int[] {
            5,
            0,
            0,
            0});

            this.numArc4_19.Location = new System.Drawing.Point (199, 154);
            this.numArc4_19.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numArc4_19.Name = "numArc4_19";
            this.numArc4_19.Size = new System.Drawing.Size (70, 20);
            this.numArc4_19.TabIndex = 68;
            this.numArc4_19.Value = new decimal (new int[] {
            5,
            0,
            0,
            0});

            this.numArc4_18.Location = new System.Drawing.Point (199, 127);
            this.numArc4_18.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numArc4_18.Name = "numArc4_18";
            this.numArc4_18.Size = new System.Drawing.Size (70, 20);
            this.numArc4_18.TabIndex = 67;
            this.numArc4_18.Value = new decimal (new int[] {
            5,
            0,
            0,
            0});

            this.numArc4_17.Location = new System.Drawing.Point (199, 100);
            this.numArc4_17.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numArc4_17.Name = "numArc4_17";
            this.numArc4_17.Size = new System.Drawing.Size (70, 20);
            this.numArc4_17.TabIndex = 66;
            this.numArc4_17.Value = new decimal (new int[] {
            5,
            0,
            0,
            0});

            this.numArc4_16.Location = new System.Drawing.Point (199, 73);
            this.numArc4_16.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numArc4_16.Name = "numArc4_16";
            this.numArc4_16.Size = new System.Drawing.Size (70, 20);
            this.numArc4_16.TabIndex = 65;
            this.numArc4_16.Value = new decimal (new int[] {
            5,
            0,
            0,
            0});

            this.label167.AutoSize = true;
            this.label167.Location = new System.Drawing.Point (31, 183);
            this.label167.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label167.Name = "label167";
            this.label167.Size = new System.Drawing.Size (36, 13);
            this.label167.TabIndex = 64;
            this.label167.Text = "No15";

            this.label168.AutoSize = true;
            this.label168.Location = new System.Drawing.Point (31, 156);
            this.label168.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size (36, 13);
            this.label168.TabIndex = 63;
            this.label168.Text = "No14";

            this.label169.AutoSize = true;
            this.label169.Location = new System.Drawing.Point (31, 129);
            this.label169.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label169.Name = "label169";
            this.label169.Size = new System.Drawing.Size (36, 13);
            this.label169.TabIndex = 62;
            this.label169.Text = "No13";

            this.label170.AutoSize = true;
            this.label170.Location = new System.Drawing.Point (31, 102);
            this.label170.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label170.Name = "label170";
            this.label170.Size = new System.Drawing.Size (36, 13);
            this.label170.TabIndex = 61;
            this.label170.Text = "No12";

            this.label171.AutoSize = true;
            this.label171.Location = new System.Drawing.Point (31, 77);
            this.label171.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size (36, 13);
            this.label171.TabIndex = 60;
            this.label171.Text = "No11";

            this.numArc4_15.Location = new System.Drawing.Point (71, 181);
            this.numArc4_15.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numArc4_15.Name = "numArc4_15";
            this.numArc4_15.Size = new System.Drawing.Size (70, 20);
            this.numArc4_15.TabIndex = 59;
            this.numArc4_15.Value = new decimal (new int[] {
            5,
            0,
            0,
            0});

            this.numArc4_14.Location = new System.Drawing.Point (71, 154);
            this.numArc4_14.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numArc4_14.Name = "numArc4_14";
            this.numArc4_14.Size = new System.Drawing.Size (70, 20);
            this.numArc4_14.TabIndex = 58;
            this.numArc4_14.Value = new decimal (new int[] {
            5,
            0,
            0,
            0});

            this.numArc4_13.Location = new System.Drawing.Point (71, 127);
            this.numArc4_13.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numArc4_13.Name = "numArc4_13";
            this.numArc4_13.Size = new System.Drawing.Size (70, 20);
            this.numArc4_13.TabIndex = 57;
            this.numArc4_13.Value = new decimal (new int[] {
            5,
            0,
            0,
            0});

            this.numArc4_12.Location = new System.Drawing.Point (71, 100);
            this.numArc4_12.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numArc4_12.Name = "numArc4_12";
            this.numArc4_12.Size = new System.Drawing.Size (70, 20);
            this.numArc4_12.TabIndex = 56;
            this.numArc4_12.Value = new decimal (new int[] {
            5,
            0,
            0,
            0});

            this.numArc4_11.Location = new System.Drawing.Point (71, 73);
            this.numArc4_11.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numArc4_11.Name = "numArc4_11";
            this.numArc4_11.Size = new System.Drawing.Size (70, 20);
            this.numArc4_11.TabIndex = 55;
            this.numArc4_11.Value = new decimal (new int[] {
            5,
            0,
            0,
            0});

            this.cmbArcType4Com2.FormattingEnabled = true;
            this.cmbArcType4Com2.Location = new System.Drawing.Point (69, 20);
            this.cmbArcType4Com2.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.cmbArcType4Com2.Name = "cmbArcType4Com2";
            this.cmbArcType4Com2.Size = new System.Drawing.Size (110, 21);
            this.cmbArcType4Com2.TabIndex = 3;

            this.label150.AutoSize = true;
            this.label150.Location = new System.Drawing.Point (24, 24);
            this.label150.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size (38, 13);
            this.label150.TabIndex = 2;
            this.label150.Text = "ポート";
            //
            //groupBox17
            //
            this.groupBox17.Controls.Add (this.label157);
            this.groupBox17.Controls.Add (this.label158);
            this.groupBox17.Controls.Add (this.label159);
            this.groupBox17.Controls.Add (this.label160);
            this.groupBox17.Controls.Add (this.label161);
            this.groupBox17.Controls.Add (this.numArc4_10);
            this.groupBox17.Controls.Add (this.numArc4_09);
            this.groupBox17.Controls.Add (this.numArc4_08);
            this.groupBox17.Controls.Add (this.numArc4_07);
            this.groupBox17.Controls.Add (this.numArc4_06);
            this.groupBox17.Controls.Add (this.label156);
            this.groupBox17.Controls.Add (this.label155);
            this.groupBox17.Controls.Add (this.label154);
            this.groupBox17.Controls.Add (this.label153);
            this.groupBox17.Controls.Add (this.label152);
            this.groupBox17.Controls.Add (this.numArc4_05);
            this.groupBox17.Controls.Add (this.numArc4_04);
            this.groupBox17.Controls.Add (this.numArc4_03);
            this.groupBox17.Controls.Add (this.numArc4_02);
            this.groupBox17.Controls.Add (this.numArc4_01);
            this.groupBox17.Controls.Add (this.label151);
            this.groupBox17.Controls.Add (this.cmbArcType4Com1);
            this.groupBox17.Controls.Add (this.label149);
            this.groupBox17.Location = new System.Drawing.Point (10, 8);
            this.groupBox17.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Padding = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.groupBox17.Size = new System.Drawing.Size (382, 216);
            this.groupBox17.TabIndex = 5;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "ARC1 シリアルポート設定";

            this.label157.AutoSize = true;
            this.label157.Location = new System.Drawing.Point (157, 183);
            this.label157.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size (36, 13);
            this.label157.TabIndex = 54;
            this.label157.Text = "No10";

            this.label158.AutoSize = true;
            this.label158.Location = new System.Drawing.Point (157, 156);
            this.label158.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size (29, 13);
            this.label158.TabIndex = 53;
            this.label158.Text = "No9";

            this.label159.AutoSize = true;
            this.label159.Location = new System.Drawing.Point (157, 129);
            this.label159.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size (29, 13);
            this.label159.TabIndex = 52;
            this.label159.Text = "No8";

            this.label160.AutoSize = true;
            this.label160.Location = new System.Drawing.Point (157, 102);
            this.label160.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size (29, 13);
            this.label160.TabIndex = 51;
            this.label160.Text = "No7";

            this.label161.AutoSize = true;
            this.label161.Location = new System.Drawing.Point (157, 77);
            this.label161.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size (29, 13);
            this.label161.TabIndex = 50;
            this.label161.Text = "No6";

            this.numArc4_10.Location = new System.Drawing.Point (197, 181);
            this.numArc4_10.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numArc4_10.Name = "numArc4_10";
            this.numArc4_10.Size = new System.Drawing.Size (70, 20);
            this.numArc4_10.TabIndex = 49;
            this.numArc4_10.Value = new decimal (new int[] {
            5,
            0,
            0,
            0});

            this.numArc4_09.Location = new System.Drawing.Point (197, 154);
            this.numArc4_09.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numArc4_09.Name = "numArc4_09";
            this.numArc4_09.Size = new System.Drawing.Size (70, 20);
            this.numArc4_09.TabIndex = 48;
            this.numArc4_09.Value = new decimal (new int[] {
            5,
            0,
            0,
            0});

            this.numArc4_08.Location = new System.Drawing.Point (197, 127);
            this.numArc4_08.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numArc4_08.Name = "numArc4_08";
            this.numArc4_08.Size = new System.Drawing.Size (70, 20);
            this.numArc4_08.TabIndex = 47;
            this.numArc4_08.Value = new decimal (new int[] {
            5,
            0,
            0,
            0});

            this.numArc4_07.Location = new System.Drawing.Point (197, 100);
            this.numArc4_07.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numArc4_07.Name = "numArc4_07";
            this.numArc4_07.Size = new System.Drawing.Size (70, 20);
            this.numArc4_07.TabIndex = 46;
            this.numArc4_07.Value = new decimal (new int[] {
            5,
            0,
            0,
            0});

            this.numArc4_06.Location = new System.Drawing.Point (197, 73);
            this.numArc4_06.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numArc4_06.Name = "numArc4_06";
            this.numArc4_06.Size = new System.Drawing.Size (70, 20);
            this.numArc4_06.TabIndex = 45;
            this.numArc4_06.Value = new decimal (new int[] {
            5,
            0,
            0,
            0});

            this.label156.AutoSize = true;
            this.label156.Location = new System.Drawing.Point (29, 183);
            this.label156.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size (29, 13);
            this.label156.TabIndex = 44;
            this.label156.Text = "No5";

            this.label155.AutoSize = true;
            this.label155.Location = new System.Drawing.Point (29, 156);
            this.label155.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size (29, 13);
            this.label155.TabIndex = 43;
            this.label155.Text = "No4";

            this.label154.AutoSize = true;
            this.label154.Location = new System.Drawing.Point (29, 129);
            this.label154.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size (29, 13);
            this.label154.TabIndex = 42;
            this.label154.Text = "No3";

            this.label153.AutoSize = true;
            this.label153.Location = new System.Drawing.Point (29, 102);
            this.label153.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size (29, 13);
            this.label153.TabIndex = 41;
            this.label153.Text = "No2";

            this.label152.AutoSize = true;
            this.label152.Location = new System.Drawing.Point (29, 77);
            this.label152.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size (29, 13);
            this.label152.TabIndex = 40;
            this.label152.Text = "No1";

            this.numArc4_05.Location = new System.Drawing.Point (70, 181);
            this.numArc4_05.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numArc4_05.Name = "numArc4_05";
            this.numArc4_05.Size = new System.Drawing.Size (70, 20);
            this.numArc4_05.TabIndex = 39;
            this.numArc4_05.Value = new decimal (new int[] {
            5,
            0,
            0,
            0});

            this.numArc4_04.Location = new System.Drawing.Point (70, 154);
            this.numArc4_04.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numArc4_04.Name = "numArc4_04";
            this.numArc4_04.Size = new System.Drawing.Size (70, 20);
            this.numArc4_04.TabIndex = 38;
            this.numArc4_04.Value = new decimal (new int[] {
            5,
            0,
            0,
            0});

            this.numArc4_03.Location = new System.Drawing.Point (70, 127);
            this.numArc4_03.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numArc4_03.Name = "numArc4_03";
            this.numArc4_03.Size = new System.Drawing.Size (70, 20);
            this.numArc4_03.TabIndex = 37;
            this.numArc4_03.Value = new decimal (new int[] {
            5,
            0,
            0,
            0});

            this.numArc4_02.Location = new System.Drawing.Point (70, 100);
            this.numArc4_02.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numArc4_02.Name = "numArc4_02";
            this.numArc4_02.Size = new System.Drawing.Size (70, 20);
            this.numArc4_02.TabIndex = 36;
            this.numArc4_02.Value = new decimal (new int[] {
            5,
            0,
            0,
            0});

            this.numArc4_01.Location = new System.Drawing.Point (70, 73);
            this.numArc4_01.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.numArc4_01.Name = "numArc4_01";
            this.numArc4_01.Size = new System.Drawing.Size (70, 20);
            this.numArc4_01.TabIndex = 35;
            this.numArc4_01.Value = new decimal (new int[] {
            5,
            0,
            0,
            0});

            this.label151.AutoSize = true;
            this.label151.Location = new System.Drawing.Point (7, 53);
            this.label151.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size (59, 13);
            this.label151.TabIndex = 4;
            this.label151.Text = "閾値設定";

            this.cmbArcType4Com1.FormattingEnabled = true;
            this.cmbArcType4Com1.Location = new System.Drawing.Point (69, 20);
            this.cmbArcType4Com1.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.cmbArcType4Com1.Name = "cmbArcType4Com1";
            this.cmbArcType4Com1.Size = new System.Drawing.Size (110, 21);
            this.cmbArcType4Com1.TabIndex = 3;

            this.label149.AutoSize = true;
            this.label149.Location = new System.Drawing.Point (7, 23);
            this.label149.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size (38, 13);
            this.label149.TabIndex = 2;
            this.label149.Text = "ポート";
            //
            //tabPage22
            //
            this.tabPage22.Controls.Add (this.groupBox20);
            this.tabPage22.Controls.Add (this.groupBox19);
            this.tabPage22.Location = new System.Drawing.Point (4, 42);
            this.tabPage22.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.tabPage22.Name = "tabPage22";
            this.tabPage22.Size = new System.Drawing.Size (612, 533);
            this.tabPage22.TabIndex = 13;
            this.tabPage22.Text = "KLM900";
            this.tabPage22.UseVisualStyleBackColor = true;
            this.tabPage22.Click += new System.EventHandler (this.tabPage22_Click);
            //
            //groupBox20
            //
            this.groupBox20.Controls.Add (this.txtKLMCount);
            this.groupBox20.Controls.Add (this.label199);
            this.groupBox20.Controls.Add (this.btnKLMTagClear);
            this.groupBox20.Controls.Add (this.txtKLMTagRssiMax);
            this.groupBox20.Controls.Add (this.txtKLMTagRssiMin);
            this.groupBox20.Controls.Add (this.label197);
            this.groupBox20.Controls.Add (this.label196);
            this.groupBox20.Controls.Add (this.txtKLMTagRssi);
            this.groupBox20.Controls.Add (this.txtKLMTagid);
            this.groupBox20.Controls.Add (this.label195);
            this.groupBox20.Controls.Add (this.label194);
            this.groupBox20.Controls.Add (this.btnKLMStart);
            this.groupBox20.Controls.Add (this.btnKLMStop);
            this.groupBox20.Location = new System.Drawing.Point (10, 245);
            this.groupBox20.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Padding = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.groupBox20.Size = new System.Drawing.Size (382, 215);
            this.groupBox20.TabIndex = 38;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "テスト";

            this.txtKLMCount.Location = new System.Drawing.Point (105, 86);
            this.txtKLMCount.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.txtKLMCount.Name = "txtKLMCount";
            this.txtKLMCount.Size = new System.Drawing.Size (91, 20);
            this.txtKLMCount.TabIndex = 48;
            this.txtKLMCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.label199.AutoSize = true;
            this.label199.Location = new System.Drawing.Point (29, 92);
            this.label199.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label199.Name = "label199";
            this.label199.Size = new System.Drawing.Size (49, 13);
            this.label199.TabIndex = 47;
            this.label199.Text = "COUNT";

            this.btnKLMTagClear.Location = new System.Drawing.Point (206, 167);
            this.btnKLMTagClear.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.btnKLMTagClear.Name = "btnKLMTagClear";
            this.btnKLMTagClear.Size = new System.Drawing.Size (134, 25);
            this.btnKLMTagClear.TabIndex = 46;
            this.btnKLMTagClear.Text = "クリア";
            this.btnKLMTagClear.UseVisualStyleBackColor = true;
            this.btnKLMTagClear.Click += new System.EventHandler (this.btnKLMTagClear_Click);

            this.txtKLMTagRssiMax.Location = new System.Drawing.Point (105, 170);
            this.txtKLMTagRssiMax.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.txtKLMTagRssiMax.Name = "txtKLMTagRssiMax";
            this.txtKLMTagRssiMax.Size = new System.Drawing.Size (91, 20);
            this.txtKLMTagRssiMax.TabIndex = 45;
            this.txtKLMTagRssiMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.txtKLMTagRssiMin.Location = new System.Drawing.Point (105, 142);
            this.txtKLMTagRssiMin.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.txtKLMTagRssiMin.Name = "txtKLMTagRssiMin";
            this.txtKLMTagRssiMin.Size = new System.Drawing.Size (91, 20);
            this.txtKLMTagRssiMin.TabIndex = 44;
            this.txtKLMTagRssiMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.label197.AutoSize = true;
            this.label197.Location = new System.Drawing.Point (62, 172);
            this.label197.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label197.Name = "label197";
            this.label197.Size = new System.Drawing.Size (29, 13);
            this.label197.TabIndex = 43;
            this.label197.Text = "Max";

            this.label196.AutoSize = true;
            this.label196.Location = new System.Drawing.Point (62, 145);
            this.label196.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label196.Name = "label196";
            this.label196.Size = new System.Drawing.Size (27, 13);
            this.label196.TabIndex = 42;
            this.label196.Text = "Min";

            this.txtKLMTagRssi.Location = new System.Drawing.Point (105, 115);
            this.txtKLMTagRssi.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.txtKLMTagRssi.Name = "txtKLMTagRssi";
            this.txtKLMTagRssi.Size = new System.Drawing.Size (91, 20);
            this.txtKLMTagRssi.TabIndex = 41;
            this.txtKLMTagRssi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.txtKLMTagid.Location = new System.Drawing.Point (105, 60);
            this.txtKLMTagid.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.txtKLMTagid.Name = "txtKLMTagid";
            this.txtKLMTagid.Size = new System.Drawing.Size (196, 20);
            this.txtKLMTagid.TabIndex = 40;

            this.label195.AutoSize = true;
            this.label195.Location = new System.Drawing.Point (29, 119);
            this.label195.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label195.Name = "label195";
            this.label195.Size = new System.Drawing.Size (34, 13);
            this.label195.TabIndex = 39;
            this.label195.Text = "RSSI";

            this.label194.AutoSize = true;
            this.label194.Location = new System.Drawing.Point (29, 63);
            this.label194.Margin = new System.Windows.Forms.Padding (4, 0, 4, 0);
            this.label194.Name = "label194";
            this.label194.Size = new System.Drawing.Size (18, 13);
            this.label194.TabIndex = 38;
            this.label194.Text = "ID";

            this.btnKLMStart.Location = new System.Drawing.Point (32, 17);
            this.btnKLMStart.Margin = new System.Windows.Forms.Padding (4, 3, 4, 3);
            this.btnKLMStart.Name = "btnKLMStart";
            this.btnKLMStart.Size = new System.Drawing.Size (134, 25);
        }
        #endregion
    }
}

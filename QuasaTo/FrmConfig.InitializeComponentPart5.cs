using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;
using ZedGraph;

// ************************************************************************************************
//
// FrmConfigクラス
//
// ************************************************************************************************
namespace QuasaTo
{
    public partial class FrmConfig : Form, ICTagRecvInf
    {
        //========================================================================
        //  初期化
        //========================================================================

        #region "コンポーネントの初期化"

        /// <summary>
        /// デザイナのコードです。
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.btnKLMStart.TabIndex = 36;
            this.btnKLMStart.Text = "計測開始";
            this.btnKLMStart.UseVisualStyleBackColor = true;
            this.btnKLMStart.Click += new System.EventHandler(this.btnKLMStart_Click);
            // btnKLMStop
            this.btnKLMStop.Location = new System.Drawing.Point(206, 17);
            this.btnKLMStop.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnKLMStop.Name = "btnKLMStop";
            this.btnKLMStop.Size = new System.Drawing.Size(134, 25);
            this.btnKLMStop.TabIndex = 37;
            this.btnKLMStop.Text = "計測停止";
            this.btnKLMStop.UseVisualStyleBackColor = true;
            this.btnKLMStop.Click += new System.EventHandler(this.btnKLMStop_Click);
            // groupBox19
            this.groupBox19.Controls.Add((Control)this.numKLMInterval);
            this.groupBox19.Controls.Add((Control)this.label201);
            this.groupBox19.Controls.Add((Control)this.numKLMPower);
            this.groupBox19.Controls.Add((Control)this.label200);
            this.groupBox19.Controls.Add((Control)this.numKLMRssiLevel);
            this.groupBox19.Controls.Add((Control)this.label198);
            this.groupBox19.Controls.Add((Control)this.cmbKLMAmpGain);
            this.groupBox19.Controls.Add((Control)this.cmbKLMGain);
            this.groupBox19.Controls.Add((Control)this.label193);
            this.groupBox19.Controls.Add((Control)this.label192);
            this.groupBox19.Controls.Add((Control)this.cmbKLMRFch);
            this.groupBox19.Controls.Add((Control)this.label191);
            this.groupBox19.Controls.Add((Control)this.cmbKLMPort);
            this.groupBox19.Controls.Add((Control)this.label202);
            this.groupBox19.Location = new System.Drawing.Point(10, 8);
            this.groupBox19.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox19.Size = new System.Drawing.Size(382, 213);
            this.groupBox19.TabIndex = 6;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "KLM900 シリアルポート設定";
            // numKLMInterval
            this.numKLMInterval.Location = new System.Drawing.Point(126, 184);
            this.numKLMInterval.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.numKLMInterval.Minimum = new decimal(new int[4]
            {
    5,
    0,
    0,
    0
            });
            this.numKLMInterval.Name = "numKLMInterval";
            this.numKLMInterval.Size = new System.Drawing.Size(140, 20);
            this.numKLMInterval.TabIndex = 15;
            this.numKLMInterval.Value = new decimal(new int[4]
            {
    7,
    0,
    0,
    0
            });
            // label201
            this.label201.AutoSize = true;
            this.label201.Location = new System.Drawing.Point(10, 188);
            this.label201.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label201.Name = "label201";
            this.label201.Size = new System.Drawing.Size(71, 13);
            this.label201.TabIndex = 14;
            this.label201.Text = "コマンド間隔";
            // numKLMPower
            this.numKLMPower.Location = new System.Drawing.Point(126, 75);
            this.numKLMPower.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.numKLMPower.Maximum = new decimal(new int[4]
            {
    20,
    0,
    0,
    0
            });
            this.numKLMPower.Minimum = new decimal(new int[4]
            {
    10,
    0,
    0,
    0
            });
            this.numKLMPower.Name = "numKLMPower";
            this.numKLMPower.Size = new System.Drawing.Size(140, 20);
            this.numKLMPower.TabIndex = 13;
            this.numKLMPower.Value = new decimal(new int[4]
            {
    20,
    0,
    0,
    0
            });
            // label200
            this.label200.AutoSize = true;
            this.label200.Location = new System.Drawing.Point(10, 78);
            this.label200.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label200.Name = "label200";
            this.label200.Size = new System.Drawing.Size(74, 13);
            this.label200.TabIndex = 12;
            this.label200.Text = "Power(dBm)";
            // numKLMRssiLevel
            this.numKLMRssiLevel.Location = new System.Drawing.Point(126, 157);
            this.numKLMRssiLevel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.numKLMRssiLevel.Maximum = new decimal(new int[4]
            {
    9999,
    0,
    0,
    0
            });
            this.numKLMRssiLevel.Name = "numKLMRssiLevel";
            this.numKLMRssiLevel.Size = new System.Drawing.Size(140, 20);
            this.numKLMRssiLevel.TabIndex = 11;
            this.numKLMRssiLevel.Value = new decimal(new int[4]
            {
    150,
    0,
    0,
    0
            });
            // label198
            this.label198.AutoSize = true;
            this.label198.Location = new System.Drawing.Point(10, 161);
            this.label198.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label198.Name = "label198";
            this.label198.Size = new System.Drawing.Size(60, 13);
            this.label198.TabIndex = 10;
            this.label198.Text = "RSSI閾値";
            // cmbKLMAmpGain
            this.cmbKLMAmpGain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKLMAmpGain.FormattingEnabled = true;
            this.cmbKLMAmpGain.Items.AddRange(new object[]
            {
    "12",
    "18",
    "21",
    "24",
    "27",
    "30",
    "36",
    "40"
            });
            this.cmbKLMAmpGain.Location = new System.Drawing.Point(126, 129);
            this.cmbKLMAmpGain.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbKLMAmpGain.Name = "cmbKLMAmpGain";
            this.cmbKLMAmpGain.Size = new System.Drawing.Size(110, 21);
            this.cmbKLMAmpGain.TabIndex = 9;
            // cmbKLMGain
            this.cmbKLMGain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKLMGain.FormattingEnabled = true;
            this.cmbKLMGain.Items.AddRange(new object[]
            {
    "0",
    "3",
    "6",
    "9",
    "12",
    "15",
    "16"
            });
            this.cmbKLMGain.Location = new System.Drawing.Point(126, 102);
            this.cmbKLMGain.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbKLMGain.Name = "cmbKLMGain";
            this.cmbKLMGain.Size = new System.Drawing.Size(110, 21);
            this.cmbKLMGain.TabIndex = 8;
            // label193
            this.label193.AutoSize = true;
            this.label193.Location = new System.Drawing.Point(10, 133);
            this.label193.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label193.Name = "label193";
            this.label193.Size = new System.Drawing.Size(101, 13);
            this.label193.TabIndex = 7;
            this.label193.Text = "IF amplifier Gain ";
            // label192
            this.label192.AutoSize = true;
            this.label192.Location = new System.Drawing.Point(10, 106);
            this.label192.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label192.Name = "label192";
            this.label192.Size = new System.Drawing.Size(67, 13);
            this.label192.TabIndex = 6;
            this.label192.Text = "Mixer Gain";
            // cmbKLMRFch
            this.cmbKLMRFch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKLMRFch.FormattingEnabled = true;
            this.cmbKLMRFch.Location = new System.Drawing.Point(126, 47);
            this.cmbKLMRFch.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbKLMRFch.Name = "cmbKLMRFch";
            this.cmbKLMRFch.Size = new System.Drawing.Size(110, 21);
            this.cmbKLMRFch.TabIndex = 5;
            // label191
            this.label191.AutoSize = true;
            this.label191.Location = new System.Drawing.Point(10, 51);
            this.label191.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label191.Name = "label191";
            this.label191.Size = new System.Drawing.Size(38, 13);
            this.label191.TabIndex = 4;
            this.label191.Text = "RFCh";
            // cmbKLMPort
            this.cmbKLMPort.FormattingEnabled = true;
            this.cmbKLMPort.Location = new System.Drawing.Point(126, 20);
            this.cmbKLMPort.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbKLMPort.Name = "cmbKLMPort";
            this.cmbKLMPort.Size = new System.Drawing.Size(110, 21);
            this.cmbKLMPort.TabIndex = 3;
            // label202
            this.label202.AutoSize = true;
            this.label202.Location = new System.Drawing.Point(10, 24);
            this.label202.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label202.Name = "label202";
            this.label202.Size = new System.Drawing.Size(38, 13);
            this.label202.TabIndex = 2;
            this.label202.Text = "ポート";
            // tabPage13
            this.tabPage13.Controls.Add((Control)this.chkRemoteClient);
            this.tabPage13.Controls.Add((Control)this.label95);
            this.tabPage13.Controls.Add((Control)this.txtNetworkname);
            this.tabPage13.Controls.Add((Control)this.label94);
            this.tabPage13.Controls.Add((Control)this.chkRemoteServer);
            this.tabPage13.Location = new System.Drawing.Point(4, 42);
            this.tabPage13.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Size = new System.Drawing.Size(612, 533);
            this.tabPage13.TabIndex = 7;
            this.tabPage13.Text = "リモート接続";
            this.tabPage13.UseVisualStyleBackColor = true;
            // chkRemoteClient
            this.chkRemoteClient.AutoSize = true;
            this.chkRemoteClient.Location = new System.Drawing.Point(24, 76);
            this.chkRemoteClient.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkRemoteClient.Name = "chkRemoteClient";
            this.chkRemoteClient.Size = new System.Drawing.Size(146, 17);
            this.chkRemoteClient.TabIndex = 34;
            this.chkRemoteClient.Text = "リモコン機能を許可する";
            this.chkRemoteClient.UseVisualStyleBackColor = true;
            // label95
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(80, 54);
            this.label95.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(157, 13);
            this.label95.TabIndex = 33;
            this.label95.Text = "端末に表示される名前です。";
            // txtNetworkname
            this.txtNetworkname.Location = new System.Drawing.Point(81, 31);
            this.txtNetworkname.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtNetworkname.Name = "txtNetworkname";
            this.txtNetworkname.Size = new System.Drawing.Size(231, 20);
            this.txtNetworkname.TabIndex = 32;
            // label94
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(7, 34);
            this.label94.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(64, 13);
            this.label94.TabIndex = 31;
            this.label94.Text = "サーバー名";
            // chkRemoteServer
            this.chkRemoteServer.AutoSize = true;
            this.chkRemoteServer.Location = new System.Drawing.Point(10, 6);
            this.chkRemoteServer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkRemoteServer.Name = "chkRemoteServer";
            this.chkRemoteServer.Size = new System.Drawing.Size(298, 17);
            this.chkRemoteServer.TabIndex = 1;
            this.chkRemoteServer.Text = "リモート接続を許可する(変更後ソフトの再起動必要)";
            this.chkRemoteServer.UseVisualStyleBackColor = true;
            // tabPage23
            this.tabPage23.Controls.Add((Control)this.groupBox21);
            this.tabPage23.Location = new System.Drawing.Point(4, 42);
            this.tabPage23.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPage23.Name = "tabPage23";
            this.tabPage23.Size = new System.Drawing.Size(612, 533);
            this.tabPage23.TabIndex = 14;
            this.tabPage23.Text = "PN5180";
            this.tabPage23.UseVisualStyleBackColor = true;
            // groupBox21
            this.groupBox21.Controls.Add((Control)this.cmbPNPort);
            this.groupBox21.Controls.Add((Control)this.label213);
            this.groupBox21.Location = new System.Drawing.Point(8, 10);
            this.groupBox21.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox21.Size = new System.Drawing.Size(382, 109);
            this.groupBox21.TabIndex = 7;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "PN5180 シリアルポート設定";
            // cmbPNPort
            this.cmbPNPort.FormattingEnabled = true;
            this.cmbPNPort.Location = new System.Drawing.Point(126, 20);
            this.cmbPNPort.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbPNPort.Name = "cmbPNPort";
            this.cmbPNPort.Size = new System.Drawing.Size(110, 21);
            this.cmbPNPort.TabIndex = 3;
            // label213
            this.label213.AutoSize = true;
            this.label213.Location = new System.Drawing.Point(10, 24);
            this.label213.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label213.Name = "label213";
            this.label213.Size = new System.Drawing.Size(38, 13);
            this.label213.TabIndex = 2;
            this.label213.Text = "ポート";
            // groupBox4
            this.groupBox4.Controls.Add((Control)this.label1);
            this.groupBox4.Controls.Add((Control)this.label2);
            this.groupBox4.Controls.Add((Control)this.numMinTime);
            this.groupBox4.Location = new System.Drawing.Point(629, -1);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox4.Size = new System.Drawing.Size(384, 60);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.TabStop = false;
            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new Font("MS UI Gothic", 11.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)128);
            this.label1.Location = new System.Drawing.Point(7, 14);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "最小ラップタイム";
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 36);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(254, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "最小ラップタイム以下のタイムはカウントしません。";
            // numMinTime
            this.numMinTime.DecimalPlaces = 1;
            this.numMinTime.Location = new System.Drawing.Point(126, 12);
            this.numMinTime.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.numMinTime.Name = "numMinTime";
            this.numMinTime.Size = new System.Drawing.Size(108, 20);
            this.numMinTime.TabIndex = 5;
            this.numMinTime.Value = new decimal(new int[4]
            {
    5,
    0,
    0,
    0
            });
            // txtLapSound
            this.txtLapSound.Location = new System.Drawing.Point(59, 15);
            this.txtLapSound.Name = "txtLapSound";
            this.txtLapSound.Size = new System.Drawing.Size(252, 19);
            this.txtLapSound.TabIndex = 1;
            // label17
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 18);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 12);
            this.label17.TabIndex = 0;
            this.label17.Text = "通過音";
            // tabColor
            this.tabColor.Controls.Add((Control)this.tabPage5);
            this.tabColor.Controls.Add((Control)this.tabPage6);
            this.tabColor.Controls.Add((Control)this.tabPage7);
            this.tabColor.Controls.Add((Control)this.tabPage16);
            this.tabColor.Controls.Add((Control)this.tabPage12);
            this.tabColor.Location = new System.Drawing.Point(629, 290);
            this.tabColor.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabColor.Name = "tabColor";
            this.tabColor.SelectedIndex = 0;
            this.tabColor.Size = new System.Drawing.Size(384, 291);
            this.tabColor.TabIndex = 29;
            // tabPage5
            this.tabPage5.Controls.Add((Control)this.button2);
            this.tabPage5.Controls.Add((Control)this.btnSelColMainFC);
            this.tabPage5.Controls.Add((Control)this.btnSelColMainBC);
            this.tabPage5.Controls.Add((Control)this.picMainFC);
            this.tabPage5.Controls.Add((Control)this.picMainBC);
            this.tabPage5.Controls.Add((Control)this.label28);
            this.tabPage5.Controls.Add((Control)this.label27);
            this.tabPage5.Location = new System.Drawing.Point(4, 23);
            this.tabPage5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPage5.Size = new System.Drawing.Size(376, 284);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "共通";
            this.tabPage5.UseVisualStyleBackColor = true;
            // button2
            this.button2.Location = new System.Drawing.Point(13, 68);
            this.button2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(217, 25);
            this.button2.TabIndex = 35;
            this.button2.Text = "デフォルトに戻す";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // btnSelColMainFC
            this.btnSelColMainFC.Location = new System.Drawing.Point(176, 36);
            this.btnSelColMainFC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSelColMainFC.Name = "btnSelColMainFC";
            this.btnSelColMainFC.Size = new System.Drawing.Size(53, 25);
            this.btnSelColMainFC.TabIndex = 34;
            this.btnSelColMainFC.Text = "色選択";
            this.btnSelColMainFC.UseVisualStyleBackColor = true;
            this.btnSelColMainFC.Click += new System.EventHandler(this.btnSelColMainFC_Click);
            // btnSelColMainBC
            this.btnSelColMainBC.Location = new System.Drawing.Point(176, 8);
            this.btnSelColMainBC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSelColMainBC.Name = "btnSelColMainBC";
            this.btnSelColMainBC.Size = new System.Drawing.Size(53, 25);
            this.btnSelColMainBC.TabIndex = 30;
            this.btnSelColMainBC.Text = "色選択";
            this.btnSelColMainBC.UseVisualStyleBackColor = true;
            this.btnSelColMainBC.Click += new System.EventHandler(this.btnSelColMainBC_Click);
            // picMainFC
            this.picMainFC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picMainFC.Location = new System.Drawing.Point(116, 40);
            this.picMainFC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picMainFC.Name = "picMainFC";
            this.picMainFC.Size = new System.Drawing.Size(41, 18);
            this.picMainFC.TabIndex = 23;
            this.picMainFC.TabStop = false;
            // picMainBC
            this.picMainBC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picMainBC.Location = new System.Drawing.Point(116, 11);
            this.picMainBC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picMainBC.Name = "picMainBC";
            this.picMainBC.Size = new System.Drawing.Size(41, 18);
            this.picMainBC.TabIndex = 22;
            this.picMainBC.TabStop = false;
            // label28
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(13, 41);
            this.label28.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(46, 13);
            this.label28.TabIndex = 21;
            this.label28.Text = "文字色";
            // label27
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(13, 14);
            this.label27.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(46, 13);
            this.label27.TabIndex = 20;
            this.label27.Text = "背景色";
            // tabPage6
            this.tabPage6.Controls.Add((Control)this.label89);
            this.tabPage6.Controls.Add((Control)this.numFreeFontRows);
            this.tabPage6.Controls.Add((Control)this.label88);
            this.tabPage6.Controls.Add((Control)this.label87);
            this.tabPage6.Controls.Add((Control)this.numFreeFontHeaders);
            this.tabPage6.Controls.Add((Control)this.label86);
            this.tabPage6.Controls.Add((Control)this.btnFreeListGrid);
            this.tabPage6.Controls.Add((Control)this.picFreeListGrid);
            this.tabPage6.Controls.Add((Control)this.label43);
            this.tabPage6.Controls.Add((Control)this.btnFreeListBC);
            this.tabPage6.Controls.Add((Control)this.picFreeListBC);
            this.tabPage6.Controls.Add((Control)this.label34);
            this.tabPage6.Controls.Add((Control)this.btnFreeEntryFC);
            this.tabPage6.Controls.Add((Control)this.btnFreeEntry2BC);
            this.tabPage6.Controls.Add((Control)this.btnFreeEntryBC);
            this.tabPage6.Controls.Add((Control)this.btnFreeTitleFC);
            this.tabPage6.Controls.Add((Control)this.btnFreeTitleBC);
            this.tabPage6.Controls.Add((Control)this.picFreeEntryFC);
            this.tabPage6.Controls.Add((Control)this.label33);
            this.tabPage6.Controls.Add((Control)this.picFreeTitleFC);
            this.tabPage6.Controls.Add((Control)this.label31);
            this.tabPage6.Controls.Add((Control)this.picFreeTitleBC);
            this.tabPage6.Controls.Add((Control)this.label32);
            this.tabPage6.Controls.Add((Control)this.picFreeEntry2BC);
            this.tabPage6.Controls.Add((Control)this.label30);
            this.tabPage6.Controls.Add((Control)this.picFreeEntryBC);
            this.tabPage6.Controls.Add((Control)this.label29);
            this.tabPage6.Location = new System.Drawing.Point(4, 23);
            this.tabPage6.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(376, 264);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "フリー走行";
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.Click += new System.EventHandler(this.tabPage6_Click);
            // label89
            this.label89.AutoSize = true;
            this.label89.Location = new System.Drawing.Point(211, 237);
            this.label89.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(18, 13);
            this.label89.TabIndex = 72;
            this.label89.Text = "pt";
            // numFreeFontRows
            this.numFreeFontRows.Location = new System.Drawing.Point(115, 232);
            this.numFreeFontRows.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.numFreeFontRows.Name = "numFreeFontRows";
            this.numFreeFontRows.Size = new System.Drawing.Size(90, 20);
            this.numFreeFontRows.TabIndex = 71;
            this.numFreeFontRows.Value = new decimal(new int[4]
            {
    12,
    0,
    0,
    0
            });
            // label88
            this.label88.AutoSize = true;
            this.label88.Location = new System.Drawing.Point(211, 213);
            this.label88.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(18, 13);
            this.label88.TabIndex = 70;
            this.label88.Text = "pt";
            // label87
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(14, 235);
            this.label87.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(67, 13);
            this.label87.TabIndex = 69;
            this.label87.Text = "Rowsサイズ";
            // numFreeFontHeaders
            this.numFreeFontHeaders.Location = new System.Drawing.Point(115, 207);
            this.numFreeFontHeaders.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.numFreeFontHeaders.Name = "numFreeFontHeaders";
            this.numFreeFontHeaders.Size = new System.Drawing.Size(90, 20);
            this.numFreeFontHeaders.TabIndex = 68;
            this.numFreeFontHeaders.Value = new decimal(new int[4]
            {
    12,
    0,
    0,
    0
            });
            // label86
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(13, 210);
            this.label86.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(83, 13);
            this.label86.TabIndex = 67;
            this.label86.Text = "Headersサイズ";
            // btnFreeListGrid
            this.btnFreeListGrid.Location = new System.Drawing.Point(176, 36);
            this.btnFreeListGrid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFreeListGrid.Name = "btnFreeListGrid";
            this.btnFreeListGrid.Size = new System.Drawing.Size(53, 25);
            this.btnFreeListGrid.TabIndex = 66;
            this.btnFreeListGrid.Text = "色選択";
            this.btnFreeListGrid.UseVisualStyleBackColor = true;
            this.btnFreeListGrid.Click += new System.EventHandler(this.btnFreeListGrid_Click);
            // picFreeListGrid
            this.picFreeListGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFreeListGrid.Location = new System.Drawing.Point(116, 40);
            this.picFreeListGrid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picFreeListGrid.Name = "picFreeListGrid";
            this.picFreeListGrid.Size = new System.Drawing.Size(41, 18);
            this.picFreeListGrid.TabIndex = 65;
            this.picFreeListGrid.TabStop = false;
            // label43
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(13, 41);
            this.label43.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(47, 13);
            this.label43.TabIndex = 64;
            this.label43.Text = "リスト枠";
            // btnFreeListBC
            this.btnFreeListBC.Location = new System.Drawing.Point(176, 8);
            this.btnFreeListBC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFreeListBC.Name = "btnFreeListBC";
            this.btnFreeListBC.Size = new System.Drawing.Size(53, 25);
            this.btnFreeListBC.TabIndex = 63;
            this.btnFreeListBC.Text = "色選択";
            this.btnFreeListBC.UseVisualStyleBackColor = true;
            this.btnFreeListBC.Click += new System.EventHandler(this.btnFreeListBC_Click);
            // picFreeListBC
            this.picFreeListBC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFreeListBC.Location = new System.Drawing.Point(116, 11);
            this.picFreeListBC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picFreeListBC.Name = "picFreeListBC";
            this.picFreeListBC.Size = new System.Drawing.Size(41, 18);
            this.picFreeListBC.TabIndex = 62;
            this.picFreeListBC.TabStop = false;
            // label34
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(13, 14);
            this.label34.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(60, 13);
            this.label34.TabIndex = 61;
            this.label34.Text = "リスト背景";
            // btnFreeEntryFC
            this.btnFreeEntryFC.Location = new System.Drawing.Point(176, 172);
            this.btnFreeEntryFC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFreeEntryFC.Name = "btnFreeEntryFC";
            this.btnFreeEntryFC.Size = new System.Drawing.Size(53, 25);
            this.btnFreeEntryFC.TabIndex = 60;
            this.btnFreeEntryFC.Text = "色選択";
            this.btnFreeEntryFC.UseVisualStyleBackColor = true;
            this.btnFreeEntryFC.Click += new System.EventHandler(this.btnFreeEntryFC_Click);
            // btnFreeEntry2BC
            this.btnFreeEntry2BC.Location = new System.Drawing.Point(176, 144);
            this.btnFreeEntry2BC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFreeEntry2BC.Name = "btnFreeEntry2BC";
            this.btnFreeEntry2BC.Size = new System.Drawing.Size(53, 25);
            this.btnFreeEntry2BC.TabIndex = 59;
            this.btnFreeEntry2BC.Text = "色選択";
            this.btnFreeEntry2BC.UseVisualStyleBackColor = true;
            this.btnFreeEntry2BC.Click += new System.EventHandler(this.btnFreeEntry2BC_Click);
            // btnFreeEntryBC
            this.btnFreeEntryBC.Location = new System.Drawing.Point(176, 118);
            this.btnFreeEntryBC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFreeEntryBC.Name = "btnFreeEntryBC";
            this.btnFreeEntryBC.Size = new System.Drawing.Size(53, 25);
            this.btnFreeEntryBC.TabIndex = 58;
            this.btnFreeEntryBC.Text = "色選択";
            this.btnFreeEntryBC.UseVisualStyleBackColor = true;
            this.btnFreeEntryBC.Click += new System.EventHandler(this.btnFreeEntryBC_Click);
            // btnFreeTitleFC
            this.btnFreeTitleFC.Location = new System.Drawing.Point(176, 90);
            this.btnFreeTitleFC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFreeTitleFC.Name = "btnFreeTitleFC";
            this.btnFreeTitleFC.Size = new System.Drawing.Size(53, 25);
            this.btnFreeTitleFC.TabIndex = 57;
            this.btnFreeTitleFC.Text = "色選択";
            this.btnFreeTitleFC.UseVisualStyleBackColor = true;
            this.btnFreeTitleFC.Click += new System.EventHandler(this.btnFreeTitleFC_Click);
            // btnFreeTitleBC
            this.btnFreeTitleBC.Location = new System.Drawing.Point(176, 63);
            this.btnFreeTitleBC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnFreeTitleBC.Name = "btnFreeTitleBC";
            this.btnFreeTitleBC.Size = new System.Drawing.Size(53, 25);
            this.btnFreeTitleBC.TabIndex = 56;
            this.btnFreeTitleBC.Text = "色選択";
            this.btnFreeTitleBC.UseVisualStyleBackColor = true;
            this.btnFreeTitleBC.Click += new System.EventHandler(this.btnFreeTitleBC_Click);
            // picFreeEntryFC
            this.picFreeEntryFC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFreeEntryFC.Location = new System.Drawing.Point(116, 176);
            this.picFreeEntryFC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picFreeEntryFC.Name = "picFreeEntryFC";
            this.picFreeEntryFC.Size = new System.Drawing.Size(41, 18);
            this.picFreeEntryFC.TabIndex = 55;
            this.picFreeEntryFC.TabStop = false;
            // label33
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(13, 178);
            this.label33.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(70, 13);
            this.label33.TabIndex = 54;
            this.label33.Text = "エントリ文字";
            // picFreeTitleFC
            this.picFreeTitleFC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFreeTitleFC.Location = new System.Drawing.Point(116, 93);
            this.picFreeTitleFC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picFreeTitleFC.Name = "picFreeTitleFC";
            this.picFreeTitleFC.Size = new System.Drawing.Size(41, 18);
            this.picFreeTitleFC.TabIndex = 53;
            this.picFreeTitleFC.TabStop = false;
            // label31
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(13, 95);
            this.label31.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(71, 13);
            this.label31.TabIndex = 52;
            this.label31.Text = "タイトル文字";
            // picFreeTitleBC
            this.picFreeTitleBC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFreeTitleBC.Location = new System.Drawing.Point(116, 66);
            this.picFreeTitleBC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picFreeTitleBC.Name = "picFreeTitleBC";
            this.picFreeTitleBC.Size = new System.Drawing.Size(41, 18);
            this.picFreeTitleBC.TabIndex = 51;
            this.picFreeTitleBC.TabStop = false;
            // label32
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(13, 68);
            this.label32.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(71, 13);
            this.label32.TabIndex = 50;
            this.label32.Text = "タイトル背景";
            // picFreeEntry2BC
            this.picFreeEntry2BC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFreeEntry2BC.Location = new System.Drawing.Point(116, 147);
            this.picFreeEntry2BC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picFreeEntry2BC.Name = "picFreeEntry2BC";
            this.picFreeEntry2BC.Size = new System.Drawing.Size(41, 18);
            this.picFreeEntry2BC.TabIndex = 49;
            this.picFreeEntry2BC.TabStop = false;
            // label30
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(13, 150);
            this.label30.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(79, 13);
            this.label30.TabIndex = 48;
            this.label30.Text = "エントリ背景２";
            // picFreeEntryBC
            this.picFreeEntryBC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFreeEntryBC.Location = new System.Drawing.Point(116, 120);
            this.picFreeEntryBC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picFreeEntryBC.Name = "picFreeEntryBC";
            this.picFreeEntryBC.Size = new System.Drawing.Size(41, 18);
            this.picFreeEntryBC.TabIndex = 47;
            this.picFreeEntryBC.TabStop = false;
            // label29
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(13, 123);
            this.label29.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(70, 13);
            this.label29.TabIndex = 46;
            this.label29.Text = "エントリ背景";
            // tabPage7
            this.tabPage7.Controls.Add((Control)this.label90);
            this.tabPage7.Controls.Add((Control)this.numRaceFontRows);
            this.tabPage7.Controls.Add((Control)this.label91);
            this.tabPage7.Controls.Add((Control)this.label92);
            this.tabPage7.Controls.Add((Control)this.numRaceFontHeaders);
            this.tabPage7.Controls.Add((Control)this.label93);
            this.tabPage7.Controls.Add((Control)this.btnRaceListGrid);
            this.tabPage7.Controls.Add((Control)this.picRaceListGrid);
            this.tabPage7.Controls.Add((Control)this.label45);
            this.tabPage7.Controls.Add((Control)this.btnRaceListBC);
            this.tabPage7.Controls.Add((Control)this.picRaceListBC);
            this.tabPage7.Controls.Add((Control)this.label46);
            this.tabPage7.Controls.Add((Control)this.btnRaceEntryFC);
            this.tabPage7.Controls.Add((Control)this.btnRaceEntry2BC);
            this.tabPage7.Controls.Add((Control)this.btnRaceEntryBC);
            this.tabPage7.Controls.Add((Control)this.btnRaceTitleFC);
            this.tabPage7.Controls.Add((Control)this.btnRaceTitleBC);
            this.tabPage7.Controls.Add((Control)this.picRaceEntryFC);
            this.tabPage7.Controls.Add((Control)this.label47);
            this.tabPage7.Controls.Add((Control)this.picRaceTitleFC);
            this.tabPage7.Controls.Add((Control)this.label48);
            this.tabPage7.Controls.Add((Control)this.picRaceTitleBC);
            this.tabPage7.Controls.Add((Control)this.label49);
            this.tabPage7.Controls.Add((Control)this.picRaceEntry2BC);
            this.tabPage7.Controls.Add((Control)this.label50);
            this.tabPage7.Controls.Add((Control)this.picRaceEntryBC);
            this.tabPage7.Controls.Add((Control)this.label51);
            this.tabPage7.Location = new System.Drawing.Point(4, 23);
            this.tabPage7.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(376, 284);
            this.tabPage7.TabIndex = 2;
            this.tabPage7.Text = "レースモード";
            this.tabPage7.UseVisualStyleBackColor = true;
            // label90
            this.label90.AutoSize = true;
            this.label90.Location = new System.Drawing.Point(211, 237);
            this.label90.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(18, 13);
            this.label90.TabIndex = 78;
            this.label90.Text = "pt";
            // numRaceFontRows
            this.numRaceFontRows.Location = new System.Drawing.Point(115, 232);
            this.numRaceFontRows.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.numRaceFontRows.Name = "numRaceFontRows";
            this.numRaceFontRows.Size = new System.Drawing.Size(90, 20);
            this.numRaceFontRows.TabIndex = 77;
            this.numRaceFontRows.Value = new decimal(new int[4]
            {
    12,
    0,
    0,
    0
            });
            // label91
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(211, 213);
            this.label91.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(18, 13);
            this.label91.TabIndex = 76;
            this.label91.Text = "pt";
            // label92
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(14, 235);
            this.label92.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(67, 13);
            this.label92.TabIndex = 75;
            this.label92.Text = "Rowsサイズ";
            // numRaceFontHeaders
            this.numRaceFontHeaders.Location = new System.Drawing.Point(115, 207);
            this.numRaceFontHeaders.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.numRaceFontHeaders.Name = "numRaceFontHeaders";
            this.numRaceFontHeaders.Size = new System.Drawing.Size(90, 20);
            this.numRaceFontHeaders.TabIndex = 74;
            this.numRaceFontHeaders.Value = new decimal(new int[4]
            {
    12,
    0,
    0,
    0
            });
            // label93
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(13, 210);
            this.label93.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(83, 13);
            this.label93.TabIndex = 73;
            this.label93.Text = "Headersサイズ";
            // btnRaceListGrid
            this.btnRaceListGrid.Location = new System.Drawing.Point(176, 36);
            this.btnRaceListGrid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRaceListGrid.Name = "btnRaceListGrid";
            this.btnRaceListGrid.Size = new System.Drawing.Size(53, 25);
            this.btnRaceListGrid.TabIndex = 66;
            this.btnRaceListGrid.Text = "色選択";
            this.btnRaceListGrid.UseVisualStyleBackColor = true;
            this.btnRaceListGrid.Click += new System.EventHandler(this.btnRaceListGrid_Click);
            // picRaceListGrid
            this.picRaceListGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picRaceListGrid.Location = new System.Drawing.Point(116, 40);
            this.picRaceListGrid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picRaceListGrid.Name = "picRaceListGrid";
            this.picRaceListGrid.Size = new System.Drawing.Size(41, 18);
            this.picRaceListGrid.TabIndex = 65;
            this.picRaceListGrid.TabStop = false;
            // label45
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(13, 41);
            this.label45.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(47, 13);
            this.label45.TabIndex = 64;
            this.label45.Text = "リスト枠";
            // btnRaceListBC
            this.btnRaceListBC.Location = new System.Drawing.Point(176, 8);
            this.btnRaceListBC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRaceListBC.Name = "btnRaceListBC";
            this.btnRaceListBC.Size = new System.Drawing.Size(53, 25);
            this.btnRaceListBC.TabIndex = 63;
            this.btnRaceListBC.Text = "色選択";
            this.btnRaceListBC.UseVisualStyleBackColor = true;
            this.btnRaceListBC.Click += new System.EventHandler(this.btnRaceListBC_Click);
            // picRaceListBC
            this.picRaceListBC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picRaceListBC.Location = new System.Drawing.Point(116, 11);
            this.picRaceListBC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picRaceListBC.Name = "picRaceListBC";
            this.picRaceListBC.Size = new System.Drawing.Size(41, 18);
            this.picRaceListBC.TabIndex = 62;
            this.picRaceListBC.TabStop = false;
            // label46
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(13, 14);
            this.label46.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(60, 13);
            this.label46.TabIndex = 61;
            this.label46.Text = "リスト背景";
            // btnRaceEntryFC
            this.btnRaceEntryFC.Location = new System.Drawing.Point(176, 172);
            this.btnRaceEntryFC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRaceEntryFC.Name = "btnRaceEntryFC";
            this.btnRaceEntryFC.Size = new System.Drawing.Size(53, 25);
            this.btnRaceEntryFC.TabIndex = 60;
            this.btnRaceEntryFC.Text = "色選択";
            this.btnRaceEntryFC.UseVisualStyleBackColor = true;
            this.btnRaceEntryFC.Click += new System.EventHandler(this.btnRaceEntryFC_Click);
            // btnRaceEntry2BC
            this.btnRaceEntry2BC.Location = new System.Drawing.Point(176, 144);
            this.btnRaceEntry2BC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRaceEntry2BC.Name = "btnRaceEntry2BC";
            this.btnRaceEntry2BC.Size = new System.Drawing.Size(53, 25);
            this.btnRaceEntry2BC.TabIndex = 59;
            this.btnRaceEntry2BC.Text = "色選択";
            this.btnRaceEntry2BC.UseVisualStyleBackColor = true;
            this.btnRaceEntry2BC.Click += new System.EventHandler(this.btnRaceEntry2BC_Click);
            // btnRaceEntryBC
            this.btnRaceEntryBC.Location = new System.Drawing.Point(176, 118);
            this.btnRaceEntryBC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRaceEntryBC.Name = "btnRaceEntryBC";
            this.btnRaceEntryBC.Size = new System.Drawing.Size(53, 25);
            this.btnRaceEntryBC.TabIndex = 58;
            this.btnRaceEntryBC.Text = "色選択";
            this.btnRaceEntryBC.UseVisualStyleBackColor = true;
            this.btnRaceEntryBC.Click += new System.EventHandler(this.btnRaceEntryBC_Click);
            // btnRaceTitleFC
            this.btnRaceTitleFC.Location = new System.Drawing.Point(176, 90);
            this.btnRaceTitleFC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRaceTitleFC.Name = "btnRaceTitleFC";
            this.btnRaceTitleFC.Size = new System.Drawing.Size(53, 25);
            this.btnRaceTitleFC.TabIndex = 57;
            this.btnRaceTitleFC.Text = "色選択";
            this.btnRaceTitleFC.UseVisualStyleBackColor = true;
            this.btnRaceTitleFC.Click += new System.EventHandler(this.btnRaceTitleFC_Click);
            // btnRaceTitleBC
            this.btnRaceTitleBC.Location = new System.Drawing.Point(176, 63);
            this.btnRaceTitleBC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRaceTitleBC.Name = "btnRaceTitleBC";
            this.btnRaceTitleBC.Size = new System.Drawing.Size(53, 25);
            this.btnRaceTitleBC.TabIndex = 56;
            this.btnRaceTitleBC.Text = "色選択";
            this.btnRaceTitleBC.UseVisualStyleBackColor = true;
            this.btnRaceTitleBC.Click += new System.EventHandler(this.btnRaceTitleBC_Click);
            // picRaceEntryFC
            this.picRaceEntryFC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picRaceEntryFC.Location = new System.Drawing.Point(116, 176);
            this.picRaceEntryFC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picRaceEntryFC.Name = "picRaceEntryFC";
            this.picRaceEntryFC.Size = new System.Drawing.Size(41, 18);
            this.picRaceEntryFC.TabIndex = 55;
            this.picRaceEntryFC.TabStop = false;
            // label47
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(13, 178);
            this.label47.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(70, 13);
            this.label47.TabIndex = 54;
            this.label47.Text = "エントリ文字";
            // picRaceTitleFC
            this.picRaceTitleFC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picRaceTitleFC.Location = new System.Drawing.Point(116, 93);
            this.picRaceTitleFC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picRaceTitleFC.Name = "picRaceTitleFC";
            this.picRaceTitleFC.Size = new System.Drawing.Size(41, 18);
            this.picRaceTitleFC.TabIndex = 53;
            this.picRaceTitleFC.TabStop = false;
            // label48
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(13, 95);
            this.label48.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(71, 13);
            this.label48.TabIndex = 52;
            this.label48.Text = "タイトル文字";
            // picRaceTitleBC
            this.picRaceTitleBC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picRaceTitleBC.Location = new System.Drawing.Point(116, 66);
            this.picRaceTitleBC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picRaceTitleBC.Name = "picRaceTitleBC";
            this.picRaceTitleBC.Size = new System.Drawing.Size(41, 18);
            this.picRaceTitleBC.TabIndex = 51;
            this.picRaceTitleBC.TabStop = false;
            // label49
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(13, 68);
            this.label49.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(71, 13);
            this.label49.TabIndex = 50;
            this.label49.Text = "タイトル背景";
            // picRaceEntry2BC
            this.picRaceEntry2BC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picRaceEntry2BC.Location = new System.Drawing.Point(116, 147);
            this.picRaceEntry2BC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picRaceEntry2BC.Name = "picRaceEntry2BC";
            this.picRaceEntry2BC.Size = new System.Drawing.Size(41, 18);
            this.picRaceEntry2BC.TabIndex = 49;
            this.picRaceEntry2BC.TabStop = false;
            // label50
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(13, 150);
            this.label50.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(79, 13);
            this.label50.TabIndex = 48;
            this.label50.Text = "エントリ背景２";
            // picRaceEntryBC
            this.picRaceEntryBC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picRaceEntryBC.Location = new System.Drawing.Point(116, 120);
            this.picRaceEntryBC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picRaceEntryBC.Name = "picRaceEntryBC";
            this.picRaceEntryBC.Size = new System.Drawing.Size(41, 18);
            this.picRaceEntryBC.TabIndex = 47;
            this.picRaceEntryBC.TabStop = false;
            // label51
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(13, 123);
            this.label51.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(70, 13);
            this.label51.TabIndex = 46;
            this.label51.Text = "エントリ背景";
            // tabPage16
            this.tabPage16.Controls.Add((Control)this.label175);
            this.tabPage16.Controls.Add((Control)this.numSubFontTitle);
            this.tabPage16.Controls.Add((Control)this.label174);
            this.tabPage16.Controls.Add((Control)this.numSubMargin);
            this.tabPage16.Controls.Add((Control)this.label119);
            this.tabPage16.Controls.Add((Control)this.btnSubImage);
            this.tabPage16.Controls.Add((Control)this.txtSubImage);
            this.tabPage16.Controls.Add((Control)this.label82);
            this.tabPage16.Controls.Add((Control)this.btnSubListGrid);
            this.tabPage16.Controls.Add((Control)this.picSubListGrid);
            this.tabPage16.Controls.Add((Control)this.label109);
            this.tabPage16.Controls.Add((Control)this.btnSubListBC);
            this.tabPage16.Controls.Add((Control)this.picSubListBC);
            this.tabPage16.Controls.Add((Control)this.label110);
            this.tabPage16.Controls.Add((Control)this.btnSubEntryFC);
            this.tabPage16.Controls.Add((Control)this.btnSubEntry2BC);
            this.tabPage16.Controls.Add((Control)this.btnSubEntryBC);
            this.tabPage16.Controls.Add((Control)this.btnSubTitleFC);
            this.tabPage16.Controls.Add((Control)this.btnSubTitleBC);
            this.tabPage16.Controls.Add((Control)this.picSubEntryFC);
            this.tabPage16.Controls.Add((Control)this.label111);
            this.tabPage16.Controls.Add((Control)this.picSubTitleFC);
            this.tabPage16.Controls.Add((Control)this.label112);
            this.tabPage16.Controls.Add((Control)this.picSubTitleBC);
            this.tabPage16.Controls.Add((Control)this.label113);
            this.tabPage16.Controls.Add((Control)this.picSubEntry2BC);
            this.tabPage16.Controls.Add((Control)this.label114);
            this.tabPage16.Controls.Add((Control)this.picSubEntryBC);
            this.tabPage16.Controls.Add((Control)this.label115);
            this.tabPage16.Location = new System.Drawing.Point(4, 23);
            this.tabPage16.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPage16.Size = new System.Drawing.Size(376, 284);
            this.tabPage16.TabIndex = 3;
            this.tabPage16.Text = "サブモニタ";
            this.tabPage16.UseVisualStyleBackColor = true;
            // label175
            this.label175.AutoSize = true;
            this.label175.Location = new System.Drawing.Point(161, 185);
            this.label175.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label175.Name = "label175";
            this.label175.Size = new System.Drawing.Size(18, 13);
            this.label175.TabIndex = 105;
            this.label175.Text = "pt";
            // numSubFontTitle
            this.numSubFontTitle.Location = new System.Drawing.Point(116, 181);
            this.numSubFontTitle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.numSubFontTitle.Name = "numSubFontTitle";
            this.numSubFontTitle.Size = new System.Drawing.Size(43, 20);
            this.numSubFontTitle.TabIndex = 104;
            this.numSubFontTitle.Value = new decimal(new int[4]
            {
    12,
    0,
    0,
    0
            });
            // label174
            this.label174.AutoSize = true;
            this.label174.Location = new System.Drawing.Point(14, 184);
            this.label174.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label174.Name = "label174";
            this.label174.Size = new System.Drawing.Size(64, 13);
            this.label174.TabIndex = 103;
            this.label174.Text = "Titleサイズ";
            // numSubMargin
            this.numSubMargin.Location = new System.Drawing.Point(228, 182);
            this.numSubMargin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.numSubMargin.Name = "numSubMargin";
            this.numSubMargin.Size = new System.Drawing.Size(43, 20);
            this.numSubMargin.TabIndex = 102;
            this.numSubMargin.Value = new decimal(new int[4]
            {
    10,
    0,
    0,
    0
            });
            // label119
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(186, 185);
            this.label119.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(33, 13);
            this.label119.TabIndex = 101;
            this.label119.Text = "余白";
            // btnSubImage
            this.btnSubImage.Location = new System.Drawing.Point(245, 213);
            this.btnSubImage.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSubImage.Name = "btnSubImage";
            this.btnSubImage.Size = new System.Drawing.Size(52, 26);
            this.btnSubImage.TabIndex = 59;
            this.btnSubImage.Text = "参照";
            this.btnSubImage.UseVisualStyleBackColor = true;
            this.btnSubImage.Click += new System.EventHandler(this.btnSubImage_Click);
            // txtSubImage
            this.txtSubImage.Location = new System.Drawing.Point(84, 215);
            this.txtSubImage.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtSubImage.Name = "txtSubImage";
            this.txtSubImage.Size = new System.Drawing.Size(154, 20);
            this.txtSubImage.TabIndex = 51;
            // label82
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(18, 220);
            this.label82.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(59, 13);
            this.label82.TabIndex = 100;
            this.label82.Text = "背景画像";
            // btnSubListGrid
            this.btnSubListGrid.Location = new System.Drawing.Point(126, 36);
            this.btnSubListGrid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSubListGrid.Name = "btnSubListGrid";
            this.btnSubListGrid.Size = new System.Drawing.Size(53, 25);
            this.btnSubListGrid.TabIndex = 93;
            this.btnSubListGrid.Text = "色選択";
            this.btnSubListGrid.UseVisualStyleBackColor = true;
            this.btnSubListGrid.Click += new System.EventHandler(this.btnSubListGrid_Click);
            // picSubListGrid
            this.picSubListGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSubListGrid.Location = new System.Drawing.Point(80, 40);
            this.picSubListGrid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picSubListGrid.Name = "picSubListGrid";
            this.picSubListGrid.Size = new System.Drawing.Size(41, 18);
            this.picSubListGrid.TabIndex = 92;
            this.picSubListGrid.TabStop = false;
            // label109
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(4, 41);
            this.label109.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(47, 13);
            this.label109.TabIndex = 91;
            this.label109.Text = "リスト枠";
            // btnSubListBC
            this.btnSubListBC.Location = new System.Drawing.Point(126, 8);
            this.btnSubListBC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSubListBC.Name = "btnSubListBC";
            this.btnSubListBC.Size = new System.Drawing.Size(53, 25);
            this.btnSubListBC.TabIndex = 90;
            this.btnSubListBC.Text = "色選択";
            this.btnSubListBC.UseVisualStyleBackColor = true;
            this.btnSubListBC.Click += new System.EventHandler(this.btnSubListBC_Click);
            // picSubListBC
            this.picSubListBC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSubListBC.Location = new System.Drawing.Point(80, 11);
            this.picSubListBC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picSubListBC.Name = "picSubListBC";
            this.picSubListBC.Size = new System.Drawing.Size(41, 18);
            this.picSubListBC.TabIndex = 89;
            this.picSubListBC.TabStop = false;
            // label110
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(4, 14);
            this.label110.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(60, 13);
            this.label110.TabIndex = 88;
            this.label110.Text = "リスト背景";
            // btnSubEntryFC
            this.btnSubEntryFC.Location = new System.Drawing.Point(314, 63);
            this.btnSubEntryFC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSubEntryFC.Name = "btnSubEntryFC";
            this.btnSubEntryFC.Size = new System.Drawing.Size(53, 25);
            this.btnSubEntryFC.TabIndex = 87;
            this.btnSubEntryFC.Text = "色選択";
            this.btnSubEntryFC.UseVisualStyleBackColor = true;
            this.btnSubEntryFC.Click += new System.EventHandler(this.btnSubEntryFC_Click);
            // btnSubEntry2BC
            this.btnSubEntry2BC.Location = new System.Drawing.Point(314, 34);
            this.btnSubEntry2BC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSubEntry2BC.Name = "btnSubEntry2BC";
            this.btnSubEntry2BC.Size = new System.Drawing.Size(53, 25);
            this.btnSubEntry2BC.TabIndex = 86;
            this.btnSubEntry2BC.Text = "色選択";
            this.btnSubEntry2BC.UseVisualStyleBackColor = true;
            this.btnSubEntry2BC.Click += new System.EventHandler(this.btnSubEntry2BC_Click);
            // btnSubEntryBC
            this.btnSubEntryBC.Location = new System.Drawing.Point(314, 8);
            this.btnSubEntryBC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSubEntryBC.Name = "btnSubEntryBC";
            this.btnSubEntryBC.Size = new System.Drawing.Size(53, 25);
            this.btnSubEntryBC.TabIndex = 85;
            this.btnSubEntryBC.Text = "色選択";
            this.btnSubEntryBC.UseVisualStyleBackColor = true;
            this.btnSubEntryBC.Click += new System.EventHandler(this.btnSubEntryBC_Click);
            // btnSubTitleFC
            this.btnSubTitleFC.Location = new System.Drawing.Point(126, 90);
            this.btnSubTitleFC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSubTitleFC.Name = "btnSubTitleFC";
            this.btnSubTitleFC.Size = new System.Drawing.Size(53, 25);
            this.btnSubTitleFC.TabIndex = 84;
            this.btnSubTitleFC.Text = "色選択";
            this.btnSubTitleFC.UseVisualStyleBackColor = true;
            this.btnSubTitleFC.Click += new System.EventHandler(this.btnSubTitleFC_Click);
            // btnSubTitleBC
            this.btnSubTitleBC.Location = new System.Drawing.Point(126, 63);
            this.btnSubTitleBC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSubTitleBC.Name = "btnSubTitleBC";
            this.btnSubTitleBC.Size = new System.Drawing.Size(53, 25);
            this.btnSubTitleBC.TabIndex = 83;
            this.btnSubTitleBC.Text = "色選択";
            this.btnSubTitleBC.UseVisualStyleBackColor = true;
            this.btnSubTitleBC.Click += new System.EventHandler(this.btnSubTitleBC_Click);
            // picSubEntryFC
            this.picSubEntryFC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSubEntryFC.Location = new System.Drawing.Point(267, 66);
            this.picSubEntryFC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picSubEntryFC.Name = "picSubEntryFC";
            this.picSubEntryFC.Size = new System.Drawing.Size(41, 18);
            this.picSubEntryFC.TabIndex = 82;
            this.picSubEntryFC.TabStop = false;
            // label111
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(186, 68);
            this.label111.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(70, 13);
            this.label111.TabIndex = 81;
            this.label111.Text = "エントリ文字";
            // picSubTitleFC
            this.picSubTitleFC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSubTitleFC.Location = new System.Drawing.Point(80, 93);
            this.picSubTitleFC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picSubTitleFC.Name = "picSubTitleFC";
            this.picSubTitleFC.Size = new System.Drawing.Size(41, 18);
            this.picSubTitleFC.TabIndex = 80;
            this.picSubTitleFC.TabStop = false;
            // label112
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(4, 95);
            this.label112.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(71, 13);
            this.label112.TabIndex = 79;
            this.label112.Text = "タイトル文字";
            // picSubTitleBC
            this.picSubTitleBC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSubTitleBC.Location = new System.Drawing.Point(80, 66);
            this.picSubTitleBC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picSubTitleBC.Name = "picSubTitleBC";
            this.picSubTitleBC.Size = new System.Drawing.Size(41, 18);
            this.picSubTitleBC.TabIndex = 78;
            this.picSubTitleBC.TabStop = false;
            // label113
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(4, 68);
            this.label113.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(71, 13);
            this.label113.TabIndex = 77;
            this.label113.Text = "タイトル背景";
            // picSubEntry2BC
            this.picSubEntry2BC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSubEntry2BC.Location = new System.Drawing.Point(267, 38);
            this.picSubEntry2BC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picSubEntry2BC.Name = "picSubEntry2BC";
            this.picSubEntry2BC.Size = new System.Drawing.Size(41, 18);
            this.picSubEntry2BC.TabIndex = 76;
            this.picSubEntry2BC.TabStop = false;
            // label114
            this.label114.AutoSize = true;
            this.label114.Location = new System.Drawing.Point(186, 40);
            this.label114.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(79, 13);
            this.label114.TabIndex = 75;
            this.label114.Text = "エントリ背景２";
            // picSubEntryBC
            this.picSubEntryBC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSubEntryBC.Location = new System.Drawing.Point(267, 11);
            this.picSubEntryBC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.picSubEntryBC.Name = "picSubEntryBC";
            this.picSubEntryBC.Size = new System.Drawing.Size(41, 18);
            this.picSubEntryBC.TabIndex = 74;
            this.picSubEntryBC.TabStop = false;
            // label115
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(186, 14);
            this.label115.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(70, 13);
            this.label115.TabIndex = 73;
            this.label115.Text = "エントリ背景";
            // tabPage12
            this.tabPage12.Controls.Add((Control)this.label209);
            this.tabPage12.Controls.Add((Control)this.numSubRaceFontHeaders);
            this.tabPage12.Controls.Add((Control)this.label210);
            this.tabPage12.Controls.Add((Control)this.label207);
            this.tabPage12.Controls.Add((Control)this.numSubFontHeaders);
            this.tabPage12.Controls.Add((Control)this.label208);
            this.tabPage12.Controls.Add((Control)this.label205);
            this.tabPage12.Controls.Add((Control)this.numSubRaceFontRows);
            this.tabPage12.Controls.Add((Control)this.label206);
            this.tabPage12.Controls.Add((Control)this.label203);
            this.tabPage12.Controls.Add((Control)this.numSubFontRows);
            this.tabPage12.Controls.Add((Control)this.label204);
            this.tabPage12.Controls.Add((Control)this.chkRaceSubTopTime);
            this.tabPage12.Controls.Add((Control)this.chkRaceSubTime);
            this.tabPage12.Controls.Add((Control)this.chkRaceSubLastLap);
            this.tabPage12.Controls.Add((Control)this.chkRaceSubTotal);
            this.tabPage12.Controls.Add((Control)this.chkRaceSubBest);
            this.tabPage12.Controls.Add((Control)this.label132);
            this.tabPage12.Controls.Add((Control)this.chkFreeSubLastLap);
            this.tabPage12.Controls.Add((Control)this.chkFreeSubBest3);
            this.tabPage12.Controls.Add((Control)this.chkFreeSubBest2);
            this.tabPage12.Controls.Add((Control)this.chkFreeSubBest1);
            this.tabPage12.Controls.Add((Control)this.label130);
            this.tabPage12.Location = new System.Drawing.Point(4, 23);
            this.tabPage12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabPage12.Size = new System.Drawing.Size(376, 284);
            this.tabPage12.TabIndex = 4;
        }
        #endregion
    }
}

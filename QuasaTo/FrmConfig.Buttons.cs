/*
 * Handles the buttons and device callbacks of the configuration dialog. It picks or resets colors,
 * browses for WAV and image files, and previews spoken announcements and sound files with the
 * current volume and speed settings. It also drives the IC tag hardware and the server connection
 * test, and shows live tag readings. Every announcement test takes a template from a text box and
 * one or more values from numeric controls. The voice overloads format them and pass the result to
 * voice(String), which sets the speech rate and queues the text on the shared synthesizer. WAV
 * previews pass the master volume trackbar plus a per-sound trackbar to soundPlayer1 or
 * soundPlayer4, and tag readings build per-tag statistics in klmTagMap.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QuasaTo;
using System.Xml.Serialization;
using System.Speech.Synthesis;
using log4net;
using Microsoft.DirectX.DirectSound;
using System.Linq;

namespace QuasaTo
{
    // 設定ダイアログ
    public partial class FrmConfig : Form, ICTagRecvInf
    {
        private void btnSubEntryFC_Click(object sender, EventArgs e)
        {
            // The swatch's current color goes into selectColor and its result replaces it, so the
            // swatch's BackColor holds this setting in the dialog, as the reset handler below also
            // assumes.
            picSubEntryFC.BackColor = selectColor(picSubEntryFC.BackColor);
        }

        /// <summary>
        /// Restores every color swatch to its default. The free, race and sub sections each get the
        /// same seven-value set (list background, grid, title background and text, entry
        /// background, second entry background and entry text), and the main background and text
        /// get two more.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            picMainBC.BackColor = SystemColors.Control;
            picMainFC.BackColor = SystemColors.WindowText;
            picFreeListBC.BackColor = SystemColors.AppWorkspace;
            picFreeListGrid.BackColor = SystemColors.ControlDark;
            picFreeTitleBC.BackColor = SystemColors.Control;
            picFreeTitleFC.BackColor = SystemColors.WindowText;
            picFreeEntryBC.BackColor = SystemColors.Window;
            // Each section's second entry color is a fixed named color, not a system color, so it
            // stays the same whatever Windows theme is in use.
            picFreeEntry2BC.BackColor = Color.LightPink;
            picFreeEntryFC.BackColor = SystemColors.WindowText;
            picRaceListBC.BackColor = SystemColors.AppWorkspace;
            picRaceListGrid.BackColor = SystemColors.ControlDark;
            picRaceTitleBC.BackColor = SystemColors.Control;
            picRaceTitleFC.BackColor = SystemColors.WindowText;
            picRaceEntryBC.BackColor = SystemColors.Window;
            picRaceEntry2BC.BackColor = Color.LightPink;
            picRaceEntryFC.BackColor = SystemColors.WindowText;
            picSubListBC.BackColor = SystemColors.AppWorkspace;
            picSubListGrid.BackColor = SystemColors.ControlDark;
            picSubTitleBC.BackColor = SystemColors.Control;
            picSubTitleFC.BackColor = SystemColors.WindowText;
            picSubEntryBC.BackColor = SystemColors.Window;
            picSubEntry2BC.BackColor = Color.LightPink;
            picSubEntryFC.BackColor = SystemColors.WindowText;
        }

        // 音声再生(速度あり)
        private void voice(String msg)
        {
            // Any exception from setting the rate or queuing speech is swallowed, so a failed
            // preview is silent rather than showing an error.
            try
            {
                int speed = speedBar.Value;
                // The speed trackbar value is passed straight through as the synthesizer rate.
                // SpeechSynthesizer accepts -10 to 10, and a value outside that range throws and
                // lands in the empty catch.
                synthesizer.Rate = speed;
                // SpeakAsync queues the text and returns at once. A second call while speech is
                // still playing is queued behind the first rather than cutting it off.
                synthesizer.SpeakAsync(msg);
            }
            catch (Exception)
            {
            }
        }

        // 音声再生(数値)
        private void voice(String msg, decimal value)
        {
            StringBuilder sb = new StringBuilder();
            // The template uses {0} placeholders. Example: "残り{0}分" with 3 becomes "残り3分". A
            // malformed brace in the user's text makes AppendFormat throw here; it is ignored like
            // the other speech errors.
            try
            {
                sb.AppendFormat(msg, value.ToString());
            }
            catch (FormatException)
            {
                return;
            }
            // Only a string that formatted successfully reaches speech. The rate is applied by the
            // single-argument overload.
            voice(sb.ToString());
        }

        // 音声再生(数字+文字)
        private void voice(String msg, decimal value, String value2)
        {
            // {0} takes the number and {1} takes the text. For example, "{0}番{1}ゴール" with 12 and
            // "A" gives "12番Aゴール". A template that uses only {0} ignores the text argument, and a
            // template with {2} throws FormatException and returns without speaking.
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormat(msg, value.ToString(), value2);
            }
            catch (FormatException)
            {
                return;
            }
            voice(sb.ToString());
        }

        // 音声再生
        private void voice(String msg, String value)
        {
            // The value comes in already formatted, as for the two-decimal averages and the sample
            // record time below, so {0} receives it as is.
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendFormat(msg, value);
            }
            catch (FormatException)
            {
                return;
            }
            voice(sb.ToString());
        }

        // サウンド出力(スタートコール)
        private void btnStartCall_Click(object sender, EventArgs e)
        {
            // Every announcement test follows one pattern: cast sender to the clicked button,
            // disable it, format and queue the speech, then re-enable it. Because speech is queued
            // asynchronously, the button is disabled only while the text is formatted and queued,
            // not while it plays.
            Button btn = (Button)sender;
            btn.Enabled = false;
            // With the default template "スタート、{0}秒前" and a value of 10, this speaks "スタート、10秒前".
            voice(txtStartCall.Text, numStartCallParm.Value);
            btn.Enabled = true;
        }

        // サウンド出力(残りN分)
        private void btnTimeCall1_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.Enabled = false;
            voice(txtTimeCall1.Text, numTimeCall1Param.Value);
            btn.Enabled = true;
        }

        // サウンド出力(残りN秒)
        private void btnTimeCall2_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.Enabled = false;
            voice(txtTimeCall2.Text, numTimeCall2Param.Value);
            btn.Enabled = true;
        }

        // サウンド出力(タイムアップ)
        private void btnTimeUp_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.Enabled = false;
            // This overload does no formatting, so any braces in the text go to the synthesizer
            // unchanged and cannot cause a FormatException.
            voice(txtTimeUp.Text);
            btn.Enabled = true;
        }

        // サウンド出力(N番ゴール)
        private void btnRaceCallGoll_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.Enabled = false;
            // The goal template receives the number and the entry text. With the default "{0}番ゴール"
            // and number 5, the entry text is not used and "5番ゴール" is spoken.
            voice(txtRaceCallGoll.Text, numRaceCallGoll.Value, txtRaceCallGollEntry.Text);
            btn.Enabled = true;
        }

        // サウンド出力(N番、N分結果N周)
        private void btnRaceRsult1_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.Enabled = false;
            // This handler formats the text itself because no voice overload takes three values.
            // With the default "{0}番、{1}分結果{2}周" and values 5, 10 and 32, the result is
            // "5番、10分結果32周".
            StringBuilder sb = new StringBuilder();
            decimal p1 = numRaceRsult1Param1.Value;
            decimal p2 = numRaceRsult1Param2.Value;
            decimal p3 = numRaceRsult1Param3.Value;
            try
            {
                // The button is re-enabled after the catch, so a malformed template still leaves
                // the button usable.
                sb.AppendFormat(txtRaceRsult1.Text, p1.ToString(), p2.ToString(), p3.ToString());
                voice(sb.ToString());
            }
            catch (FormatException)
            {
            }
            btn.Enabled = true;
        }

        // サウンド出力(アベ)
        private void btnRaceRsult2_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.Enabled = false;
            // The "0.00" format always gives two decimal places, so 10.5 is spoken as "10.50".
            voice(txtRaceRsult2.Text, numRaceRsult2Param.Value.ToString("0.00"));
            btn.Enabled = true;
        }

        // サウンド出力(N番エントリー)
        private void btnEntryCall_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.Enabled = false;
            voice(txtEntryCall.Text, numEntryCallParam.Value);
            btn.Enabled = true;
        }

        // 初期化(音声用1)
        private void btnSetDefVoice1_Click(object sender, EventArgs e)
        {
            // The default templates use placeholder indices that match the arguments their test
            // handlers pass: {0} only, except the result line, which uses {0} to {2}.
            txtStartCall.Text = "スタート、{0}秒前";
            txtTimeCall1.Text = "残り{0}分";
            txtTimeCall2.Text = "残り{0}秒";
            txtTimeUp.Text = "タイムアップ";
            txtRaceCallGoll.Text = "{0}番ゴール";
            txtRaceRsult1.Text = "{0}番、{1}分結果{2}周";
            txtRaceRsult2.Text = "アベ{0}";
            txtEntryCall.Text = "{0}番エントリー";
        }

        // サウンド出力(1位)
        private void btnRaceCallRank1_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.Enabled = false;
            voice(txtRaceCallRank1.Text);
            btn.Enabled = true;
        }

        // サウンド出力(N位)
        private void btnRaceCallRank2_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.Enabled = false;
            voice(txtRaceCallRank2.Text, numRaceCallRank2Param.Value);
            btn.Enabled = true;
        }

        // サウンド出力(N番)
        private void btnRaceCallNo_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.Enabled = false;
            voice(txtRaceCallNo.Text, numRaceCallNoParam.Value);
            btn.Enabled = true;
        }

        // サウンド出力(N周)
        private void btnRaceCallLap_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.Enabled = false;
            voice(txtRaceCallLap.Text, numRaceCallLapParam.Value);
            btn.Enabled = true;
        }

        // サウンド出力(アベ)
        private void btnRaceCallAve_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.Enabled = false;
            // This is formatted the same way as the result average above: 7.125 becomes "7.13"
            // before it reaches the template.
            voice(txtRaceCallAve.Text, numRaceCallAveParam.Value.ToString("0.00"));
            btn.Enabled = true;
        }

        // サウンド出力(スタートNo)
        private void btnStakerCall_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.Enabled = false;
            try
            {
                // The start number call uses its own speed trackbar instead of the shared speedBar
                // that voice(String) reads, so its rate is set independently.
                int speed = trkStakerCallSpeed.Value;

                StringBuilder sb = new StringBuilder();
                // The format call sits inside this try, so a bad template here is silently
                // ignored, as on the other test buttons.
                sb.AppendFormat(txtStakerCall.Text, numStakerCall.Value.ToString("0"));
                synthesizer.Rate = speed;
                synthesizer.SpeakAsync(sb.ToString());
            }
            catch (Exception)
            {
            }
            btn.Enabled = true;
        }

        // 初期化(音声用2)
        private void btnSetDefVoice2_Click(object sender, EventArgs e)
        {
            // This sets the second group of defaults. "トップ" has no placeholder because its test
            // uses the unformatted voice overload.
            txtRaceCallRank1.Text = "トップ";
            txtRaceCallRank2.Text = "{0}位";
            txtRaceCallNo.Text = "{0}番";
            txtRaceCallLap.Text = "{0}周";
            txtRaceCallAve.Text = "アベ{0}";
            txtStakerCall.Text = "{0}番スタート";
        }

        // 接近WAVファイルのファイル参照ダイアログの表示
        private void btnFindRacePassWav_Click(object sender, EventArgs e)
        {
            // Every WAV browse handler opens at the application startup folder and offers only
            // *.wav. Cancelling leaves the text box unchanged.
            FileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = Application.StartupPath;
            dlg.Filter = "WAVファイル(*.wav)|*.wav";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtRacePassWav.Text = dlg.FileName;
            }
        }

        // 接近WAVの再生
        private void btnPlayRacePassWav_Click(object sender, EventArgs e)
        {
            try
            {
                // The stored text goes through Common.GetFilePath before playback, and the
                // resulting path is what gets played.
                string racePassWav = Common.GetFilePath(txtRacePassWav.Text);
                // The volume is the master trackbar plus this sound's own trackbar, passed without
                // clamping here. For example, a master of 80 and an offset of 10 gives 90.
                soundPlayer4.Play(racePassWav, trackSoundVol.Value + trackRacePassWavVol.Value);
            }
            catch (Exception ex)
            {
                // Unlike the speech tests, WAV previews report failures such as a missing file in
                // a message box.
                MessageBox.Show(ex.Message, "再生エラー");
            }
        }

        // エントリーWAVファイルのファイル参照ダイアログの表示
        private void btnFindRaceEntryWav_Click(object sender, EventArgs e)
        {
            FileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = Application.StartupPath;
            dlg.Filter = "WAVファイル(*.wav)|*.wav";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtRaceEntryWav.Text = dlg.FileName;
            }
        }

        // エントリーWAVの再生
        private void btnPlayRaceEntryWav_Click(object sender, EventArgs e)
        {
            try
            {
                string raceEntryWav = Common.GetFilePath(txtRaceEntryWav.Text);
                soundPlayer4.Play(raceEntryWav, trackSoundVol.Value + trackRaceEntryWavVol.Value);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "再生エラー");
            }
        }

        // シグナル1WAVファイルのファイル参照ダイアログの表示
        private void btnFindRaceSignal1Wav_Click(object sender, EventArgs e)
        {
            FileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = Application.StartupPath;
            dlg.Filter = "WAVファイル(*.wav)|*.wav";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtRaceSignal1Wav.Text = dlg.FileName;
            }
        }

        // シグナル1WAVの再生
        private void btnPlayRaceSignal1Wav_Click(object sender, EventArgs e)
        {
            try
            {
                string raceSignal1Wav = Common.GetFilePath(txtRaceSignal1Wav.Text);
                soundPlayer4.Play(raceSignal1Wav, trackSoundVol.Value + trackRaceSignal1WavVol.Value); 
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "再生エラー");
            }
        }

        // シグナル2WAVファイルのファイル参照ダイアログの表示
        private void btnFindRaceSignal2Wav_Click(object sender, EventArgs e)
        {
            FileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = Application.StartupPath;
            dlg.Filter = "WAVファイル(*.wav)|*.wav";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtRaceSignal2Wav.Text = dlg.FileName;
            }
        }

        // シグナル2WAVの再生
        private void btnPlayRaceSignal2Wav_Click(object sender, EventArgs e)
        {
            try
            {
                string raceSignal2Wav = Common.GetFilePath(txtRaceSignal2Wav.Text);
                soundPlayer4.Play(raceSignal2Wav, trackSoundVol.Value + trackRaceSignal2WavVol.Value); 
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "再生エラー");
            }
        }

        // OPで選択したベストラップ音WAVファイルのファイル参照ダイアログの表示
        private void btnFindBast2LapSound_Click(object sender, EventArgs e)
        {
            FileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = Application.StartupPath;
            dlg.Filter = "WAVファイル(*.wav)|*.wav";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtBBSBast2Wav.Text = dlg.FileName;
            }
        }

        // OPで選択したベストラップ音WAVの再生
        private void btnPlayBast2LapSound_Click(object sender, EventArgs e)
        {
            try
            {
                string racePassWav = Common.GetFilePath(txtBBSBast2Wav.Text);
                // This previews the best-lap sound the same way as the other WAVs on soundPlayer4,
                // with its own volume offset added to the master volume.
                soundPlayer4.Play(racePassWav, trackSoundVol.Value + trackBBSBast2WavVol.Value); 
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "再生エラー");
            }
        }

        private void tabPage6_Click(object sender, EventArgs e)
        {

        }

        private void tabPage2_Click(object sender, EventArgs e)
        {

        }

        // 音声合成(トラックレコードセット)
        private void btnBBSBastCall_Click(object sender, EventArgs e)
        {
            String bbsBbC = txtBBSBastCall.Text;
            Button btn = (Button)sender;
            btn.Enabled = false;
            // "10.21" is a fixed sample time used only for the preview. With the default course
            // record template "コースレコード,{0}", the synthesizer speaks "コースレコード,10.21".
            voice(bbsBbC, "10.21");
            btn.Enabled = true;
        }

        // 音声合成(コースレコードセット)
        private void btnBBSCBastCall_Click(object sender, EventArgs e)
        {
            String bbsBbC = txtBBSCBastCall.Text;
            Button btn = (Button)sender;
            btn.Enabled = false;
            voice(bbsBbC, "10.21");
            btn.Enabled = true;
        }

        // 初期化(音声用)
        private void btnBbsVoiceDef_Click(object sender, EventArgs e)
        {
            // The record template defaults to a bare "{0}", so the preview speaks just the sample
            // time.
            txtBBSBastCall.Text = "{0}";
            txtBBSCBastCall.Text = "コースレコード,{0}";
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {

        }

        private void btnInitFtdi_Click(object sender, EventArgs e)
        {
            // Nothing happens, and no message appears, when no IC tag reader object exists.
            if (this.icTagThred != null)
            {
                try
                {
                    // Errors while closing are ignored so that reinitialisation is always
                    // attempted, even if the previous connection was already broken.
                    this.icTagThred.Close();
                }
                catch (Exception)
                {
                }
                // A false result from initFtdi means the device did not come up. The error box is
                // shown and the success message is skipped.
                if (!this.icTagThred.initFtdi())
                {
                    MessageBox.Show("ICタグ計測機の初期化に失敗しました。\n接続を確認してください。", "接続エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show("再接続完了しました。", "ICタグ計測機の初期化", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // 参照…ボタン:イベント画像
        private void btnSubImage_Click(object sender, EventArgs e)
        {
            // ファイルダイアログ
            FileDialog dlg = new OpenFileDialog();
            // Every image browse handler opens in the user's Pictures folder. The filter offers
            // common image types first and all files second, so any file can still be chosen.
            dlg.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            dlg.Filter = "画像ファイル(*.png,*.jpg,*.bmp,*.gif)|*.png;*.jpg;*.bmp;*.gif|すべてのファイル(*.*)|*.*";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtSubImage.Text = dlg.FileName;
            }
        }

        private void btnNewCorce_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("新しいコースIDを生成します。", "新規コース", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The course ID is the local date as an eight-digit year-month-day string, so two
                // clicks on the same day produce the same ID. The course name is reset to "新規コース"
                // only when the user confirms.
                this.txtUploadCourseid.Text = DateTime.Now.ToString("yyyyMMdd");
                this.txtUploadCourse.Text = "新規コース";
            }
        }

        private void btnCntTest_Click(object sender, EventArgs e)
        {
            this.btnCntTest.Enabled = false;
            try
            {
                string url = this.txtUploadURL.Text;
                string id = this.txtUploadID.Text;
                string auth = this.txtUploadAuth.Text;
                // A null return is treated as success. Any other string is shown inside brackets
                // as the error. The call runs on the UI thread, so the dialog waits until it
                // returns.
                string error = ServerAccess.postAuthCheck(url, id, auth);
                if (error == null )
                {
                    MessageBox.Show("接続OK");
                } else
                {
                    MessageBox.Show("エラー[" + error + "]");
                }
            }
            finally
            {
                // Re-enabling the button in finally keeps it usable even if the check throws.
                this.btnCntTest.Enabled = true;
            }
        }

        private void groupBox14_Enter(object sender, EventArgs e)
        {

        }

        private void groupBox8_Enter(object sender, EventArgs e)
        {

        }

        private void btnClassCategoryAdd_Click(object sender, EventArgs e)
        {
            // Only empty text is rejected. Whitespace-only text and duplicates of existing
            // categories are still added.
            if (!string.IsNullOrEmpty(txtClassCategory.Text)) 
            {
                listClassCategory.Items.Add(txtClassCategory.Text);
            }
        }

        private void btnClassCategoryDel_Click(object sender, EventArgs e)
        {
            // Selected indices are walked from last to first, because removing an item shifts
            // every later item down by one. With items 1 and 3 selected, removing 3 first leaves
            // index 1 still pointing at the right item.
            for (int i = listClassCategory.SelectedIndices.Count-1; i >= 0; i--)
            {
                listClassCategory.Items.RemoveAt(listClassCategory.SelectedIndices[i]);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

        }

        private void tabPage18_Click(object sender, EventArgs e)
        {

        }

        private void btnSignal5_Click(object sender, EventArgs e)
        {
            // ファイルダイアログ
            FileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            dlg.Filter = "画像ファイル(*.png,*.jpg,*.bmp,*.gif)|*.png;*.jpg;*.bmp;*.gif|すべてのファイル(*.*)|*.*";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtSignal5.Text = dlg.FileName;
            }
        }

        private void btnSignal4_Click(object sender, EventArgs e)
        {
            // ファイルダイアログ
            FileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            dlg.Filter = "画像ファイル(*.png,*.jpg,*.bmp,*.gif)|*.png;*.jpg;*.bmp;*.gif|すべてのファイル(*.*)|*.*";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtSignal4.Text = dlg.FileName;
            }
        }

        private void btnSignal3_Click(object sender, EventArgs e)
        {
            // ファイルダイアログ
            FileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            dlg.Filter = "画像ファイル(*.png,*.jpg,*.bmp,*.gif)|*.png;*.jpg;*.bmp;*.gif|すべてのファイル(*.*)|*.*";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtSignal3.Text = dlg.FileName;
            }
        }

        private void btnSignal2_Click(object sender, EventArgs e)
        {
            // ファイルダイアログ
            FileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            dlg.Filter = "画像ファイル(*.png,*.jpg,*.bmp,*.gif)|*.png;*.jpg;*.bmp;*.gif|すべてのファイル(*.*)|*.*";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtSignal2.Text = dlg.FileName;
            }
        }

        private void btnSignal1_Click(object sender, EventArgs e)
        {
            // ファイルダイアログ
            FileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            dlg.Filter = "画像ファイル(*.png,*.jpg,*.bmp,*.gif)|*.png;*.jpg;*.bmp;*.gif|すべてのファイル(*.*)|*.*";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtSignal1.Text = dlg.FileName;
            }
        }

        private void btnSignal10_Click(object sender, EventArgs e)
        {
            // ファイルダイアログ
            FileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            dlg.Filter = "画像ファイル(*.png,*.jpg,*.bmp,*.gif)|*.png;*.jpg;*.bmp;*.gif|すべてのファイル(*.*)|*.*";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtSignal10.Text = dlg.FileName;
            }
        }

        private void btnSignalStart_Click(object sender, EventArgs e)
        {
            // ファイルダイアログ
            FileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            dlg.Filter = "画像ファイル(*.png,*.jpg,*.bmp,*.gif)|*.png;*.jpg;*.bmp;*.gif|すべてのファイル(*.*)|*.*";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtSignalStart.Text = dlg.FileName;
            }
        }

        private void label147_Click(object sender, EventArgs e)
        {

        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {

        }

        private void label148_Click(object sender, EventArgs e)
        {

        }

        private void label147_Click_1(object sender, EventArgs e)
        {

        }

        private void trackBar1_Scroll_1(object sender, EventArgs e)
        {

        }

        private void btnFindStaggerSignal_Click(object sender, EventArgs e)
        {
            FileDialog dlg = new OpenFileDialog();
            // This dialog opens in the sound subfolder of the startup directory, unlike the other
            // WAV dialogs, which open at the startup directory itself.
            dlg.InitialDirectory = Application.StartupPath + "\\sound";
            dlg.Filter = "WAVファイル(*.wav)|*.wav";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtStaggerSignal.Text = dlg.FileName;
            }
        }

        private void btnPlayStaggerSignal_Click(object sender, EventArgs e)
        {
            try
            {
                string StartSignalSound = Common.GetFilePath(txtStaggerSignal.Text);
                // Like the other start and race sounds below, this one plays on soundPlayer1
                // instead of soundPlayer4, with the master volume plus its own offset.
                soundPlayer1.Play(StartSignalSound, trackSoundVol.Value + trcStaggerSignal.Value);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "再生エラー");
            }
        }

        private void btnUpdateTaku_Click(object sender, EventArgs e)
        {
            ICTagThred x = new ICTagThred();
            try
            {
                // The button is disabled inside the try and re-enabled in finally, so it comes
                // back after success, a not-found result or an exception.
                btnUpdateTaku.Enabled = false;
                // A true result means the desk setting was written. False is reported as no
                // measuring device found. Exceptions are shown with an error icon.
                if (x.UpdateEEPROM_FE())
                {
                    MessageBox.Show("卓上用に設定しました。", "卓上設定", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("計測器が見つかりませんでした。", "卓上設定", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "卓上設定", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                btnUpdateTaku.Enabled = true;
            }
        }

        private void btnUpdateKei_Click(object sender, EventArgs e)
        {
            ICTagThred x = new ICTagThred();
            try
            {
                btnUpdateKei.Enabled = false;
                // This mirrors the desk setting handler but writes the measuring setting, with the
                // same three outcomes and the same button handling.
                if (x.UpdateEEPROM_FF())
                {
                    MessageBox.Show("計測設定用に設定しました。", "計測設定", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("計測器が見つかりませんでした。", "計測設定", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "計測設定", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                btnUpdateKei.Enabled = true;
            }
        }

        private void btnFindRaceDobonWav_Click(object sender, EventArgs e)
        {
            FileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = Application.StartupPath;
            dlg.Filter = "WAVファイル(*.wav)|*.wav";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtRaceDobonWav.Text = dlg.FileName;
            }
        }

        private void btnPlayRaceDobonWav_Click(object sender, EventArgs e)
        {
            try
            {
                string RACE_DOBON_WAV = Common.GetFilePath(txtRaceDobonWav.Text);
                soundPlayer1.Play(RACE_DOBON_WAV, trackSoundVol.Value + trackRaceDobonWavVol.Value);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "再生エラー");
            }
        }

        private void btnFindRaceDobonJustWav_Click(object sender, EventArgs e)
        {
            FileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = Application.StartupPath;
            dlg.Filter = "WAVファイル(*.wav)|*.wav";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtRaceDobonJustWav.Text = dlg.FileName;
            }
        }

        private void btnFindRaceDobonSafeWav_Click(object sender, EventArgs e)
        {
            FileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = Application.StartupPath;
            dlg.Filter = "WAVファイル(*.wav)|*.wav";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtRaceDobonSafeWav.Text = dlg.FileName;
            }
        }

        private void btnPlayRaceDobonJustWav_Click(object sender, EventArgs e)
        {
            try
            {
                string RACE_DOBON_WAV = Common.GetFilePath(txtRaceDobonJustWav.Text);
                soundPlayer1.Play(RACE_DOBON_WAV, trackSoundVol.Value + trackRaceDobonJustWavVol.Value);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "再生エラー");
            }
        }

        private void btnPlayRaceDobonSafeWav_Click(object sender, EventArgs e)
        {
            try
            {
                string RACE_DOBON_WAV = Common.GetFilePath(txtRaceDobonSafeWav.Text);
                soundPlayer1.Play(RACE_DOBON_WAV, trackSoundVol.Value + trackRaceDobonSafeWavVol.Value);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "再生エラー");
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.Enabled = false;
            // This formats the number and entry text like the goal call: {0} receives the number
            // and {1} the entry text.
            voice(txtRaceDobonCall.Text, numDobonCallParam.Value, txtRaceDobonCallEntry.Text);
            btn.Enabled = true;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.Enabled = false;
            // The splash call test uses the same two-value pattern, with its own template, number
            // and entry text controls.
            voice(txtSplashCall.Text, numSplashCallParam.Value, txtSplashCallEntry.Text);
            btn.Enabled = true;
        }

        private void btnFindRaceSplashWav_Click(object sender, EventArgs e)
        {
            FileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = Application.StartupPath;
            dlg.Filter = "WAVファイル(*.wav)|*.wav";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtRaceSplashWav.Text = dlg.FileName;
            }
        }

        private void btnPlayRaceSplashWav_Click(object sender, EventArgs e)
        {
            try
            {
                string RACE_SPLASH_WAV = Common.GetFilePath(txtRaceSplashWav.Text);
                soundPlayer1.Play(RACE_SPLASH_WAV, trackSoundVol.Value + trackRaceSplashWavVol.Value);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "再生エラー");
            }
        }

        private void tabPage22_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 計測データを受信
        /// </summary>
        public void WriteArc(byte[] datas, int offset, int count) {
        }

        /// <summary>
        /// 計測TagIDを受信
        /// </summary>
        public void SendICTagData(ICTagData data)
        {
            // Invoke runs the body on the form's UI thread and blocks the caller until it
            // finishes, so the tag map and text boxes are updated on the thread that owns the
            // controls.
            this.Invoke(new MethodInvoker(() =>
            {
                // Each tag's array holds four values: [0] the latest Hit value, [1] the minimum,
                // [2] the maximum and [3] the number of readings.
                int[] rssis = null;
                if (klmTagMap.ContainsKey(data.Id))
                {
                    rssis = klmTagMap[data.Id];
                    // The latest value must be stored before the min and max are updated, because
                    // both compare against it. For example, hits of 40, 55 and 35 give 40/40/40/1,
                    // then 55/40/55/2, then 35/35/55/3.
                    rssis[0] = data.Hit;
                    rssis[1] = Math.Min(rssis[0], rssis[1]);
                    rssis[2] = Math.Max(rssis[0], rssis[2]);
                    rssis[3]++;
                }
                else {
                    // The first reading of a tag seeds the minimum, maximum and latest value with
                    // the same Hit value and sets the count to 1.
                    rssis = new int[4];
                    rssis[0] = data.Hit;
                    rssis[1] = data.Hit;
                    rssis[2] = data.Hit;
                    rssis[3] = 1;
                    // The map keeps this same array, so later readings update it in place without
                    // being added again.
                    klmTagMap.Add(data.Id, rssis);
                }
                txtKLMTagid.Text = data.Id;
                txtKLMTagRssi.Text = rssis[0].ToString();
                txtKLMTagRssiMin.Text = rssis[1].ToString();
                txtKLMTagRssiMax.Text = rssis[2].ToString();
                txtKLMCount.Text = rssis[3].ToString();
                try
                {
                    // The pass sound plays on every reading. Playback errors are ignored so that a
                    // bad sound path never interrupts the display update.
                    string soundFilename = Common.GetFilePath(txtBBSPassWav.Text);
                    soundPlayer1.Play(soundFilename, trackSoundVol.Value + trackBBSPassWavVol.Value);
                }
                catch (Exception) { }

            }));
        }



        /// <summary>
        /// OPEN
        /// </summary>
        private void btnKLMStart_Click(object sender, EventArgs e)
        {
            // "OFF" in the port list means no reader, so nothing is started.
            if (cmbKLMPort.Text != "OFF")
            {
                try
                {
                    // A new reader thread object is created on each successful click and replaces
                    // the one held in klm900Thred. It receives the form, which implements
                    // ICTagRecvInf.
                    klm900Thred = new KLM900Thred(this);

                    Klm900Config cf = new Klm900Config();
                    cf.ComPort = cmbKLMPort.Text;
                    // The RF channel is the selected item unboxed to its enum type. With nothing
                    // selected, this throws and the catch shows the message. Gain and AmpGain use
                    // SelectedIndex, which is -1 when nothing is selected.
                    cf.RFch = (Klm900Config.CRFch)cmbKLMRFch.SelectedItem;
                    cf.Gain = cmbKLMGain.SelectedIndex;
                    cf.AmpGain = cmbKLMAmpGain.SelectedIndex;
                    cf.Rssi = (int)numKLMRssiLevel.Value;
                    cf.Power = (int)numKLMPower.Value;
                    // initArc is given the port and configuration before Start, so the thread
                    // begins with its settings already applied.
                    klm900Thred.initArc(cf.ComPort, cf);
                    klm900Thred.Start();
                    // The start button is disabled only after Start returns without throwing,
                    // which blocks a second reader from being started by another click.
                    btnKLMStart.Enabled = false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "KLMテスト", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // On any failure while building the configuration or starting the thread, the
                    // error is shown and the button is left enabled for another try.
                    btnKLMStart.Enabled = true;
                }
            }
        }
    }
}

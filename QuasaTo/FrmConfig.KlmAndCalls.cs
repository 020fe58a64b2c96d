/*
 * Event handlers for the configuration form's KLM reader test, voice-call tests and call-template
 * buttons. Stopping the KLM test ends the worker held in klm900Thred. Clearing a tag removes its
 * entry from klmTagMap and blanks its readouts. The call buttons speak their text box's text
 * through voice, and the voice combo box sets the synthesizer voice. Each template button writes a
 * fixed pattern into its text box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Speech.Synthesis;


using log4net;

using FTD2XX_NET;
using System.Xml.Serialization;

namespace QuasaTo
{
    public partial class FrmConfig : Form, ICTagRecvInf
    {
        private void btnKLMStop_Click(object sender, EventArgs e)
        {
            try
            {
                // The start button is re-enabled before Stop runs, so it is usable again even if
                // stopping throws; any exception is shown in an error dialog.
                btnKLMStart.Enabled = true;
                if (klm900Thred != null)
                {
                    klm900Thred.Stop();
                    // Nulling the field makes a second stop click skip Stop.
                    klm900Thred = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "KLMテスト", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btnKLMTagClear_Click(object sender, EventArgs e)
        {
            // The text box value must be an existing key in klmTagMap; an unknown or empty id
            // leaves the readouts as they are.
            if (klmTagMap.ContainsKey(txtKLMTagid.Text))
            {
                klmTagMap.Remove(txtKLMTagid.Text);
                txtKLMTagid.Text = "";
                txtKLMTagRssi.Text = "";
                txtKLMTagRssiMin.Text = "";
                txtKLMTagRssiMax.Text = "";
                txtKLMCount.Text = "";
            }
        }
        private void btnLapRaceCallLap_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // The button stays disabled until voice returns.
            btn.Enabled = false;
            // Only this test passes the numeric control's value as a second argument to voice.
            voice(txtLapRaceCallLap.Text, numLapRaceCallLap.Value);
            btn.Enabled = true;
        }

        private void btnLapRaceCallFinal_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.Enabled = false;
            voice(txtLapRaceCallFinal.Text);
            btn.Enabled = true;
        }

        private void cmbSpeekLib_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSpeekLib.SelectedItem != null)
            {
                // The cast expects the combo box to hold VoiceInfoEx items, and the voice is
                // chosen by its name.
                FrmConfig.VoiceInfoEx info = (FrmConfig.VoiceInfoEx)cmbSpeekLib.SelectedItem;
                this.synthesizer.SelectVoice(info.VoiceInfo.Name);
            }
        }

        private void btnRaceCallGollEntry_Click(object sender, EventArgs e)
        {
            txtRaceCallGoll.Text = "{1}、ゴール";
        }

        private void btnRaceCallGollNumber_Click(object sender, EventArgs e)
        {
            // The template buttons differ only in whether the pattern uses format placeholder {0}
            // or {1}.
            txtRaceCallGoll.Text = "{0}番、ゴール";
        }

        private void btnRaceDobonCallNumber_Click(object sender, EventArgs e)
        {
            txtRaceDobonCall.Text = "{0}番、アウト";
        }

        private void btnRaceDobonCallEntry_Click(object sender, EventArgs e)
        {
            txtRaceDobonCall.Text = "{1}、アウト";
        }

        private void btnSplashCallNumber_Click(object sender, EventArgs e)
        {
            txtSplashCall.Text = "{0}番、ジャスト";
        }

        private void btnSplashCallEntry_Click(object sender, EventArgs e)
        {
            txtSplashCall.Text = "{1}、ジャスト";
        }

        private void btnRaceCallAllGoll_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            btn.Enabled = false;
            voice(txtRaceCallAllGoll.Text);
            btn.Enabled = true;
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Wraps a System.Speech VoiceInfo in a private nested class of FrmConfig so that ToString returns
 * the voice's Name, which WinForms list controls show for items that have no display member.
 */
using System.Windows.Forms;
using System.Speech.Synthesis;
using log4net;
using System.Speech.Synthesis.TtsEngine;
using FTD2XX_NET;
using Newtonsoft.Json;

namespace QuasaTo
{
    public partial class FrmConfig : Form ,ICTagRecvInf
    {
        #region Private
        private class VoiceInfoEx
        {
            public VoiceInfo VoiceInfo { get; set; }

            public VoiceInfoEx(VoiceInfo info)
            {
                VoiceInfo = info;
            }

            public override string ToString()
            {
                return VoiceInfo.Name;
            }
        }

        #endregion

    }
}

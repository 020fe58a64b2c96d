/*
 * Confirms closing a race tab: the caller sets Racename before showing it, the OK or Cancel button
 * ends the dialog, and the caller then reads IsFileDelete.
 */
using System.Windows.Forms;

namespace QuasaTo.RaceResult
{
    /// <summary>
    /// レースタブ削除の確認
    /// </summary>
    public partial class FrmDeleteRaceTab : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmDeleteRaceTab()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 閉じるレースの名称
        /// </summary>
        public string Racename
        {
            set { this.lblRacename.Text = value; }
        }

        /// <summary>
        /// レースのファイルも削除するかどうか
        /// </summary>
        public bool IsFileDelete
        {
            // Holds the checkbox state after the dialog closes, so the caller can read it after
            // ShowDialog returns.
            get { return this.chkFileDelete.Checked; }
        }
    }
}

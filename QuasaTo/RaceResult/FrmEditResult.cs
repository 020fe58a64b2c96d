using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace QuasaTo.RaceResult
{
    /// <summary>
    /// レース結果の修正
    /// </summary>
    public partial class FrmEditResult : Form
    {
        /// <summary>
        /// 修正するエントリーの結果（0番目は集計用）
        /// </summary>
        private List<RaceResultData> resultDatas;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="raceConfig">レース設定（使わない）</param>
        public FrmEditResult(RaceConfig raceConfig)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 修正するレース結果をセットする
        /// </summary>
        /// <param name="resultDatas">一人分の結果。OKで閉じると、この中の結果が書き換わる</param>
        public void SetReslutData(ref List<RaceResultData> resultDatas)
        {
            this.resultDatas = resultDatas;
            this.txtCarname.Text = resultDatas[0].Carname;

            // Slot 0 is the summary that ResultControl rebuilds on every refresh, so only the
            // heats from slot 1 on are shown. Points are not shown either: they are recomputed
            // from laps and times on the refresh after OK.
            this.editTable.Rows.Clear();
            for (int i = 1; i < resultDatas.Count; i++)
            {
                RaceResultData data = resultDatas[i];
                DataRow row = this.editTable.NewRow();
                row[this.colRound] = data.Round;
                row[this.colRoundid] = data.RoundID;
                row[this.colLaps] = data.Laps;
                row[this.colTime] = data.Time.TotalSeconds;
                row[this.colBest] = data.Basttime;
                row[this.colAve] = data.Avetime;
                this.editTable.Rows.Add(row);
            }
        }

        /// <summary>
        /// OKボタン押下
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // A value the grid cannot take keeps the dialog open, and nothing is written.
            if (!this.dataGridView1.EndEdit())
            {
                return;
            }
            // The same objects are changed, so the race that holds the list sees the new values.
            for (int i = 1; i < this.resultDatas.Count; i++)
            {
                RaceResultData data = this.resultDatas[i];
                DataRow row = this.editTable.Rows[i - 1];
                data.Laps = (int)row[this.colLaps];
                data.Time = TimeSpan.FromTicks((long)Math.Round((double)row[this.colTime] * TimeSpan.TicksPerSecond));
                data.Basttime = (double)row[this.colBest];
                data.Avetime = (double)row[this.colAve];
            }
            foreach (RaceResultData data in this.resultDatas)
            {
                data.Carname = this.txtCarname.Text;
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 入力値エラー
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("数値を入力してください。", "結果修正");
        }
    }
}

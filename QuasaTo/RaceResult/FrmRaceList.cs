using System.Collections.Generic;
using System.Windows.Forms;

namespace QuasaTo.RaceResult
{
    /// <summary>
    /// 保存済みレースの一覧
    /// </summary>
    public partial class FrmRaceList : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmRaceList()
        {
            InitializeComponent();

            // Every saved race file is listed, newest first by its id (race-yyyyMMdd_HHmmss.xrdb).
            // FrmRaceResult reverses the selection, so the oldest selected race gets the first tab.
            List<RaceResults> list = RaceResults.GetRaceResultList();
            list.Sort((x, y) => string.CompareOrdinal(y.RaceID, x.RaceID));
            foreach (RaceResults raceResults in list)
            {
                this.lstRace.Items.Add(raceResults);
            }
        }

        /// <summary>
        /// 選択したレース結果を取得する
        /// </summary>
        /// <returns>選択したレース結果（一覧の順）</returns>
        public List<RaceResults> GetSelectRaceResults()
        {
            List<RaceResults> list = new List<RaceResults>();
            foreach (RaceResults raceResults in this.lstRace.SelectedItems)
            {
                list.Add(raceResults);
            }
            return list;
        }
    }
}

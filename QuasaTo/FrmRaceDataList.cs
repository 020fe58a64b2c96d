using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuasaTo.RaceResult;

namespace QuasaTo
{
    /// <summary>
    /// Lists the race runs saved by RaceDataIO, newest first, and returns the one picked.
    /// </summary>
    public partial class FrmRaceDataList : Form
    {
        public FrmRaceDataList()
        {
            InitializeComponent();

            foreach (RaceDataProp raceDataProp in RaceDataIO.GetRaceDataList())
            {
                ListViewItem item = new ListViewItem(raceDataProp.RaceRoundid);
                item.SubItems.Add(getModeName(raceDataProp.Racemode));
                // Mode 2 counts laps; the others run for minutes.
                item.SubItems.Add(raceDataProp.RaceTime + (raceDataProp.Racemode == 2 ? "周" : "分"));
                item.SubItems.Add(raceDataProp.RaceTitle);
                item.Tag = raceDataProp;
                lvRace.Items.Add(item);
            }
        }

        public List<RaceDataProp> GetSelectRaceResults()
        {
            List<RaceDataProp> list = new List<RaceDataProp>();
            foreach (ListViewItem item in lvRace.SelectedItems)
            {
                list.Add((RaceDataProp)item.Tag);
            }
            return list;
        }

        private static string getModeName(int racemode)
        {
            switch (racemode)
            {
                case 1:
                    return "レースタイム";
                case 2:
                    return "周回数";
                case 3:
                    return "BAST練習";
                case 4:
                    return "STAGER";
                default:
                    return racemode.ToString();
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuasaTo.RaceResult;

namespace QuasaTo
{
    /// <summary>
    /// Asks which race the current results join: one of the races open in the result window, the
    /// race named by the mode's title (listed as new while no race has that name), or a name typed
    /// in.
    /// OK returns the race picked, Yes the typed name.
    /// </summary>
    public partial class FrmSelectRace : Form
    {
        private List<string> savedRaceNames = new List<string>();

        public FrmSelectRace()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the races to choose from.
        /// </summary>
        public void SetRaceResult(List<RaceResults> raceResults)
        {
            lstRace.Items.Clear();
            foreach (RaceResults raceResult in raceResults)
            {
                lstRace.Items.Add(raceResult);
            }
        }

        /// <summary>
        /// Puts the name in the new-name box, and lists it as a new race unless a race of that
        /// name is in the list or has already been made (AddSave).
        /// </summary>
        public void SetNewRaceName(string raceName)
        {
            txtNewRaceName.Text = raceName;
            foreach (RaceResults raceResult in lstRace.Items)
            {
                if (raceResult.RaceName == raceName)
                {
                    return;
                }
            }
            if (!savedRaceNames.Contains(raceName))
            {
                RaceResults newRace = new RaceResults();
                newRace.RaceName = raceName;
                newRace.New = true;
                lstRace.Items.Add(newRace);
            }
        }

        public string GetNewRaceName()
        {
            return txtNewRaceName.Text.Trim();
        }

        /// <summary>
        /// The race picked in the list, or null.
        /// </summary>
        public RaceResults GetSelectRace()
        {
            return (RaceResults)lstRace.SelectedItem;
        }

        /// <summary>
        /// Records that the new race of this name has been made, so it is no longer offered as new.
        /// </summary>
        public void AddSave(string raceName)
        {
            savedRaceNames.Add(raceName);
        }

        private void lstRace_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = (lstRace.SelectedIndex >= 0);
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuasaTo
{
    /// <summary>
    /// One car's race laps. With EnableUpdate the dobon and just flags can be changed and laps
    /// deleted; the grid holds copies, and OK (enabled once something changed) puts them back into
    /// the list given to SetLapData, numbered 1, 2, 3...
    /// </summary>
    public partial class FrmRacelap : Form
    {
        private List<RaceLapData> raceLaps;
        private BindingList<RaceLapData> laps = new BindingList<RaceLapData>();

        public FrmRacelap(RaceConfig raceConfig)
        {
            InitializeComponent();
            laps.ListChanged += laps_ListChanged;
        }

        public bool EnableUpdate
        {
            set
            {
                colDobon.ReadOnly = !value;
                colSplash.ReadOnly = !value;
                dataGridView1.AllowUserToDeleteRows = value;
            }
        }

        public void SetData(RaceData raceData)
        {
            lblCarname.Text = raceData.Carname;
            lblLaps.Text = raceData.Laps.ToString();
            lblBast.Text = raceData.Basttime.ToString("0.00");
            lblAve.Text = raceData.Avetime.ToString("0.00");
        }

        public void SetLapData(List<RaceLapData> raceLaps)
        {
            this.raceLaps = raceLaps;
            foreach (RaceLapData lap in raceLaps)
            {
                laps.Add(new RaceLapData(lap));
            }
            dataGridView1.DataSource = laps;
        }

        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Check boxes commit at once, not when the cell is left.
            if (dataGridView1.IsCurrentCellDirty)
            {
                dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            btnOK.Enabled = true;
        }

        /// <summary>
        /// A lap deleted in the grid leaves the bound list (Mono's grid raises no UserDeletedRow).
        /// </summary>
        private void laps_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemDeleted)
            {
                btnOK.Enabled = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            raceLaps.Clear();
            foreach (RaceLapData lap in laps)
            {
                lap.Lap = raceLaps.Count + 1;
                raceLaps.Add(lap);
            }
        }
    }
}

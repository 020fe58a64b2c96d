using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace QuasaTo
{
    /// <summary>
    /// One car's free-run laps. The car name and entry number can be changed and laps deleted;
    /// both take effect on OK (the name through CommonData, the laps by removing their rows from
    /// the lap table).
    /// </summary>
    public partial class FrmLapData : Form
    {
        private CommonData commonData;
        private string tagid;
        private string carName = "";
        private string entryId = "";
        private List<DataRow> deleteRows = new List<DataRow>();

        public FrmLapData(CommonData commonData, RaceConfig raceConfig)
        {
            this.commonData = commonData;
            InitializeComponent();
        }

        /// <summary>
        /// tag2Name is null for a tag with no saved name.
        /// </summary>
        public void SetLapData(string tagid, Tag2Name tag2Name, DataRow[] laps)
        {
            this.tagid = tagid;
            if (tag2Name != null)
            {
                carName = tag2Name.Carname ?? "";
                entryId = tag2Name.EntryId ?? "";
            }
            lblTagid.Text = tagid;
            txtCarName.Text = carName;
            txtEntryId.Text = entryId;
            foreach (DataRow lap in laps)
            {
                int index = dataGridView1.Rows.Add(lap["lap"], lap["time"], lap["hit"], new DateTime((long)lap["timedate"]).ToString("HH:mm:ss"));
                dataGridView1.Rows[index].Tag = lap;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                rows.Add(row);
            }
            foreach (DataGridViewRow row in rows)
            {
                deleteRows.Add((DataRow)row.Tag);
                dataGridView1.Rows.Remove(row);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (DataRow row in deleteRows)
            {
                row.Table.Rows.Remove(row);
            }
            if (txtCarName.Text != carName || txtEntryId.Text != entryId)
            {
                commonData.UpdateCarName(tagid, txtCarName.Text, txtEntryId.Text, null, null, null);
            }
        }
    }
}

using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace QuasaTo
{
    /// <summary>
    /// Test window: sends a pass of the tag id typed or picked, as a reader would hand it over.
    /// Time is in hundredths of a second on one clock for the program's run, so a window opened
    /// again goes on from the last one's times.
    /// </summary>
    public partial class FrmTestSend : Form
    {
        private ThreadColtrol threadColtrol;
        private static Stopwatch stopwatch = Stopwatch.StartNew();

        public FrmTestSend(ThreadColtrol threadColtrol)
        {
            this.threadColtrol = threadColtrol;
            InitializeComponent();

            foreach (Tag2Name tag2Name in threadColtrol.CommonData.GetCarNameList())
            {
                cmbTagid.Items.Add(tag2Name.Tagid);
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            string tagid = cmbTagid.Text.Trim();
            if (tagid.Length == 0)
            {
                return;
            }
            ICTagData icTagData = new ICTagData();
            icTagData.Id = tagid;
            icTagData.Time = stopwatch.ElapsedMilliseconds / 10;
            icTagData.Revtime = Stopwatch.GetTimestamp();
            icTagData.Hit = 1;
            icTagData.TagType = 0;
            threadColtrol.CommonData.SendICTagData(icTagData);
        }
    }
}

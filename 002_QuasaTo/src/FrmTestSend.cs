using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace QuasaTo
{
    /// <summary>
    /// Test window: sends a pass of the tag id typed or picked, as a reader would hand it over.
    /// Time is in hundredths of a second since the window opened.
    /// </summary>
    public partial class FrmTestSend : Form
    {
        private ThreadColtrol threadColtrol;
        private Stopwatch stopwatch = new Stopwatch();

        public FrmTestSend(ThreadColtrol threadColtrol)
        {
            this.threadColtrol = threadColtrol;
            InitializeComponent();

            foreach (Tag2Name tag2Name in threadColtrol.CommonData.GetCarNameList())
            {
                cmbTagid.Items.Add(tag2Name.Tagid);
            }
            stopwatch.Start();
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

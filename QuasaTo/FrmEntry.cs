using System;
using System.Collections.Generic;
using System.Windows.Forms;
using log4net;

namespace QuasaTo
{
    /// <summary>
    /// Race entry dialog. It is shown modally while the reader runs; AddEntry and DelEntry are
    /// called on the reader thread, so the list is kept under its own lock and the screen is
    /// redrawn on the UI thread.
    /// </summary>
    public partial class FrmEntry : Form
    {
        private CommonData commonData;

        /// <summary>
        /// Entered cars in entry order. EntryId holds the entry number.
        /// </summary>
        private List<ICTagData> entrys = new List<ICTagData>();

        private int nextEntryNo = 1;

        public FrmEntry(CommonData commonData, List<ICTagData> entryDatas)
        {
            this.commonData = commonData;
            InitializeComponent();

            foreach (string entryClass in commonData.GetEntryClass())
            {
                cmbEntryClass.Items.Add(entryClass);
            }

            // Entries kept from the last entry keep their numbers; new cars are numbered after
            // the highest of them.
            foreach (ICTagData data in entryDatas)
            {
                int no;
                if (int.TryParse(data.EntryId, out no) && no >= nextEntryNo)
                {
                    nextEntryNo = no + 1;
                }
                entrys.Add(data);
            }
        }

        /// <summary>
        /// The class chosen here; it becomes the race title when no race entry list is loaded.
        /// </summary>
        public string EntryClass
        {
            get { return cmbEntryClass.Text; }
        }

        /// <summary>
        /// Enters the car on its first read. Returns the entry number, or 0 when the car is
        /// already entered.
        /// </summary>
        public int AddEntry(ICTagData data)
        {
            int entryNo;
            lock (entrys)
            {
                if (findEntry(data.Id) != null)
                {
                    return 0;
                }
                entryNo = nextEntryNo;
                nextEntryNo++;

                ICTagData entry = new ICTagData();
                entry.Copy(data);
                entry.Userid = data.Userid;
                entry.EntryId = entryNo.ToString();
                entrys.Add(entry);
            }
            requestShowEntrys();
            return entryNo;
        }

        public void DelEntry(ICTagData data)
        {
            lock (entrys)
            {
                ICTagData entry = findEntry(data.Id);
                if (entry == null)
                {
                    return;
                }
                entrys.Remove(entry);
            }
            requestShowEntrys();
        }

        private ICTagData findEntry(string id)
        {
            foreach (ICTagData entry in entrys)
            {
                if (entry.Id == id)
                {
                    return entry;
                }
            }
            return null;
        }

        /// <summary>
        /// Called from any thread. Before the window exists, FrmEntry_Load draws the list.
        /// </summary>
        private void requestShowEntrys()
        {
            try
            {
                if (IsHandleCreated)
                {
                    BeginInvoke(new MethodInvoker(showEntrys));
                }
            }
            catch (Exception ex)
            {
                // The window may be closing while a read arrives.
                LogManager.GetLogger(GetType()).Info(ex.Message);
            }
        }

        private void showEntrys()
        {
            List<ICTagData> list;
            lock (entrys)
            {
                list = new List<ICTagData>(entrys);
            }
            lstEntry.BeginUpdate();
            lstEntry.Items.Clear();
            foreach (ICTagData entry in list)
            {
                ListViewItem item = new ListViewItem(entry.EntryId);
                item.SubItems.Add(entry.Name);
                item.SubItems.Add(entry.Id);
                lstEntry.Items.Add(item);
            }
            lstEntry.EndUpdate();
            lblCount.Text = list.Count.ToString() + " 台";
        }

        private void FrmEntry_Load(object sender, EventArgs e)
        {
            showEntrys();
        }

        /// <summary>
        /// While the dialog is open it takes the remote clients' events: ok and cancel end it as
        /// its buttons do, and keys are dropped, as the main window takes none meanwhile.
        /// </summary>
        private void FrmEntry_VisibleChanged(object sender, EventArgs e)
        {
            timerClientEvent.Enabled = Visible;
        }

        private void timerClientEvent_Tick(object sender, EventArgs e)
        {
            ClientEvent clientEvent = commonData.GetClientEvent();
            if (clientEvent == null)
            {
                return;
            }
            if (clientEvent.OnOk)
            {
                DialogResult = DialogResult.OK;
            }
            else if (clientEvent.Oncalcel)
            {
                DialogResult = DialogResult.Cancel;
            }
        }
    }
}

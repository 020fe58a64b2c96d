using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QuasaTo
{
    /// <summary>
    /// Adds a list of entries to one class of the entry register. Each line of the list is a
    /// name, optionally followed by a tab or comma and the tag id.
    /// </summary>
    public partial class FrmEntryLoad : Form
    {
        public FrmEntryLoad(EntryData entryData)
        {
            InitializeComponent();

            foreach (string entryClass in entryData.GetEntryClass())
            {
                cmbEntryClass.Items.Add(entryClass);
            }
        }

        /// <summary>
        /// New user ids are numbered from the one after this (or after the highest in the class).
        /// </summary>
        public int GetUseridMin()
        {
            return (int)numUseridMin.Value;
        }

        public string GetEntryClass()
        {
            return cmbEntryClass.Text;
        }

        /// <summary>
        /// Blank lines are skipped. A line without a tag id gives an item whose tagid is null.
        /// </summary>
        public List<EntryItem> GetEntryList()
        {
            List<EntryItem> entryList = new List<EntryItem>();
            foreach (string line in txtEntryList.Lines)
            {
                string[] items = line.Split('\t', ',');
                string name = items[0].Trim();
                if (name.Length == 0)
                {
                    continue;
                }
                EntryItem item = new EntryItem();
                item.name = name;
                if (items.Length > 1 && items[1].Trim().Length > 0)
                {
                    item.tagid = items[1].Trim();
                }
                entryList.Add(item);
            }
            return entryList;
        }
    }
}

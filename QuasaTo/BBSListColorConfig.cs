/*
 * Holds one list's color scheme as HTML color strings: the overall background, grid lines, title
 * background and text, two entry backgrounds and the entry text. Defaults come from system and
 * named colors converted by ColorTranslator.ToHtml at construction. The properties are plain
 * get/set pairs, so any string can be stored.
 */
using System.Drawing;

namespace QuasaTo
{
    public class BBSListColorConfig
    {
        string listBC = ColorTranslator.ToHtml(SystemColors.AppWorkspace);
        string listGridC = ColorTranslator.ToHtml(SystemColors.ControlDark);
        string listTitleBC = ColorTranslator.ToHtml(SystemColors.Control);
        string listTitleFC = ColorTranslator.ToHtml(SystemColors.WindowText);
        /// <summary>
        /// Entries have two background colors, ListEntryBC defaulting to white and ListEntry2BC to
        /// light pink, while ListEntryFC serves both.
        /// </summary>
        string listEntryBC = ColorTranslator.ToHtml(Color.White);
        string listEntry2BC = ColorTranslator.ToHtml(Color.LightPink);
        string listEntryFC = ColorTranslator.ToHtml(Color.Black);

        public string ListBC
        {
            get { return listBC; }
            set { listBC = value; }
        }
        public string ListGridC
        {
            get { return listGridC; }
            set { listGridC = value; }
        }

        public string ListTitleBC
        {
            get { return listTitleBC; }
            set { listTitleBC = value; }
        }
        public string ListTitleFC
        {
            get { return listTitleFC; }
            set { listTitleFC = value; }
        }
        public string ListEntryBC
        {
            get { return listEntryBC; }
            set { listEntryBC = value; }
        }
        public string ListEntry2BC
        {
            get { return listEntry2BC; }
            set { listEntry2BC = value; }
        }
        public string ListEntryFC
        {
            get { return listEntryFC; }
            set { listEntryFC = value; }
        }

    }
}

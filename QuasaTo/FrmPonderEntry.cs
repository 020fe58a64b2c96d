using System.Windows.Forms;

namespace QuasaTo
{
    /// <summary>
    /// Picks a transponder (decoder type and number) for an entry in place of an IC tag.
    /// </summary>
    public partial class FrmPonderEntry : Form
    {
        public FrmPonderEntry()
        {
            InitializeComponent();
        }

        public bool isAmb()
        {
            return rbAmb.Checked;
        }

        public bool isArc()
        {
            return rbArc.Checked;
        }

        public bool isArcType4()
        {
            return rbArcType4.Checked;
        }

        public int getNo()
        {
            return (int)numNo.Value;
        }
    }
}

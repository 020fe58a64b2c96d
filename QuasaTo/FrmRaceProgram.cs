using System.Windows.Forms;

namespace QuasaTo
{
    /// <summary>
    /// The race-program window. The main window creates it once and shows it again on every click,
    /// so closing it only hides it. No data is given to it.
    /// </summary>
    public partial class FrmRaceProgram : Form
    {
        public FrmRaceProgram()
        {
            InitializeComponent();
        }

        private void FrmRaceProgram_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace QuasaTo
{
    /// <summary>
    /// The start-signal window: the lamp image, filling the signal monitor. The main window shows
    /// and hides it for each start, so closing it only hides it.
    /// </summary>
    public partial class FrmSignal : Form
    {
        public FrmSignal()
        {
            InitializeComponent();
        }

        public void setImage(Image image)
        {
            pictureBox1.Image = image;
        }

        private void FrmSignal_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}

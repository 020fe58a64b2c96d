using System.Media;
using System.Windows.Forms;


using log4net;
using log4net.Config;

using ZedGraph;

// log4net reads its settings (a log file beside the program) from the program's .config file.
[assembly: XmlConfigurator(Watch = true)]

namespace QuasaTo
{
	public partial class FrmMain : Form
	{
		/// <summary>
		/// Signature for marshalling an entry update onto the UI thread; clearEntry selects whether
		/// the entry is cleared.
		/// </summary>
		private delegate void onEntryDelegate(bool clearEntry);
		private delegate void onStartDelegate();
		private static readonly ILog _logger = LogManager.GetLogger(typeof(FrmMain));

	}
}

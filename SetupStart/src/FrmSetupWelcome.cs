using System.Windows.Forms;

namespace SetupStart
{
    /// <summary>
    /// The welcome dialog of the first setup stage: the user's e-mail address and whether errors
    /// are reported automatically. OK continues setup; any other close asks whether to cancel.
    /// </summary>
    public partial class FrmSetupWelcome : Form
    {
        public FrmSetupWelcome()
        {
            InitializeComponent();
        }
    }
}

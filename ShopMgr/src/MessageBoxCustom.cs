/*
 * Shows a modal message dialog: Show builds the form with the caption as window title and the
 * message in the label, blocks in ShowDialog until the user closes it, then disposes it.
 */
using System.Windows.Forms;

namespace ShopMgr
{
    public partial class MessageBoxCustom : DevExpress.XtraEditors.XtraForm
    {
        #region Constructor
        public MessageBoxCustom()
        {
            InitializeComponent();
        }

        public MessageBoxCustom(string msg, string caption)
            : this()
        {
            this.Text = caption;
            this.lblMsg.Text = msg;
        }
        #endregion

        #region Public methods
        public static void Show(string msg, string caption)
        {
            using (MessageBoxCustom f = new MessageBoxCustom(msg, caption))
            {
                f.ShowDialog();
            }
        }
        #endregion
    }
}

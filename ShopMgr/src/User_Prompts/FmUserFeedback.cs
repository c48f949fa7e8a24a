/*
 * Records the user's feedback choice and optional comments to a log file whenever the dialog
 * closes. OK only closes the form. FormClosing maps the selected option to a word, builds a text
 * body with machine, user and email details, and writes it to a log file whose name carries the
 * choice and whether comments were given.
 */
using DevExpress.XtraEditors;
using System;
using System.IO;
using System.Windows.Forms;

using LifeMgrUtils;

namespace ShopMgr.User_Prompts
{
    public partial class FmUserFeedback : ShopMgrBaseClassXtraForm
    {
        public FmUserFeedback()
        {
            InitializeComponent();

            lblFeedback.Text = "Help us improve our product.";
        }

        private void FmUserFeedback_FormClosing(object sender, FormClosingEventArgs e)
        {
            string logStr = string.Empty;

            int selIndex = rdgFeedbackOptions.SelectedIndex;
            switch (selIndex)
            {
                case 1:
                    logStr += "Dislike";
                    break;

                case 2:
                    logStr += "Like";
                    break;

                case 3:
                    logStr += "Love";
                    break;

                // Index 0 ("No comment.") or no selection returns before anything is written.
                default:
                    return;
            }

            string body = LifeMgrUtils.FileUtils.GetMachineName_UserName_EmailAddress() + " \n [SELECTION:" + logStr + "] \n ----------------------------------- \n Comments: " + memeComments.Text;

            string logFileNamePart = "_" + logStr + "_";
            // For example, Like with some comment text gives the name part "_Like_WithComments_".
            logFileNamePart += memeComments.Text.Length > 0 ? "WithComments_" : "NoComments_";

            string logName = LogUtil.GetLogNameWithDateTime(LifeMgrUtils.LogType.UserFeedback, logFileNamePart, false, string.Empty);
            // Append is false, so a file already at that path is overwritten.
            StreamWriter writer = new StreamWriter(logName, false);
            writer.Write(body);
            writer.Close();
        }

        private void sBtnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void EmailFeedback()
        {
        }
    }    
}

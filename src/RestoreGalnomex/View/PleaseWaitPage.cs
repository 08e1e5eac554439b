/*
 * Wizard page shown while a long step runs. Activating it locks every wizard button. UserAborted
 * then switches it to an error state from which the user can go back.
 */
using System.Windows.Forms;
using Wizard.UI;

namespace RestoreGalnomex.View
{
    public partial class PleaseWaitPage : InternalWizardPage
    {
        public PleaseWaitPage()
        {
            InitializeComponent();
        }

        public string WaitMessage
        {
            set { waitMessage.Text = value; }
        }

        private void OnActivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetWizardButtons(WizardButtons.None);
            pleaseWaitIcon.Image = RestoreGalnomex.Properties.Resources.pleasewait;
            abortMessage.Text = "";
            EnableCancelButton(false);
        }

        /// <summary>
        /// Swaps the wait icon for the exclamation image, shows the given text in red, and
        /// re-enables Back and Cancel.
        /// </summary>
        public void UserAborted(string abortMessage)
        {
            SetWizardButtons(WizardButtons.Back);
            pleaseWaitIcon.Image = RestoreGalnomex.Properties.Resources.exclamation;

            this.abortMessage.Text = abortMessage;
            this.abortMessage.Visible = true;
            EnableCancelButton(true);
        }
    }
}

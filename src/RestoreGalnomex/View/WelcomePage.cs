/*
 * Opening wizard page. Each activation reloads the welcome text and enables Next and Cancel. The
 * caller can instead use NothingToRestore to block progress, or DisplayNetworkWarning to reveal
 * the unreachable-network panel.
 */
using System.Windows.Forms;
using Wizard.UI;

namespace RestoreGalnomex.View
{
    public partial class WelcomePage : InternalWizardPage
    {
        public delegate void ViewNetworkWarning();
        public event ViewNetworkWarning OnViewNetworkWarning;

        public WelcomePage()
        {
            InitializeComponent();
        }

        private void OnActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This runs on every activation, so it replaces any text set by NothingToRestore.
            getStarted.Rtf = RestoreGalnomex.Properties.Resources.welcomeMessage;

            SetWizardButtons(WizardButtons.Next);
            SetNextButtonCaption("Next >");
            EnableCancelButton(true);
        }

        public void NothingToRestore()
        {
            getStarted.Rtf = RestoreGalnomex.Properties.Resources.nothingToSeeMoveOn;
            SetWizardButtons(WizardButtons.None);
            EnableCancelButton(true);
        }

        public void DisplayNetworkWarning()
        {
            networkErrorPanel.Visible = true;
        }

        /// <summary>
        /// Only raises OnViewNetworkWarning; showing the details is left to the subscriber.
        /// </summary>
        private void OnClickViewNetworkIssues(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (OnViewNetworkWarning != null)
                OnViewNetworkWarning();
        }
    }
}

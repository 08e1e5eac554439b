using Wizard.UI;

namespace RestoreGalnomex.View
{
    /// <summary>
    /// Shown once the restore is complete; Finish raises OnFinished.
    /// </summary>
    public partial class DonePage : InternalWizardPage
    {
        public event Finished OnFinished;

        public DonePage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Says what Finish will do: start the client installer, or open the product web page.
        /// </summary>
        public bool InstallerAvailable
        {
            set
            {
                finishAction.Text = value
                    ? "Click Finish to start the Galnomex client installer."
                    : "Click Finish to open the Galnomex Professional web page, where the client installer can be found.";
            }
        }

        private void OnActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetWizardButtons(WizardButtons.Finish);
            EnableCancelButton(false);
        }

        private void OnClickedFinished(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (OnFinished != null)
                OnFinished();
        }
    }
}

/*
 * Final wizard page. Each time it becomes active, it fills the read-only next-steps box from an
 * RTF resource and offers only Finish. Clicking Finish raises OnFinished, and the owner reads the
 * checkbox, which starts checked, through OpenLocationOnExit.
 */
namespace TransferGalnomex.View
{
    using System.Windows.Forms;
    using Wizard.UI;
    using System.ComponentModel;
    using TransferGalnomex.Properties;

    public partial class DonePage : InternalWizardPage
    {
        public DonePage()
        {
            InitializeComponent();
        }

        // Event called when page is navigated to..
        private void OnActive(object sender, CancelEventArgs e)
        {
            nextSteps.Rtf = Resources.nextSteps;
            SetWizardButtons(WizardButtons.Finish);
        }

        public bool OpenLocationOnExit
        {
            get { return openTransferLocation.Checked; }
        }

        public event Finished OnFinished;
        
        private void OnClickedFinished(object sender, System.ComponentModel.CancelEventArgs e) {
            // With no subscribers the event is null, so Finish raises nothing.
            if ( OnFinished != null ) {
                OnFinished();
            }
        }
    }
}

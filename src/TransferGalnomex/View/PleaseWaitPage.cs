/*
 * Busy page shown while work runs. On activation it hides every wizard button, disables Cancel and
 * clears the abort text. UserAborted then switches it to an error state, with a warning icon, the
 * given message, and Back and Cancel enabled again.
 */
namespace TransferGalnomex.View {
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    using Wizard.UI;
    using TransferGalnomex.Properties;
  
    public partial class PleaseWaitPage : InternalWizardPage
    {
        public PleaseWaitPage()
        {
            InitializeComponent();
        }

        public string WaitMessage
        {
            set 
            { 
                waitMessage.Text = value; 
            }
        }

        private void OnActivate(object sender, CancelEventArgs e)
        {
            SetWizardButtons(WizardButtons.None);
            // Resets the icon, since an earlier UserAborted may have left the exclamation image on
            // this page.
            pleaseWaitIcon.Image = Resources.pleasewait;
            abortMessage.Text = "";
            EnableCancelButton( false );
        }
        public void UserAborted( string abortMessage )
        {
            // Back is the only way forward from here, so the user can return and retry.
            SetWizardButtons( WizardButtons.Back );
            pleaseWaitIcon.Image = Resources.exclamation;
            this.abortMessage.Text = abortMessage;
            EnableCancelButton(true);
        }
    }
}

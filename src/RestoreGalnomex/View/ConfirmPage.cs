using System;
using System.Windows.Forms;
using Wizard.UI;

namespace RestoreGalnomex.View
{
    /// <summary>
    /// The restore settings page: where the program and its payroll data are restored to.
    /// </summary>
    public partial class ConfirmPage : InternalWizardPage
    {
        public event PageFirstShown OnPageFirstShown;
        public event ProgramDirectoryChanged OnProgramDirectoryChanged;
        public event DataLocationChanged OnDataLocationChanged;
        public event StartRestore OnStartRestore;
        public event ViewFixedDataLocations OnViewFixedDataLocations;

        private bool shown = false;

        public ConfirmPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The first activation asks for the default settings; later ones keep the user's choices.
        /// </summary>
        private void OnActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetWizardButtons(WizardButtons.Next);
            SetNextButtonCaption("&Restore");
            EnableCancelButton(true);

            if (!shown)
            {
                shown = true;
                if (OnPageFirstShown != null)
                    OnPageFirstShown();
            }
        }

        public string RestoreDetails
        {
            set { restoreDetails.Text = value; }
        }

        public string ProgramDirectory
        {
            get { return programDirectory.Text; }
            set { programDirectory.Text = value; }
        }

        public void ShowProgramDirectoryError(string error)
        {
            programDirectoryError.Text = error;
        }

        public string DataLocation
        {
            get { return dataLocation.Text; }
            set { dataLocation.Text = value; }
        }

        public void ShowDataLocationError(string error)
        {
            dataLocationError.Text = error;
        }

        public void AllowChangeDataLocation()
        {
            changeDataLocation.Enabled = true;
        }

        /// <summary>
        /// Says why the payroll folder cannot be changed, with the link that lists the folders.
        /// </summary>
        public void ShowFixedDataLocation(string reason)
        {
            fixedDataReason.Text = reason;
            viewFixedDataLocations.Visible = true;
        }

        private void changeLocation_Click(object sender, EventArgs e)
        {
            folderBrowser.Description = "Choose an empty folder to restore Galnomex to.";
            folderBrowser.SelectedPath = programDirectory.Text;
            if (folderBrowser.ShowDialog() == DialogResult.OK && OnProgramDirectoryChanged != null)
                OnProgramDirectoryChanged(folderBrowser.SelectedPath);
        }

        private void changeDataLocation_Click(object sender, EventArgs e)
        {
            folderBrowser.Description = "Choose an empty folder to restore the payroll data to.";
            folderBrowser.SelectedPath = dataLocation.Text;
            if (folderBrowser.ShowDialog() == DialogResult.OK && OnDataLocationChanged != null)
                OnDataLocationChanged(folderBrowser.SelectedPath);
        }

        private void OnClickViewFixedDataLocations(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (OnViewFixedDataLocations != null)
                OnViewFixedDataLocations();
        }

        private void OnClickStartRestore(object sender, WizardPageEventArgs e)
        {
            // Cancelled here: the presenter moves the wizard on once the restore has started.
            e.Cancel = true;

            if (OnStartRestore != null)
                OnStartRestore();
        }
    }
}

/*
 * Wizard page that shows the installation folder to transfer and the folder to store it in, and
 * lets the user pick either through one shared folder dialog. It does not check the folders
 * itself: picking one raises OnProgramDirectoryChanged or OnStorageLocationChanged with the new
 * text, and the subscriber answers by calling the matching Show…Error or Show…Info method. Next is
 * relabelled Transfer and raises OnStartTransfer instead of moving on.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TransferGalnomex.View {
    public partial class ConfirmPage : Wizard.UI.InternalWizardPage  {
        public ConfirmPage() {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to SetActive, so it runs each time the page is shown: only Next is enabled,
        /// captioned Transfer, with Cancel available.
        /// </summary>
        private void OnActive(object sender, CancelEventArgs e) {
            SetWizardButtons(Wizard.UI.WizardButtons.Next);
            SetNextButtonCaption("&Transfer");
            EnableCancelButton(true);
        }

        public string ProgramDirectory {
            get {
                return programDirectory.Text;
            }
            set {
                programDirectory.Text = value;
            }
        }
        
        /// <summary>
        /// The error and info labels sit at the same spot, so the other one is cleared first to
        /// keep a single message visible.
        /// </summary>
        public void ShowProgramDirectoryError(string error) {
            programDirectoryInfo.Text = "";
            programDirectoryError.Text = error;
        }

        public void ShowProgramDirectoryInfo(string info) {
            programDirectoryError.Text = "";
            programDirectoryInfo.Text = info;
        }

        public event ProgramDirectoryChanged OnProgramDirectoryChanged;

        /// <summary>
        /// The dialog result is not checked, so the event is raised after every close, carrying
        /// whatever the text box then holds.
        /// </summary>
        private void changeLocation_Click(object sender, EventArgs e) {
            folderBrowser.Description = "Locate Galnomex Installation to transfer.";
            folderBrowser.SelectedPath = programDirectory.Text;
            folderBrowser.ShowNewFolderButton = false;
            folderBrowser.ShowDialog();
            programDirectory.Text = folderBrowser.SelectedPath;

            // Copying the delegate to a local keeps it from turning null between the check and the
            // call.
            var directoryChanged = OnProgramDirectoryChanged;
            if (directoryChanged != null) {
                directoryChanged(programDirectory.Text);
            }
        }

        public string StorageLocation {
            get {
                return storageLocation.Text;
            }
            set {
                storageLocation.Text = value;
            }
        }

        public void ShowStorageLocationError(string error) {
            storageInfo.Text = "";
            storageError.Text = error;
        }

        public void ShowStorageLocationInfo(string info) {
            storageError.Text = "";
            storageInfo.Text = info;
        }

        public event StorageLocationChanged OnStorageLocationChanged;

        private void changeStoreTo_Click(object sender, EventArgs e) {
            folderBrowser.Description = "Find suitable location to store Galnomex.";
            folderBrowser.SelectedPath = storageLocation.Text;
            // Unlike the installation picker, this dialog may create a new folder.
            folderBrowser.ShowNewFolderButton = true;
            folderBrowser.ShowDialog();
            storageLocation.Text = folderBrowser.SelectedPath;

            var locationChanged = OnStorageLocationChanged;
            if (locationChanged != null) {
                locationChanged(storageLocation.Text);
            }
        }

        public event StartTransfer OnStartTransfer;

        private void OnClickStartTransfer(object sender, Wizard.UI.WizardPageEventArgs e) {
            // Cancelling keeps the wizard on this page; with no OnStartTransfer subscriber,
            // pressing Transfer does nothing.
            e.Cancel = true;

            var transfer = OnStartTransfer;
            if (transfer != null) {
                transfer();                
            }
        }
    }
}

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace TransferGalnomex.View {
    public partial class ConfirmPage : Wizard.UI.InternalWizardPage  {
        public ConfirmPage() {
            InitializeComponent();
        }

        private void OnActive(object sender, CancelEventArgs e) {
            // On this page only Next is offered, captioned as the transfer action.
            SetWizardButtons(Wizard.UI.WizardButtons.Next);
            SetNextButtonCaption("&Transfer");
            EnableCancelButton(true);
        }

        /// <summary>
        /// The text box is read-only, so this setter and the picker are the only ways to change the
        /// value.
        /// </summary>
        public string ProgramDirectory {
            get {
                return programDirectory.Text;
            }
            set {
                programDirectory.Text = value;
            }
        }
        
        /// <summary>
        /// The info and error labels sit at the same point, so the other one is cleared to stop the
        /// two texts overlapping.
        /// </summary>
        public void ShowProgramDirectoryError(string error) {
            programDirectoryInfo.Text = "";
            programDirectoryError.Text = error;
        }

        public void ShowProgramDirectoryInfo(string info) {
            programDirectoryError.Text = "";
            programDirectoryInfo.Text = info;
        }

        private ProgramDirectoryChanged onProgramDirectoryChanged;

        public event ProgramDirectoryChanged OnProgramDirectoryChanged {
            add {
                ProgramDirectoryChanged handler;
                handler = this.onProgramDirectoryChanged;
                ProgramDirectoryChanged comparand;
                do {
                    comparand = handler;
                    // This is a lock-free add. If another thread replaced the delegate between the
                    // read and the swap, CompareExchange returns that newer value and the loop
                    // retries. This way no subscription is lost. Combine builds a new delegate and
                    // never mutates the old one.
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref this.onProgramDirectoryChanged, 
                        (ProgramDirectoryChanged)System.Delegate.Combine(comparand, value), comparand);
                }
                while ((object)handler != (object)comparand);
            }
            remove {
                ProgramDirectoryChanged handler;
                handler = this.onProgramDirectoryChanged;
                ProgramDirectoryChanged comparand;
                do {
                    comparand = handler;
                    // This is the same retry loop as add, with Remove taking one handler out of
                    // the invocation list.
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref this.onProgramDirectoryChanged, 
                        (ProgramDirectoryChanged)System.Delegate.Remove(comparand, value), comparand);
                }
                while ((object)handler != (object)comparand);
            }
        }

        private void changeLocation_Click(object sender, EventArgs e) {
            folderBrowser.Description = "Locate Galnomex Installation to transfer.";
            // The picker opens at the current folder. With empty text it starts at its default
            // root.
            folderBrowser.SelectedPath = programDirectory.Text;
            folderBrowser.ShowNewFolderButton = false;
            // The dialog result is ignored. After a cancel, SelectedPath keeps the path set above,
            // so the text is unchanged but handlers still fire with it.
            folderBrowser.ShowDialog();
            programDirectory.Text = folderBrowser.SelectedPath;

            // The handler is copied to a local first, so a handler removed on another thread after
            // the null check cannot cause a null call.
            var directoryChanged = onProgramDirectoryChanged;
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

        /// <summary>
        /// The storage info and error labels also share a point, so only one message shows at a
        /// time.
        /// </summary>
        public void ShowStorageLocationError(string error) {
            storageInfo.Text = "";
            storageError.Text = error;
        }

        public void ShowStorageLocationInfo(string info) {
            storageError.Text = "";
            storageInfo.Text = info;
        }

        private StorageLocationChanged onStorageLocationChanged;

        public event StorageLocationChanged OnStorageLocationChanged {
            add {
                StorageLocationChanged handler;
                handler = this.onStorageLocationChanged;
                StorageLocationChanged comparand;
                do {
                    comparand = handler;
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref this.onStorageLocationChanged, 
                        (StorageLocationChanged)System.Delegate.Combine(comparand, value), comparand);
                }
                while ((object)handler != (object)comparand);
            }
            remove {
                StorageLocationChanged handler;
                handler = this.onStorageLocationChanged;
                StorageLocationChanged comparand;
                do {
                    comparand = handler;
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref this.onStorageLocationChanged, 
                        (StorageLocationChanged)System.Delegate.Remove(comparand, value), comparand);
                }
                while ((object)handler != (object)comparand);
            }
        }

        private void changeStoreTo_Click(object sender, EventArgs e) {
            folderBrowser.Description = "Find suitable location to store Galnomex.";
            folderBrowser.SelectedPath = storageLocation.Text;
            // Unlike the installation picker, this one allows creating a new folder for the store.
            folderBrowser.ShowNewFolderButton = true;
            folderBrowser.ShowDialog();
            storageLocation.Text = folderBrowser.SelectedPath;

            var locationChanged = onStorageLocationChanged;
            if (locationChanged != null) {
                locationChanged(storageLocation.Text);
            }
        }

        private StartTransfer onStartTransfer;

        public event StartTransfer OnStartTransfer {
            add {
                StartTransfer handler;
                handler = this.onStartTransfer;
                StartTransfer comparand;
                do {
                    comparand = handler;
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref this.onStartTransfer, 
                        (StartTransfer)System.Delegate.Combine(comparand, value), comparand);
                }
                while ((object)handler != (object)comparand);
            }
            remove {
                StartTransfer handler;
                handler = this.onStartTransfer;
                StartTransfer comparand;
                do {
                    comparand = handler;
                    handler = System.Threading.Interlocked.CompareExchange(
                        ref this.onStartTransfer, 
                        (StartTransfer)System.Delegate.Remove(comparand, value), comparand);
                }
                while ((object)handler != (object)comparand);
            }
        }

        private void OnClickStartTransfer(object sender, Wizard.UI.WizardPageEventArgs e) {
            // Cancel is set before any handler runs, so the next step stays cancelled even when no
            // handler is attached or a handler throws.
            e.Cancel = true;

            var transfer = onStartTransfer;
            if (transfer != null) {
                transfer();                
            }
        }
    }
}

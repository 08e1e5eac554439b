using System;
using System.ComponentModel;
using System.Diagnostics;
using Sage.IE.ZenreTec.Payroll.DataAccess.Installation;
using TransferGalnomex.View;

namespace TransferGalnomex.Presenter
{
    /// <summary>
    /// Presenter for the transfer wizard: checks the installation and the storage location, and
    /// packs the transfer on a background worker so the UI stays responsive.
    /// </summary>
    public class TransferGalnomexPresenter
    {
        ITransferGalnomexView View;
        GalnomexInstallation galnomexInstallation;
        GalnomexTransfer galnomexTransfer;
        string storageLocation = "";
        bool programDirectoryHasError = false;
        bool storageLocationHasError = false;
        /// <summary>
        /// Set by DoWork and read in the completed handler, as in the restore presenter.
        /// </summary>
        Exception lastThrownException = null;
        bool transferredOk = false;
        BackgroundWorker transferGalnomexWorker;

        /// <summary>
        /// Starts on the installation that the registry names, stored in the user's Documents.
        /// </summary>
        public TransferGalnomexPresenter(ITransferGalnomexView view)
        {
            this.View = view;

            transferGalnomexWorker = new BackgroundWorker();
            transferGalnomexWorker.DoWork += transfer_DoWork;
            transferGalnomexWorker.RunWorkerCompleted += transfer_Done;

            galnomexInstallation = new GalnomexInstallation();
            this.View.SetProgramDirectory(galnomexInstallation.ProgramDirectory);
            checkProgramDirectory();
            OnStorageLocationChanged(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
        }

        public void OnProgramDirectoryChanged(string programDirectory)
        {
            galnomexInstallation = new GalnomexInstallation(programDirectory);
            checkProgramDirectory();
            // The space needed depends on the installation, so the storage location is checked
            // again.
            OnStorageLocationChanged(storageLocation);
        }

        private void checkProgramDirectory()
        {
            programDirectoryHasError = !galnomexInstallation.IsValidInstall();
            if (programDirectoryHasError)
                this.View.ShowProgramDirectoryError("No Galnomex tax years were found in this folder. Please choose the Galnomex program folder.");
            else
                this.View.ShowProgramDirectoryInfo(string.Format("Found {0} tax year(s) ({1} to {2}).", galnomexInstallation.TaxYearCount,
                    galnomexInstallation.GetEarliestTaxYearFound(), galnomexInstallation.GetLatestTaxYearFound()));
        }

        public void OnStorageLocationChanged(string storageLocation)
        {
            this.storageLocation = storageLocation;
            this.View.SetStorageLocation(storageLocation);

            galnomexTransfer = new GalnomexTransfer(galnomexInstallation, storageLocation);
            long required = galnomexTransfer.SpaceRequiredToTransfer();
            long free = DiskUtilities.FreeSpace(storageLocation);

            storageLocationHasError = free < required;
            if (storageLocationHasError)
            {
                this.View.ShowStorageLocationError(string.Format("Not enough free space: the transfer needs {0}, and {1} is free here.",
                    DiskUtilities.FormatBytes(required), DiskUtilities.FormatBytes(free)));
            }
            else
            {
                string info = string.Format("The transfer needs {0} of free space.", DiskUtilities.FormatBytes(required));
                if (galnomexTransfer.PreviousTransferFound())
                    info += " The previous transfer here will be replaced.";
                this.View.ShowStorageLocationInfo(info);
            }
        }

        /// <summary>
        /// Refused while the page shows an error for either folder; those errors give the reason.
        /// </summary>
        public void OnStartTransfer()
        {
            if (programDirectoryHasError || storageLocationHasError)
                return;

            this.View.PleaseWaitBegin("Transferring Galnomex. This could take some time, please wait...");
            transferGalnomexWorker.RunWorkerAsync();
        }

        private void transfer_DoWork(object sender, DoWorkEventArgs e)
        {
            lastThrownException = null;

            try
            {
                transferredOk = galnomexTransfer.CreateTransfer();
            }
            catch (Exception eek)
            {
                transferredOk = false;
                lastThrownException = eek;
            }
        }

        void transfer_Done(object sender, RunWorkerCompletedEventArgs e)
        {
            if (transferredOk)
                this.View.TransferComplete();
            else if (lastThrownException != null)
                this.View.TransferAborted("Unable to transfer Galnomex. " + lastThrownException.Message);
            else
                this.View.TransferAborted("Unable to transfer Galnomex: the program folder or the Galnomex Reports folder could not be copied.");
        }

        /// <summary>
        /// explorer.exe is named, as a bare folder path cannot be shell-opened under Mono.
        /// </summary>
        public void OnFinished()
        {
            if (this.View.OpenLocationOnExit)
                Process.Start("explorer.exe", galnomexTransfer.TransferPath);
        }
    }
}

/*
 * Runs a restore wizard for a transfer found beside the running executable. The constructor checks
 * for a valid transfer, and if there is one, a background worker gathers its size and where each
 * tax year's payroll data lives. The view then asks for default settings and reports folder
 * changes, and a second worker performs the restore. Both workers pass failures to their
 * completion handlers through the shared lastThrownException field. The emptiness flags set when
 * folders change feed OkToContinue, which the view can check before calling StartRestore.
 */
using RestoreGalnomex.View;
using Sage.IE.ZenreTec.Payroll.DataAccess.Installation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace RestoreGalnomex.Presenter
{
    public class RestoreGalnomexPresenter
    {
        IRestoreGalnomexView View;
        /// <summary>
        /// Holds server data paths that could not be accessed, one entry per tax year, so it can
        /// contain repeats.
        /// </summary>
        List<string> unreachableNetworkLocations = new List<string>();
        GalnomexTransfer galnomexTransfer;
        /// <summary>
        /// Shared by both workers: each DoWork handler sets it on the worker thread and the
        /// matching completion handler reads it, with null meaning success.
        /// </summary>
        Exception lastThrownException = null;
        BackgroundWorker gatherStatsWorker;
        BackgroundWorker restoreGalnomexWorker;
        /// <summary>
        /// Byte count from the gather step, formatted for display in RequestDefaultRestoreSettings.
        /// </summary>
        Int64 spaceRequiredToRestore;
        /// <summary>
        /// This flag and dataLocationHasContent are set when the chosen folder is not empty, and
        /// OkToContinue turns each into a blocking error.
        /// </summary>
        bool programDirectoryHasContent = false;
        bool dataLocationHasContent = false;
        bool restoredOk = false;
        /// <summary>
        /// These three location flags are recomputed on each gather run and decide which of the
        /// view's location modes RequestDefaultRestoreSettings selects.
        /// </summary>
        bool storedOnServer = false;
        bool storedInProgramFolder = false;
        bool allowChangeofDataLocation = false;

        public RestoreGalnomexPresenter(IRestoreGalnomexView view)
        {
            this.View = view;

            gatherStatsWorker = new BackgroundWorker();
            gatherStatsWorker.WorkerReportsProgress = true;
            gatherStatsWorker.DoWork += gatherStats_DoWork;
            gatherStatsWorker.RunWorkerCompleted += gatherStats_Done;

            restoreGalnomexWorker = new BackgroundWorker();
            restoreGalnomexWorker.WorkerReportsProgress = true;
            restoreGalnomexWorker.DoWork += restore_DoWork;
            restoreGalnomexWorker.RunWorkerCompleted += restore_Done;
            
            // The transfer is looked for in the folder holding the running assembly, not in the
            // working directory.
            string currentPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            galnomexTransfer = new GalnomexTransfer(currentPath);
            // Without a valid transfer the gather worker never runs, so the stats fields keep
            // their defaults.
            if (galnomexTransfer.ValidTransferFound())
            {
                this.View.PleaseWaitBegin("Examining Galnomex transfer. Please wait...");
                gatherStatsWorker.RunWorkerAsync();
            }
            else
                this.View.NoTransferFound();            
        }

        /// <summary>
        /// handle gathering stats on what is to be restored
        /// </summary>
        private void gatherStats_DoWork(object sender, DoWorkEventArgs e)
        {
            // Cleared first so an error from an earlier run is not reported again.
            lastThrownException = null;

            try
            {
                galnomexTransfer.RetrieveTransferInfo();
                spaceRequiredToRestore = galnomexTransfer.SpaceRequiredToRestore();
            }

            catch (Exception eek)
            {
                lastThrownException = eek;
            }

        }
 
        /// <summary>
        /// completed gathering stats what is to be restored
        /// </summary>
        void gatherStats_Done(object sender, RunWorkerCompletedEventArgs e)
        {
            if (lastThrownException == null)
            {
                storedOnServer = false;
                storedInProgramFolder = false;
                allowChangeofDataLocation = false;
                // Starts true and turns false once any tax year's data path differs from the year
                // before it, so paths A, A, B give false.
                bool directoriesAreSame = true;
                unreachableNetworkLocations.Clear();
                ProgramTaxYear previousTaxYear = null;

                foreach (ProgramTaxYear taxYear in galnomexTransfer.ToTransfer.TaxYears)
                {
                    DataDirectory datadir = taxYear.DataDirectory;

                    if (previousTaxYear != null && previousTaxYear.DataDirectory.Path != datadir.Path)
                        directoriesAreSame = false;

                    // One local year outside the program folder is enough to let the user relocate
                    // payroll data for the whole transfer.
                    if (!datadir.IsOnServer && !datadir.IsSameAsProgramDirectory)
                        allowChangeofDataLocation = true;
                    
                    // Access is tested only for server paths, so local paths never land in the
                    // unreachable list.
                    if (datadir.IsOnServer && !DiskUtilities.CanAccessDirectory(datadir.Path))
                        unreachableNetworkLocations.Add(datadir.Path);

                    previousTaxYear = taxYear;
                }

                // The first tax year decides the location flags only when no year is relocatable
                // and all share one path. For example, two years on the same server path set
                // storedOnServer. Otherwise both flags stay false and are reported as mixed
                // locations.
                if (!allowChangeofDataLocation)
                {
                    if (directoriesAreSame)
                    {
                        storedOnServer = galnomexTransfer.ToTransfer.TaxYears[0].DataDirectory.IsOnServer;
                        storedInProgramFolder = galnomexTransfer.ToTransfer.TaxYears[0].DataDirectory.IsSameAsProgramDirectory;
                    }
                }

                // The warning is raised before the wait display ends, so the user sees it as soon
                // as examination finishes.
                if (unreachableNetworkLocations.Count > 0)
                    this.View.DisplayNetworkWarning();

                this.View.PleaseWaitEnd();

            }
            else
            {
                // On failure PleaseWaitEnd is not called; the view instead receives a heading, the
                // message and the stack trace.
                string[] error = { "Unable to query Galnomex transfer.", lastThrownException.Message, lastThrownException.StackTrace };
                this.View.ShowExceptions(error);
            }

        }

        public void OnViewNetworkWarning()
        {
            // Distinct collapses the repeated entries left when several tax years share one
            // unreachable folder.
            List<string> distinctNetworkLocations = new List<string>(unreachableNetworkLocations.Distinct<string>());
            this.View.ViewNetworkWarningDetails(distinctNetworkLocations);
        }

        public void RequestDefaultRestoreSettings()
        {
            string sizeRequired = DiskUtilities.FormatBytes(spaceRequiredToRestore);
            int count = galnomexTransfer.ToTransfer.TaxYearCount;
            string taxYearRange;
            // With more than one year the text shows earliest to latest; with one year only the
            // latest is shown.
            if (count > 1)
                taxYearRange = string.Format("{0} to {1}", galnomexTransfer.ToTransfer.GetEarliestTaxYearFound(), galnomexTransfer.ToTransfer.GetLatestTaxYearFound());
            else
                taxYearRange = string.Format("{0}", galnomexTransfer.ToTransfer.GetLatestTaxYearFound());

            this.View.DisplayRestoreDetails(string.Format("Found {0} tax year(s) to transfer ({1}). You will require {2} of free space.", count, taxYearRange, sizeRequired));

            // Called every time so the emptiness check and, for data kept in the program folder or
            // in mixed fixed places, the data location are set from the default path.
            OnProgramDirectoryChanged(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Galnomex Professional"));

            if (allowChangeofDataLocation)
            {
                // A default payroll folder under common application data is proposed only when the
                // user is allowed to change it.
                OnDataLocationChanged(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Galnomex Professional"));
                this.View.AllowUserChangeDataLocation();
            }
            else
            {
                if (storedOnServer)
                    this.View.StoredOnServer(galnomexTransfer.ToTransfer.TaxYears[0].DataDirectory.Path);
                else if (storedInProgramFolder)
                    this.View.StoredInProgramDirectory(this.View.GetProgramDirectory());
                else
                    this.View.StoredInMixedLocations();
            }
        }

        public void OnProgramDirectoryChanged(string programDirectory)
        {
            // Reset before checking so an earlier non-empty choice stops blocking once a new
            // folder is picked.
            programDirectoryHasContent = false;

            // Passing an empty string clears any earlier error text before the new check.
            this.View.ShowProgramDirectoryError("");
            this.View.SetProgramDirectory(programDirectory);
            // When data lives inside the program folder, or in mixed fixed places, the payroll
            // location always follows the chosen program folder.
            if (!storedOnServer && !allowChangeofDataLocation)
                this.View.SetDataLocation(programDirectory);

            // A non-empty folder is still accepted into the view but flagged, and OkToContinue
            // then refuses to proceed.
            if (!DiskUtilities.IsEmptyFolder(programDirectory))
            {
                programDirectoryHasContent = true;
                this.View.ShowProgramDirectoryError("Galnomex folder must be empty. Please choose a location that does not contain files or sub-directories.");
            }
        }

        public void OnDataLocationChanged(string dataLocation)
        {
            // Reset and recheck mirror OnProgramDirectoryChanged, but for the payroll folder.
            dataLocationHasContent = false;

            this.View.ShowDataLocationError("");
            this.View.SetDataLocation(dataLocation);

            if (!DiskUtilities.IsEmptyFolder(dataLocation))
            {
                dataLocationHasContent = true;
                this.View.ShowDataLocationError("Payroll folder must be empty. Please choose a location that does not contain files or sub-directories.");
            }
        }

        public bool OkToContinue()
        {
            bool allClear = true;
            List<string> errors = new List<string>();
            
            Process[] processes = Process.GetProcesses();
            foreach (Process process in processes)
            {
                // The name comparison ignores case, and one message is added per matching process,
                // so several running instances give repeated lines.
                if (String.Compare(process.ProcessName, "SBDDesktop", true) == 0)
                {
                    errors.Add("Close all Sage related desktop products before continuing.");
                }
            }

            if (programDirectoryHasContent)
                errors.Add("Selected Galnomex folder must be empty.");

            if (dataLocationHasContent)
                errors.Add("Selected payroll folder must be empty.");

            // Every problem found is shown together in a single call rather than one at a time.
            if (errors.Count > 0)
            {
                allClear = false;
                View.ShowError(errors);
            }

            return allClear;
        }

        public void StartRestore()
        {
            this.View.PleaseWaitBegin("Transfering Galnomex. This could take some time, please wait...");
            // The wait display begun here is ended by the view in response to restore_Done's
            // result.
            restoreGalnomexWorker.RunWorkerAsync();
        }

        /// <summary>
        /// handle restoring the transfer
        /// </summary>
        private void restore_DoWork(object sender, DoWorkEventArgs e)
        {
            lastThrownException = null;

            try
            {
                // Uses the folders currently held by the view. A false result means an aborted
                // restore, distinct from a thrown failure.
                restoredOk = galnomexTransfer.RestoreTransfer(View.GetProgramDirectory(), View.GetDataLocation());
            }

            catch (Exception eek)
            {
                // Forces false so a true result from an earlier run cannot survive a failure.
                restoredOk = false;
                lastThrownException = eek;
            }

        }

        /// <summary>
        /// completed restoring the transfer
        /// </summary>
        void restore_Done(object sender, RunWorkerCompletedEventArgs e)
        {
            if (lastThrownException == null)
            {
                if (restoredOk)
                {
                    // Whether an installer exists in the chosen program folder is passed on so the
                    // view can offer it.
                    bool installerAvailable = GalnomexInstallation.IsInstallerAvailable(this.View.GetProgramDirectory());

                    this.View.RestoreComplete(installerAvailable);
                }
                else
                    this.View.RestoreAborted();
            }
            else
            {
                string[] error = { "Unable to restore Galnomex.", lastThrownException.Message, lastThrownException.StackTrace };
                this.View.ShowExceptions(error);
            }
        }

        public void OnViewFixedDataLocations()
        {
            List<FixedDataLocation> dataLocations = new List<FixedDataLocation>();

            foreach (ProgramTaxYear taxYear in galnomexTransfer.ToTransfer.TaxYears)
            {
                // Stays empty for years whose data is neither on a server nor in the program
                // folder.
                string reason = "";
                // Lists TaxYearDataPath, whereas the gather step compared DataDirectory.Path.
                string path = taxYear.DataDirectory.TaxYearDataPath;
                
                if (taxYear.DataDirectory.IsOnServer)
                    reason = "Payroll data located on a Server.";
                else if(taxYear.DataDirectory.IsSameAsProgramDirectory)
                    reason = "Payroll data located in same folder as Galnomex.";

                dataLocations.Add(new FixedDataLocation(path, reason));
            }

            this.View.ShowFixedDataLocations(dataLocations);
        }

        public void Finished()
        {
            string programDirectory = View.GetProgramDirectory();
            // Launches the installer found in the chosen program folder; otherwise the system
            // opens the vendor web page with its default handler.
            if (GalnomexInstallation.IsInstallerAvailable(programDirectory))
                GalnomexInstallation.LaunchInstaller(programDirectory);
            else
                Process.Start("http://www.payroll-vendor.example/galnomex-professional");
        }
    }
}

/*
 * Declares what a restore screen must support: reporting whether a transfer was found, setting and
 * reading back the program and data locations, showing errors, network warnings and where data is
 * stored, and bracketing long work with a wait message before reporting the outcome.
 */
using System.Collections.Generic;
using Sage.IE.ZenreTec.Payroll.DataAccess.Installation;

namespace RestoreGalnomex.View
{
    public interface IRestoreGalnomexView
    {
        void NoTransferFound();
        void DisplayRestoreDetails(string restoreDetails);
        void DisplayNetworkWarning();

        void SetProgramDirectory(string directoryPath);
        string GetProgramDirectory();
        void ShowProgramDirectoryError(string error);

        void AllowUserChangeDataLocation();
        void StoredOnServer(string location);
        void StoredInProgramDirectory(string location);
        void StoredInMixedLocations();
        void SetDataLocation(string dataLocationPath);
        string GetDataLocation();
        void ShowDataLocationError(string error);
        void ShowFixedDataLocations(List<FixedDataLocation> locations);

        void ShowError(List<string> errors);
        void ViewNetworkWarningDetails(List<string> unreachablePaths);

        void PleaseWaitBegin(string waitMessage);
        void PleaseWaitEnd();
        void ShowExceptions(string[] Problems);
        /// <summary>
        /// The flag is one the caller can get from GalnomexInstallation.IsInstallerAvailable for
        /// the restored program directory.
        /// </summary>
        void RestoreComplete(bool installerAvailable);
        void RestoreAborted();
    }
}

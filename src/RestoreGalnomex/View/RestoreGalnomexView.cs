using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RestoreGalnomex.Presenter;
using Sage.IE.ZenreTec.Payroll.DataAccess.Installation;
using Wizard.UI;

namespace RestoreGalnomex.View
{
    /// <summary>
    /// The restore wizard: holds the pages, shows what the presenter asks for and hands the pages'
    /// events to the presenter.
    /// </summary>
    public partial class RestoreGalnomexView : WizardSheet, IRestoreGalnomexView
    {
        private RestoreGalnomexPresenter presenter;

        public RestoreGalnomexView()
        {
            InitializeComponent();

            // Created after InitializeComponent, so the page fields already exist when the
            // handlers below are attached to them.
            presenter = new RestoreGalnomexPresenter(this);

            welcomePage.OnViewNetworkWarning += presenter.OnViewNetworkWarning;
            confirmPage.OnPageFirstShown += presenter.RequestDefaultRestoreSettings;
            confirmPage.OnProgramDirectoryChanged += presenter.OnProgramDirectoryChanged;
            confirmPage.OnDataLocationChanged += presenter.OnDataLocationChanged;
            // Goes through startRestore rather than straight to the presenter, so OkToContinue is
            // checked before every start.
            confirmPage.OnStartRestore += startRestore;
            confirmPage.OnViewFixedDataLocations += presenter.OnViewFixedDataLocations;
            donePage.OnFinished += presenter.Finished;
            // Clipboard access stays in this view; the error page only raises the lines.
            errorPage.OnCopyToClipboard += copyToClipboard;
        }

        private void startRestore()
        {
            if (presenter.OkToContinue())
                presenter.StartRestore();
        }

        private void copyToClipboard(string[] problems)
        {
            // Joined with Environment.NewLine, so the pasted text keeps one problem per line.
            Clipboard.SetText(String.Join(Environment.NewLine, problems));
        }

        private void showList(string heading, IEnumerable<string> lines)
        {
            // A blank line separates the heading from the list, and every list shares the window
            // title and the warning icon.
            MessageBox.Show(heading + Environment.NewLine + Environment.NewLine + String.Join(Environment.NewLine, lines),
                Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// WelcomePage is made active first, as its activation would replace the text.
        /// </summary>
        public void NoTransferFound()
        {
            SetActivePage(welcomePage);
            welcomePage.NothingToRestore();
        }

        public void DisplayRestoreDetails(string restoreDetails)
        {
            confirmPage.RestoreDetails = restoreDetails;
        }

        public void DisplayNetworkWarning()
        {
            welcomePage.DisplayNetworkWarning();
        }

        public void SetProgramDirectory(string directoryPath)
        {
            confirmPage.ProgramDirectory = directoryPath;
        }

        public string GetProgramDirectory()
        {
            return confirmPage.ProgramDirectory;
        }

        public void ShowProgramDirectoryError(string error)
        {
            confirmPage.ShowProgramDirectoryError(error);
        }

        public void AllowUserChangeDataLocation()
        {
            confirmPage.AllowChangeDataLocation();
        }

        public void StoredOnServer(string location)
        {
            confirmPage.DataLocation = location;
            confirmPage.ShowFixedDataLocation("Payroll data is stored on a server, and stays there.");
        }

        public void StoredInProgramDirectory(string location)
        {
            confirmPage.DataLocation = location;
            confirmPage.ShowFixedDataLocation("Payroll data is stored in the Galnomex folder, and moves with it.");
        }

        public void StoredInMixedLocations()
        {
            // DataLocation is not set here, so the field keeps whatever value it already held.
            confirmPage.ShowFixedDataLocation("Payroll data is stored in several places that cannot be changed here.");
        }

        public void SetDataLocation(string dataLocationPath)
        {
            confirmPage.DataLocation = dataLocationPath;
        }

        public string GetDataLocation()
        {
            return confirmPage.DataLocation;
        }

        public void ShowDataLocationError(string error)
        {
            confirmPage.ShowDataLocationError(error);
        }

        public void ShowFixedDataLocations(List<FixedDataLocation> locations)
        {
            showList("These payroll folders cannot be changed here:",
                locations.ConvertAll(location => String.Format("{0}  {1}", location.Path, location.Reason)));
        }

        public void ShowError(List<string> errors)
        {
            showList("Galnomex cannot be restored yet:", errors);
        }

        public void ViewNetworkWarningDetails(List<string> unreachablePaths)
        {
            showList("These network locations are unreachable:", unreachablePaths);
        }

        public void PleaseWaitBegin(string waitMessage)
        {
            pleaseWaitPage.WaitMessage = waitMessage;
            SetActivePage(pleaseWaitPage);
        }

        public void PleaseWaitEnd()
        {
            // Ending a wait always returns to the welcome page, whichever page was active before.
            SetActivePage(welcomePage);
        }

        public void ShowExceptions(string[] Problems)
        {
            // The lines are set before the page is made active, so its first display already holds
            // them.
            errorPage.Problems = Problems;
            SetActivePage(errorPage);
        }

        public void RestoreComplete(bool installerAvailable)
        {
            // Set before the done page is made active.
            donePage.InstallerAvailable = installerAvailable;
            SetActivePage(donePage);
        }

        public void RestoreAborted()
        {
            // The wait page stays active; UserAborted only swaps its icon, message and buttons.
            pleaseWaitPage.UserAborted("The restore was aborted: the Galnomex transfer could not be copied.");
        }
    }
}

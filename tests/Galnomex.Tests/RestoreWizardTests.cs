/*
 * Drives the restore wizard form end to end. Each test packs a SampleInstall into a
 * Galnomex_Transfer folder beside the RestoreGalnomexView assembly, shows the view, and uses the
 * WizardTesting helpers to click, follow links, pump messages until a page appears and capture
 * shown messages. Settings are changed by calling the presenter's handlers directly. xUnit builds
 * a new instance for each test and calls Dispose afterwards, which closes the view and deletes
 * both the transfer folder and the sample.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RestoreGalnomex.Presenter;
using RestoreGalnomex.View;
using Sage.IE.ZenreTec.Payroll.DataAccess.Installation;
using Xunit;
using static Galnomex.Tests.WizardTesting;

namespace Galnomex.Tests
{
    /// <summary>
    /// The restore wizard as Program.Main starts it, on a transfer packed beside the test's copy
    /// of RestoreGalnomex.exe.
    /// </summary>
    public class RestoreWizardTests : IDisposable
    {
        private readonly SampleInstall sample = new SampleInstall();
        /// <summary>
        /// The tests pack the transfer in this folder; when no transfer is there, the wizard
        /// reports that none was found.
        /// </summary>
        private readonly string beside = Path.GetDirectoryName(typeof(RestoreGalnomexView).Assembly.Location);
        private RestoreGalnomexView view;

        public void Dispose()
        {
            if (view != null)
                view.Dispose();
            // The folder is shared by all tests, so without this deletion a later test that
            // expects no transfer would find this one.
            DiskUtilities.DeleteDirectory(Path.Combine(beside, "Galnomex_Transfer"));
            sample.Dispose();
        }

        /// <summary>
        /// Packs the sample beside RestoreGalnomex.exe, starts the wizard and waits for WelcomePage.
        /// </summary>
        private void startOnTransfer()
        {
            // The transfer must exist before the view is built. The view opens on PleaseWaitPage
            // while it examines the transfer and reaches WelcomePage later, so the test pumps
            // messages until then.
            Assert.True(new GalnomexTransfer(new GalnomexInstallation(sample.Program), beside).CreateTransfer());
            view = new RestoreGalnomexView();
            view.Show();
            Assert.IsType<PleaseWaitPage>(view.ActivePage);
            Assert.Equal("Examining Galnomex transfer. Please wait...", Find<Label>(view, "waitMessage").Text);
            PumpUntil(() => view.ActivePage is WelcomePage);
        }

        private RestoreGalnomexPresenter goToSettings()
        {
            // From WelcomePage, Next leads to ConfirmPage, where the target folders are chosen.
            Click(view, "nextButton");
            Assert.IsType<ConfirmPage>(view.ActivePage);
            return Presenter<RestoreGalnomexPresenter>(view);
        }

        private void restoreTo(string program, string data)
        {
            RestoreGalnomexPresenter presenter = goToSettings();
            // The presenter is called directly instead of going through the page's folder
            // controls.
            presenter.OnProgramDirectoryChanged(program);
            presenter.OnDataLocationChanged(data);
            Click(view, "nextButton");
            // Next on the settings page starts the restore and shows PleaseWaitPage; callers then
            // pump until the result page appears.
            Assert.IsType<PleaseWaitPage>(view.ActivePage);
        }

        [Fact]
        public void WithoutTransferWelcomePageSaysSoAndOffersNoNext()
        {
            // Nothing is packed here, so no Galnomex_Transfer folder exists beside the assembly.
            view = new RestoreGalnomexView();
            view.Show();

            Assert.IsType<WelcomePage>(view.ActivePage);
            Assert.Contains("No Galnomex transfer was found", Find<RichTextBox>(view, "getStarted").Text);
            Assert.False(Find<Button>(view, "nextButton").Enabled);
        }

        [Fact]
        public void UnreachableServerPathIsWarnedOfAndListedOnce()
        {
            // Two years share one UNC path and a third keeps its data in the program folder; the
            // list behind the link must name that path once, not once per year.
            sample.Year(2019, @"\\payroll-server\galnomex");
            sample.Year(2020, @"\\payroll-server\galnomex");
            sample.Year(2021, null);
            startOnTransfer();

            Assert.True(Find<Panel>(view, "networkErrorPanel").Visible);
            string shown = MessageShownBy(() => ClickLink(view, "viewNetworkLocations"));
            Assert.Single(Regex.Matches(shown, Regex.Escape(@"\\payroll-server\galnomex")));
        }

        [Fact]
        public void SettingsPageShowsTheTransferAndLetsLocalDataMove()
        {
            sample.Year(2022, sample.Data("Data", 2022));
            sample.Year(2023, sample.Data("Data", 2023));
            startOnTransfer();
            goToSettings();

            // The expected size is computed from the packed folder with the same DiskUtilities
            // helpers, so the check does not depend on exact file sizes; the two years span 2022
            // to 2023.
            string size = DiskUtilities.FormatBytes(DiskUtilities.CalculateSize(Path.Combine(beside, "Galnomex_Transfer")));
            Assert.Equal("Found 2 tax year(s) to transfer (2022 to 2023). You will require " + size + " of free space.",
                Find<Label>(view, "restoreDetails").Text);
            Assert.Equal("&Restore", Find<Button>(view, "nextButton").Text);
            // Both years use one local data folder, so that folder can be moved and no link to
            // fixed locations is shown.
            Assert.True(Find<Button>(view, "changeDataLocation").Enabled);
            Assert.False(Find<LinkLabel>(view, "viewFixedDataLocations").Visible);
        }

        [Fact]
        public void DataInTheProgramFolderIsFixedAndItsFoldersAreListed()
        {
            // Having no DATALOC.INI and having an empty first line both mean the data sits in the
            // program folder. The data location is therefore fixed to it, and the link lists one
            // such line for each of the two years.
            sample.Year(2022, null);
            sample.Year(2023, "");
            startOnTransfer();
            goToSettings();

            Assert.False(Find<Button>(view, "changeDataLocation").Enabled);
            Assert.Equal(Find<TextBox>(view, "programDirectory").Text, Find<TextBox>(view, "dataLocation").Text);
            Assert.Contains("Galnomex folder", Find<Label>(view, "fixedDataReason").Text);
            string shown = MessageShownBy(() => ClickLink(view, "viewFixedDataLocations"));
            Assert.Equal(2, Regex.Matches(shown, "Payroll data located in same folder as Galnomex.").Count);
        }

        [Fact]
        public void DataInMixedFixedPlacesIsRestoredWithTheProgramFolder()
        {
            // A server path and data in the program folder are both fixed places. After the
            // program folder changes, the data location follows it, and the restore keeps the
            // server path in the 2020 DATALOC.INI while the 2021 data lands in the new program
            // folder.
            sample.Year(2020, @"\\payroll-server\galnomex");
            sample.Year(2021, null);
            startOnTransfer();
            RestoreGalnomexPresenter presenter = goToSettings();

            string newProgram = Path.Combine(sample.Root, "New", "Program");
            presenter.OnProgramDirectoryChanged(newProgram);
            Assert.Equal(newProgram, Find<TextBox>(view, "dataLocation").Text);
            Click(view, "nextButton");
            PumpUntil(() => view.ActivePage is DonePage);

            Assert.True(File.Exists(Path.Combine(newProgram, "2021", "PAYDATA.DBF")));
            Assert.Equal(@"\\payroll-server\galnomex", File.ReadAllLines(Path.Combine(newProgram, "2020", "DATALOC.INI"))[0]);
        }

        [Fact]
        public void RestoreIsRefusedWithEveryProblemWhileFoldersAreNotEmpty()
        {
            sample.Year(2023, sample.Data("Data", 2023));
            startOnTransfer();
            RestoreGalnomexPresenter presenter = goToSettings();

            // Both targets point at folders that already hold the sample. The program folder error
            // shows at once, and Next shows one message naming both problems while the wizard
            // stays on ConfirmPage.
            presenter.OnProgramDirectoryChanged(sample.Program);
            presenter.OnDataLocationChanged(Path.Combine(sample.Root, "Data"));

            Assert.StartsWith("Galnomex folder must be empty.", Find<Label>(view, "programDirectoryError").Text);
            string shown = MessageShownBy(() => Click(view, "nextButton"));
            Assert.Contains("Selected Galnomex folder must be empty.", shown);
            Assert.Contains("Selected payroll folder must be empty.", shown);
            Assert.IsType<ConfirmPage>(view.ActivePage);
        }

        [Fact]
        public void RestoreCopiesTheTransferAndFinishStartsTheInstaller()
        {
            string data = sample.Data("Data", 2023);
            sample.Year(2023, data);
            sample.Year(2021, null);
            // The installer placed under the 2023 data folder is a shell script that creates a
            // .started file beside itself. It is marked executable so that Finish can run it, and
            // the test then waits for that marker file.
            string installer = Path.Combine(data, "2023", "Install", "Galnomex Professional Client Install.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(installer));
            File.WriteAllText(installer, "#!/bin/sh\ntouch \"$0.started\"\n");
            Process.Start("chmod", "+x \"" + installer + "\"").WaitForExit();
            startOnTransfer();

            string newProgram = Path.Combine(sample.Root, "New", "Program");
            string newData = Path.Combine(sample.Root, "New", "Data");
            restoreTo(newProgram, newData);
            PumpUntil(() => view.ActivePage is DonePage);

            // Year 2021 had no data folder, so its data goes with the program; the 2023 data goes
            // to the new data folder, whose path is written into that year's DATALOC.INI.
            Assert.True(File.Exists(Path.Combine(newProgram, "2021", "PAYDATA.DBF")));
            Assert.True(File.Exists(Path.Combine(newData, "2023", "PAYDATA.DBF")));
            Assert.Equal(newData, File.ReadAllLines(Path.Combine(newProgram, "2023", "DATALOC.INI"))[0]);
            Assert.Equal("Click Finish to start the Galnomex client installer.", Find<Label>(view, "finishAction").Text);

            Click(view, "finishButton");
            PumpUntil(() => File.Exists(Path.Combine(newData, "2023", "Install", "Galnomex Professional Client Install.exe.started")));
        }

        [Fact]
        public void RestoreThatCannotCopyTheDataIsAbortedAndBackReturnsToSettings()
        {
            sample.Year(2023, sample.Data("Data", 2023));
            startOnTransfer();
            // The packed data folder is deleted after the wizard has examined the transfer, so the
            // examination succeeds but the copy fails during the restore.
            DiskUtilities.DeleteDirectory(Path.Combine(beside, "Galnomex_Transfer", "Data", "DATA_1"));

            restoreTo(Path.Combine(sample.Root, "New", "Program"), Path.Combine(sample.Root, "New", "Data"));
            // The abort is shown on the wait page, and Back becoming enabled marks that the abort
            // is complete.
            PumpUntil(() => Find<Button>(view, "backButton").Enabled);

            Assert.Contains("aborted", Find<Label>(view, "abortMessage").Text);
            Click(view, "backButton");
            Assert.IsType<ConfirmPage>(view.ActivePage);
        }

        [Fact]
        public void RestoreThatFailsShowsTheProblemsAndCopiesThemToTheClipboard()
        {
            sample.Year(2023, sample.Data("Data", 2023));
            startOnTransfer();
            // A file sits where the program folder should be, which makes the restore end on
            // ErrorPage instead of DonePage.
            string notAFolder = Path.Combine(sample.Root, "Program.txt");
            File.WriteAllText(notAFolder, "");

            restoreTo(notAFolder, Path.Combine(sample.Root, "New", "Data"));
            PumpUntil(() => view.ActivePage is ErrorPage);

            // The copied text must begin with the failure heading that is shown on the page.
            Click(view, "toClipBoard");
            Assert.StartsWith("Unable to restore Galnomex.", Clipboard.GetText());
        }
    }
}

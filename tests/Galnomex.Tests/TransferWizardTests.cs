/*
 * Drives the transfer wizard end to end over a sample installation, the way Program.Main starts
 * it. The constructor builds three tax years, records the Program folder in the registry and shows
 * a fresh view, so each test opens on the welcome page. goToConfirm and transfer move the wizard
 * on with the Next button and assert the page reached. The tests then call presenter handlers
 * directly rather than typing into the folder boxes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Sage.IE.ZenreTec.Payroll.DataAccess.Installation;
using TransferGalnomex.Presenter;
using TransferGalnomex.View;
using Xunit;
using static Galnomex.Tests.WizardTesting;

namespace Galnomex.Tests
{
    /// <summary>
    /// The transfer wizard as Program.Main starts it, on an installation that the registry names.
    /// </summary>
    public class TransferWizardTests : IDisposable
    {
        private readonly SampleInstall sample = new SampleInstall();
        private readonly TransferGalnomexView view;
        private readonly string store;

        public TransferWizardTests()
        {
            sample.Year(2021, null);
            // Both years get the same "Data" folder back from Data, so the packed transfer maps
            // that folder once, as DATA_1.
            sample.Year(2022, sample.Data("Data", 2022));
            sample.Year(2023, sample.Data("Data", 2023));
            // Saved before the view is created and shown; the confirm test expects this path in
            // programDirectory.
            GalnomexRegistrySettings.SaveLastKnownProgramPath(sample.Program);
            store = Path.Combine(sample.Root, "Store");
            Directory.CreateDirectory(store);

            view = new TransferGalnomexView();
            view.Show();
        }

        public void Dispose()
        {
            view.Dispose();
            sample.Dispose();
        }

        /// <summary>
        /// Returns the presenter so a test can feed folder changes straight to it after reaching
        /// the confirm page.
        /// </summary>
        private TransferGalnomexPresenter goToConfirm()
        {
            Click(view, "nextButton");
            Assert.IsType<ConfirmPage>(view.ActivePage);
            return Presenter<TransferGalnomexPresenter>(view);
        }

        private void transfer()
        {
            Click(view, "nextButton");
            Assert.IsType<PleaseWaitPage>(view.ActivePage);
            // Stops on success (DonePage) or on an abort, where Back is enabled again; PumpUntil
            // throws after 30 seconds if neither happens.
            PumpUntil(() => view.ActivePage is DonePage || Find<Button>(view, "backButton").Enabled);
        }

        [Fact]
        public void WizardOpensOnWelcomePage()
        {
            Assert.IsType<WelcomePage>(view.ActivePage);
            Assert.Contains("packs Galnomex", Find<RichTextBox>(view, "getStarted").Text);
            Assert.True(Find<Button>(view, "nextButton").Enabled);
            Assert.True(Find<Button>(view, "cancelButton").Enabled);
        }

        [Fact]
        public void ConfirmPageShowsTheRegistrysInstallationAndItsTaxYears()
        {
            goToConfirm();

            Assert.Equal(sample.Program, Find<TextBox>(view, "programDirectory").Text);
            // The three years set up in the constructor, 2021, 2022 and 2023, give the count 3 and
            // the range shown.
            Assert.Equal("Found 3 tax year(s) (2021 to 2023).", Find<Label>(view, "programDirectoryInfo").Text);
            Assert.Equal("&Transfer", Find<Button>(view, "nextButton").Text);
        }

        [Fact]
        public void FolderWithoutTaxYearsIsAnErrorAndTransferIsRefused()
        {
            TransferGalnomexPresenter presenter = goToConfirm();

            // Root holds Program, Data and Store but no year folders of its own, so no tax years
            // are found there.
            presenter.OnProgramDirectoryChanged(sample.Root);

            Assert.StartsWith("No Galnomex tax years were found", Find<Label>(view, "programDirectoryError").Text);
            Assert.Equal("", Find<Label>(view, "programDirectoryInfo").Text);
            // With the error showing, Next is refused and the wizard stays on the confirm page.
            Click(view, "nextButton");
            Assert.IsType<ConfirmPage>(view.ActivePage);

            presenter.OnProgramDirectoryChanged(sample.Program);
            Assert.Equal("", Find<Label>(view, "programDirectoryError").Text);
        }

        [Fact]
        public void StorageLocationShowsTheSpaceNeededAndAnyTransferItReplaces()
        {
            TransferGalnomexPresenter presenter = goToConfirm();

            presenter.OnStorageLocationChanged(store);

            long needed = new GalnomexTransfer(new GalnomexInstallation(sample.Program), store).SpaceRequiredToTransfer();
            Assert.Equal("The transfer needs " + DiskUtilities.FormatBytes(needed) + " of free space.", Find<Label>(view, "storageInfo").Text);
            // An existing Galnomex_Transfer folder in the storage location is what triggers the
            // replacement notice.
            Directory.CreateDirectory(Path.Combine(store, "Galnomex_Transfer"));
            presenter.OnStorageLocationChanged(store);
            Assert.EndsWith("The previous transfer here will be replaced.", Find<Label>(view, "storageInfo").Text);
        }

        [Fact]
        public void TransferPacksTheInstallationAndFinishOpensIt()
        {
            goToConfirm().OnStorageLocationChanged(store);
            string path = Environment.GetEnvironmentVariable("PATH");
            string explorer = Path.Combine(sample.Root, "explorer.exe");
            File.WriteAllText(explorer, "#!/bin/sh\necho \"$1\" > \"$0.opened\"\n");
            Process.Start("chmod", "+x \"" + explorer + "\"").WaitForExit();

            transfer();

            string packed = Path.Combine(store, "Galnomex_Transfer");
            Assert.IsType<DonePage>(view.ActivePage);
            Assert.True(File.Exists(Path.Combine(packed, "Program", "2021", "PAYDATA.DBF")));
            Assert.True(File.Exists(Path.Combine(packed, "Data", "DATA_1", "2023", "PAYDATA.DBF")));
            Assert.True(Directory.Exists(Path.Combine(packed, "Documents")));
            Assert.Contains("<Key>" + Path.Combine(sample.Root, "Data") + "</Key><Value>DATA_1</Value>",
                File.ReadAllText(Path.Combine(packed, "Configuration", "Mappings.xml")));
            Assert.True(File.Exists(Path.Combine(packed, "Configuration", "Installation.xml")));

            try
            {
                // Putting sample.Root first on PATH makes the script the explorer that Finish
                // finds.
                Environment.SetEnvironmentVariable("PATH", sample.Root + Path.PathSeparator + path);
                Click(view, "finishButton");
            }
            finally
            {
                // PATH is restored even if the click throws, so later tests see the real value.
                Environment.SetEnvironmentVariable("PATH", path);
            }
            // The launched process may finish after the click returns, so the test pumps until its
            // output file appears.
            PumpUntil(() => File.Exists(explorer + ".opened"));
            Assert.Equal(packed, File.ReadAllText(explorer + ".opened").Trim());
        }

        [Fact]
        public void TransferThatCannotCopyIsAbortedWithTheReasonAndBackReturnsToConfirm()
        {
            goToConfirm().OnStorageLocationChanged(store);
            // Removing the Program folder after the confirm page accepted it makes the copy fail
            // once the transfer starts.
            DiskUtilities.DeleteDirectory(sample.Program);

            transfer();

            Assert.StartsWith("Unable to transfer Galnomex", Find<Label>(view, "abortMessage").Text);
            // An aborted transfer must leave no partial Galnomex_Transfer folder behind.
            Assert.False(Directory.Exists(Path.Combine(store, "Galnomex_Transfer")));
            Click(view, "backButton");
            Assert.IsType<ConfirmPage>(view.ActivePage);
        }
    }
}

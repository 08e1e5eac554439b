/*
 * Checks how GalnomexInstallation finds tax years and data folders, and a GalnomexTransfer
 * pack-and-restore round trip, on sample installs built by SampleInstall and disposed at the end
 * of each test. Year creates a tax-year folder; passing null writes no DATALOC.INI, an empty
 * string writes one with an empty first line, and a path points the year's data elsewhere.
 */
using System.IO;
using System.Linq;
using Sage.IE.ZenreTec.Payroll.DataAccess.Installation;
using Xunit;

namespace Galnomex.Tests
{
    public class InstallationTests
    {
        [Fact]
        public void TaxYearsAreFoundLatestFirstAndOtherFoldersSkipped()
        {
            using (SampleInstall sample = new SampleInstall())
            {
                sample.Year(2021, null);
                sample.Year(2023, null);
                sample.Year(2022, null);
                Directory.CreateDirectory(Path.Combine(sample.Program, "2024"));
                Directory.CreateDirectory(Path.Combine(sample.Program, "20AB"));
                File.WriteAllText(Path.Combine(sample.Program, "20AB", "PAYDATA.DBF"), "");

                GalnomexInstallation install = new GalnomexInstallation(sample.Program);

                Assert.Equal(new[] { 2023, 2022, 2021 }, install.TaxYears.Select(year => year.TaxYear));
                Assert.Equal(2021, install.GetEarliestTaxYearFound());
                Assert.Equal(2023, install.GetLatestTaxYearFound());
                // Using the empty 2024 folder as the program folder gives an install with no tax
                // years, which must be reported as invalid.
                Assert.False(new GalnomexInstallation(Path.Combine(sample.Program, "2024")).IsValidInstall());
            }
        }

        [Fact]
        public void DataLocWithEmptyFirstLineAndPayDataAloneMeanTheProgramFolder()
        {
            using (SampleInstall sample = new SampleInstall())
            {
                // Year 2022 gets an empty first line and 2023 gets no file; both must resolve to
                // the program folder itself.
                sample.Year(2022, "");
                sample.Year(2023, null);

                GalnomexInstallation install = new GalnomexInstallation(sample.Program);

                Assert.All(install.TaxYears, year => Assert.True(year.DataDirectory.IsSameAsProgramDirectory));
                Assert.All(install.TaxYears, year => Assert.Equal(sample.Program, year.DataDirectory.Path));
                // TaxYears lists 2023 before 2022, so false belongs to the year with no file and
                // true to the year with the empty file.
                Assert.Equal(new[] { false, true }, install.TaxYears.Select(year => year.DataDirectory.IsDataLocPresent));
            }
        }

        [Fact]
        public void UncDataPathIsOnAServer()
        {
            using (SampleInstall sample = new SampleInstall())
            {
                sample.Year(2023, @"\\payroll-server\galnomex");

                DataDirectory data = new GalnomexInstallation(sample.Program).TaxYears[0].DataDirectory;

                // The UNC path is reported as being on a server and kept exactly as written, and
                // it is not reachable from the test machine.
                Assert.True(data.IsOnServer);
                Assert.Equal(@"\\payroll-server\galnomex", data.Path);
                Assert.False(DiskUtilities.CanAccessDirectory(data.Path));
            }
        }

        [Fact]
        public void TwoLocalDataFoldersAreRestoredEachUnderTheNewDataFolder()
        {
            using (SampleInstall sample = new SampleInstall())
            {
                // The two years use separate data folders. The assertions expect DATA_1 to hold
                // 2023 and DATA_2 to hold 2022, which matches the latest-first order of TaxYears.
                sample.Year(2022, sample.Data("DataA", 2022));
                sample.Year(2023, sample.Data("DataB", 2023));
                GalnomexTransfer packed = new GalnomexTransfer(new GalnomexInstallation(sample.Program), sample.Root);
                Assert.True(packed.CreateTransfer());
                Assert.True(File.Exists(Path.Combine(packed.TransferPath, "Data", "DATA_1", "2023", "PAYDATA.DBF")));
                Assert.True(File.Exists(Path.Combine(packed.TransferPath, "Data", "DATA_2", "2022", "PAYDATA.DBF")));

                string program = Path.Combine(sample.Root, "New", "Program");
                string data = Path.Combine(sample.Root, "New", "Data");
                // The path-only constructor reads the packed details through RetrieveTransferInfo
                // before RestoreTransfer is called.
                GalnomexTransfer restored = new GalnomexTransfer(packed.TransferPath);
                Assert.True(restored.RetrieveTransferInfo());
                Assert.True(restored.RestoreTransfer(program, data));

                Assert.True(File.Exists(Path.Combine(data, "DATA_2", "2022", "PAYDATA.DBF")));
                // Each year's DATALOC.INI must name its own DATA_n under the new data folder, and
                // the registry must record both new paths.
                Assert.Equal(Path.Combine(data, "DATA_1"), File.ReadAllLines(Path.Combine(program, "2023", "DATALOC.INI"))[0]);
                Assert.Equal(Path.Combine(data, "DATA_2"), File.ReadAllLines(Path.Combine(program, "2022", "DATALOC.INI"))[0]);
                Assert.Equal(program, GalnomexRegistrySettings.GetLastKnownProgramPath());
                Assert.Equal(data, GalnomexRegistrySettings.GetLastKnownDataPath());
            }
        }
    }
}

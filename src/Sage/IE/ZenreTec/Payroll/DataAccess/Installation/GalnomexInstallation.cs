/*
 * Describes an installation as a program directory plus the qualifying tax-year folders under it,
 * held latest first. The installation can be written to and read back from a file with
 * DataContractSerializer. Loading reattaches the back references that are not serialised. Static
 * helpers find the client installer in the latest tax year's data folder and launch it.
 * GalnomexRegistrySettings keeps the last known program and data paths under HKEY_LOCAL_MACHINE.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Security.Policy;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Sage.IE.ZenreTec.Payroll.DataAccess.Installation
{
    [DataContract]
    public class GalnomexInstallation
    {
        [DataMember]
        private string programDirectory = "";
        [DataMember]
        private List<ProgramTaxYear> programTaxYears = new List<ProgramTaxYear>();

        /// <summary>
        /// Uses the program path from the registry; when none is stored, the path is "" and the
        /// scan finds no tax years.
        /// </summary>
        public GalnomexInstallation()
        {
            programDirectory = GalnomexRegistrySettings.GetLastKnownProgramPath();
            programTaxYears = ProgramTaxYear.GetAssociatedTaxYears(this);
        }

        /// <summary>
        /// With a null or empty argument, both fields keep their initial values: "" and an empty
        /// list.
        /// </summary>
        public GalnomexInstallation(string programDirectory)
        {
            if (!String.IsNullOrEmpty(programDirectory))
            {
                this.programDirectory = programDirectory;
                programTaxYears = ProgramTaxYear.GetAssociatedTaxYears(this);
            }
        }

        public static GalnomexInstallation LoadConfiguration(string loadFrom)
        {
            GalnomexInstallation loaded = null;
            // FileMode.Open throws if the file does not exist, so the caller should check first,
            // as ValidTransferFound does.
            using (FileStream loadFile = new FileStream(loadFrom, FileMode.Open))
            {
                DataContractSerializer loadSerializer = new DataContractSerializer(typeof(GalnomexInstallation));
                loaded = (GalnomexInstallation)loadSerializer.ReadObject(loadFile);

                if (loaded != null)
                {
                    // Each tax year's link to its installation and each data directory's link to
                    // its tax year are not serialised. Without this loop TaxYearDataPath and
                    // IsSameAsProgramDirectory would read a null reference.
                    foreach (ProgramTaxYear yr in loaded.programTaxYears)
                    {
                        yr.AssociatedInstall = loaded;
                        yr.DataDirectory.AssociatedProgramTaxYear = yr;
                    }
                }
            }

            return loaded;
        }

        public static void SaveConfiguration(GalnomexInstallation toSave, string saveTo)
        {
            using (FileStream saveFile = new FileStream(saveTo, FileMode.Create))
            {
                DataContractSerializer saveSerializer = new DataContractSerializer(typeof(GalnomexInstallation));
                saveSerializer.WriteObject(saveFile, toSave);
            }
        }

        /// <summary>
        /// True only when at least one tax-year folder passed the checks in ProgramTaxYear.
        /// </summary>
        public bool IsValidInstall()
        {
            if (programTaxYears.Count <= 0)
            {
                return false;
            }
            return true;
        }

        public int GetEarliestTaxYearFound()
        {
            int earliestTaxYear = 0;
            if (programTaxYears.Count > 0)
            {
                // The list is sorted latest first, so the last entry is the earliest: [2015, 2014,
                // 2013] gives 2013, and an empty list gives 0.
                earliestTaxYear = programTaxYears[programTaxYears.Count - 1].TaxYear;
            }
            return earliestTaxYear;
        }

        public int GetLatestTaxYearFound()
        {
            int latestTaxYear = 0;
            if (programTaxYears.Count > 0)
            {
                // Index 0 is the latest year: [2015, 2014] gives 2015.
                latestTaxYear = programTaxYears[0].TaxYear;
            }
            return latestTaxYear;
        }

        public int TaxYearCount
        {
            get { return programTaxYears.Count; }
        }

        public string ProgramDirectory
        {
            get { return programDirectory; }
        }

        public List<ProgramTaxYear> TaxYears
        {
            get { return programTaxYears; }
        }

        /// <summary>
        /// Rescans the given directory rather than using an existing instance, and returns "" when
        /// there are no tax years or the file is absent.
        /// </summary>
        private static string findLatestInstaller(string programDirectory)
        {
            string installerFullPath = "";
            GalnomexInstallation install = new GalnomexInstallation(programDirectory);
            
            //Tax years are sorted latest first, so look in the latest tax year's Install folder
            if (install.IsValidInstall())
            {
                // For example, data path "D:\Data" and year 2015 give
                // "D:\Data\2015\Install\Galnomex Professional Client Install.exe".
                string chosen = Path.Combine(install.TaxYears[0].DataDirectory.TaxYearDataPath, @"Install\Galnomex Professional Client Install.exe");
                if (File.Exists(chosen))
                {
                    installerFullPath = chosen;
                }
            }

            return installerFullPath;
        }

        public static bool IsInstallerAvailable(string programDirectory)
        {
            bool available = false;

            string installer = findLatestInstaller(programDirectory);
            if (installer.Length > 0)
            {
                available = true;
            }

            return available;
        }

        public static bool LaunchInstaller(string programDirectory)
        {
            bool launchSuccess = false;

            string installer = findLatestInstaller(programDirectory);
            if (installer.Length > 0)
            {
                launchSuccess = true;
                // Returns true once the process is started and does not wait for the installer to
                // finish; if Process.Start throws, the exception reaches the caller.
                System.Diagnostics.Process.Start(installer);
            }

            return launchSuccess;
        }

        /// <summary>
        /// The "Galnomex Reports" folder under the current user's Documents; it is the same for
        /// packing and restoring on each machine.
        /// </summary>
        public static string DocumentsFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Galnomex Reports"); }
        }
    }

    /// <summary>
    /// Reads and writes the "Path" value under separate client and server keys in
    /// HKEY_LOCAL_MACHINE.
    /// </summary>
    public class GalnomexRegistrySettings
    {
        private static string clientKey = @"SOFTWARE\Sage\Galnomex Professional\Client";
        private static string serverKey = @"SOFTWARE\Sage\Galnomex Professional\Server";
        private static string pathValue = "Path";

        public static string GetLastKnownProgramPath()
        {
            string programPath = "";
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(clientKey))
            {
                if (key != null)
                {
                    programPath = (string)key.GetValue(pathValue);
                }
                // A missing key or value becomes "", so callers can test with Length or
                // IsNullOrEmpty.
                if (String.IsNullOrEmpty(programPath))
                {
                    programPath = "";
                }
            }
            return programPath;
        }

        public static void SaveLastKnownProgramPath(string lastKnownProgramPath)
        {
            // CreateSubKey opens the key or creates it; writing under LocalMachine normally needs
            // administrative rights.
            using (Microsoft.Win32.RegistryKey clientRoot = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(clientKey))
            {
                if (clientRoot != null)
                {
                    clientRoot.SetValue(pathValue, lastKnownProgramPath);
                }
            }
        }

        public static string GetLastKnownDataPath()
        {
            string dataPath = "";
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(serverKey))
            {
                if (key != null)
                {
                    dataPath = (string)key.GetValue(pathValue);
                }
                if (String.IsNullOrEmpty(dataPath))
                {
                    dataPath = "";
                }
            }
            return dataPath;
        }

        public static void SaveLastKnownDataPath(string lastKnownDataPath)
        {
            using (Microsoft.Win32.RegistryKey serverRoot = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(serverKey))
            {
                if (serverRoot != null)
                {
                    serverRoot.SetValue(pathValue, lastKnownDataPath);
                }
            }
        }
    }
}

/*
 * Packs an installation into a Galnomex_Transfer folder and later restores it to new locations.
 * The transfer has four parts: Program, Documents, Data with one DATA_n folder for each distinct
 * local data directory, and Configuration. Configuration holds Mappings.xml, which maps each
 * original data path to its DATA_n name, and Installation.xml, the serialised installation. On the
 * source machine, build with the installation constructor and call CreateTransfer. On the target,
 * call RetrieveTransferInfo before RestoreTransfer, because RestoreTransfer reads dataMap and
 * toTransfer, which only RetrieveTransferInfo loads. RestoreTransfer then rewrites each
 * DATALOC.INI and the registry paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Sage.IE.ZenreTec.Payroll.DataAccess.Installation
{
    [DataContract]   
    public class GalnomexTransfer
    {
        /// <summary>
        /// Null when built with the path-only constructor, until RetrieveTransferInfo loads it.
        /// </summary>
        private GalnomexInstallation toTransfer;
        private string transferPath = "";

        private string programPath = "";
        private string dataPath = "";
        private string configurationPath = "";
       
        private string dataMapPath = "";
        private string installSettingsPath = "";
        private string documentsPath = "";

        /// <summary>
        /// Names are handed out in the order paths are first met, as DATA_1, DATA_2 and so on; keys
        /// match case-sensitively.
        /// </summary>
        [DataMember]
        private Dictionary<string, string> dataMap = new Dictionary<string, string>(); //Maps data directory path to folder name in transfer dir

        /// <summary>
        /// Serialises only the map, for writing and reading Mappings.xml.
        /// </summary>
        DataContractSerializer dataMapSerialiser = new DataContractSerializer(typeof(Dictionary<string, string>));

        /// <summary>
        /// Always roots the transfer in a folder named Galnomex_Transfer: "D:\Move" becomes
        /// "D:\Move\Galnomex_Transfer", while "D:\Move\Galnomex_Transfer" is kept as given. The
        /// name check is case-sensitive.
        /// </summary>
        public GalnomexTransfer(string transferPath)
        {
            this.transferPath = transferPath;

            string ending = "Galnomex_Transfer";
            // A trailing separator leaves an empty last element, so "D:\Move\Galnomex_Transfer\"
            // gets a further "Galnomex_Transfer" appended.
            string[] splitPath = this.transferPath.Split(Path.DirectorySeparatorChar);
            if (splitPath.Length > 0 && String.Compare(splitPath[splitPath.Length-1], ending) != 0)
            {
                this.transferPath = Path.Combine(transferPath, ending);
            }

            programPath = Path.Combine(this.transferPath, "Program");
            dataPath = Path.Combine(this.transferPath, "Data");
            configurationPath = Path.Combine(this.transferPath, "Configuration");
            documentsPath = Path.Combine(this.transferPath, "Documents");

            dataMapPath = Path.Combine(configurationPath, "Mappings.xml");
            installSettingsPath = Path.Combine(configurationPath, "Installation.xml");
        }

        public GalnomexTransfer(GalnomexInstallation installationtoCopy, string transferPath)
            : this(transferPath)
        {
            toTransfer = installationtoCopy;
        }

        /// <summary>
        /// A data directory gets its own copy only if DATALOC.INI names it, it is local, and it is
        /// not the program directory. Server data stays where it is, and data in the program
        /// directory travels with the Program copy.
        /// </summary>
        private bool includeDataDirectory(DataDirectory toInclude)
        {
            bool include = true;

            if (toInclude.IsOnServer || !toInclude.IsDataLocPresent || toInclude.IsSameAsProgramDirectory)
            {
                include = false;
            }

            return include;
        }

        /// <summary>
        /// Adds the sizes of the program directory, the documents folder and each distinct included
        /// data directory. Any exception from the size calculation reaches the caller.
        /// </summary>
        public long SpaceRequiredToTransfer()
        {
            long requiredSize = 0;
            
            try
            {
                requiredSize = DiskUtilities.CalculateSize(toTransfer.ProgramDirectory);
                requiredSize += DiskUtilities.CalculateSize(GalnomexInstallation.DocumentsFolder);

                List<ProgramTaxYear> allYears = toTransfer.TaxYears;
                List<string> calculatedFolders = new List<string>();

                foreach (ProgramTaxYear year in allYears)
                {
                    DataDirectory yearData = year.DataDirectory;
                    
                    if (includeDataDirectory(yearData))
                    {
                        // Find returns null when nothing matches, so two years sharing "D:\Pay"
                        // are counted once. The comparison is case-sensitive, so "D:\Pay" and
                        // "d:\pay" are counted twice.
                        if (calculatedFolders.Find(s => String.Compare(s, yearData.Path) == 0) == null)
                        {
                            calculatedFolders.Add(yearData.Path);
                            requiredSize += DiskUtilities.CalculateSize(yearData.Path);
                        }
                    }
                }
            }
            catch
            {
                requiredSize = 0;
                throw;
            }
            return requiredSize;
        }

        public bool CreateTransfer()
        {
            bool success = true;

            try
            {
                // Clearing the map stops a repeated call from carrying over mappings from an
                // earlier run.
                dataMap.Clear();

                if (PreviousTransferFound()) //Delete the old *Galnomex_Transfer* dir if it exists
                {
                    // The whole earlier transfer is deleted, so a new one never mixes with old
                    // files.
                    DiskUtilities.DeleteDirectory(transferPath);
                }

                //Build up the directory structure we need
                Directory.CreateDirectory(transferPath);
                Directory.CreateDirectory(programPath);
                Directory.CreateDirectory(dataPath);
                Directory.CreateDirectory(documentsPath);
                Directory.CreateDirectory(configurationPath);

                //Copy program files
                if (!DiskUtilities.CopyDirectory(toTransfer.ProgramDirectory, programPath, true)
                    || !DiskUtilities.CopyDirectory(GalnomexInstallation.DocumentsFolder, documentsPath, true))
                {
                    // Because of ||, the documents copy is skipped when the program copy fails.
                    // Either failure skips the data copy and leaves cleanup to finally.
                    success = false;
                }

                if (success) //Copy the various data folders
                {
                    // The counter only advances when a new directory is copied, so names stay
                    // consecutive: years with paths A, A, B give DATA_1 and DATA_2.
                    int uniqueNumber = 1;

                    foreach (ProgramTaxYear year in toTransfer.TaxYears)
                    {
                        if (includeDataDirectory(year.DataDirectory))
                        {
                            string newFolderName = "DATA_" + uniqueNumber.ToString();
                            string dataFolder = Path.Combine(dataPath, newFolderName);

                            // A directory shared by several tax years is copied once and mapped
                            // once.
                            if (!dataMap.ContainsKey(year.DataDirectory.Path))
                            {
                                Directory.CreateDirectory(dataFolder);
                                success = DiskUtilities.CopyDirectory(year.DataDirectory.Path, dataFolder, true);
                                if (!success)
                                {
                                    // Leaving the loop with success false skips writing
                                    // Mappings.xml and Installation.xml, and finally deletes the
                                    // partial transfer.
                                    break;
                                }

                                dataMap[year.DataDirectory.Path] = newFolderName;
                                uniqueNumber++;
                            }
                        }
                    }
                    if (success)
                    {
                        //Save the dataMap
                        using (FileStream saveMap = new FileStream(dataMapPath, FileMode.Create))
                        {
                            dataMapSerialiser.WriteObject(saveMap, dataMap);
                        }
                    }
                }

                if (success)
                {
                    // Installation.xml is written last; ValidTransferFound needs it and
                    // Mappings.xml both present.
                    GalnomexInstallation.SaveConfiguration(toTransfer, installSettingsPath);
                }
            }
            catch
            {
                success = false;
                throw;
            }
            finally
            {
                // Runs on failure and on an exception, removing the partial transfer folder; the
                // exception still propagates after this.
                if (!success)
                {
                   DiskUtilities.DeleteDirectory(transferPath);
                }
            }

            return success;
        }

        /// <summary>
        /// Returns false without loading anything when the folder layout is incomplete.
        /// </summary>
        public bool RetrieveTransferInfo()
        {
            bool valid = false;
            //Given a transfer, retrieve what it contains
            if (ValidTransferFound())
            {
                using (FileStream loadMap = new FileStream(dataMapPath, FileMode.Open))
                {
                    dataMap = (Dictionary<string, string>)dataMapSerialiser.ReadObject(loadMap);
                }

                toTransfer = GalnomexInstallation.LoadConfiguration(installSettingsPath);
                valid = true;
            }

            return valid;
        }

        public long SpaceRequiredToRestore()
        {
            // Measures the whole transfer folder, Configuration included, not only what will be
            // copied out.
            return DiskUtilities.CalculateSize(transferPath);
        }

        public bool RestoreTransfer(string toProgramPath, string toDataPath)
        {
            //By default Galnomex will install to program file directory specified, and place the initial
            //data in \Server\<startingTaxYear>.
            //
            //We need to not only restore to the correct location, but also correct the DATALOC.INI locations.
            bool success = true;

            try
            {
                if (ValidTransferFound())
                {
                    if (!Directory.Exists(toProgramPath))
                    {
                        Directory.CreateDirectory(toProgramPath);
                    }
                    if (!Directory.Exists(toDataPath))
                    {
                        Directory.CreateDirectory(toDataPath);
                    }
                    if (!Directory.Exists(GalnomexInstallation.DocumentsFolder))
                    {
                        Directory.CreateDirectory(GalnomexInstallation.DocumentsFolder);
                    }

                    if (!DiskUtilities.CopyDirectory(programPath, toProgramPath, true)
                        || !DiskUtilities.CopyDirectory(documentsPath, GalnomexInstallation.DocumentsFolder, true))
                    {
                        success = false;
                    }

                    //If there is only 1 data directory, copy the files in directly (i.e. not into \Data\<DataDirName>)
                    if (success)
                    {
                        // With one mapping, the contents of that DATA_n folder go straight into
                        // toDataPath. With several, the Data folder is copied so each lands in
                        // toDataPath\DATA_n. With none, no data is copied.
                        if (dataMap.Count == 1)
                        {
                            string dataDirToCopy = dataPath;
                            foreach (KeyValuePair<string, string> data in dataMap)
                            {
                                dataDirToCopy = Path.Combine(dataPath, data.Value);
                                break;
                            }
                            success = DiskUtilities.CopyDirectory(dataDirToCopy, toDataPath, true);
                        }
                        else if (dataMap.Count > 1)
                        {
                            success = DiskUtilities.CopyDirectory(dataPath, toDataPath, true);
                        }

                        //Finally, rebuild all the DATALOC.INI to point at the correct locations
                        if (success)
                        {
                            string setAclPath = "";
                            foreach (ProgramTaxYear yr in toTransfer.TaxYears)
                            {
                                // For example, "E:\MP" and 2015 give "E:\MP\2015", the restored
                                // tax-year folder that came over with the Program copy.
                                string taxYearPath = ProgramTaxYear.ConstructProgramTaxYearPath(toProgramPath, yr.TaxYear);
                                if (String.IsNullOrEmpty(setAclPath))
                                {
                                    // setacl.exe is taken from the first tax year in the list,
                                    // which is the latest because the list was saved in that
                                    // order.
                                    setAclPath = Path.Combine(taxYearPath, "setacl.exe");
                                }

                                // Years without DATALOC.INI are left alone: their data is in the
                                // program directory, which has already moved with the program
                                // copy.
                                if (yr.DataDirectory.IsDataLocPresent)
                                {
                                    if (yr.DataDirectory.IsOnServer)
                                    {
                                        // Server locations are written back unchanged, in the UNC
                                        // form stored when the transfer was made.
                                        DataDirectory.SavePath(taxYearPath, yr.DataDirectory.Path);
                                    }
                                    else if (yr.DataDirectory.IsSameAsProgramDirectory)
                                    {
                                        // Data that lived in the program directory now points at
                                        // the new program directory.
                                        DataDirectory.SavePath(taxYearPath, toProgramPath);
                                    }
                                    else if (dataMap.Count == 1)
                                    {
                                        DataDirectory.SavePath(taxYearPath, toDataPath);
                                    }
                                    else if (dataMap.Count > 1)
                                    {
                                        string mappedPath = "";
                                        dataMap.TryGetValue(yr.DataDirectory.Path, out mappedPath);
                                        // For example, "D:\Pay" mapped to DATA_2 with toDataPath
                                        // "F:\Data" writes "F:\Data\DATA_2".
                                        DataDirectory.SavePath(taxYearPath, Path.Combine(toDataPath, mappedPath));
                                    }
                                }
                            }

                            //Set registry entries to reflect new restore location
                            GalnomexRegistrySettings.SaveLastKnownProgramPath(toProgramPath);
                            GalnomexRegistrySettings.SaveLastKnownDataPath(toDataPath);

                            //Need to elevate Users permissions to Galnomex folders
                            ProcessStartInfo startInfo = new ProcessStartInfo(setAclPath);
                            startInfo.CreateNoWindow = true;
                            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                            // Asks setacl for a full-control entry for Everyone, qualified by this
                            // machine's name, on toDataPath. It runs silently and carries on past
                            // errors. The process is started without waiting for it to exit.
                            startInfo.Arguments = String.Format("-on \"{0}\" -ot file -actn ace -ace \"n:{1}\\Everyone;p:full\" -silent -ignoreerr", toDataPath, Environment.MachineName);
                            System.Diagnostics.Process.Start(startInfo);
                        }
                    }
                }
            }
            catch
            {
                success = false;
                throw;
            }

            return success;
        }

        public bool PreviousTransferFound()
        {
            // Only checks that the transfer folder exists, not that its contents are complete.
            DirectoryInfo transferDir = new DirectoryInfo(TransferPath);
            return transferDir.Exists;
        }

        public bool ValidTransferFound()
        {
            bool valid = false;

            // The Configuration folder is not checked on its own; its two files can only exist
            // inside it.
            if (PreviousTransferFound()
                && Directory.Exists(programPath)
                && Directory.Exists(dataPath)
                && Directory.Exists(documentsPath)
                && File.Exists(dataMapPath)
                && File.Exists(installSettingsPath))
            {
                valid = true;
            }

            return valid;
        }

        public string TransferPath
        {
            get { return transferPath; }
        }

        /// <summary>
        /// Null until RetrieveTransferInfo loads it or the installation constructor supplies it.
        /// </summary>
        public GalnomexInstallation ToTransfer
        {
            get { return toTransfer; }
        }
    }
}

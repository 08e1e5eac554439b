/*
 * Finds where one tax year's payroll data is kept and records whether it is on a network share.
 * The constructor reads DATALOC.INI in the tax-year folder and takes its first line as the data
 * path, falling back to the program directory when that line is empty. Without DATALOC.INI, a
 * PAYDATA.DBF in the tax-year folder also means the data is in the program directory.
 * TaxYearDataPath and IsSameAsProgramDirectory read through associatedProgramTaxYear, which must
 * be set before either is used.
 */
using System;
using System.IO;

namespace Sage.IE.ZenreTec.Payroll.DataAccess.Installation
{
    using System.Runtime.Serialization;

    [DataContract]
    public class DataDirectory
    {
        private ProgramTaxYear associatedProgramTaxYear;

        /// <summary>
        /// Kept for deserialisation; the associated tax year is set again after loading by
        /// GalnomexInstallation.LoadConfiguration.
        /// </summary>
        private DataDirectory()
        {

        }

        private static bool dataLocPresent(string taxYearPath)
        {
            return File.Exists(System.IO.Path.Combine(taxYearPath, dataLocName));
        }

        private static bool isTaxYearDataPath(string taxYearPath)
        {
            return File.Exists(System.IO.Path.Combine(taxYearPath, "PAYDATA.DBF"));
        }

        internal DataDirectory(ProgramTaxYear associatedProgramTaxYear)
        {
            this.associatedProgramTaxYear = associatedProgramTaxYear;
            string taxYearPath = this.associatedProgramTaxYear.Path;
            string programDirectory = this.associatedProgramTaxYear.AssociatedInstall.ProgramDirectory;

            // Records whether the file exists, even when its first line turns out to be empty.
            isDataLocPresent = dataLocPresent(taxYearPath);

            if (isDataLocPresent)
            {
                using (StreamReader readFile = new StreamReader(System.IO.Path.Combine(taxYearPath, dataLocName)))
                {
                    path = readFile.ReadLine();
                    // ReadLine returns null for an empty file, so an empty file and a blank first
                    // line both fall back to the program directory.
                    if (String.IsNullOrEmpty(path))
                    {
                        path = programDirectory;
                    }
                }
            }
            else if (isTaxYearDataPath(taxYearPath))
            {
                path = programDirectory;
            }

            // Path stays "" when neither file exists, so the network check is skipped and
            // IsOnServer stays false.
            if (!String.IsNullOrEmpty(path))
            {
                isOnServer = DiskUtilities.IsOnNetwork(path);
                if (isOnServer)
                {
                    // IsSameAsProgramDirectory compares this UNC form against the program
                    // directory string as it was given.
                    path = DiskUtilities.GetUNCPath(path);
                }
            }
        }

        internal ProgramTaxYear AssociatedProgramTaxYear
        {
            set { associatedProgramTaxYear = value; }
        }

        /// <summary>
        /// ProgramTaxYear uses this to keep only tax-year folders that hold DATALOC.INI or
        /// PAYDATA.DBF.
        /// </summary>
        internal static bool CanFindPayrolls(string taxYearPath)
        {
            bool valid = true;

            if (!dataLocPresent(taxYearPath) &&
                !isTaxYearDataPath(taxYearPath))
            {
                valid = false;
            }

            return valid;
        }

        public string Path
        {
            get { return path; }
        }

        public string TaxYearDataPath
        {
            // For example, path "\\srv\Pay" and tax year 2014 give "\\srv\Pay\2014".
            get { return GenerateTaxYearDataPathFor(path, associatedProgramTaxYear.TaxYear); }
        }

        public static string GenerateTaxYearDataPathFor(string Path, int TaxYear)
        {
            return System.IO.Path.Combine(Path, TaxYear.ToString());
        }

        public bool IsOnServer
        {
            get { return isOnServer; }
        }

        public bool IsDataLocPresent
        {
            get { return isDataLocPresent; }
        }

        public bool IsSameAsProgramDirectory
        {
            get
            {
                // The comparison ignores case, so "C:\MP" matches "c:\mp", but "C:\MP\" does not
                // match because of the trailing separator.
                if (String.Compare(path, associatedProgramTaxYear.AssociatedInstall.ProgramDirectory, true) != 0)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Replaces any existing DATALOC.INI with one line; RestoreTransfer calls this to point
        /// each restored tax year at its new data location.
        /// </summary>
        internal static void SavePath(string taxYearPath, string dataDirectoryPath)
        {
            string dataLoc = System.IO.Path.Combine(taxYearPath, dataLocName);
            using (StreamWriter writer = new StreamWriter(dataLoc))
            {
                //This follows the guidelines for DATALOC.INI - with format:
                // - Line 1 ~> <Data Path>
                writer.WriteLine(dataDirectoryPath);
            }
        }

        /// <summary>
        /// These three fields are the serialised state; associatedProgramTaxYear is not a data
        /// member.
        /// </summary>
        [DataMember]
        private bool isOnServer = false;

        [DataMember]
        private bool isDataLocPresent = false;

        [DataMember]
        private string path = "";

        private static string dataLocName = "DATALOC.INI";
    }
}

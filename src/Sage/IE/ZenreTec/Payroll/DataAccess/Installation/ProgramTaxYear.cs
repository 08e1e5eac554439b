using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.IO;

namespace Sage.IE.ZenreTec.Payroll.DataAccess.Installation
{
    [DataContract]
    public class ProgramTaxYear
    {
        private GalnomexInstallation associatedInstall;
        [DataMember]
        private string path = "";
        [DataMember]
        private int taxYear;
        [DataMember]
        private DataDirectory dataDirectory;

        /// <summary>
        /// A folder counts as a tax year only when its last path segment parses to a positive
        /// number and it holds either DATALOC.INI or PAYDATA.DBF.
        /// </summary>
        private static bool isValidProgramTaxYearPath(string programTaxYearPath)
        {
            bool valid = false;

            if (getAssociatedTaxYear(programTaxYearPath) > 0 && DataDirectory.CanFindPayrolls(programTaxYearPath))
            {
                valid = true;
            }

            return valid;
        }

        /// <summary>
        /// Returns 0 when the last path segment is not a number; for example "...\2014" gives 2014.
        /// </summary>
        private static int getAssociatedTaxYear(string programTaxYearPath)
        {
            int taxYear = 0;
            string[] splitPath = programTaxYearPath.Split(System.IO.Path.DirectorySeparatorChar);
            if (splitPath.Length > 0)
            {
                int.TryParse(splitPath[splitPath.Length - 1], out taxYear);
            }

            return taxYear;
        }

        private ProgramTaxYear(GalnomexInstallation associatedInstall, string taxYearPath, int taxYear)
        {
            this.associatedInstall = associatedInstall;
            path = taxYearPath;
            this.taxYear = taxYear;
            dataDirectory = new DataDirectory(this);
        }

        /// <summary>
        /// Returns an empty list when the program directory is blank or missing, sorted latest year
        /// first. GetLatestTaxYearFound and GetEarliestTaxYearFound rely on this order.
        /// </summary>
        internal static List<ProgramTaxYear> GetAssociatedTaxYears(GalnomexInstallation galnomexSite)
        {
            List<ProgramTaxYear> taxYears = new List<ProgramTaxYear>();

            //If we can't find any associated tax year folders, that's not a problem.
            //Galnomex RESET expects that there will be no tax year folders.
            //Leave it to the calling function to determine what's proper or not.
            //We should have the power to determine that a program directory is valid or not.
            if (!String.IsNullOrWhiteSpace(galnomexSite.ProgramDirectory))
            {
                if (Directory.Exists(galnomexSite.ProgramDirectory))
                {
                    //'20??' - Find any folders that are years from 2000-2099 (in order to be a little future proof).
                    foreach (string TaxYearFolder in Directory.EnumerateDirectories(galnomexSite.ProgramDirectory, "20??", SearchOption.TopDirectoryOnly))
                    {
                        if (isValidProgramTaxYearPath(TaxYearFolder))
                        {
                            taxYears.Add(new ProgramTaxYear(galnomexSite, TaxYearFolder, getAssociatedTaxYear(TaxYearFolder)));
                        }
                    }

                    //Sort their order, descending so the latest is always first
                    var sorted = from element in taxYears orderby element.taxYear descending select element;
                    taxYears = sorted.ToList();
                }
            }

            return taxYears;
        }

        /// <summary>
        /// The year becomes a child folder of the program path, for example "C:\MP" and 2014 give
        /// "C:\MP\2014".
        /// </summary>
        internal static string ConstructProgramTaxYearPath(string programPath, long taxYear)
        {
            return System.IO.Path.Combine(programPath, taxYear.ToString());
        }

        public GalnomexInstallation AssociatedInstall
        {
            get { return associatedInstall; }
            set { associatedInstall = value; }
        }

        public int TaxYear
        {
            get { return taxYear; }
        }

        public string Path
        {
            get { return path; }
        }

        public DataDirectory DataDirectory
        {
            get { return dataDirectory; }
        }
    }
}

using System;
using System.IO;
using Sage.IE.ZenreTec.Payroll.DataAccess.Installation;
using Xunit;

// The wizards share one message loop, registry and Documents folder: run one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Galnomex.Tests
{
    /// <summary>
    /// Lays out a Galnomex installation in a temp folder, and removes it afterwards.
    /// </summary>
    internal sealed class SampleInstall : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "galnomex-" + Guid.NewGuid().ToString("N"));

        public SampleInstall()
        {
            Directory.CreateDirectory(Path.Combine(Root, "Program"));
            Directory.CreateDirectory(GalnomexInstallation.DocumentsFolder);
        }

        public string Program
        {
            get { return Path.Combine(Root, "Program"); }
        }

        /// <summary>
        /// A tax-year folder holding setacl.exe, with PAYDATA.DBF when dataLoc is null, else a
        /// DATALOC.INI whose first line is dataLoc.
        /// </summary>
        public string Year(int year, string dataLoc)
        {
            string folder = Path.Combine(Program, year.ToString());
            Directory.CreateDirectory(folder);
            File.Copy(Stub("setacl.exe"), Path.Combine(folder, "setacl.exe"), true);
            if (dataLoc == null)
                File.WriteAllText(Path.Combine(folder, "PAYDATA.DBF"), "payroll " + year);
            else
                File.WriteAllText(Path.Combine(folder, "DATALOC.INI"), dataLoc + "\r\n");
            return folder;
        }

        /// <summary>
        /// A data folder under the root holding PAYDATA.DBF for the year; returns the data folder.
        /// </summary>
        public string Data(string name, int year)
        {
            string data = Path.Combine(Root, name);
            Directory.CreateDirectory(Path.Combine(data, year.ToString()));
            File.WriteAllText(Path.Combine(data, year.ToString(), "PAYDATA.DBF"), "payroll " + year);
            return data;
        }

        public static string Stub(string name)
        {
            DirectoryInfo folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(folder.FullName, "stubs")))
                folder = folder.Parent;
            return Path.Combine(folder.FullName, "stubs", name);
        }

        public void Dispose()
        {
            DiskUtilities.DeleteDirectory(Root);
        }
    }
}

namespace Sage.IE.ZenreTec.Payroll.DataAccess.Installation
{
    /// <summary>
    /// A tax year's data folder that the restore cannot move, with the reason why.
    /// </summary>
    public class FixedDataLocation
    {
        public FixedDataLocation(string path, string reason)
        {
            Path = path;
            Reason = reason;
        }

        public string Path { get; private set; }

        public string Reason { get; private set; }
    }
}

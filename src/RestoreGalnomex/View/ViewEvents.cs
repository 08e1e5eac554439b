/*
 * Declares view event delegates; the two location-change delegates pass the newly entered path.
 */
namespace RestoreGalnomex.View
{
    public delegate void PageFirstShown();
    public delegate void ProgramDirectoryChanged(string newLocation);
    public delegate void DataLocationChanged(string newLocation);
    public delegate void StartRestore();
    public delegate void ViewFixedDataLocations();
}

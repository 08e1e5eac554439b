namespace TransferGalnomex.View
{
    /// <summary>
    /// Events raised by the transfer view to its presenter.
    /// </summary>
    public delegate void ProgramDirectoryChanged(string newLocation);
    public delegate void StorageLocationChanged(string newLocation);
    public delegate void StartTransfer();
    public delegate void Finished();
}

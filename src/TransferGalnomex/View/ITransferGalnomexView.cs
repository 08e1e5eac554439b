namespace TransferGalnomex.View
{
    /// <summary>
    /// Transfer wizard view; the presenter calls these to show the checks, progress and result.
    /// </summary>
    public interface ITransferGalnomexView
    {
        void SetProgramDirectory(string directoryPath);
        void ShowProgramDirectoryInfo(string info);
        void ShowProgramDirectoryError(string error);

        void SetStorageLocation(string storageLocation);
        void ShowStorageLocationInfo(string info);
        void ShowStorageLocationError(string error);

        void PleaseWaitBegin(string waitMessage);
        void TransferComplete();
        void TransferAborted(string reason);

        bool OpenLocationOnExit { get; }
    }
}

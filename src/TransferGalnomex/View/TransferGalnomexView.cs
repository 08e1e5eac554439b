/*
 * Runs the transfer wizard as a WizardSheet that also serves as the presenter's view. The
 * constructor builds the four pages, creates the presenter with this view, and binds the confirm
 * and done pages' events to the presenter's handlers. User input therefore flows from the pages to
 * the presenter, and the presenter drives the display back through the ITransferGalnomexView
 * methods. The set and show calls go to the confirm page, PleaseWaitBegin and TransferComplete
 * change the active page, and TransferAborted only informs the wait page.
 */
using TransferGalnomex.Presenter;
using Wizard.UI;

namespace TransferGalnomex.View
{
    /// <summary>
    /// The transfer wizard: holds the pages, shows what the presenter asks for and hands the
    /// pages' events to the presenter.
    /// </summary>
    public partial class TransferGalnomexView : WizardSheet, ITransferGalnomexView
    {
        /// <summary>
        /// Built once in the constructor; the page events are bound to this instance, so replacing
        /// it later would leave them calling the old one.
        /// </summary>
        private TransferGalnomexPresenter presenter;

        public TransferGalnomexView()
        {
            // Must run before the subscriptions below, because confirmPage and donePage are
            // created here and are null until then.
            InitializeComponent();

            presenter = new TransferGalnomexPresenter(this);

            confirmPage.OnProgramDirectoryChanged += presenter.OnProgramDirectoryChanged;
            confirmPage.OnStorageLocationChanged += presenter.OnStorageLocationChanged;
            confirmPage.OnStartTransfer += presenter.OnStartTransfer;
            donePage.OnFinished += presenter.OnFinished;
        }

        public void SetProgramDirectory(string directoryPath)
        {
            confirmPage.ProgramDirectory = directoryPath;
        }

        public void ShowProgramDirectoryInfo(string info)
        {
            confirmPage.ShowProgramDirectoryInfo(info);
        }

        public void ShowProgramDirectoryError(string error)
        {
            confirmPage.ShowProgramDirectoryError(error);
        }

        public void SetStorageLocation(string storageLocation)
        {
            confirmPage.StorageLocation = storageLocation;
        }

        public void ShowStorageLocationInfo(string info)
        {
            confirmPage.ShowStorageLocationInfo(info);
        }

        public void ShowStorageLocationError(string error)
        {
            confirmPage.ShowStorageLocationError(error);
        }

        public void PleaseWaitBegin(string waitMessage)
        {
            pleaseWaitPage.WaitMessage = waitMessage;
            // The message is stored before activation so the page already holds it when it becomes
            // visible; if a SetActive handler cancels, the message is stored but the page stays
            // hidden.
            SetActivePage(pleaseWaitPage);
        }

        public void TransferComplete()
        {
            SetActivePage(donePage);
        }

        public void TransferAborted(string reason)
        {
            // Changes no page, so the reason is seen only while pleaseWaitPage is the active page,
            // as it is after PleaseWaitBegin.
            pleaseWaitPage.UserAborted(reason);
        }

        public bool OpenLocationOnExit
        {
            // Read from the done page each time it is asked, so it gives the check state at the
            // moment of the call, not at construction.
            get { return donePage.OpenLocationOnExit; }
        }
    }
}

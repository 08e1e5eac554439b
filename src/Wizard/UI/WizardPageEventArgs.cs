using System.ComponentModel;

namespace Wizard.UI
{
    /// <summary>
    /// Details of a wizard page event; a handler sets Cancel to keep the sheet on its page.
    /// </summary>
    public class WizardPageEventArgs : CancelEventArgs
    {
    }
}

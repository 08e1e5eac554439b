/*
 * Standard sender-and-arguments signature used for wizard page events.
 */
namespace Wizard.UI
{
    public delegate void WizardPageEventHandler(object sender, WizardPageEventArgs e);
}

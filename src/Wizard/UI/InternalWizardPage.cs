/*
 * Gives each wizard page a banner docked along its top and a route to the sheet that holds it. The
 * button helpers look the sheet up through FindForm on every call, so they only take effect once
 * the page sits inside a WizardSheet form. WizardSheet calls the internal Raise methods when the
 * page is activated, on Next and on Finish, and a handler can set Cancel on the args to stop that
 * step.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Wizard.Controls;

namespace Wizard.UI
{
    /// <summary>
    /// A page of a WizardSheet, with a banner along its top. The button methods act on the sheet
    /// that holds the page, and do nothing while the page is not on one.
    /// </summary>
    public class InternalWizardPage : UserControl
    {
        /// <summary>
        /// Added in the constructor, so it is in the page's controls before any control that a
        /// derived page adds.
        /// </summary>
        private WizardBanner banner;

        public event CancelEventHandler SetActive;
        public event WizardPageEventHandler WizardNext;
        public event CancelEventHandler WizardFinish;

        public InternalWizardPage()
        {
            banner = new WizardBanner();
            banner.Dock = DockStyle.Top;
            Controls.Add(banner);
        }

        protected WizardBanner Banner
        {
            get { return banner; }
        }

        private WizardSheet Sheet
        {
            // Null while the page has no form, or when its form is not a WizardSheet; it is looked
            // up again on each use and never cached.
            get { return FindForm() as WizardSheet; }
        }

        protected void SetWizardButtons(WizardButtons buttons)
        {
            if (Sheet != null)
                Sheet.SetWizardButtons(buttons);
        }

        protected void SetNextButtonCaption(string caption)
        {
            if (Sheet != null)
                Sheet.SetNextButtonCaption(caption);
        }

        protected void EnableCancelButton(bool enable)
        {
            if (Sheet != null)
                Sheet.EnableCancelButton(enable);
        }

        /// <summary>
        /// With no subscriber the args stay uncancelled, so the sheet goes on to show the page.
        /// </summary>
        internal void RaiseSetActive(CancelEventArgs e)
        {
            if (SetActive != null)
                SetActive(this, e);
        }

        internal void RaiseWizardNext(WizardPageEventArgs e)
        {
            if (WizardNext != null)
                WizardNext(this, e);
        }

        internal void RaiseWizardFinish(CancelEventArgs e)
        {
            if (WizardFinish != null)
                WizardFinish(this, e);
        }
    }
}

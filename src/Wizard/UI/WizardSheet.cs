using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Wizard.UI
{
    /// <summary>
    /// The form that holds the wizard pages and moves between them with Back, Next, Finish and
    /// Cancel. Pages are visited in the order they were added to Pages.
    /// </summary>
    public partial class WizardSheet : Form
    {
        private List<InternalWizardPage> pages = new List<InternalWizardPage>();
        private InternalWizardPage activePage;

        public WizardSheet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds the page to the page area; it stays hidden until it is made active.
        /// </summary>
        protected void AddPage(InternalWizardPage page)
        {
            page.Visible = false;
            page.Dock = DockStyle.Fill;
            pages.Add(page);
            pagePanel.Controls.Add(page);
        }

        public InternalWizardPage ActivePage
        {
            get { return activePage; }
        }

        /// <summary>
        /// Shows the page and raises its SetActive; the page stays hidden when a handler cancels.
        /// </summary>
        public void SetActivePage(InternalWizardPage page)
        {
            CancelEventArgs e = new CancelEventArgs();
            page.RaiseSetActive(e);
            if (e.Cancel)
                return;

            if (activePage != null && activePage != page)
                activePage.Visible = false;
            activePage = page;
            page.Visible = true;
        }

        /// <summary>
        /// The first page is activated only when the program made no page active before.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (activePage == null && pages.Count > 0)
                SetActivePage(pages[0]);
        }

        public void SetWizardButtons(WizardButtons buttons)
        {
            bool finish = (buttons & WizardButtons.Finish) != 0;
            backButton.Enabled = (buttons & WizardButtons.Back) != 0;
            nextButton.Enabled = (buttons & WizardButtons.Next) != 0;
            nextButton.Visible = !finish;
            finishButton.Visible = finish;
        }

        public void SetNextButtonCaption(string caption)
        {
            nextButton.Text = caption;
        }

        public void EnableCancelButton(bool enable)
        {
            cancelButton.Enabled = enable;
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            int index = pages.IndexOf(activePage);
            if (index > 0)
                SetActivePage(pages[index - 1]);
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            WizardPageEventArgs next = new WizardPageEventArgs();
            activePage.RaiseWizardNext(next);

            int index = pages.IndexOf(activePage);
            if (!next.Cancel && index + 1 < pages.Count)
                SetActivePage(pages[index + 1]);
        }

        private void finishButton_Click(object sender, EventArgs e)
        {
            CancelEventArgs finish = new CancelEventArgs();
            activePage.RaiseWizardFinish(finish);
            if (!finish.Cancel)
                Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

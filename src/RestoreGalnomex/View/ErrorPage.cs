/*
 * Wizard page that shows a read-only list of problem lines and, when the copy button is clicked,
 * passes those lines to any subscriber of OnCopyToClipboard.
 */
using System;
using System.Windows.Forms;
using Wizard.UI;

namespace RestoreGalnomex.View
{
    public partial class ErrorPage : InternalWizardPage
    {
        public delegate void CopyToClipboard(string[] Problems);
        public event CopyToClipboard OnCopyToClipboard;

        public ErrorPage()
        {
            InitializeComponent();
        }

        public string[] Problems
        {
            set { problems.Lines = value; }
        }

        /// <summary>
        /// Only Cancel stays enabled, so the user cannot move back or forward from this page.
        /// </summary>
        private void OnActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetWizardButtons(WizardButtons.None);
            EnableCancelButton(true);
        }

        /// <summary>
        /// The confirmation label appears even when nobody subscribes, because this page never
        /// writes to the clipboard itself.
        /// </summary>
        private void toClipBoard_Click(object sender, EventArgs e)
        {
            copiedToClipboard.Visible = true;
            
            if (OnCopyToClipboard != null)
                OnCopyToClipboard(problems.Lines);
        }
    }
}

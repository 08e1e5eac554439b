/*
 * First wizard page, with its designer code kept in the same class. InitializeComponent wires
 * SetActive to OnActive and WizardNext to OnMoveToConfirm. Each activation loads the welcome RTF
 * resource and enables Next and Cancel.
 */
namespace TransferGalnomex.View
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Wizard.UI;
    using TransferGalnomex.Properties;

    /// <summary>
    /// InternalWizardPage supplies Banner, SetWizardButtons, EnableCancelButton and the SetActive
    /// and WizardNext events used below.
    /// </summary>
    public class WelcomePage : InternalWizardPage
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RichTextBox getStarted;

        public WelcomePage()
        {
            InitializeComponent();
        }

        // custom event for moving to confirmation page
        void OnMoveToConfirm(object sender, WizardPageEventArgs e)
        {
        }

        // Event called when page is navigated to..
        private void OnActive(object sender, CancelEventArgs e)
        {
            // Setting Rtf replaces any earlier content, so coming back to this page shows the same
            // message again rather than appending to it.
            getStarted.Rtf = Resources.welcomeMessage;
            SetWizardButtons(WizardButtons.Next);
            EnableCancelButton(true);
        }

        /// <summary>
        ///    Dispose of the widget.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			this.getStarted = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
// 
// Banner
// 
			this.Banner.Size = new System.Drawing.Size(572, 64);
			this.Banner.Subtitle = "Transfer Galnomex and associated tax years to a new site.";
			this.Banner.Title = "Transfer Galnomex Installation";
// 
// getStarted
// 
			this.getStarted.BackColor = System.Drawing.SystemColors.MenuBar;
			this.getStarted.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.getStarted.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.getStarted.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.getStarted.ForeColor = System.Drawing.Color.Black;
			this.getStarted.Location = new System.Drawing.Point(44, 74);
			this.getStarted.Name = "getStarted";
			this.getStarted.ReadOnly = true;
			this.getStarted.Size = new System.Drawing.Size(514, 189);
			this.getStarted.TabIndex = 1;
			this.getStarted.Text = "";
// 
// WelcomePage
// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.getStarted);
			this.Name = "WelcomePage";
			this.Size = new System.Drawing.Size(572, 274);
			this.SetActive += new System.ComponentModel.CancelEventHandler(this.OnActive);
			this.WizardNext += new Wizard.UI.WizardPageEventHandler(this.OnMoveToConfirm);
			this.Controls.SetChildIndex(this.Banner, 0);
			this.Controls.SetChildIndex(this.getStarted, 0);
			this.ResumeLayout(false);

        }
        #endregion
    }
}

namespace RestoreGalnomex.View
{
    partial class RestoreGalnomexView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.welcomePage = new RestoreGalnomex.View.WelcomePage();
            this.confirmPage = new RestoreGalnomex.View.ConfirmPage();
            this.pleaseWaitPage = new RestoreGalnomex.View.PleaseWaitPage();
            this.donePage = new RestoreGalnomex.View.DonePage();
            this.errorPage = new RestoreGalnomex.View.ErrorPage();
            this.SuspendLayout();
            // 
            // RestoreGalnomexView
            // 
            this.AddPage(this.welcomePage);
            this.AddPage(this.confirmPage);
            this.AddPage(this.pleaseWaitPage);
            this.AddPage(this.donePage);
            this.AddPage(this.errorPage);
            this.Name = "RestoreGalnomexView";
            this.Text = "Restore Galnomex";
            this.ResumeLayout(false);
        }

        private RestoreGalnomex.View.WelcomePage welcomePage;
        private RestoreGalnomex.View.ConfirmPage confirmPage;
        private RestoreGalnomex.View.PleaseWaitPage pleaseWaitPage;
        private RestoreGalnomex.View.DonePage donePage;
        private RestoreGalnomex.View.ErrorPage errorPage;
    }
}

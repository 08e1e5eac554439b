namespace TransferGalnomex.View
{
    partial class TransferGalnomexView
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
            this.welcomePage = new TransferGalnomex.View.WelcomePage();
            this.confirmPage = new TransferGalnomex.View.ConfirmPage();
            this.pleaseWaitPage = new TransferGalnomex.View.PleaseWaitPage();
            this.donePage = new TransferGalnomex.View.DonePage();
            this.SuspendLayout();
            // 
            // TransferGalnomexView
            // 
            this.AddPage(this.welcomePage);
            this.AddPage(this.confirmPage);
            this.AddPage(this.pleaseWaitPage);
            this.AddPage(this.donePage);
            this.Name = "TransferGalnomexView";
            this.Text = "Transfer Galnomex";
            this.ResumeLayout(false);
        }

        private TransferGalnomex.View.WelcomePage welcomePage;
        private TransferGalnomex.View.ConfirmPage confirmPage;
        private TransferGalnomex.View.PleaseWaitPage pleaseWaitPage;
        private TransferGalnomex.View.DonePage donePage;
    }
}

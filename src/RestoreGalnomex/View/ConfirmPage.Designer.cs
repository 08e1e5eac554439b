namespace RestoreGalnomex.View
{
    partial class ConfirmPage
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
            this.restoreDetails = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.programDirectory = new System.Windows.Forms.TextBox();
            this.changeLocation = new System.Windows.Forms.Button();
            this.programDirectoryError = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dataLocation = new System.Windows.Forms.TextBox();
            this.changeDataLocation = new System.Windows.Forms.Button();
            this.dataLocationError = new System.Windows.Forms.Label();
            this.fixedDataReason = new System.Windows.Forms.Label();
            this.viewFixedDataLocations = new System.Windows.Forms.LinkLabel();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new System.Drawing.Size(572, 64);
            this.Banner.Subtitle = "Choose where to restore Galnomex and its payroll data.";
            this.Banner.Title = "Restore settings";
            // 
            // restoreDetails
            // 
            this.restoreDetails.Location = new System.Drawing.Point(22, 70);
            this.restoreDetails.Name = "restoreDetails";
            this.restoreDetails.Size = new System.Drawing.Size(530, 28);
            this.restoreDetails.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Restore Galnomex to";
            // 
            // programDirectory
            // 
            this.programDirectory.Location = new System.Drawing.Point(25, 116);
            this.programDirectory.Name = "programDirectory";
            this.programDirectory.ReadOnly = true;
            this.programDirectory.Size = new System.Drawing.Size(428, 20);
            this.programDirectory.TabIndex = 3;
            // 
            // changeLocation
            // 
            this.changeLocation.Location = new System.Drawing.Point(460, 114);
            this.changeLocation.Name = "changeLocation";
            this.changeLocation.Size = new System.Drawing.Size(75, 23);
            this.changeLocation.TabIndex = 4;
            this.changeLocation.Text = "&Change";
            this.changeLocation.UseVisualStyleBackColor = true;
            this.changeLocation.Click += new System.EventHandler(this.changeLocation_Click);
            // 
            // programDirectoryError
            // 
            this.programDirectoryError.ForeColor = System.Drawing.Color.Red;
            this.programDirectoryError.Location = new System.Drawing.Point(25, 139);
            this.programDirectoryError.Name = "programDirectoryError";
            this.programDirectoryError.Size = new System.Drawing.Size(530, 13);
            this.programDirectoryError.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 158);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Restore payroll data to";
            // 
            // dataLocation
            // 
            this.dataLocation.Location = new System.Drawing.Point(25, 174);
            this.dataLocation.Name = "dataLocation";
            this.dataLocation.ReadOnly = true;
            this.dataLocation.Size = new System.Drawing.Size(428, 20);
            this.dataLocation.TabIndex = 7;
            // 
            // changeDataLocation
            // 
            this.changeDataLocation.Enabled = false;
            this.changeDataLocation.Location = new System.Drawing.Point(460, 172);
            this.changeDataLocation.Name = "changeDataLocation";
            this.changeDataLocation.Size = new System.Drawing.Size(75, 23);
            this.changeDataLocation.TabIndex = 8;
            this.changeDataLocation.Text = "C&hange";
            this.changeDataLocation.UseVisualStyleBackColor = true;
            this.changeDataLocation.Click += new System.EventHandler(this.changeDataLocation_Click);
            // 
            // dataLocationError
            // 
            this.dataLocationError.ForeColor = System.Drawing.Color.Red;
            this.dataLocationError.Location = new System.Drawing.Point(25, 197);
            this.dataLocationError.Name = "dataLocationError";
            this.dataLocationError.Size = new System.Drawing.Size(530, 13);
            this.dataLocationError.TabIndex = 9;
            // 
            // fixedDataReason
            // 
            this.fixedDataReason.Location = new System.Drawing.Point(25, 218);
            this.fixedDataReason.Name = "fixedDataReason";
            this.fixedDataReason.Size = new System.Drawing.Size(530, 28);
            this.fixedDataReason.TabIndex = 10;
            // 
            // viewFixedDataLocations
            // 
            this.viewFixedDataLocations.AutoSize = true;
            this.viewFixedDataLocations.Location = new System.Drawing.Point(25, 248);
            this.viewFixedDataLocations.Name = "viewFixedDataLocations";
            this.viewFixedDataLocations.Size = new System.Drawing.Size(140, 13);
            this.viewFixedDataLocations.TabIndex = 11;
            this.viewFixedDataLocations.TabStop = true;
            this.viewFixedDataLocations.Text = "(Show the payroll folders).";
            this.viewFixedDataLocations.Visible = false;
            this.viewFixedDataLocations.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnClickViewFixedDataLocations);
            // 
            // ConfirmPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.viewFixedDataLocations);
            this.Controls.Add(this.fixedDataReason);
            this.Controls.Add(this.dataLocationError);
            this.Controls.Add(this.changeDataLocation);
            this.Controls.Add(this.dataLocation);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.programDirectoryError);
            this.Controls.Add(this.changeLocation);
            this.Controls.Add(this.programDirectory);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.restoreDetails);
            this.Name = "ConfirmPage";
            this.Size = new System.Drawing.Size(572, 274);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.OnActive);
            this.WizardNext += new Wizard.UI.WizardPageEventHandler(this.OnClickStartRestore);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label restoreDetails;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox programDirectory;
        private System.Windows.Forms.Button changeLocation;
        private System.Windows.Forms.Label programDirectoryError;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox dataLocation;
        private System.Windows.Forms.Button changeDataLocation;
        private System.Windows.Forms.Label dataLocationError;
        private System.Windows.Forms.Label fixedDataReason;
        private System.Windows.Forms.LinkLabel viewFixedDataLocations;
        private System.Windows.Forms.FolderBrowserDialog folderBrowser;
    }
}

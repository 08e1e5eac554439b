namespace RestoreGalnomex.View
{
    partial class WelcomePage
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
            this.getStarted = new System.Windows.Forms.RichTextBox();
            this.networkErrorPanel = new System.Windows.Forms.Panel();
            this.viewNetworkLocations = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.networkErrorText = new System.Windows.Forms.Label();
            this.networkErrorImage = new System.Windows.Forms.PictureBox();
            this.networkErrorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.networkErrorImage)).BeginInit();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new System.Drawing.Size(572, 64);
            this.Banner.Subtitle = "Complete move of Galnomex and associated tax years to a new site.";
            this.Banner.Title = "Complete Galnomex Transfer";
            // 
            // getStarted
            // 
            this.getStarted.BackColor = System.Drawing.SystemColors.MenuBar;
            this.getStarted.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.getStarted.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.getStarted.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.getStarted.ForeColor = System.Drawing.Color.Black;
            this.getStarted.Location = new System.Drawing.Point(46, 86);
            this.getStarted.Name = "getStarted";
            this.getStarted.ReadOnly = true;
            this.getStarted.Size = new System.Drawing.Size(511, 138);
            this.getStarted.TabIndex = 1;
            this.getStarted.Text = "";
            // 
            // networkErrorPanel
            // 
            this.networkErrorPanel.Controls.Add(this.viewNetworkLocations);
            this.networkErrorPanel.Controls.Add(this.label1);
            this.networkErrorPanel.Controls.Add(this.networkErrorText);
            this.networkErrorPanel.Controls.Add(this.networkErrorImage);
            this.networkErrorPanel.Location = new System.Drawing.Point(120, 211);
            this.networkErrorPanel.Name = "networkErrorPanel";
            this.networkErrorPanel.Size = new System.Drawing.Size(332, 43);
            this.networkErrorPanel.TabIndex = 2;
            this.networkErrorPanel.Visible = false;
            // 
            // viewNetworkLocations
            // 
            this.viewNetworkLocations.AutoSize = true;
            this.viewNetworkLocations.Location = new System.Drawing.Point(251, 24);
            this.viewNetworkLocations.Name = "viewNetworkLocations";
            this.viewNetworkLocations.Size = new System.Drawing.Size(76, 13);
            this.viewNetworkLocations.TabIndex = 3;
            this.viewNetworkLocations.TabStop = true;
            this.viewNetworkLocations.Text = "(Tell me more).";
            this.viewNetworkLocations.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnClickViewNetworkIssues);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(40, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(224, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "If you continue, Galnomex may fail to transfer.";
            // 
            // networkErrorText
            // 
            this.networkErrorText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.networkErrorText.Location = new System.Drawing.Point(40, 7);
            this.networkErrorText.Name = "networkErrorText";
            this.networkErrorText.Size = new System.Drawing.Size(256, 16);
            this.networkErrorText.TabIndex = 1;
            this.networkErrorText.Text = "A required network location is unreachable.";
            // 
            // networkErrorImage
            // 
            this.networkErrorImage.Image = RestoreGalnomex.Properties.Resources.exclamation;
            this.networkErrorImage.InitialImage = null;
            this.networkErrorImage.Location = new System.Drawing.Point(3, 7);
            this.networkErrorImage.Name = "networkErrorImage";
            this.networkErrorImage.Size = new System.Drawing.Size(32, 32);
            this.networkErrorImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.networkErrorImage.TabIndex = 0;
            this.networkErrorImage.TabStop = false;
            // 
            // WelcomePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.networkErrorPanel);
            this.Controls.Add(this.getStarted);
            this.Name = "WelcomePage";
            this.Size = new System.Drawing.Size(572, 274);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.OnActive);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.getStarted, 0);
            this.Controls.SetChildIndex(this.networkErrorPanel, 0);
            this.networkErrorPanel.ResumeLayout(false);
            this.networkErrorPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.networkErrorImage)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RichTextBox getStarted;
        private System.Windows.Forms.Panel networkErrorPanel;
        private System.Windows.Forms.Label networkErrorText;
        private System.Windows.Forms.PictureBox networkErrorImage;
        private System.Windows.Forms.LinkLabel viewNetworkLocations;
        private System.Windows.Forms.Label label1;
    }
}

using System.Windows.Forms;
using System.Drawing;
using System;
using Wizard.UI;

namespace TransferGalnomex.View {
    public partial class ConfirmPage {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.programDirectory = new System.Windows.Forms.TextBox();
            this.changeLocation = new System.Windows.Forms.Button();
            this.programDirectoryInfo = new System.Windows.Forms.Label();
            this.programDirectoryError = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.storageLocation = new System.Windows.Forms.TextBox();
            this.storageError = new System.Windows.Forms.Label();
            this.changeStoreTo = new System.Windows.Forms.Button();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.storageInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new System.Drawing.Size(572, 64);
            this.Banner.Subtitle = "Confirm you have the right installation && select location to store transfer.";
            this.Banner.Title = "Confirm Installation to transfer";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(187, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Transfer Galnomex Installation found at";
            // 
            // programDirectory
            // 
            this.programDirectory.Location = new System.Drawing.Point(25, 109);
            this.programDirectory.Name = "programDirectory";
            this.programDirectory.ReadOnly = true;
            this.programDirectory.Size = new System.Drawing.Size(428, 20);
            this.programDirectory.TabIndex = 2;
            // 
            // changeLocation
            // 
            this.changeLocation.Location = new System.Drawing.Point(460, 107);
            this.changeLocation.Name = "changeLocation";
            this.changeLocation.Size = new System.Drawing.Size(75, 23);
            this.changeLocation.TabIndex = 3;
            this.changeLocation.Text = "&Change";
            this.changeLocation.UseVisualStyleBackColor = true;
            this.changeLocation.Click += new System.EventHandler(this.changeLocation_Click);
            // 
            // programDirectoryInfo
            // 
            this.programDirectoryInfo.AutoSize = true;
            this.programDirectoryInfo.ForeColor = System.Drawing.Color.Blue;
            this.programDirectoryInfo.Location = new System.Drawing.Point(25, 134);
            this.programDirectoryInfo.Name = "programDirectoryInfo";
            this.programDirectoryInfo.Size = new System.Drawing.Size(0, 13);
            this.programDirectoryInfo.TabIndex = 4;
            // 
            // programDirectoryError
            // 
            this.programDirectoryError.AutoSize = true;
            this.programDirectoryError.ForeColor = System.Drawing.Color.Red;
            this.programDirectoryError.Location = new System.Drawing.Point(25, 134);
            this.programDirectoryError.Name = "programDirectoryError";
            this.programDirectoryError.Size = new System.Drawing.Size(0, 13);
            this.programDirectoryError.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 167);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Store for transfer to";
            // 
            // storageLocation
            // 
            this.storageLocation.Location = new System.Drawing.Point(25, 185);
            this.storageLocation.Name = "storageLocation";
            this.storageLocation.ReadOnly = true;
            this.storageLocation.Size = new System.Drawing.Size(428, 20);
            this.storageLocation.TabIndex = 7;
            // 
            // storageError
            // 
            this.storageError.AutoSize = true;
            this.storageError.ForeColor = System.Drawing.Color.Red;
            this.storageError.Location = new System.Drawing.Point(25, 211);
            this.storageError.Name = "storageError";
            this.storageError.Size = new System.Drawing.Size(0, 13);
            this.storageError.TabIndex = 8;
            // 
            // changeStoreTo
            // 
            this.changeStoreTo.Location = new System.Drawing.Point(460, 182);
            this.changeStoreTo.Name = "changeStoreTo";
            this.changeStoreTo.Size = new System.Drawing.Size(75, 23);
            this.changeStoreTo.TabIndex = 9;
            this.changeStoreTo.Text = "&Change";
            this.changeStoreTo.UseVisualStyleBackColor = true;
            this.changeStoreTo.Click += new System.EventHandler(this.changeStoreTo_Click);
            // 
            // storageInfo
            // 
            this.storageInfo.AutoSize = true;
            this.storageInfo.ForeColor = System.Drawing.Color.Blue;
            this.storageInfo.Location = new System.Drawing.Point(25, 211);
            this.storageInfo.Name = "storageInfo";
            this.storageInfo.Size = new System.Drawing.Size(0, 13);
            this.storageInfo.TabIndex = 10;
            // 
            // ConfirmPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.storageInfo);
            this.Controls.Add(this.changeStoreTo);
            this.Controls.Add(this.storageError);
            this.Controls.Add(this.storageLocation);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.programDirectoryError);
            this.Controls.Add(this.programDirectoryInfo);
            this.Controls.Add(this.changeLocation);
            this.Controls.Add(this.programDirectory);
            this.Controls.Add(this.label1);
            this.Name = "ConfirmPage";
            this.Size = new System.Drawing.Size(572, 274);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.OnActive);
            this.WizardNext += new Wizard.UI.WizardPageEventHandler(this.OnClickStartTransfer);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.programDirectory, 0);
            this.Controls.SetChildIndex(this.changeLocation, 0);
            this.Controls.SetChildIndex(this.programDirectoryInfo, 0);
            this.Controls.SetChildIndex(this.programDirectoryError, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.storageLocation, 0);
            this.Controls.SetChildIndex(this.storageError, 0);
            this.Controls.SetChildIndex(this.changeStoreTo, 0);
            this.Controls.SetChildIndex(this.storageInfo, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox programDirectory;
        private System.Windows.Forms.Button changeLocation;
        private System.Windows.Forms.Label programDirectoryInfo;
        private System.Windows.Forms.Label programDirectoryError;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox storageLocation;
        private System.Windows.Forms.Label storageError;
        private System.Windows.Forms.Button changeStoreTo;
        private System.Windows.Forms.FolderBrowserDialog folderBrowser;
        private System.Windows.Forms.Label storageInfo;
    }
}

namespace TransferGalnomex.View {
    /// <summary>
    ///    Designer class of the widget.
    /// </summary>
    public partial class DonePage {
        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.RichTextBox nextSteps;
        private System.Windows.Forms.CheckBox openTransferLocation;
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			this.nextSteps = new System.Windows.Forms.RichTextBox();
			this.openTransferLocation = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
// 
// Banner
// 
			this.Banner.Size = new System.Drawing.Size(572, 64);
			this.Banner.Subtitle = "Close utility and re-locate to new PC ";
			this.Banner.Title = "Next steps";
// 
// nextSteps
// 
			this.nextSteps.BackColor = System.Drawing.SystemColors.MenuBar;
			this.nextSteps.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.nextSteps.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.nextSteps.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.nextSteps.ForeColor = System.Drawing.Color.Black;
			this.nextSteps.Location = new System.Drawing.Point(44, 76);
			this.nextSteps.Name = "nextSteps";
			this.nextSteps.ReadOnly = true;
			this.nextSteps.Size = new System.Drawing.Size(497, 125);
			this.nextSteps.TabIndex = 2;
			this.nextSteps.Text = "";
// 
// openTransferLocation
// 
			this.openTransferLocation.AutoSize = true;
			this.openTransferLocation.Checked = true;
			this.openTransferLocation.CheckState = System.Windows.Forms.CheckState.Checked;
			this.openTransferLocation.Location = new System.Drawing.Point(44, 207);
			this.openTransferLocation.Name = "openTransferLocation";
			this.openTransferLocation.Size = new System.Drawing.Size(189, 17);
			this.openTransferLocation.TabIndex = 3;
			this.openTransferLocation.Text = "Open transfer location when done.";
			this.openTransferLocation.UseVisualStyleBackColor = true;
// 
// DonePage
// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.openTransferLocation);
			this.Controls.Add(this.nextSteps);
			this.Name = "DonePage";
			this.Size = new System.Drawing.Size(572, 274);
			this.SetActive += new System.ComponentModel.CancelEventHandler(this.OnActive);
			this.WizardFinish += new System.ComponentModel.CancelEventHandler(this.OnClickedFinished);
			this.Controls.SetChildIndex(this.Banner, 0);
			this.Controls.SetChildIndex(this.nextSteps, 0);
			this.Controls.SetChildIndex(this.openTransferLocation, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
    }
}
